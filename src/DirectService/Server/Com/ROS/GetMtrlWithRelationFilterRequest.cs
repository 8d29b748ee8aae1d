/*
 * Request for GetMtrlWithRelationFilter, paired with GetMtrlWithRelationFilterResponse through its
 * generic parameter; it carries a token, pagesize and pagenum, a likeStr text and several integer
 * values.
 */
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetMtrlWithRelationFilterRequest : ITokenRequest<GetMtrlWithRelationFilterResponse>
	{
		public string token { get; set; }

		public int mtrltypeid { get; set; }

		public int sonflag { get; set; }

		public int pagesize { get; set; }

		public int pagenum { get; set; }

		public string likeStr { get; set; }

		public int cusComid { get; set; }

		public int sptComid { get; set; }

		public int ifWithQuote { get; set; }

		/// <summary>
		/// Returns the same literal for every instance, whatever the property values.
		/// </summary>
		public string GetApiName()
		{
			return "GetMtrlWithRelationFilter";
		}
	}
}
