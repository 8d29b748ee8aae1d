/*
 * Supplies pool clients by opening a new TCP connection to the stored host and port on every
 * newClient call and wrapping its network stream in a P1Client.
 */
using TelteVel.Net.SPI.Client;
using System.Net.Sockets;

namespace TelteVel.Client
{
    public sealed class DirectP1ClientCreator : LJClientCreator
    {
        private string _url = null;
        private int _port = 0;
        public DirectP1ClientCreator(string url, int port)
        {
            _url = url;
            _port = port;
        }

        public override ILJClient newClient()
        {
            TcpClient conn = new TcpClient(_url, _port);
            return new P1Client(conn.GetStream());
        }
    }
}
