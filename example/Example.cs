/*
 * Prints each argument's MD5 beside it, hashing the file's contents when the argument names an
 * existing file, else the text itself.
 */
using System;
using System.IO;

namespace GartaTor
{
    public class Example
    {
        public static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                Console.WriteLine((File.Exists(arg) ? MD5.CalFileMD5(arg) : MD5.CalStrMD5(arg)) + " " + arg);
            }
        }
    }
}
