/*
 * Exposes the connection pool to COM callers: Init creates a pool of five connections and a
 * heartbeat timer, DoExecute checks its arguments and forwards to the pool, and Dispose releases
 * both. Errors come back as an ErrMsg entry in the returned dictionary rather than as exceptions,
 * and Init must succeed before DoExecute can reach the server.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace WelbeNex
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class P1ClientCom : IDisposable
    {
        private TelteVel.PBClient.IPBClient _client;
        public TelteVel.PBCom.IPBDictionary NewPBDictionary()
        {
            return new TelteVel.PBCom.PBDictionary();
        }

        public TelteVel.PBCom.IPBArray NewPBArray()
        {
            return new TelteVel.PBCom.PBArray();
        }

        public bool Init(string ip, int port, ref string arg_msg)
        {
            try
            {
                _client = new TelteVel.PBClient.PBClientPool(ip, port, 5);
                //10秒一次心跳
                _beatTimer = new System.Threading.Timer((state) =>
                {
                    _client.Beat();
                }, null, 1000 * 10, 1000 * 10);
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                return false;
            }
        }

        private System.Threading.Timer _beatTimer = null;

        public TelteVel.PBCom.IPBDictionary DoExecute(string apiname, TelteVel.PBCom.IPBDictionary request)
        {
            TelteVel.PBCom.PBDictionary result = new TelteVel.PBCom.PBDictionary();
            if (string.IsNullOrEmpty(apiname))
            {
                result.SetString("ErrMsg", "apiname不能为空");
                return result;
            }
            if(request==null)
            {
                result.SetString("ErrMsg", "request不能为空");
                return result;
            }
            try
            {
                // Before a successful Init _client is null; the resulting exception is caught
                // below and returned as ErrMsg.
                return _client.DoExecute(apiname, request);
            }
            catch (Exception ex)
            {
                Trace.Write(ex.ToString());
                result.SetString("ErrMsg", "方法调用异常," + ex.ToString());
                return result;
            }
        }


        public void Dispose()
        {
            // Before a successful Init both fields are null, and there is nothing to release.
            if (_beatTimer != null) _beatTimer.Dispose();
            // Disposed after the timer, so heartbeats stop being scheduled before the connections
            // close.
            if (_client != null) _client.Dispose();
        }
    }
}
