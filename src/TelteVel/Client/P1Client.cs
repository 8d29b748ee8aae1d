/*
 * Speaks a framed binary protocol over one stream: a control byte, a UTF-8 request of API name
 * plus JSON, attached files, then a reply of JSON plus returned files. DoExcute checks the control
 * byte's flags, buffers and gzip-compresses the request, optionally prefixes its compressed
 * length, waits out zero bytes while the server works, then reads, decompresses and parses the
 * reply into the response type. WriteStringAndFiles and ReadBlock hold the length-prefixed layout
 * of each side. Beat writes on the same stream, so calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TelteVel.Client;
using System.IO;
using TelteVel.Net.SPI.Client;
using TelteVel.Text.Parser;
using TelteVel.Net.SPI.Com;
using TelteVel.Jdt;
using TelteVel.Tools.Helper;
using System.IO.Compression;
using TelteVel.D;

namespace TelteVel.Client
{
    public sealed class P1Client : ILJClient
    {
        /// <summary>
        /// Flag bits of the control byte; a request goes out only if PROTOCOL_FLAG is set, and
        /// NEW_ALLGZIP requires both gzip bits. In this code READ_GZIP decides whether the outgoing
        /// request is compressed and WRITE_GZIP whether the reply is decompressed.
        /// </summary>
        private const byte NEW_ALLGZIP = 0x10;   //新协议，全部进行gzip压缩
        private const byte SVRBEAT = 0x08;       //服务端接收处理状态
        private const byte PROTOCOL_FLAG = 0x04; // 不支持的协议通知客户端
        private const byte READ_GZIP = 0x02;     //服务端返回时采用压缩
        private const byte WRITE_GZIP = 0x01;    //客户端发送时采用压缩

        /// <summary>
        /// The connection used for both directions; Dispose closes it.
        /// </summary>
        private Stream _stream = null;

        #region 构造方法
        public P1Client(Stream stream)
        {
            _stream = stream;
        }
        #endregion

        #region ILJClient 成员
        public T DoExcute<T>(ILJRequest<T> request, IJdt jdt=null) where T : LJResponse
        {
            return this.DoExcute<T>(request, null, jdt);
        }

        public T DoExcute<T>(ILJRequest<T> request, IDictionary<string, string> files, IJdt jdt=null) where T : LJResponse
        {
            //协议选择------------------------------------------------------
            string apiname = request.GetApiName();
            // Only the first entry is used; 0x1f sets all five flag bits, so every check below
            // passes and the compressed, length-prefixed, wait-for-server path is taken.
            byte[] sendcontrol = { 0x1f, 0x0f, 0x0c };
            byte controlByte = sendcontrol[0];
            //协议合法性检查
            if (controlByte > 0x1f || (controlByte & PROTOCOL_FLAG) != PROTOCOL_FLAG)
            {
                //不支持新的协议格式，返回错误信息
                throw new Exception("不支持协议" + controlByte.ToString("X2"));
            }
            // With NEW_ALLGZIP both directions must be compressed, since the length prefixes are
            // written and read only around gzip data.
            if ((controlByte & NEW_ALLGZIP) == NEW_ALLGZIP)
            {
                //只能全压
                if ((controlByte & READ_GZIP) != READ_GZIP)
                {
                    throw new Exception("协议异常:新协议必须压缩发送");
                }
                if ((controlByte & WRITE_GZIP) != WRITE_GZIP)
                {
                    throw new Exception("协议异常:新协议必须压缩返回");
                }
            }
            //---------------------------------------------------------------

            //发送-------------------------------------------------------
            // 构造请求json
            DebugHelper.Start("requestToJson_" + apiname);
            // The control byte is written uncompressed, ahead of the payload, on the network
            // stream itself.
            _stream.Write(sendcontrol, 0, 1);
            Stream ostream = _stream;
            //如果协议要求压缩输出，则缓存数据
            if ((controlByte & READ_GZIP) == READ_GZIP)
            {
                // Compression needs the whole payload first, so it is buffered in memory and
                // copied through gzip below.
                ostream = new MemoryStream();
            }
            LJParser parser = new LJParser();

            Dictionary<string, byte[]> exfiles = new Dictionary<string, byte[]>();
            // exfiles starts empty, and whatever ToJson adds to it is sent after the caller's
            // files.
            string jsonString = parser.ToJson(request, exfiles);
            // The API name is prepended to the JSON text with no separator, e.g. name Foo and body
            // {...} give Foo{...}.
            string jsonpString = apiname + jsonString;
            DebugHelper.Stop("requestToJson_" + apiname);
            //写入
            DebugHelper.Start("Compress_" + apiname);
            WriteStringAndFiles(ostream, jsonpString, files, exfiles);
            DebugHelper.Stop("Compress_" + apiname); System.Diagnostics.Debug.Write("Compress End");
            //发送
            DebugHelper.Start("WriteRequest_" + apiname);
            if ((controlByte & READ_GZIP) == READ_GZIP)
            {
                using (Stream istream = ostream)
                using (MemoryStream memstream = new MemoryStream())
                using (GZipStream gzstream = new GZipStream(memstream, CompressionMode.Compress,true))
                {
                    //gzip压缩
                    istream.Seek(0, SeekOrigin.Begin);
                    StreamHelper.StreamCopy(gzstream, istream);
                    // Closing the gzip stream writes its final block; leaveOpen keeps memstream
                    // usable so its Length is the full compressed size.
                    gzstream.Close();
                    //以密度压缩方式发送
                    if (jdt != null) jdt.SetMsg("正在发送请求");
                    if ((controlByte & NEW_ALLGZIP) == NEW_ALLGZIP)
                    {
                        // Four-byte length of the compressed body in BitConverter's native byte
                        // order, written ahead of the body.
                        byte[] bytelength = BitConverter.GetBytes((int)memstream.Length);
                        _stream.Write(bytelength, 0, bytelength.Length);
                    }
                    if (jdt != null) jdt.AcceptTotal((int)memstream.Length);
                    memstream.Seek(0, SeekOrigin.Begin);
                    StreamHelper.StreamCopy(_stream, memstream,jdt);
                    DebugHelper.Stop("WriteRequest_" + apiname); System.Diagnostics.Debug.Write("WriteRequest End");
                }
            }


            //等待服务器回应信号
            if ((controlByte & SVRBEAT) == SVRBEAT)
            {
                if (jdt!=null) jdt.SetMsg("服务端正在处理");
                DebugHelper.Start("WaitServer_" + apiname);
                // Each 0x00 byte means keep waiting and is polled every 100 ms; the first other
                // value, including -1 at end of stream, ends the wait and is discarded.
                int recb = _stream.ReadByte();
                while (recb == 0x00)
                {
                    System.Threading.Thread.Sleep(100);
                    recb = _stream.ReadByte();
                }
                DebugHelper.Stop("WaitServer_" + apiname);
            }
            System.Diagnostics.Debug.Write("WaitServer End");
            //-----------------------------------------------------------------------

            //接收-------------------------------------------------------
            if (jdt != null) jdt.SetMsg("正在读取返回数据");
            DebugHelper.Start("ReadResponse_" + apiname);
            //接收新协议处理
            Stream istream2 = _stream;
            MemoryStream memstream2 = null;
            GZipStream gzstream2 = null;
            // Under NEW_ALLGZIP a 4-byte length is read, that many compressed bytes are buffered,
            // then decompressed from memory; otherwise gzip reads straight from the network.
            if ((controlByte & WRITE_GZIP) == WRITE_GZIP)
            {
                if ((controlByte & NEW_ALLGZIP) == NEW_ALLGZIP)
                {//新的流协议,需要缓存到内存
                    memstream2 = new MemoryStream();
                    byte[] lengthbytes=new byte[4];
                    // Copies exactly four bytes from the network into the fixed lengthbytes array
                    // through a MemoryStream over it.
                    StreamHelper.StreamCopy(new MemoryStream(lengthbytes), _stream, lengthbytes.Length);
                    int recvlength = BitConverter.ToInt32(lengthbytes, 0);
                    if (recvlength < 0)
                    {
                        throw new InvalidDataException("协议异常:返回数据长度无效" + recvlength);
                    }
                    if (jdt != null) jdt.AcceptTotal(recvlength);
                    DebugHelper.Start("ReadResponseFromNet_" + apiname);
                    StreamHelper.StreamCopy(memstream2, _stream,recvlength,jdt);
                    DebugHelper.Stop("ReadResponseFromNet_" + apiname); System.Diagnostics.Debug.Write("ReadResponseFromNet End");
                    memstream2.Seek(0, SeekOrigin.Begin);
                    // leaveOpen false lets disposing gzstream2 also close memstream2.
                    gzstream2 = new GZipStream(memstream2, CompressionMode.Decompress, false);
                    istream2 = gzstream2;
                }
                else
                {//以前的数据流协议，可以直接进行解压缩
                    // leaveOpen true keeps the network stream open when gzstream2 is disposed.
                    gzstream2 = new GZipStream(_stream, CompressionMode.Decompress, true);
                    istream2 = gzstream2;
                }
            }

            //-----------------------------------------------------------------
            using (memstream2)
            using (gzstream2)
            {
                //读取json数据
                Dictionary<string, byte[]> retexfiles = new Dictionary<string, byte[]>();
                BinaryReader reader = new BinaryReader(istream2);
                // Reply layout: int32 JSON length, JSON bytes, one count byte (so 0 to 255 files),
                // then per file an int32 name length, the UTF-8 name, an int32 content length and
                // the content.
                int returnlength = reader.ReadInt32();
                byte[] returnbytes = ReadBlock(reader, returnlength);
                //附加文件处理
                byte secounts = reader.ReadByte();
                for (int i = 0; i < secounts; i++)
                {
                    int secnamelength = reader.ReadInt32();
                    byte[] secnamebytes=ReadBlock(reader, secnamelength);
                    int secontentlength = reader.ReadInt32();
                    byte[] filebytes=ReadBlock(reader, secontentlength);
                    // Add throws on a repeated file name, so each returned name must be unique.
                    retexfiles.Add(Encoding.UTF8.GetString(secnamebytes), filebytes);
                }
                DebugHelper.Stop("ReadResponse_" + apiname);System.Diagnostics.Debug.Write("ReadResponse End");
                //转换为对象
                DebugHelper.Start("JsonToResponse_" + apiname);
                string returnjson = Encoding.UTF8.GetString(returnbytes);
                // as T yields null if the parser returns some other type.
                T tre = parser.JsonParse(typeof(T), returnjson, retexfiles) as T;
                DebugHelper.Stop("JsonToResponse_" + apiname);
                return tre;
            }
        }

        /// <summary>
        /// Reads length bytes in chunks of at most 10 KB, so a large declared length does not
        /// allocate at once. Zero yields an empty array; an early end of stream fails the read.
        /// </summary>
        private static byte[] ReadBlock(BinaryReader reader, int length)
        {
            if (length < 0)
            {
                throw new InvalidDataException("协议异常:数据长度无效" + length);
            }
            using (MemoryStream buffer = new MemoryStream())
            {
                // Example: length 25000 gives a 10240-byte chunk and reads of up to 10240, 10240
                // and 4520 bytes; a short read just takes another pass.
                byte[] chunk = new byte[Math.Min(length, 10 * 1024)];
                int remaining = length;
                while (remaining > 0)
                {
                    int read = reader.Read(chunk, 0, Math.Min(remaining, chunk.Length));
                    if (read <= 0) throw new EndOfStreamException("协议异常:数据不完整,还差" + remaining + "字节");
                    buffer.Write(chunk, 0, read);
                    remaining -= read;
                }
                return buffer.ToArray();
            }
        }

        /// <summary>
        /// Writes the request layout: int32 byte length and UTF-8 text, an Int16 count of all
        /// attachments, then for each the int32 name length, UTF-8 name, int32 content length and
        /// content. Caller files are disk paths opened and streamed in 10 KB pieces; exfiles are
        /// in-memory arrays. A null files dictionary counts as empty.
        /// </summary>
        private static void WriteStringAndFiles(Stream ostream, string str, IDictionary<string, string> files, Dictionary<string, byte[]> exfiles)
        {
            //写入字符串内容
            byte[] strBytes = Encoding.UTF8.GetBytes(str);
            byte[] strlength = BitConverter.GetBytes(strBytes.Length);
            ostream.Write(strlength, 0, strlength.Length);
            ostream.Write(strBytes, 0, strBytes.Length);
            ostream.Flush();
            //以文件方式传递
            if (files==null)files=new Dictionary<string,string>();
            // The count is two bytes here, unlike the one-byte count read from replies.
            byte[] countbytes = BitConverter.GetBytes((Int16)(files.Count + exfiles.Count));
            ostream.Write(countbytes, 0, countbytes.Length);
            foreach (KeyValuePair<string, string> fileinfo in files)
            {
                //写入文件名
                byte[] filenamebytes = Encoding.UTF8.GetBytes(fileinfo.Key);
                byte[] filenamelength = BitConverter.GetBytes(filenamebytes.Length);
                ostream.Write(filenamelength, 0, filenamelength.Length);
                ostream.Write(filenamebytes, 0, filenamebytes.Length);
                ostream.Flush();
                //写入文件
                using (FileStream filestream = System.IO.File.OpenRead(fileinfo.Value))
                {
                    // The length is taken once from the open file and written ahead of its
                    // content.
                    byte[] fileconlength = BitConverter.GetBytes((int)filestream.Length);
                    ostream.Write(fileconlength, 0, fileconlength.Length);
                    byte[] bytes = new byte[10 * 1024];
                    int readed = 0;
                    while ((readed = filestream.Read(bytes, 0, bytes.Length)) > 0)
                    {
                        ostream.Write(bytes, 0, readed);
                        ostream.Flush();
                    }
                }
            }
            foreach (KeyValuePair<string, byte[]> fileinfo in exfiles)
            {
                //写入文件名
                byte[] filenamebytes = Encoding.UTF8.GetBytes(fileinfo.Key);
                byte[] filenamelength = BitConverter.GetBytes(filenamebytes.Length);
                ostream.Write(filenamelength, 0, filenamelength.Length);
                ostream.Write(filenamebytes, 0, filenamebytes.Length);
                ostream.Flush();
                //写入文件
                byte[] fileconlength = BitConverter.GetBytes(fileinfo.Value.Length);
                ostream.Write(fileconlength, 0, fileconlength.Length);
                using (MemoryStream memory = new MemoryStream(fileinfo.Value))
                {
                    byte[] bytes = new byte[10 * 1024];
                    int readed = 0;
                    while ((readed = memory.Read(bytes, 0, bytes.Length)) > 0)
                    {
                        ostream.Write(bytes, 0, readed);
                        ostream.Flush();
                    }
                }
                ostream.Flush();
            }

            ostream.Flush();
        }


        #endregion

        #region ILJClient 成员


        public void Beat()
        {
            // A lone zero byte on the idle stream is the heartbeat, the same value DoExcute treats
            // as keep-waiting.
            _stream.WriteByte(0x00);
        }

        #endregion

        #region IDisposable 成员

        public void Dispose()
        {
            _stream.Dispose();
        }

        #endregion
    }
}
