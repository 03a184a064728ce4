using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Net.Common;

namespace NLISConnect
{
    /// <summary>
    /// The program's link to NLIS: the user-details gate, the SOAP and stream requests (each
    /// answer kept under http/), and the error log.
    /// </summary>
    public class NLISCommon
    {
        private const string MIME_BOUNDARY = "112306163550156";

        //------------------------------------------------------------------------------
        // CheckUserDetails: false while the NLIS user name, password, PIC or establishment
        // number is blank; then the user is told and the User settings are opened
        //------------------------------------------------------------------------------
        public bool CheckUserDetails()
        {
            if (UserDetailsComplete())
                return true;
            if (Global.ShowDialog)
            {
                Util.MessageBox("Your NLIS user details are incomplete.\n\nEnter your NLIS User Name, Password, PIC and Establishment Number.",
                    "NLIS User Details", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                using (SettingsUserDlg dlg = new SettingsUserDlg())
                {
                    dlg.ShowUserValidation();
                    dlg.ShowDialog();
                }
                return UserDetailsComplete();
            }
            return false;
        }

        //------------------------------------------------------------------------------
        private static bool UserDetailsComplete()
        {
            CurrentSettings cs = UserSettings.Instance.CurrentSettings;
            foreach (string value in new string[] { cs.UserName, cs.PassWord, cs.PIC, cs.EstabNo })
                if (value == null || value.Trim().Length == 0)
                    return false;
            return true;
        }

        //------------------------------------------------------------------------------
        public bool RetrieveNLISSoap(string Request, string UrlPath, out string[] Results, string Title)
        {
            return RetrieveNLISSoap(Request, UrlPath, out Results, Title, true);
        }

        //------------------------------------------------------------------------------
        // RetrieveNLISSoap: posts the request (a multipart form part, or the raw XML when
        // Multipart is false) and gives NLIS's answer as name/value pairs
        //------------------------------------------------------------------------------
        public bool RetrieveNLISSoap(string Request, string UrlPath, out string[] Results, string Title, bool Multipart)
        {
            Results = new string[0];
            HTTPManager http = CreateHTTPManager();
            string file = ResponseFile(Title, ".xml");
            string body = Multipart ? "--" + MIME_BOUNDARY + "\r\n" + Request + "\r\n--" + MIME_BOUNDARY + "--\r\n" : Request;
            string type = Multipart ? "multipart/form-data; boundary=" + MIME_BOUNDARY : "text/xml; charset=utf-8";

            StatusPanel.Waiting(Title);
            bool sent = http.Post(Url(UrlPath), type, body, file);
            StatusPanel.Finish();
            if (!sent)
                return Fail(Title, http.LastError);

            SoapManager soap = new SoapManager();
            ArrayList pairs = soap.GetSoapResponseAsCSV(file);
            if (soap.ErrorResponse || soap.LastError.Length > 0)
                return Fail(Title, soap.LastError);
            Results = (string[])pairs.ToArray(typeof(string));
            return true;
        }

        //------------------------------------------------------------------------------
        // RetrieveNLIS: fetches a file from NLIS (a GET, or an empty POST) into http/
        //------------------------------------------------------------------------------
        public bool RetrieveNLIS(string UrlPath, out string FileName, string Title, bool Post)
        {
            HTTPManager http = CreateHTTPManager();
            FileName = ResponseFile(Title, ".txt");

            StatusPanel.Waiting(Title);
            bool sent = Post ? http.Post(Url(UrlPath), "text/plain", "", FileName) : http.Get(Url(UrlPath), FileName);
            StatusPanel.Finish();
            if (!sent)
                return Fail(Title, http.LastError);
            return true;
        }

        //------------------------------------------------------------------------------
        // LogError: appends to logs/NLISConnect.log under that FactorySettings' folder
        //------------------------------------------------------------------------------
        public static void LogError(FactorySettings Settings, string Title, string Message)
        {
            new LogManager(Settings.FileLocation + "logs/NLISConnect.log").WriteLog(Title + " - " + Message);
        }

        //------------------------------------------------------------------------------
        private static string Url(string UrlPath)
        {
            return UserSettings.Instance.FactorySettings.HTTPProtocol + "://" + UserSettings.Instance.CurrentSettings.NLISAddress + UrlPath;
        }

        //------------------------------------------------------------------------------
        private static HTTPManager CreateHTTPManager()
        {
            UserSettings settings = UserSettings.Instance;
            HTTPManager http = new HTTPManager(settings.FactorySettings.FileLocation);
            http.Timeout = settings.FactorySettings.XMLSoapTimeout * 1000;
            http.SetProxy(settings.CurrentSettings.ProxyURL, settings.CurrentSettings.ProxyPort,
                settings.CurrentSettings.ProxyUserName, settings.CurrentSettings.ProxyPassword);
            return http;
        }

        //------------------------------------------------------------------------------
        private static string ResponseFile(string Title, string Extension)
        {
            return System.IO.Path.GetFullPath(UserSettings.Instance.FactorySettings.FileLocation + "http/" + Regex.Replace(Title.Trim(), "[^A-Za-z0-9]+", "_") + Extension);
        }

        //------------------------------------------------------------------------------
        private static bool Fail(string Title, string Message)
        {
            LogError(UserSettings.Instance.FactorySettings, Title, Message);
            if (Global.ShowDialog)
                Util.MessageBox(Title + " failed\n\n" + Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
    }
}
