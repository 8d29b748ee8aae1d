/*
 * Reply to EditConfigureCodemxFj, adding a single filemd5 string to LJResponse; it is null unless
 * set.
 */
namespace DirectService.Server.Com.ROS {
    using TelteVel.Net.SPI.Com;

    public sealed class EditConfigureCodemxFjResponse : LJResponse
    {
        private string _filemd5;

        public string filemd5
        {
            get => 
                this._filemd5;
            set => 
                this._filemd5 = value;
        }
    }
}
