/*
 * Extends LJResponse with one list of FxFileFj entries, the same element type that the request
 * sends.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using DirectService.Server.Com.ROS.Model;

namespace DirectService.Server.Com.ROS
{
	public sealed class DownloadPicFilesResponse : LJResponse
	{
		private List<FxFileFj> ilisFxFileFj;
		public List<FxFileFj> RetList
		{
			get { return this.ilisFxFileFj; }
			set { this.ilisFxFileFj = value; }
		}
	}
}
