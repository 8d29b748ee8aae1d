/*
 * Shares a fixed number of client slots among callers, each with a lazily created client and a
 * busy flag. DoExcute claims a free slot under the lock, polling every 100 ms while all are busy,
 * and runs the request with one retry on a rebuilt client. Beat heartbeats only idle slots that
 * hold a client. Failures reach the caller as a response object, not an exception.
 */
using System;
using System.Collections.Generic;
using TelteVel.Net.SPI.Client;
using TelteVel.Text.Parser;
using TelteVel.Net.SPI.Com;
using TelteVel.Jdt;

namespace TelteVel.Client
{
    public sealed class LJClientPool:ILJClient
    {
        private const int DEFAULT_RETRY_COUNT = 1;
        private LJClientCreator _creator=null;
        private ILJClient[] _clients = null;
        /// <summary>
        /// True while DoExcute or Beat holds the slot; claims are made under _syncRoot so two
        /// callers never take the same slot.
        /// </summary>
        private bool[] _client_states = null;
        private object _syncRoot=new object();



        /// <summary>
        /// Slots start free and empty, and clients are made on first use. With size zero there is
        /// no slot, so DoExcute keeps waiting.
        /// </summary>
        public LJClientPool(LJClientCreator creator, int size)
        {
            _creator = creator;
            _clients = new ILJClient[size];
            _client_states = new bool[size];
            for (int i = 0; i < size; i++)
            {
                _clients[i] = null;
                _client_states[i] = false;
            }
        }


        public T DoExcute<T>(ILJRequest<T> request, IJdt jdt=null) where T : LJResponse
        {
            return this.DoExcute<T>(request, null, jdt);
        }
        public T DoExcute<T>(ILJRequest<T> request, IDictionary<string, string> files, IJdt jdt=null) where T : LJResponse
        {
            int i;
            do
            {
                lock (_syncRoot)
                {
                    //获取可用的client
                    for (i = 0; i < _client_states.Length; i++)
                    {
                        if (!_client_states[i])
                        {
                            _client_states[i] = true;
                            break;
                        }
                    }
                }
                // i equals the array length only when the scan found no free slot.
                if (i >= _client_states.Length) System.Threading.Thread.Sleep(100);//未找到可用的client，暂时等待后重试
            }
            while (i >= _client_states.Length);
            try
            {
                int j = 0;
                T remsg = null;
                // j counts failed attempts, so with DEFAULT_RETRY_COUNT 1 the request runs at most
                // twice: the second failure makes j 2 and rethrows.
                while (j <= DEFAULT_RETRY_COUNT)
                {
                    try
                    {
                        if (_clients[i] == null)//空对象，进行新对象创建
                        {
                            _clients[i] = _creator.newClient();
                        }
                        remsg = _clients[i].DoExcute<T>(request,files, jdt);
                        //检查返回虚拟err code
                        if (!string.IsNullOrEmpty(remsg.ErrCode))
                        {
                            // A response carrying an ErrCode is treated like a transport failure,
                            // so the client is rebuilt and the request sent once more.
                            throw new Exception(remsg.ErrMsg);
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.Write(e.ToString());
                        // Disposing and clearing the client means the next attempt, or the next
                        // user of this slot, gets a fresh one from the creator.
                        if (_clients[i] != null)//异常情况下必须再次创建
                        {
                            _clients[i].Dispose();
                            _clients[i] = null;
                        }
                        j++;
                        if (j > DEFAULT_RETRY_COUNT)
                        {
                            throw e;//多次失败则抛出
                        }
                        //继续重试
                    }
                }
                return remsg;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.ToString());
                // Errors are not rethrown; the exception text has backslashes, quotes and line
                // breaks escaped and comes back as ErrMsg of an otherwise empty T.
                LJParser parser = new LJParser();
                return parser.JsonParse<T>("{ErrMsg:\"" + e.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"}");
            }
            finally
            {
                _client_states[i] = false;
            }
        }

        /// <summary>
        /// Sends a heartbeat through each idle client; one whose heartbeat throws is disposed and
        /// cleared so the next request reconnects. Empty slots are claimed and released without
        /// sending anything.
        /// </summary>
        public void Beat()
        {
            for (int i = 0; i < _client_states.Length; i++)
            {
                lock (_syncRoot)
                {
                    if (_client_states[i]) continue;
                    _client_states[i] = true;
                }
                try
                {
                    if (_clients[i] != null)
                    {
                        _clients[i].Beat();
                    }
                }
                catch (Exception e)
                {
                    _clients[i].Dispose();
                    _clients[i] = null;
                    System.Diagnostics.Trace.Write("连接池请求异常", e.StackTrace);
                }
                finally
                {
                    _client_states[i] = false;
                }
            }
        }
        /// <summary>
        /// Disposes and clears each existing client without touching the busy flags, so a later
        /// call on the pool would create new clients.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < _clients.Length; i++ )
            {
                if (_clients[i] != null)
                {
                    _clients[i].Dispose();
                    _clients[i] = null;
                }
            }
        }
    }
}
