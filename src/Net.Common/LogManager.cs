using System;
using System.IO;

namespace Net.Common
{
    /// <summary>
    /// A file log: each WriteLog appends one time-stamped line. Several threads and objects
    /// may write to the same file; a failure to write is ignored.
    /// </summary>
    public class LogManager
    {
        private static readonly object _lock = new object();
        private readonly string _fileName;

        //-----------------------------------------------
        public LogManager(string FileName)
        {
            _fileName = FileName;
        }

        //-----------------------------------------------
        public bool WriteLog(string Message)
        {
            try
            {
                lock (_lock)
                    File.AppendAllText(_fileName, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + "  " + Message + Environment.NewLine);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
