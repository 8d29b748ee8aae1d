// Stand-in for the maker's back-end server, which is not part of this repository and is not
// rebuilt: it speaks the client's wire protocols (src/TelteVel/Client/P1Client.cs,
// src/TelteVel/PBClient/PBClientPool.cs) and answers every API from reply files that the person
// running it supplies, printing what the library sent. It holds no business logic.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ServerStandIn
{
    /// <summary>
    /// Listens on 127.0.0.1. A reply is the text of REPLIES/&lt;ApiName&gt;.json (else "{}") with every
    /// file of the folder REPLIES/&lt;ApiName&gt;/ attached under its file name.
    /// </summary>
    public sealed class StandInServer : IDisposable
    {
        private readonly string _replies;
        private readonly TextWriter _log;
        private readonly TcpListener _listener;
        private readonly HttpListener _http;

        public StandInServer(int port, string replies, int httpPort, TextWriter log)
        {
            _replies = replies;
            _log = TextWriter.Synchronized(log);
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
            if (httpPort > 0)
            {
                _http = new HttpListener();
                _http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
                _http.Start();
                new Thread(HttpLoop) { IsBackground = true }.Start();
            }
        }

        public int Port { get; private set; }

        public static void Main(string[] args)
        {
            int port = 0, httpPort = 0;
            string replies = ".";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--replies") replies = args[i + 1];
                else if (args[i] == "--http-port") httpPort = int.Parse(args[i + 1]);
            }
            using (StandInServer server = new StandInServer(port, replies, httpPort, Console.Out))
            {
                Console.WriteLine("stand-in listening on 127.0.0.1:" + server.Port + (httpPort > 0 ? ", http " + httpPort : ""));
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // listener stopped
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream net = client.GetStream())
            {
                BufferedStream input = new BufferedStream(net);
                try
                {
                    int control;
                    while ((control = input.ReadByte()) >= 0)
                    {
                        if (control == 0x00) continue; // heartbeat
                        byte[] reply;
                        if (control == 0x1F)
                        {
                            byte[] block = ReadExact(input, new BinaryReader(input).ReadInt32());
                            using (GZipStream gz = new GZipStream(new MemoryStream(block), CompressionMode.Decompress))
                            {
                                reply = Gzip(Answer(new BinaryReader(gz)));
                            }
                            byte[] length = BitConverter.GetBytes(reply.Length);
                            byte[] all = new byte[1 + length.Length + reply.Length];
                            all[0] = 0x01;
                            length.CopyTo(all, 1);
                            reply.CopyTo(all, 1 + length.Length);
                            net.Write(all, 0, all.Length);
                        }
                        else if (control == 0x0F)
                        {
                            using (GZipStream gz = new GZipStream(new OneByteStream(input), CompressionMode.Decompress, true))
                            {
                                byte[] body = Answer(new BinaryReader(gz));
                                gz.Read(new byte[1], 0, 1); // consume the end of the gzip member
                                reply = Gzip(body);
                            }
                            byte[] all = new byte[1 + reply.Length];
                            all[0] = 0x01;
                            reply.CopyTo(all, 1);
                            net.Write(all, 0, all.Length);
                        }
                        else
                        {
                            _log.WriteLine("unknown control byte 0x" + control.ToString("X2") + ", closing");
                            return;
                        }
                    }
                }
                catch (IOException)
                {
                    // client went away
                }
            }
        }

        /// <summary>
        /// Reads one request body (int32 length + api name and JSON, int16 file count, files) and
        /// returns the reply body (int32 length + JSON, one byte file count, files).
        /// </summary>
        private byte[] Answer(BinaryReader reader)
        {
            string text = Encoding.UTF8.GetString(ReadExact(reader.BaseStream, reader.ReadInt32()));
            int brace = text.IndexOf('{');
            string api = brace < 0 ? text : text.Substring(0, brace);
            string json = brace < 0 ? string.Empty : text.Substring(brace);
            StringBuilder log = new StringBuilder(api + " " + json);
            int count = reader.ReadInt16();
            for (int i = 0; i < count; i++)
            {
                string name = Encoding.UTF8.GetString(ReadExact(reader.BaseStream, reader.ReadInt32()));
                byte[] data = ReadExact(reader.BaseStream, reader.ReadInt32());
                log.Append(Environment.NewLine + "  file " + name + " " + data.Length + " " + Md5(data));
            }
            _log.WriteLine(log.ToString());

            string replyFile = Path.Combine(_replies, api + ".json");
            string replyJson = File.Exists(replyFile) ? File.ReadAllText(replyFile, Encoding.UTF8) : "{}";
            string folder = Path.Combine(_replies, api);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            {
                byte[] jsonBytes = Encoding.UTF8.GetBytes(replyJson);
                writer.Write(jsonBytes.Length);
                writer.Write(jsonBytes);
                writer.Write((byte)files.Length);
                foreach (string file in files)
                {
                    byte[] name = Encoding.UTF8.GetBytes(Path.GetFileName(file));
                    byte[] data = File.ReadAllBytes(file);
                    writer.Write(name.Length);
                    writer.Write(name);
                    writer.Write(data.Length);
                    writer.Write(data);
                }
                writer.Flush();
                return ms.ToArray();
            }
        }

        private void HttpLoop()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext ctx = _http.GetContext();
                    string body;
                    using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                    _log.WriteLine("HTTP " + ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " " + body);
                    string[] segments = ctx.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                    string replyFile = Path.Combine(_replies, (segments.Length > 0 ? segments[segments.Length - 1] : "") + ".json");
                    byte[] reply = Encoding.UTF8.GetBytes(File.Exists(replyFile) ? File.ReadAllText(replyFile, Encoding.UTF8) : "{}");
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.ContentLength64 = reply.Length;
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                }
            }
            catch (Exception)
            {
                // listener stopped
            }
        }

        private static byte[] ReadExact(Stream stream, int length)
        {
            byte[] data = new byte[length];
            int offset = 0;
            while (offset < length)
            {
                int read = stream.Read(data, offset, length - offset);
                if (read <= 0) throw new EndOfStreamException();
                offset += read;
            }
            return data;
        }

        private static byte[] Gzip(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress, true)) gz.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }

        private static string Md5(byte[] data)
        {
            using (MD5 md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
        }

        public void Dispose()
        {
            _listener.Stop();
            if (_http != null) _http.Close();
        }

        /// <summary>
        /// Hands the gzip reader one byte per read, so it takes no byte past the end of its member.
        /// </summary>
        private sealed class OneByteStream : Stream
        {
            private readonly Stream _inner;
            public OneByteStream(Stream inner) { _inner = inner; }
            public override int Read(byte[] buffer, int offset, int count) { return count == 0 ? 0 : _inner.Read(buffer, offset, 1); }
            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        }
    }
}
