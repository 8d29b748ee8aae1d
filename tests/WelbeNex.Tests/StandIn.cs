using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ServerStandIn;

// Mono's Windows Forms shares one caret among its UI threads: the windows of two tests at once crash the host.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WelbeNex.Tests
{
    /// <summary>
    /// The server stand-in on a free loopback port with a temporary replies folder.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        private readonly StringWriter _log = new StringWriter();
        public readonly string Replies = Path.Combine(Path.GetTempPath(), "replies-" + Guid.NewGuid().ToString("N"));
        public readonly StandInServer Server;

        public StandIn(int httpPort = 0)
        {
            Directory.CreateDirectory(Replies);
            Server = new StandInServer(0, Replies, httpPort, _log);
        }

        public int Port { get { return Server.Port; } }

        public string Log { get { lock (_log) return _log.ToString(); } }

        public void Reply(string api, string json, params Tuple<string, byte[]>[] files)
        {
            File.WriteAllText(Path.Combine(Replies, api + ".json"), json, Encoding.UTF8);
            foreach (var f in files)
            {
                Directory.CreateDirectory(Path.Combine(Replies, api));
                File.WriteAllBytes(Path.Combine(Replies, api, f.Item1), f.Item2);
            }
        }

        public static string Md5(byte[] data)
        {
            using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
        }

        public void Dispose()
        {
            Server.Dispose();
            Directory.Delete(Replies, true);
        }
    }
}
