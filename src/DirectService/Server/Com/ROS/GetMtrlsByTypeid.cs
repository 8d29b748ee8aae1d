/*
 * Request for the "GetMtrlsByTypeid" call carrying typeid and querystr, with pageSize and pageNum
 * for paging. ifpack is a nullable int, so callers can leave it unset. The response pairs MtrlItem
 * entries in mtrlList with a totalPages count.
 */
using DirectService.Server.Com.Models;
using System.Collections.Generic;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetMtrlsByTypeidRequest : ITokenRequest<GetMtrlsByTypeidResponse>
    {
        public string GetApiName() { return "GetMtrlsByTypeid"; }

        public string token { get; set; }
        public int typeid { get; set; }
        public string querystr { get; set; }
        public int pageSize { get; set; }
        public int pageNum { get; set; }
        public int? ifpack { get; set; }
    }


    public sealed class GetMtrlsByTypeidResponse : TelteVel.Net.SPI.Com.LJResponse
    {
        public List<MtrlItem> mtrlList { get; set; }
        public int totalPages { get; set; }

    }

}
