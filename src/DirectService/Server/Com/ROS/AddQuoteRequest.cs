/*
 * Request for AddQuote: one FxQuote in main and a list of FxQuoteMx rows in mx, sent with the
 * token under the name GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddQuoteRequest : ITokenRequest<AddQuoteResponse>
	{
	    public String token { get; set; }
        public DirectService.Server.Com.ROS.Model.FxQuote main { get; set; }
		public List<DirectService.Server.Com.ROS.Model.FxQuoteMx> mx { get; set; }

		public String GetApiName()
		{
			return "AddQuote";
		}
	}
}
