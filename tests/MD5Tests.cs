/*
 * Checks that the MD5 helpers return uppercase hex digests for bytes, text and files, that a
 * failed file read does not keep the file open, and that BTs writes lowercase hex.
 */
using System.IO;
using Xunit;

namespace GartaTor
{
    public class MD5Tests
    {
        [Fact]
        public void BytesGiveUppercaseMD5()
        {
            Assert.Equal("D41D8CD98F00B204E9800998ECF8427E", MD5.CalByteSMD5(new byte[0]));
        }

        [Fact]
        public void TextGivesUppercaseMD5()
        {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5.CalStrMD5("abc"));
        }

        [Fact]
        public void FileGivesUppercaseMD5()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "abc");
            // File.WriteAllText writes UTF-8 without a byte order mark, so the file holds exactly
            // the three bytes of abc and must match the string digest.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5.CalFileMD5(file));
            File.Delete(file);
        }

        [Fact]
        public void FileIsReleasedWhenReadingFails()
        {
            Assert.Throws<IOException>(() => MD5.CalFileMD5("/proc/self/mem"));
            // Opening with FileShare.None is expected to throw if the stream from the failed call
            // were still open.
            new FileStream("/proc/self/mem", FileMode.Open, FileAccess.Read, FileShare.None).Dispose();
        }

        [Fact]
        public void BytesAreWrittenAsLowercaseHex()
        {
            Assert.Equal("00ff0a", MD5.BTs(new byte[] { 0, 255, 10 }));
        }
    }
}
