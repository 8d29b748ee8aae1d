/*
 * Response for GetPartnerCompanys exposing its FxCompany list through the Companys property.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetPartnerCompanysResponse : LJResponse
	{
		public List<FxCompany> Companys { get; set; }
	}
}
