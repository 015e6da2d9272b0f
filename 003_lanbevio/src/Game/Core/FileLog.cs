using System;
using System.IO;

namespace Game
{
    /// <summary>
    /// A log written to a text file; the folder is created if missing. console echoes every line
    /// to the standard output, errorOutAssert also writes error lines to the error output. Lines
    /// written after Close are dropped.
    /// </summary>
    public class FileLog : LogBase
    {
        public bool console;
        public bool errorOutAssert;
        StreamWriter mWriter;

        /// <param name="append">false starts the file empty, true adds to an existing one.</param>
        public FileLog(string filePath, bool append)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            mWriter = new StreamWriter(filePath, append);
        }

        protected override void WriteLine(eLogFlushLevel level, string text)
        {
            if (mWriter == null)
            {
                return;
            }
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, level, text);
            mWriter.WriteLine(line);
            if (console)
            {
                Console.WriteLine(line);
            }
            if (errorOutAssert && level == eLogFlushLevel.ERROR)
            {
                Console.Error.WriteLine(line);
            }
        }

        public override void Flush()
        {
            if (mWriter != null)
            {
                mWriter.Flush();
            }
        }

        public override void Close()
        {
            if (mWriter != null)
            {
                mWriter.Dispose();
                mWriter = null;
            }
        }
    }
}
