/*
 * Reply to ChkBuyerName carrying one integer count, cnt, which reads 0 if the reply leaves it
 * unset.
 */
using Norlatro.Com.Model;
using TelteVel.Net.SPI.Com;

namespace Norlatro.Com
{
    /// <summary>
    /// 校验买家名称响应
    /// </summary>
    public sealed class ChkBuyerNameResponse: LJResponse
    {
        int _cnt;
        /// <summary>
        /// 数量
        /// </summary>
        public int cnt
        {
            get { return _cnt; }
            set { _cnt = value; }
        }
    }
}
