/*
 * Request object for the AddCusts call. It holds an access token and a list of Cust entries,
 * GetApiName supplies the fixed operation name, and the ITokenRequest type argument pairs it with
 * AddCustsResponse.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using Norlatro.Com.Model;

namespace Norlatro.Com
{
    /// <summary>
    /// 批量添加客户
    /// </summary>
    public sealed class AddCustsRequest : ITokenRequest<AddCustsResponse>
    {
        string _token;
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        List<Cust> _custs;
        /// <summary>
        /// 客户列表
        /// </summary>
        public List<Cust> custs
        {
            get { return _custs; }
            set { _custs = value; }
        }

        public string GetApiName()
        {
            return "AddCusts";
        }
    }
}
