using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using TelteVel.Client;
using TelteVel.Net.SPI.Com;
using TelteVel.PBClient;
using TelteVel.PBCom;
using Xunit;

namespace WelbeNex.Tests
{
    public class ClientTests
    {
        public sealed class EchoRequest : ILJRequest<EchoResponse>
        {
            public string token { get; set; }
            public string GetApiName() { return "Echo"; }
        }

        public sealed class EchoResponse : LJResponse { }

        [Fact]
        public void P1ClientCom_runs_any_api_by_name_and_refuses_an_empty_name()
        {
            using (var s = new StandIn())
            {
                s.Reply("GetMsgTypes", "{\"types\":[{\"typeid\":1},{\"typeid\":2}]}");
                var com = new P1ClientCom();
                string msg = null;
                Assert.True(com.Init("127.0.0.1", s.Port, ref msg));
                IPBDictionary req = com.NewPBDictionary();
                req.SetString("token", "t1");

                IPBDictionary r = com.DoExecute("GetMsgTypes", req);

                Assert.Equal("", r.GetString("ErrMsg"));
                Assert.Equal(2, r.GetPBArray("types").Count);
                Assert.Contains("GetMsgTypes {\"token\":\"t1\"}", s.Log);
                // An empty API name gives this fixed ErrMsg.
                Assert.Equal("apiname不能为空", com.DoExecute("", req).GetString("ErrMsg"));
                com.Dispose();
            }
            // Dispose on a P1ClientCom that was never initialised must not throw.
            new P1ClientCom().Dispose();
        }

        [Fact]
        public void LJClientPool_hands_back_the_servers_ErrMsg_and_retries_once_on_ErrCode()
        {
            using (var s = new StandIn())
            using (var pool = new LJClientPool(new DirectP1ClientCreator("127.0.0.1", s.Port), 1))
            {
                s.Reply("Echo", "{\"ErrMsg\":\"no rights\"}");
                Assert.Equal("no rights", pool.DoExcute(new EchoRequest()).ErrMsg);

                s.Reply("Echo", "{\"ErrCode\":\"500\",\"ErrMsg\":\"server busy\"}");
                EchoResponse r = pool.DoExcute(new EchoRequest());

                Assert.Contains("server busy", r.ErrMsg);
                // Three requests: one for the plain ErrMsg, which is not retried, and two for the
                // ErrCode reply, whose retry gets the same answer.
                Assert.Equal(3, Regex.Matches(s.Log, "^Echo ", RegexOptions.Multiline).Count);
            }
        }

        [Fact]
        public void P1Client_reads_a_reply_that_arrives_in_pieces_and_fails_one_cut_short()
        {
            byte[] json = Encoding.UTF8.GetBytes("{\"ErrMsg\":\"whole\"}");
            var gz = new MemoryStream();
            // The gzip body: int32 JSON length, the JSON, then one byte for a file count of 0.
            using (var z = new BinaryWriter(new GZipStream(gz, CompressionMode.Compress, true))) { z.Write(json.Length); z.Write(json); z.Write((byte)0); }
            // What follows the control byte: the int32 length of the gzip block, then the block.
            byte[] reply = BitConverter.GetBytes((int)gz.Length).Concat(gz.ToArray()).ToArray();
            bool cut = false;
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient c = l.AcceptTcpClient())
                        using (NetworkStream n = c.GetStream())
                        {
                            var r = new BinaryReader(n);
                            r.ReadByte();
                            r.ReadBytes(r.ReadInt32());
                            n.WriteByte(1);
                            // Two bytes split the four-byte length itself, so the client must keep
                            // reading after a short read.
                            n.Write(reply, 0, 2);
                            Thread.Sleep(200);
                            // When cut, only 10 more bytes are sent before the connection closes,
                            // so the reply ends early.
                            n.Write(reply, 2, cut ? 10 : reply.Length - 2);
                        }
                }
                catch (Exception) { } // the listener stopped
            }) { IsBackground = true }.Start();
            using (var pool = new LJClientPool(new DirectP1ClientCreator("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port), 1))
            {
                Assert.Equal("whole", pool.DoExcute(new EchoRequest()).ErrMsg);

                cut = true;
                EchoResponse second = null;
                var caller = new Thread(() => second = pool.DoExcute(new EchoRequest()));
                caller.Start();
                // A client that waits forever on the short reply fails here instead of hanging the
                // run.
                Assert.True(caller.Join(10000));
                Assert.Contains("EndOfStreamException", second.ErrMsg);
            }
            l.Stop();
        }

        [Fact]
        public void PBClientPool_sends_files_and_returns_reply_files_after_a_heartbeat()
        {
            using (var s = new StandIn())
            using (var pool = new PBClientPool("127.0.0.1", s.Port, 1))
            {
                string path = Path.GetTempFileName();
                File.WriteAllBytes(path, new byte[] { 9, 8 });
                s.Reply("UploadThing", "{\"ok\":1}", Tuple.Create("r.txt", new byte[] { 65 }));
                var req = new PBDictionary();
                var files = new PBDictionary();
                // Maps the name sent to the local path; the log shows the name, a.bin, not the
                // path.
                files.SetString("a.bin", path);
                req.SetObject("_files", files);

                IPBDictionary first = pool.DoExecute("UploadThing", req);
                // The second call must still be answered after a heartbeat.
                pool.Beat();
                IPBDictionary second = pool.DoExecute("UploadThing", new PBDictionary());

                Assert.Equal(1, first.GetInt("ok"));
                Assert.Equal(new byte[] { 65 }, ((IDictionary<string, byte[]>)((PBDictionary)first)["_files"])["r.txt"]);
                // Drops "\r" so the "\n" expected here also matches where the log's line break is
                // "\r\n".
                Assert.Contains("UploadThing {}\n  file a.bin 2 " + StandIn.Md5(new byte[] { 9, 8 }), s.Log.Replace("\r", ""));
                Assert.Equal(1, second.GetInt("ok"));
                File.Delete(path);
            }
        }
    }
}
