/*
 * Sends GET and POST requests that share one timeout and an optional proxy, writes each answer's
 * body to a file, and logs one line for each request. SetProxy and Timeout store state that Send
 * reads when it builds each request, so they must be set before Post or Get to take effect. On any
 * exception, Send keeps the message in LastError and returns false. Each call first clears
 * LastError.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Net.Common
{
    /// <summary>
    /// HTTP(S) requests to NLIS through System.Net, each answer kept in a file, and the
    /// HTTP log (logs/HTTPManager.log under the program's folder).
    /// </summary>
    public class HTTPManager
    {
        /// <summary>
        /// The log path is appended directly to this prefix, so it must end with a separator: for
        /// example, app/ gives app/logs/HTTPManager.log.
        /// </summary>
        private readonly string _fileLocation;
        private string _lastError = "";
        /// <summary>
        /// 100000 milliseconds, which is 100 seconds. Send uses it both for waiting for the
        /// response and for each read or write on the streams.
        /// </summary>
        private int _timeout = 100000;
        /// <summary>
        /// When this is null, the request's Proxy is set to null, so no proxy is used at all, not
        /// even the system default.
        /// </summary>
        private IWebProxy _proxy;

        //-----------------------------------------------
        public HTTPManager(string FileLocation)
        {
            _fileLocation = FileLocation;
        }

        //-----------------------------------------------
        public string LastError
        {
            get { return _lastError; }
        }

        //-----------------------------------------------
        // Timeout: milliseconds to wait for an answer
        //-----------------------------------------------
        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        //-----------------------------------------------
        public bool WriteLog(string Message)
        {
            // A new LogManager is created for each message. All instances share one static lock,
            // and a failed write only returns false.
            return new LogManager(_fileLocation + "logs/HTTPManager.log").WriteLog(Message);
        }

        //-----------------------------------------------
        // SetProxy: no proxy when Url is blank; the user name only when given
        //-----------------------------------------------
        public void SetProxy(string Url, string Port, string UserName, string Password)
        {
            _proxy = null;
            if (Url == null || Url.Trim().Length == 0)
                return;
            // Url "proxy" with Port "8080" gives "proxy:8080". A blank or null Port leaves the
            // trimmed Url unchanged.
            WebProxy proxy = new WebProxy(Url.Trim() + ((Port ?? "").Trim().Length > 0 ? ":" + Port.Trim() : ""));
            // A blank user name leaves Credentials unset. The password is passed exactly as given.
            if (UserName != null && UserName.Trim().Length > 0)
                proxy.Credentials = new NetworkCredential(UserName, Password);
            _proxy = proxy;
        }

        //-----------------------------------------------
        public bool Post(string Url, string ContentType, string Body, string ResponseFile)
        {
            return Send("POST", Url, ContentType, Body, ResponseFile);
        }

        //-----------------------------------------------
        public bool Get(string Url, string ResponseFile)
        {
            return Send("GET", Url, null, null, ResponseFile);
        }

        //-----------------------------------------------
        // Send: the answer's body goes to ResponseFile; false with LastError on a transport
        // failure or an HTTP error status
        //-----------------------------------------------
        private bool Send(string Method, string Url, string ContentType, string Body, string ResponseFile)
        {
            _lastError = "";
            try
            {
                // The cast requires an http or https Url. Any other scheme makes the cast throw,
                // and the catch below handles that like any other failure.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
                request.Method = Method;
                request.Timeout = _timeout;
                request.ReadWriteTimeout = _timeout;
                request.Proxy = _proxy;
                // The body is sent at once, without waiting for a 100-Continue reply. This setting
                // belongs to the ServicePoint shared by requests to the same host.
                request.ServicePoint.Expect100Continue = false;
                // Only Post passes a body. Get sends none and sets no content type.
                if (Body != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(Body);
                    request.ContentType = ContentType;
                    // The length is in UTF-8 bytes, not characters: é is one character but two
                    // bytes.
                    request.ContentLength = data.Length;
                    using (Stream s = request.GetRequestStream())
                        s.Write(data, 0, data.Length);
                }
                // GetResponse throws a WebException for an error status such as 404, which goes to
                // the catch. File.Create replaces any existing ResponseFile.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream s = response.GetResponseStream())
                using (FileStream f = File.Create(ResponseFile))
                    s.CopyTo(f);
                WriteLog(Method + " " + Url + " - OK");
                return true;
            }
            catch (Exception ex)
            {
                // Only the message is kept. The status code and the exception type are not stored.
                _lastError = ex.Message;
                WriteLog(Method + " " + Url + " - Fail(" + _lastError + ")");
                return false;
            }
        }
    }
}
