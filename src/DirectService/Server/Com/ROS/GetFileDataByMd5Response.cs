/*
 * Reply to GetFileDataByMd5 holding the bytes in filedata; the setter keeps the given array
 * itself, not a copy.
 */
namespace DirectService.Server.Com.ROS {
    using TelteVel.Net.SPI.Com;

    public sealed class GetFileDataByMd5Response : LJResponse
    {
        private byte[] _filedata;

        public byte[] filedata
        {
            get => 
                this._filedata;
            set => 
                this._filedata = value;
        }
    }
}
