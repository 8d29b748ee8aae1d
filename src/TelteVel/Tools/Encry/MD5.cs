using System;
using System.Security.Cryptography;
using System.IO;


namespace TelteVel.Tools.Encry
{
    /// <summary>
    /// MD5 computing class.
    /// </summary>
    public class MD5
    {

        /// <summary>
        /// Computes the hash value for the 
        /// specified System.Byte[] object.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public byte[] ComputeHash(byte[] bytes) {
            // Each call creates and disposes its own hash instance, so no state carries over
            // between calls.
            using (System.Security.Cryptography.MD5 md5=System.Security.Cryptography.MD5.Create()) { 
                return md5.ComputeHash(bytes);            
            }
        }

        /// <summary>
        /// Computes the hash value for the specified region of 
        /// the specified System.Byte[] object.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public byte[] ComputeHash(byte[] bytes,int offset,int count) {
            using (System.Security.Cryptography.MD5 md5=System.Security.Cryptography.MD5.Create()){
                // Hashes only bytes[offset] through bytes[offset + count - 1].
                return md5.ComputeHash(bytes, offset, count);
            }
        }

        /// <summary>
        /// Computes the hash value for the specified 
        /// System.IO.Stream object.
        /// </summary>
        /// <param name="inputStream">The input to compute the hash code for</param>
        /// <returns></returns>
        public byte[] ComputeHash(System.IO.Stream inputStream) {
            using (System.Security.Cryptography.MD5 md5=System.Security.Cryptography.MD5.Create()){
                // Hashes from the stream's current position to its end; the stream is neither
                // rewound nor closed.
                return md5.ComputeHash( inputStream);
            }
        }

        /// <summary>
        /// Computes the MD5 value for the  
        /// specified System.Byte[] object.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public string GetMD5(byte[] bytes) {
            byte[] result  = ComputeHash(bytes);
            // A 16-byte digest becomes hyphenated uppercase hex, e.g. bytes 0A FF give "0A-FF",
            // then "0AFF"; the result is always 32 characters.
            string md5 = System.BitConverter.ToString(result);
            md5 = md5.Replace("-", "");
            return md5;        
        }
        
        /// <summary>
        /// Computes the MD5 value for the specified 
        /// region of the specified System.Byte[] object.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public string GetMD5(byte[] bytes,int offset,int count) {
            byte[] result  = ComputeHash(bytes, offset, count);
            string md5 = System.BitConverter.ToString(result);
            md5 = md5.Replace("-", "");
            return md5;        
        }

        /// <summary>
        /// Computes the MD5 value for the specified 
        /// System.IO.Stream object.
        /// </summary>
        /// <param name="inputStream">The input to compute the hash code for</param>
        /// <returns></returns>
        public string GetMD5(System.IO.Stream inputStream) {
            byte[] result = ComputeHash(inputStream);
            string md5 = System.BitConverter.ToString(result);
            md5 = md5.Replace("-", "");
            return md5;        
        }
        /// <summary>
        /// Computes the MD5 hash code for the file specifed.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string GetMD5(string filename) {
            // The file is opened read-only and closed after hashing.
            using (FileStream fs = System.IO.File.OpenRead(filename)) {
                return GetMD5(fs);
            }
        }
        

    }
    
    
}
