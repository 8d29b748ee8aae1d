/*
 * Sends one md5 string with the token under the GetFileDataByMd5 name.
 */
namespace DirectService.Server.Com.ROS {
    using TelteVel.Net.SPI.Com;

    public sealed class GetFileDataByMd5Request : ITokenRequest<GetFileDataByMd5Response>
    {
        private string _token;
        private string _md5;

        public string token
        {
            get => 
                this._token;
            set => 
                this._token = value;
        }

        /// <summary>
        /// Stored as given; no length or format check happens here.
        /// </summary>
        public string md5
        {
            get => 
                this._md5;
            set => 
                this._md5 = value;
        }

        public string GetApiName() => 
            "GetFileDataByMd5";
    }
}
