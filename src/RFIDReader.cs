using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;
using Net.Common;

namespace NLISConnect
{
    /// <summary>
    /// Driver of the RFID stick reader on the serial port of the settings (ReaderPort).
    /// The reader talks plain ASCII lines at 9600 baud, 8N1, each line ending in CR LF:
    /// <list type="bullet">
    /// <item>IDENT: answered with one line, the reader's vendor and model;</item>
    /// <item>DUMP: answered with the stored tags, one RFID a line in scan order, then END;</item>
    /// <item>CLEAR: empties the reader's memory, answered with OK;</item>
    /// <item>a live scan is pushed by the reader as "TAG " followed by the 16-character RFID.</item>
    /// </list>
    /// The port stays open after FindReader finds the reader, until Close. A device on which
    /// Mono's SerialPort can't set the modem lines (a pseudo-terminal) is opened as a file,
    /// already set up raw by its owner. With ScannerLogging on, the traffic is logged to
    /// logs/Scanner.log.
    /// </summary>
    public class RFIDReader
    {
        /// <summary>
        /// Milliseconds allowed for each answer line, counted per line during DUMP.
        /// </summary>
        private const int ANSWER_TIMEOUT = 2000;
        /// <summary>
        /// Every public member takes this lock; the private helpers assume the caller already holds
        /// it.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Live scans that arrived while a command answer was awaited; Read hands these out first.
        /// </summary>
        private readonly Queue<string> _scans = new Queue<string>();
        /// <summary>
        /// Received text not yet split into lines; it may end in a partial line.
        /// </summary>
        private readonly StringBuilder _received = new StringBuilder();
        /// <summary>
        /// Shared by every Receive, because a pending file read may complete into it on a later
        /// call.
        /// </summary>
        private readonly byte[] _readBuffer = new byte[256];
        /// <summary>
        /// Used only in file mode: the outstanding BeginRead, kept across calls so a read that
        /// timed out is not started twice.
        /// </summary>
        private IAsyncResult _pendingRead;
        private SerialPort _port;
        private Stream _io;
        private string _portName = "";
        /// <summary>
        /// Null means not yet set; the getter then falls back to the settings.
        /// </summary>
        private string _lastComPort;

        //------------------------------------------------------------------------------
        // IsReaderConfigured: a reader type and port are set (read anew on every call)
        //------------------------------------------------------------------------------
        public bool IsReaderConfigured()
        {
            CurrentSettings cs = UserSettings.Instance.CurrentSettings;
            string port = cs.ReaderPort ?? "";
            return (cs.ReaderType ?? "").Trim().Length > 0 && port.Trim().Length > 0;
        }

        //------------------------------------------------------------------------------
        // LastComPort: the port the reader was last looked for on, else the configured one
        //------------------------------------------------------------------------------
        public string LastComPort
        {
            get
            {
                // Read from the settings only once and then kept, so later changes reach here only
                // through the setter.
                if (_lastComPort == null) _lastComPort = UserSettings.Instance.CurrentSettings.ReaderPort ?? "";
                return _lastComPort;
            }
            set { _lastComPort = value ?? ""; }
        }

        //------------------------------------------------------------------------------
        // FindReader: opens the port and asks the reader who it is; the vendor, or ""
        //------------------------------------------------------------------------------
        public string FindReader(string Port, bool Background)
        {
            lock (_lock)
            {
                // Recorded even when nothing answers, so LastComPort reports the port last tried.
                _lastComPort = Port ?? "";
                try
                {
                    // Discard drops what the reader sent before IDENT, so stale lines are not
                    // taken as its answer.
                    if (!Open(Port, true)) return "";
                    Write("IDENT");
                    string vendor = ReadAnswer(ANSWER_TIMEOUT);
                    // A port with no reader answering is not left open.
                    if (vendor.Length == 0) Close();
                    Log("FindReader " + Port + ": " + (vendor.Length == 0 ? "no answer" : vendor));
                    return vendor;
                }
                catch (Exception ex)
                {
                    Log("FindReader " + Port + ": " + ex.Message);
                    Close();
                    return "";
                }
            }
        }

