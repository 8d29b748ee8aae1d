/*
 * Reply to GetConfigureCodemxFj with three strings, fileName, fileType and filemd5, and no bytes.
 * The filemd5 string has the same type as the md5 property of GetFileDataByMd5Request, whose
 * response is the class that carries a byte array.
 */
namespace DirectService.Server.Com.ROS {
    using TelteVel.Net.SPI.Com;

    public sealed class GetConfigureCodemxFjResponse : LJResponse
    {
        private string _fileName;
        private string _fileType;
        private string _filemd5;

        public string fileName
        {
            get => 
                this._fileName;
            set => 
                this._fileName = value;
        }

        public string fileType
        {
            get => 
                this._fileType;
            set => 
                this._fileType = value;
        }

        public string filemd5
        {
            get => 
                this._filemd5;
            set => 
                this._filemd5 = value;
        }
    }
}
