/*
 * Sends named requests with attached files to a server over TCP and returns its JSON reply as a
 * dictionary. PBClient runs one exchange on a single stream: a raw marker byte, a gzip section
 * with the API name, JSON text and attachments, then a wait for the reply and a second gzip
 * section to decode. PBClientPool lends each call the first idle slot, opens that slot's
 * connection on first use and drops it after any failure, and returns errors as an ErrMsg
 * dictionary. Beat and Dispose respect the same busy flags that DoExecute sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.IO;
using Jayrock.Json.Conversion;
using System.Diagnostics;
using Jayrock.Json;
using TelteVel.Text.Parser;

namespace TelteVel.PBClient
{
	public sealed class PBClient : IPBClient
	{
		private Stream _stream = null;
		public PBClient(Stream stream)
		{
			_stream = stream;
		}

		/// <summary>
		/// Marker written uncompressed before each request's gzip section; Beat writes a zero byte
		/// on the same stream instead.
		/// </summary>
		private static readonly byte[] firstByte = new byte[] { 15 };

		public TelteVel.PBCom.IPBDictionary DoExecute(string apiname, TelteVel.PBCom.IPBDictionary request)
		{
			_stream.Write(firstByte, 0, 1);
			// leaveOpen true keeps the network stream usable after this writer closes, so the
			// reply can still be read from it.
			using (System.IO.Compression.GZipStream gzipstream = new System.IO.Compression.GZipStream(_stream, System.IO.Compression.CompressionMode.Compress, true))
			{
				// _files maps upload names to local file paths; it is removed from the caller's
				// own request object so it stays out of the JSON text.
				var files = request.GetPBDictionary("_files");
				request.Remove("_files");
				LJParser parser = new LJParser();
				// ToJson may add name-to-bytes entries here; they are sent as attachments after
				// the path-based files.
				Dictionary<string, byte[]> strBuf = new Dictionary<string, byte[]>();
				//压缩以后传
                string jsonStr = parser.ToJson(request, strBuf);
                // No separator is added, so "Query" and {"a":1} become Query{"a":1}.
                string apistrreqdata = apiname + jsonStr;

				//压缩以后传
				byte[] reqData = System.Text.Encoding.UTF8.GetBytes(apistrreqdata);

				//写入请求数据长度
				var reqDlen = BitConverter.GetBytes(reqData.Length);
				// BitConverter writes the length as four bytes in the machine's byte order; the
				// reply side reads its lengths with BinaryReader.
				gzipstream.Write(reqDlen, 0, reqDlen.Length);

				//写入请求数据
				gzipstream.Write(reqData, 0, reqData.Length);
                gzipstream.Flush();

				if (files == null)
				{
					files = new PBCom.PBDictionary();
				}
				var namearr = files.GetNamesArray();
				// Both attachment kinds are counted in one two-byte Int16, e.g. 2 paths plus 1
				// buffer give 3; the reply's count is read as a single byte instead.
				var filecount = BitConverter.GetBytes((Int16)(namearr.Count + strBuf.Count));
                gzipstream.Write(filecount, 0, filecount.Length);

                for (int i = 0; i < namearr.Count; i++)
				{
					var atn = namearr.GetString(i);
					var afp = files.GetString(atn);
					//写入文件名长度
					var fnamelen=BitConverter.GetBytes(System.Text.Encoding.UTF8.GetBytes(atn).Length);
					gzipstream.Write(fnamelen, 0, fnamelen.Length);
					//写入文件名
					gzipstream.Write(System.Text.Encoding.UTF8.GetBytes(atn), 0, System.Text.Encoding.UTF8.GetBytes(atn).Length);
					gzipstream.Flush();
					//写入文件长度
					using(var fs = System.IO.File.OpenRead(afp))
					{
						var flen = BitConverter.GetBytes((int)fs.Length);
						gzipstream.Write(flen, 0, flen.Length);
						//读取文件并写入
						var abuf = new byte[1024*10];
						int readlen = 0;
						while ((readlen = fs.Read(abuf, 0, abuf.Length)) > 0)
						{
							gzipstream.Write(abuf, 0, readlen);
							gzipstream.Flush();
						}
					}
				}

				foreach (var kp in strBuf)
				{
					//写入文件名长度
					var fnamelen = BitConverter.GetBytes(System.Text.Encoding.UTF8.GetBytes(kp.Key).Length);
					gzipstream.Write(fnamelen, 0, fnamelen.Length);
					//写入文件名
					gzipstream.Write(System.Text.Encoding.UTF8.GetBytes(kp.Key), 0, System.Text.Encoding.UTF8.GetBytes(kp.Key).Length);
					gzipstream.Flush();
					//写入文件长度
					var fileLen = BitConverter.GetBytes(kp.Value.Length);
					gzipstream.Write(fileLen, 0, fileLen.Length);
					//读取文件并写入
					using (var ms = new MemoryStream(kp.Value))
					{
						var abuf = new byte[1024 * 10];
						int readlen = 0;
						while ((readlen = ms.Read(abuf, 0, abuf.Length)) > 0)
						{
							gzipstream.Write(abuf, 0, readlen);
							gzipstream.Flush();
						}
					}
					gzipstream.Flush();
				}

				gzipstream.Flush();
				gzipstream.Close();
			}

            //********服务器返回数据***********
            var res = _stream.ReadByte();
			// Zero bytes before the reply are skipped with a 100 ms pause between reads; any other
			// value, including -1 at end of stream, ends the wait without being checked.
			while (res == 0)
			{
				System.Threading.Thread.Sleep(100);
				res = _stream.ReadByte();
			}
			// Reply layout: a JSON length and UTF-8 JSON, a one-byte attachment count (0 to 255),
			// then for each attachment a length-prefixed name and length-prefixed data.
			using (System.IO.Compression.GZipStream gzipstream = new System.IO.Compression.GZipStream(_stream, System.IO.Compression.CompressionMode.Decompress, true))
			{
				BinaryReader br = new BinaryReader(gzipstream);
				//读取返回数据
				int alen = br.ReadInt32();
				byte[] resdata = ReadBlock(br, alen);
				//读取文件
				Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
				var ccount = br.ReadByte();
				for (var i = 0; i < ccount; i++)
				{
					//读取文件名
					var nlen = br.ReadInt32();
					byte[] fname = ReadBlock(br, nlen);
					//读取文件数据
					var dlen = br.ReadInt32();
					byte[] abuf = ReadBlock(br, dlen);
					//添加到字典
					files.Add(System.Text.Encoding.UTF8.GetString(fname), abuf);
				}

				gzipstream.Close();

				var org = System.Text.Encoding.UTF8.GetString(resdata);
				// If the reply text is not a JSON object, jsonobj is null.
				var jsonobj = Jayrock.Json.Conversion.JsonConvert.Import(org) as Jayrock.Json.JsonObject;
				var dict = new PBCom.PBDictionary(jsonobj);
				if (files.Count > 0)
				{
					// Received attachments stay a raw Dictionary<string, byte[]> under _files, and
					// the key is set only when at least one arrived.
					dict.SetObject("_files", files);
				}
				return dict;
			}
        }

		/// <summary>
		/// Reads exactly count bytes in chunks of at most 10 KB: for 25000 the buffer is 10240
		/// bytes and the reads ask for 10240, 10240, then 4520; count 0 returns an empty array.
		/// </summary>
		private static byte[] ReadBlock(BinaryReader br, int count)
		{
			if (count < 0)
			{
				throw new InvalidDataException("invalid length: " + count);
			}
			using (var ms = new MemoryStream())
			{
				var buf = new byte[Math.Min(count, 1024 * 10)];
				int remaining = count;
				while (remaining > 0)
				{
					int n = br.Read(buf, 0, Math.Min(remaining, buf.Length));
					if (n <= 0)
					{
						// An early end of stream fails the read instead of giving a short block.
						throw new EndOfStreamException("block ended " + remaining + " bytes short");
					}
					ms.Write(buf, 0, n);
					remaining -= n;
				}
				return ms.ToArray();
			}
		}

		public void Beat()
		{
			_stream.WriteByte(0);
		}

		public void Dispose()
		{
			_stream.Dispose();
		}
    }

	public sealed class PBClientPool : IPBClient
	{
		//重试次数
		private const int DEFAULT_RETRY_COUNT = 0;
		private string _ip;
		private int _port;
		private IPBClient[] _clients;
		//客户端状态数组，真表示正忙
		private bool[] _client_states;
		private object _syncRoot = new object();
		
        

        public PBClientPool(string ip, int port, int size)
		{
			_ip = ip;
			_port = port;
			_clients = new IPBClient[size];
			_client_states = new bool[size];
			for (int i = 0; i < size; i++)
			{
				_clients[i] = null;
				_client_states[i] = false;
			}
		}

		/// <summary>
		/// 创建新连接
		/// </summary>
		/// <returns></returns>
		private IPBClient newClient()
		{
			// TcpClient connects in its constructor, so an unreachable host throws inside
			// DoExecute's try block and ends up as an ErrMsg reply.
			TcpClient st = new TcpClient(_ip, _port);
			return new PBClient(st.GetStream());
		}

		/// <summary>
		/// 执行请求
		/// </summary>
		/// <param name="apiname"></param>
		/// <param name="request"></param>
		/// <returns></returns>
		public TelteVel.PBCom.IPBDictionary DoExecute(string apiname, TelteVel.PBCom.IPBDictionary request)
		{
			int client_index = 0;
			// The lowest idle slot is marked busy before the lock is released, so no other caller
			// can take it; if all are busy, the scan repeats every 100 ms with no time limit.
			do
			{
				//查找空闲的客户端
				lock (_syncRoot)
				{
					for (client_index = 0; client_index < _client_states.Length; client_index++)
					{
						if (!_client_states[client_index])
						{
							_client_states[client_index] = true;
							break;
						}
					}
				}
				//如果没有则等待100毫秒后再试
				if (client_index >= _client_states.Length)
				{
					System.Threading.Thread.Sleep(100);
				}
			} while (client_index >= _client_states.Length);
			try
			{
				// With DEFAULT_RETRY_COUNT 0 there is one attempt: a failure makes retry_count 1,
				// which is above 0, so the exception is rethrown.
				int retry_count = 0;
				TelteVel.PBCom.IPBDictionary result = null;
				while (retry_count <= DEFAULT_RETRY_COUNT)
				{
					try
					{
                        //若客户端连接不存在则新建
						if (_clients[client_index] == null)
						{
							_clients[client_index] = newClient();
						}
                        //执行请求
						result = _clients[client_index].DoExecute(apiname, request);
						//判断方法执行是否异常,若异常则抛异常
						if(!String.IsNullOrEmpty(result.GetString("ErrCode")))
						{
							// A non-empty ErrCode counts as failure: the connection is dropped and
							// the caller gets an ErrMsg built from this exception, not the
							// server's reply.
							throw new Exception(result.GetString("ErrMsg"));
						}
						break;
					}
					catch (Exception)
					{
						//删除建立异常的客户端连接
						if (_clients[client_index] != null)
						{
							_clients[client_index].Dispose();
							_clients[client_index] = null;
						}
						//重试次数加1
						retry_count++;
						if (retry_count > DEFAULT_RETRY_COUNT)
						{
							throw;
						}
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				// Failures are returned as a dictionary holding only ErrMsg instead of being
				// thrown to the caller.
				Trace.Write(ex.ToString());
				// The exception text is escaped for backslash, quote and line breaks so it can be put
				// inside a JSON string literal.
				var aobj = Jayrock.Json.Conversion.JsonConvert.Import("{ErrMsg:\"" + ex.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n") + "\"}") as Jayrock.Json.JsonObject;
				return new PBCom.PBDictionary(aobj);
			}
			finally
			{
				_client_states[client_index] = false;
			}
			
		}

		/// <summary>
		/// Each idle slot is claimed before its heartbeat so DoExecute cannot use it meanwhile;
		/// busy slots and slots without a connection are skipped, and a failed heartbeat drops that
		/// connection.
		/// </summary>
		public void Beat()
		{
			for (var i = 0; i < _client_states.Length; i++)
			{
				lock (_syncRoot)
				{
					//如果客户端正忙则跳过发送心跳包
					if (_client_states[i])
					{
						continue;
					}
					_client_states[i] = true;
				}
				try
				{
					if (_clients[i] != null)
					{
						_clients[i].Beat();
					}
				}
				catch(Exception ex)
				{
					_clients[i].Dispose();
					_clients[i] = null;
					Trace.Write("连接池请求异常", ex.StackTrace);
				}
				finally
				{
					_client_states[i] = false;
				}
			}
		}

		/// <summary>
		/// A busy slot is waited on before its connection is disposed; slots are set to null, so a
		/// later DoExecute would open new connections.
		/// </summary>
		public void Dispose()
		{
			for (var i = 0; i < _clients.Length; i++)
			{
				lock (_syncRoot)
				{
					if (_clients[i] != null)
					{
						//等待客户端空闲
						while (_client_states[i])
						{
							System.Threading.Thread.Sleep(100);
						}
						_clients[i].Dispose();
						_clients[i] = null;
					}
				}
			}
		}

		
	}
}