        //------------------------------------------------------------------------------
        public bool DataAvailable
        {
            get
            {
                lock (_lock)
                {
                    try
                    {
                        // Polls for at most 1 ms, and only when nothing is buffered. A partial
                        // line also counts as data, so Read may still return false afterwards.
                        if (_scans.Count == 0 && _io != null && _received.Length == 0) Receive(1);
                        return _scans.Count > 0 || _received.Length > 0;
                    }
                    catch (Exception) { return false; }
                }
            }
        }

        //------------------------------------------------------------------------------
        // Read: the next live scan line ("TAG " and the RFID), or "" after Timeout ms
        //------------------------------------------------------------------------------
        public bool Read(out string Data, int Timeout)
        {
            Data = "";
            lock (_lock)
            {
                if (_scans.Count > 0)
                    Data = _scans.Dequeue();
                else if (_io != null)
                {
                    string line = ReadLine(Timeout);
                    // Other lines are dropped. On timeout ReadLine returns "" and leaves any
                    // partial line buffered.
                    if (line.StartsWith("TAG ")) Data = line;
                }
            }
            if (Data.Length > 0) Log("Scan: " + Data);
            return Data.Length > 0;
        }

        //------------------------------------------------------------------------------
        // GetTags: the tags stored in the reader, bare RFIDs in scan order
        //------------------------------------------------------------------------------
        public bool GetTags(string Port, out ArrayList Tags)
        {
            Tags = new ArrayList();
            lock (_lock)
            {
                try
                {
                    // Buffered bytes are kept, so scans already received are still queued for
                    // Read.
                    if (!Open(Port, false)) return false;
                    Write("DUMP");
                    // Each line gets its own ANSWER_TIMEOUT, so a long dump is not cut off while
                    // lines keep coming.
                    for (string line = ReadAnswer(ANSWER_TIMEOUT); line != "END"; line = ReadAnswer(ANSWER_TIMEOUT))
                    {
                        // A timeout before END fails the whole call, and Tags holds only what came
                        // before it.
                        if (line.Length == 0) return false;
                        // Lines that are not 16-character RFIDs are skipped.
                        if (line.Length == 16) Tags.Add(line);
                    }
                    Log("GetTags " + Port + ": " + Tags.Count + " tags");
                    return true;
                }
                catch (Exception ex)
                {
                    Log("GetTags " + Port + ": " + ex.Message);
                    return false;
                }
            }
        }

        //------------------------------------------------------------------------------
        // ClearReader: empties the reader's memory
        //------------------------------------------------------------------------------
        public bool ClearReader(string Port)
        {
            lock (_lock)
            {
                try
                {
                    if (!Open(Port, false)) return false;
                    Write("CLEAR");
                    // Any other answer, or none within the timeout, counts as failure.
                    bool ok = ReadAnswer(ANSWER_TIMEOUT) == "OK";
                    Log("ClearReader " + Port + ": " + (ok ? "OK" : "no answer"));
                    return ok;
                }
                catch (Exception ex)
                {
                    Log("ClearReader " + Port + ": " + ex.Message);
                    return false;
                }
            }
        }

        //------------------------------------------------------------------------------
        public void Close()
        {
            lock (_lock)
            {
                try
                {
                    // The SerialPort owns its BaseStream, so only one of the two is closed.
                    if (_port != null) _port.Close();
                    else if (_io != null) _io.Close();
                }
                catch (Exception) { }
                // The fields are cleared even when closing threw, so the next Open starts afresh.
                _port = null;
                _io = null;
                _pendingRead = null;
                _received.Length = 0;
            }
        }

