/*
 * Request for AddCompany, sending a list of FxCompany records with the token under the name
 * GetApiName returns.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
    public sealed class AddCompanyRequest : ITokenRequest<AddCompanyResponse>
	{
	    public String token { get; set; }
	    public List<DirectService.Server.Com.ROS.Model.FxCompany> companies { get; set; }

        public String GetApiName()
        {
            return "AddCompany";
        }
	}
}
