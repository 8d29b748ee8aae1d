/*
 * Carries only a token, and GetApiName returns the fixed name GetSaleToDoList, typed to
 * GetSaleToDoListResponse.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class GetSaleToDoListRequest : ITokenRequest<GetSaleToDoListResponse>
    {
        public string token { get; set; }

	    public string GetApiName()
	    {
	        return "GetSaleToDoList";
	    }
    }
}
