/*
 * Sends a token and a list of FxFileFj entries for the DownloadPicFiles operation; results come
 * back in DownloadPicFilesResponse.RetList.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class DownloadPicFilesRequest : ITokenRequest<DownloadPicFilesResponse>
	{
		private String accessToken;
		public String token
		{
			get { return this.accessToken; }
			set { this.accessToken = value; }
		}
		
		/// <summary>
		/// Holds the caller's list reference as is; it is null when never assigned.
		/// </summary>
		private List<FxFileFj> ilisFxFileFj;
		public List<FxFileFj> List
		{
			get { return this.ilisFxFileFj; }
			set { this.ilisFxFileFj = value; }
		}
		
		public string GetApiName()
		{
			return "DownloadPicFiles";
		}
	}
}