        //------------------------------------------------------------------------------
        // Open: the port, at 9600 8N1; reused when it is already open on that port
        //------------------------------------------------------------------------------
        private bool Open(string Port, bool Discard)
        {
            if (Port == null || Port.Trim().Length == 0) return false;
            // The port is reused only for the exact same name, untrimmed; a different name closes
            // the old port first.
            if (_io != null && _portName == Port)
                return true;
            Close();
            try
            {
                _port = new SerialPort(Port, 9600, Parity.None, 8, StopBits.One);
                _port.Open();
                _io = _port.BaseStream;
            }
            catch (IOException)
            {
                _port = null;
                // A buffer size of 1 leaves the FileStream unbuffered, so each read returns what
                // has arrived. Exceptions other than IOException go to the caller.
                _io = new FileStream(Port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            _portName = Port;
            if (Discard)
            {
                // Reads 1 ms at a time until the line is quiet.
                while (Receive(1) > 0) { }
                _received.Length = 0;
            }
            return true;
        }

        //------------------------------------------------------------------------------
        private void Write(string Command)
        {
            byte[] data = Encoding.ASCII.GetBytes(Command + "\r\n");
            _io.Write(data, 0, data.Length);
            _io.Flush();
        }

        //------------------------------------------------------------------------------
        // Receive: what the reader has sent within Timeout ms, added to _received
        //------------------------------------------------------------------------------
        private int Receive(int Timeout)
        {
            byte[] data = _readBuffer;
            int n;
            try
            {
                if (_port != null)
                {
                    // A read on SerialPort's stream that gets nothing in time throws
                    // TimeoutException, which is caught below and returns 0.
                    _io.ReadTimeout = Timeout;
                    n = _io.Read(data, 0, data.Length);
                }
                else
                {
                    // a file has no read timeout: its read is started once and waited for
                    if (_pendingRead == null) _pendingRead = _io.BeginRead(data, 0, data.Length, null, null);
                    // On timeout the read stays pending and is collected by a later call.
                    if (!_pendingRead.AsyncWaitHandle.WaitOne(Timeout)) return 0;
                    IAsyncResult read = _pendingRead;
                    _pendingRead = null;
                    n = _io.EndRead(read);
                }
            }
            catch (TimeoutException) { return 0; }
            // Encoding.ASCII turns bytes above 0x7F into '?'.
            _received.Append(Encoding.ASCII.GetString(data, 0, n));
            return n;
        }

        //------------------------------------------------------------------------------
        // ReadAnswer: the next line that is not a live scan (those are kept for Read)
        //------------------------------------------------------------------------------
        private string ReadAnswer(int Timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(Timeout);
            while (DateTime.Now < end)
            {
                // For example, 0.4 ms left becomes 1, so the last pass still gets a nonzero wait.
                string line = ReadLine((int)Math.Max(1, (end - DateTime.Now).TotalMilliseconds));
                if (line.StartsWith("TAG ")) _scans.Enqueue(line);
                else if (line.Length > 0) return line;
            }
            return "";
        }

        //------------------------------------------------------------------------------
        private string ReadLine(int Timeout)
        {
            DateTime end = DateTime.Now.AddMilliseconds(Timeout);
            while (true)
            {
                string received = _received.ToString();
                // Lines are split on LF and CR is trimmed. For example, "OK\r\nTAG 9" returns "OK"
                // and leaves "TAG 9" buffered.
                int nl = received.IndexOf('\n');
                if (nl >= 0)
                {
                    _received.Remove(0, nl + 1);
                    return received.Substring(0, nl).Trim('\r', '\n');
                }
                int left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0) return "";
                // The count is ignored; the deadline alone ends the loop.
                Receive(left);
            }
        }

        //------------------------------------------------------------------------------
        private static void Log(string Message)
        {
            UserSettings settings = UserSettings.Instance;
            if (settings.CurrentSettings.ScannerLogging)
                new LogManager(settings.FactorySettings.FileLocation + "logs/Scanner.log").WriteLog(Message);
        }
    }
}
