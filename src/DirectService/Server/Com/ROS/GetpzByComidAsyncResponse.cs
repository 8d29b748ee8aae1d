/*
 * Response for GetpzByComidAsync bundling seven lists of model types, from FxColor through
 * FxMtrlConfigure, each in its own property.
 */
using System.Collections.Generic;
using DirectService.Server.Com.ROS.Model;
using TelteVel.Net.SPI.Com;

namespace DirectService.Server.Com.ROS
{
	public sealed class GetpzByComidAsyncResponse : LJResponse
	{
		public List<FxColor> colors { get; set; }

		public List<FxColorWood> colorWoods { get; set; }

		public List<FxColorPcode> colorPcodes { get; set; }

		public List<FxPztypeMx> pztypeMxs { get; set; }

		/// <summary>
		/// FxConfigureCode and FxConfigureCodemx entries arrive as two separate lists.
		/// </summary>
		public List<FxConfigureCode> configCodes { get; set; }

		public List<FxConfigureCodemx> configCodeMxs { get; set; }

		public List<FxMtrlConfigure> mtrlConfigs { get; set; }
	}
}
