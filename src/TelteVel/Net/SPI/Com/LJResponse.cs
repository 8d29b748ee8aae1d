/*
 * Abstract base for every response in these files, giving each an ErrCode and an ErrMsg string.
 * Both start as null, and subclasses without members carry just these two.
 */
namespace TelteVel.Net.SPI.Com
{
    /// <summary>
    /// 通用响应
    /// </summary>
    public abstract class LJResponse
    {
        string _code;
        /// <summary>
        /// 错误码
        /// </summary>
        public string ErrCode
        {
            get { return _code; }
            set { _code = value; }
        }

        string _msg;
        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrMsg
        {
            get { return _msg; }
            set { _msg = value; }
        }
    }
}
