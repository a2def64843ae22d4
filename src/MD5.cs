/*
 * Hashes byte arrays, files or strings with MD5 and returns a 32-character uppercase hex string.
 * Each method hashes with a new provider, then passes the 16-byte digest to BTs and uppercases the
 * result.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace GartaTor
{
    public class MD5
    {
        public MD5()
        {
        }

        public static string CalByteSMD5(byte[] Bytes)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            return BTs(md5.ComputeHash(Bytes)).ToUpper();
        }

        public static string CalFileMD5(string file)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // FileShare.Read lets other readers keep the file open while it is being hashed.
            using (FileStream FS = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] retVal = md5.ComputeHash(FS);
                return BTs(retVal).ToUpper();
            }
        }

        public static string CalStrMD5(string InStr)
        {
            MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
            // The digest depends on the bytes Encoding.Default produces for the text.
            byte[] bs = Encoding.Default.GetBytes(InStr);
            return BTs(md.ComputeHash(bs)).ToUpper();
        }

        public static string BTs(byte[] bt)
        {
            string str = "";
            for (int i = 0; i <= bt.Length - 1; i++)
            {
                // "x2" pads each byte to two digits, so 0x0A becomes "0a".
                str += bt[i].ToString("x2");
            }
            return str;
        }
    }
}
