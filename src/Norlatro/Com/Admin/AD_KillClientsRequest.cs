/*
 * Asks AD_KillClients to disconnect the ClientInfo entries it lists, authenticated by a token.
 * AD_KillClientsResponse adds nothing beyond the error fields.
 */
using System.Collections.Generic;
using TelteVel.Net.SPI.Com;
using WelbeNex.Com.Model;

namespace Norlatro.Com.Admin
{
    /// <summary>
    /// 断开客户端的在线
    /// </summary>
    public sealed class AD_KillClientsRequest : ITokenRequest<AD_KillClientsResponse>
    {
        string _token;
        /// <summary>
        /// token
        /// </summary>
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        /// <summary>
        /// The list is passed on as given: null, empty or duplicate entries are not filtered here.
        /// </summary>
        List<ClientInfo> _clients;
        /// <summary>
        /// 需要断开的客户端
        /// </summary>
        public List<ClientInfo> clients
        {
            get { return _clients; }
            set { _clients = value; }
        }
        public string GetApiName()
        {
            return "AD_KillClients";
        }
    }
}
