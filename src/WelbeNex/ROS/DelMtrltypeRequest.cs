/*
 * Sends a single FxMtrltype with the token under the DelMtrltype name, while the two
 * DelMtrltypesWith requests take lists of types.
 */
namespace WelbeNex.ROS {
    using DirectService.Server.Com.ROS.Model;
    using TelteVel.Net.SPI.Com;
    using Norlatro.Com;

    public sealed class DelMtrltypeRequest : ITokenRequest<DelMtrltypeResponse>
    {
        private string _token;
        private FxMtrltype _mtrltype;

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// The whole record is sent, not just an id; a null record is stored without error.
        /// </summary>
        public FxMtrltype mtrltype
        {
            get => 
                this._mtrltype;
            set => 
                this._mtrltype = value;
        }

        public string GetApiName() => 
            "DelMtrltype";
    }
}
