/*
 * A request object carrying four lists of price records, one per model type, together with a
 * token; the generic ITokenRequest argument ties it to a response that adds no members to
 * LJResponse. Nothing here checks the lists, so any of them may be null or empty.
 */
using TelteVel.D;
using TelteVel.Threading;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.SCC;

namespace DirectService.Server.Com.ROS
{
    /// <summary>
    /// 添加物料价格
    /// </summary>
    public sealed class AddMtrlPriceRequest : ITokenRequest<AddMtrlPriceResponse>
    {
        /// <summary>
        /// token
        /// </summary>
        public string token { get; set; }

      
        public List<FxPriceOrder> priceOrder { get; set; }

       
        public List<FxCusPricelistMx> cusPricelistMx { get; set; }


        public List<FxSalePriceList> salePriceList { get; set; }


        public List<FxSalePriceMx> salePriceMx { get; set; }
        #region ILJRequest Members

        /// <summary>
        /// Constant operation name, independent of the class name.
        /// </summary>
        public string GetApiName()
        {
            return "AddMtrlPrice";
        }

        #endregion
    }






    /// <summary>
    /// 添加物料价格
    /// </summary>
    public sealed class AddMtrlPriceResponse : TelteVel.Net.SPI.Com.LJResponse
    {
    }
}
