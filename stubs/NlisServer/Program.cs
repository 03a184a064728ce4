// Stand-in for the NLIS database server, which can't be reached from here. A small HTTP
// server on 127.0.0.1 that keeps its own data in SQLite (made from seed.sql beside it) and
// answers NLIS Connect's requests from that data: the SOAP reports, the kill upload, the
// kill-statistics upload and the exception streams.
//
// Usage: mono NlisServer.exe PORT [DATABASE]   (DATABASE is made from seed.sql when missing)
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Mono.Data.Sqlite;

namespace NlisServer
{
    /// <summary>
    /// The NLIS server stand-in: one request at a time, each answered from the database.
    /// </summary>
    public class Server
    {
        private const string REPORT_NS = "http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd";
        private const string CFB_NS = "http://www.nlis.com.au/soap/nlis-cfb/nlis-soap.xsd";
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _database;

        //------------------------------------------------------------------------------
        public static void Main(string[] Args)
        {
            if (Args.Length < 1)
            {
                Console.Error.WriteLine("Usage: NlisServer.exe PORT [DATABASE]");
                Environment.Exit(2);
            }
            Server server = new Server(int.Parse(Args[0]), Args.Length > 1 ? Args[1] : "nlis-server.db");
            Console.WriteLine("NLIS stand-in on http://127.0.0.1:" + Args[0] + "/");
            server.Run();
        }

        //------------------------------------------------------------------------------
        // Server: listens on 127.0.0.1:Port; makes the database from seed.sql when missing
        //------------------------------------------------------------------------------
        public Server(int Port, string Database)
        {
            _database = Path.GetFullPath(Database);
            if (!File.Exists(_database))
            {
                string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.sql");
                using (SqliteConnection c = Open())
                    Execute(c, File.ReadAllText(seed));
            }
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
        }

        //------------------------------------------------------------------------------
        public void Run()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                Answer(context);
            }
        }

        //------------------------------------------------------------------------------
        // Start: runs the server on a background thread (for tests)
        //------------------------------------------------------------------------------
        public static Server Start(int Port, string Database)
        {
            Server server = new Server(Port, Database);
            Thread t = new Thread(server.Run);
            t.IsBackground = true;
            t.Start();
            return server;
        }

        public void Stop()
        {
            _listener.Stop();
        }

        //------------------------------------------------------------------------------
        private void Answer(HttpListenerContext Context)
        {
            string path = Context.Request.Url.AbsolutePath.ToLowerInvariant();
            string body;
            using (StreamReader r = new StreamReader(Context.Request.InputStream, Encoding.UTF8))
                body = r.ReadToEnd();
            string answer, type = "text/xml; charset=utf-8";
            int status = 200;
            try
            {
                using (SqliteConnection c = Open())
                {
                    if (path == "/soap/upload.aspx") answer = Soap(c, body);
                    else if (path == "/ext/externaltransactionbyxml.aspx") answer = ExpUpload(c, body);
                    else if (path == "/easycheck/mlaeasycheck.txt") { answer = Stream(c, "00000000"); type = "text/plain"; }
                    else if (path == "/erp/changes.asp")
                    {
                        string d = Context.Request.QueryString["date"] ?? "";
                        answer = Stream(c, d.Length == 8 ? d.Substring(4, 4) + d.Substring(2, 2) + d.Substring(0, 2) : "00000000");
                        type = "text/plain";
                    }
                    else { answer = "Not found"; status = 404; type = "text/plain"; }
                }
            }
            catch (Exception ex)
            {
                answer = Error(ex.Message);
            }
            byte[] data = Encoding.UTF8.GetBytes(answer);
            Context.Response.StatusCode = status;
            Context.Response.ContentType = type;
            Context.Response.ContentLength64 = data.Length;
            Context.Response.OutputStream.Write(data, 0, data.Length);
            Context.Response.Close();
        }

        //==============================================================================
        // SOAP requests: reports (nlis:Query) and the kill upload (nlis:CarcaseFeedback)
        //==============================================================================
        private string Soap(SqliteConnection C, string Body)
        {
            int start = Body.IndexOf("<?xml", StringComparison.Ordinal);
            if (start < 0) start = Body.IndexOf("<SOAP", StringComparison.Ordinal);
            int end = Body.LastIndexOf("</SOAP-ENV:Envelope>", StringComparison.Ordinal);
            if (start < 0 || end < 0) return Error("The request is not a SOAP envelope");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Body.Substring(start, end - start + "</SOAP-ENV:Envelope>".Length));

            DataRow user = User(C, Text(doc, "user"), Text(doc, "password"));
            if (user == null) return Error("Invalid user name or password");

            if (doc.GetElementsByTagName("nlis:CarcaseFeedback").Count > 0)
                return KillUpload(C, doc, user);

            List<string> p = new List<string>();
            foreach (XmlNode n in doc.GetElementsByTagName("nlis:param")) p.Add(n.InnerText.Trim());
            string param0 = p.Count > 0 ? p[0] : "", param1 = p.Count > 1 ? p[1] : "";
            string userPIC = user["PIC"].ToString();
            switch (Text(doc, "sub-type"))
            {
                case "Processor Current Holdings Report For Tail Tag Free":
                    return Holdings(Query(C, "select * from Devices where PIC = @0 and DeceasedDate is null", Or(param0, userPIC)), false);
                case "Refresh Current Holdings":
                    return Holdings(Query(C, "select * from Devices where PIC = @0 and DeceasedDate is null and ArrivalDate >= @1", Or(param0, userPIC), param1), false);
                case "Deceased Cattle For Tail Tag Free":
                    return Holdings(Query(C, "select * from Devices where KilledBy = @0 and DeceasedDate >= @1", user["EstabNo"].ToString(), param1), true);
                case "Individual Holdings":
                    {
                        DataTable t = Device(C, param0);
                        if (t.Rows.Count == 1 && (t.Rows[0]["PIC"].ToString() != userPIC || t.Rows[0]["DeceasedDate"] != DBNull.Value))
                            return Report("<messagetext>You are not authorised to view the holdings of this device</messagetext>");
                        return Holdings(t, false);
                    }
                case "Beast Report":
                    return BeastReport(Device(C, param0), param0);
                case "Device Extended Status and PIC Statuses":
                    return Statuses(C, Device(C, param0), param0, param1);
                case "Current Status settings for devices":
                    return DeviceExceptions(Query(C, "select * from DeviceExceptions where ChangeDate >= @0", param0));
                case "Properties with an ERP Status":
                    return PICExceptions(Query(C, "select * from PICExceptions where ChangeDate >= @0", param0));
                case "Exception Testdetails":
                    return TestDetails(Query(C, "select * from TestDetails"));
            }
            return Error("Unknown report " + Text(doc, "sub-type"));
        }

        //------------------------------------------------------------------------------
        // Holdings: one row a device, its fields in the order the client reads them
        //------------------------------------------------------------------------------
        private static string Holdings(DataTable Devices, bool Deceased)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow d in Devices.Rows)
                sb.Append(Row("nlis:holding",
                    "rfid", d["RFID"], "nlisid", d["NLISID"], "pic-of-consignment", Deceased ? d["PriorPIC"] : d["PIC"],
                    "lifetime-traceable", d["LTStatus"], "transfer-date", d["TransferDate"], "transferred-by", d["TransferredBy"],
                    "nvd-serial-no", d["NVD"], "tag-eu-status", d["EUStatus"], "extended-status", d["ExtendedStatus"],
                    "free-text", d["FreeText"], "period-on-consigning-pic", Days(d["ArrivalDate"].ToString())));
            return Report(sb.ToString());
        }

        //------------------------------------------------------------------------------
        private static string BeastReport(DataTable Device, string Id)
        {
            if (Device.Rows.Count == 0)
                return Report(Row("nlis:beast", "pic", "Device " + Id + " does not exist", "rfid", "", "nlis_id", "", "eu_status", ""));
            DataRow d = Device.Rows[0];
            return Report(Row("nlis:beast", "pic", d["PIC"], "rfid", d["RFID"], "nlis_id", d["NLISID"], "eu_status", d["EUStatus"]));
        }

        //------------------------------------------------------------------------------
        // Statuses: a device's exceptions and those of the PIC, as [PROGRAM,CODE] lists
        //------------------------------------------------------------------------------
        private static string Statuses(SqliteConnection C, DataTable Device, string Id, string PIC)
        {
            if (Device.Rows.Count == 0)
                return Report(Row("nlis:status", "pic", "Error: 'Device not found' " + Id + " does not exist", "rfid", "", "nlisid", ""));
            DataRow d = Device.Rows[0];
            string pic = Or(PIC, d["PIC"].ToString());
            return Report(Row("nlis:status", "pic", pic, "rfid", d["RFID"], "nlisid", d["NLISID"],
                "picstatuses", List(Query(C, "select * from PICExceptions where PIC = @0 and Setting = 'ON'", pic)),
                "devicestatuses", List(Query(C, "select * from DeviceExceptions where NLISID = @0 and Setting = 'ON'", d["NLISID"].ToString()))));
        }

        private static string List(DataTable Exceptions)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow e in Exceptions.Rows) sb.Append("[" + e["ProgramCode"] + "," + e["StatusCode"] + "]");
            return sb.ToString();
        }

        //------------------------------------------------------------------------------
        // DeviceExceptions, PICExceptions, TestDetails: the exception reports; a removed PIC
        // exception is sent with status C
        //------------------------------------------------------------------------------
        private static string DeviceExceptions(DataTable Rows)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow e in Rows.Rows)
                sb.Append(Row("nlis:device", "nlisid", e["NLISID"], "rfid", e["RFID"], "statuscode", e["StatusCode"],
                    "programcode", e["ProgramCode"], "changedate", e["ChangeDate"], "setting", e["Setting"]));
            return Report(sb.ToString());
        }

        private static string PICExceptions(DataTable Rows)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow e in Rows.Rows)
                sb.Append(Row("nlis:property", "pic", e["PIC"], "statuscode", e["Setting"].ToString() == "ON" ? e["StatusCode"] : "C",
                    "programcode", e["ProgramCode"], "setting", e["Setting"], "datechanged", e["ChangeDate"]));
            return Report(sb.ToString());
        }

        private static string TestDetails(DataTable Rows)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow t in Rows.Rows)
                sb.Append(Row("nlis:testdetail", "programcode", t["ProgramCode"], "statuscode", t["StatusCode"],
                    "shortdescriptions", t["ShortDescription"], "critical", t["Critical"], "reportable", t["Reportable"],
                    "sampletype", t["SampleType"], "samplesize", t["SampleSize"], "instructions", t["Instructions"]));
            return Report(sb.ToString());
        }

        //------------------------------------------------------------------------------
        // KillUpload: each body checked against its device; accepted bodies are recorded
        // and their devices marked deceased
        //------------------------------------------------------------------------------
        private static string KillUpload(SqliteConnection C, XmlDocument Doc, DataRow User)
        {
            string estab = Text(Doc, "establishment-number"), chain = Text(Doc, "chain-number");
            long id = Transaction(C, User["UserName"].ToString());
            StringBuilder sb = new StringBuilder("<nlis:CarcaseFeedbackResponse><nlis:transaction-id>" + id + "</nlis:transaction-id>");
            foreach (XmlElement body in Doc.GetElementsByTagName("nlis:bodyno-tag-grp"))
            {
                string number = Text(body, "body-number"), date = Text(body, "kill-date");
                string rfid = Text(body, "rfid"), nlisid = Text(body, "nlisid"), pic = Text(body, "pic");
                string tag = nlisid.Length > 0 ? nlisid : rfid.Length > 0 ? rfid : pic;
                string result = "Success", type = "info", text = "Accepted";
                DataTable device = Device(C, nlisid.Length > 0 ? nlisid : rfid);
                if (Query(C, "select * from Kills where EstabNo = @0 and Chain = @1 and KillDate = @2 and BodyNumber = @3", estab, chain, date, number).Rows.Count > 0)
                { result = "Warnings"; type = "warning"; text = "The kill key already exists"; }
                else if ((nlisid.Length > 0 || rfid.Length > 0) && device.Rows.Count == 0)
                { result = "Error"; type = "error"; text = "Device not found on NLIS"; }
                else
                {
                    if (device.Rows.Count > 0 && device.Rows[0]["PIC"].ToString() != User["PIC"].ToString())
                    { type = "warning"; text = "Device is not on the processor PIC"; }
                    Execute(C, "insert into Kills values (@0, @1, @2, @3, @4, @5)", estab, chain, date, number, tag, id);
                    if (device.Rows.Count > 0)
                        Execute(C, "update Devices set PriorPIC = PIC, PIC = @0, DeceasedDate = @1, KilledBy = @2 where NLISID = @3",
                            User["PIC"].ToString(), DateTime.Today.ToString("yyyyMMdd"), estab, device.Rows[0]["NLISID"].ToString());
                }
                sb.Append("<nlis:result tag=\"" + Escape(tag) + "\" kill-date=\"" + Escape(date) + "\" body-number=\"" + Escape(number) +
                    "\" establishment-number=\"" + Escape(estab) + "\" chain-number=\"" + Escape(chain) + "\"><nlis:status>" + result +
                    "</nlis:status><nlis:type>" + type + "</nlis:type><nlis:text>" + text + "</nlis:text></nlis:result>");
            }
            return Envelope(CFB_NS, sb.Append("</nlis:CarcaseFeedbackResponse>").ToString());
        }

        //==============================================================================
        // ExpUpload: the kill statistics file, stored under an upload id
        //==============================================================================
        private static string ExpUpload(SqliteConnection C, string Body)
        {
            string status;
            long id = 0;
            if (User(C, Between(Body, "nlis_userid"), Between(Body, "nlis_password")) == null)
                status = "Invalid user name or password";
            else
            {
                Execute(C, "insert into ExpUploads (UserName, FileName, Content) values (@0, @1, @2)",
                    Between(Body, "nlis_userid"), Between(Body, "txn_filename"), Between(Body, "txn_content"));
                id = (long)Query(C, "select max(UploadId) from ExpUploads").Rows[0][0];
                status = "accepted";
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP:Envelope xmlns:SOAP=\"urn:schemas-xmlsoap-org:soap.v1\"><SOAP:Body><status>" +
                Escape(status) + "</status><upload_id>" + id + "</upload_id></SOAP:Body></SOAP:Envelope>";
        }

        //==============================================================================
        // Stream: the exception stream file of the changes since a date (yyyyMMdd); removed
        // exceptions are sent with status C
        //==============================================================================
        private static string Stream(SqliteConnection C, string Since)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow e in Query(C, "select * from DeviceExceptions where ChangeDate >= @0", Since).Rows)
                sb.Append("<A>," + e["NLISID"] + "," + e["RFID"] + "," + (e["Setting"].ToString() == "ON" ? e["StatusCode"] : "C") + "," + e["ProgramCode"] + "\r\n");
            foreach (DataRow e in Query(C, "select * from PICExceptions where ChangeDate >= @0", Since).Rows)
                sb.Append("<P>," + e["PIC"] + ",," + (e["Setting"].ToString() == "ON" ? e["StatusCode"] : "C") + "," + e["ProgramCode"] + "\r\n");
            foreach (DataRow t in Query(C, "select * from TestDetails").Rows)
                sb.Append("<T>," + t["ProgramCode"] + "," + t["StatusCode"] + ",,," + t["SampleSize"] + "," + t["SampleType"] + "," + t["Reportable"] +
                    "," + t["Critical"] + ",N," + t["ShortDescription"] + "," + t["Instructions"] + "\r\n");
            return sb.ToString();
        }

        //==============================================================================
        // helpers
        //==============================================================================
        private SqliteConnection Open()
        {
            SqliteConnection c = new SqliteConnection("Data Source=" + _database + ";Default Timeout=60");
            c.Open();
            return c;
        }

        private static DataTable Query(SqliteConnection C, string Sql, params string[] Values)
        {
            using (SqliteCommand cmd = Command(C, Sql, Values))
            using (SqliteDataAdapter a = new SqliteDataAdapter(cmd))
            {
                DataTable t = new DataTable();
                a.Fill(t);
                return t;
            }
        }

        private static void Execute(SqliteConnection C, string Sql, params object[] Values)
        {
            using (SqliteCommand cmd = Command(C, Sql, Values))
                cmd.ExecuteNonQuery();
        }

        private static SqliteCommand Command(SqliteConnection C, string Sql, object[] Values)
        {
            SqliteCommand cmd = C.CreateCommand();
            cmd.CommandText = Sql;
            for (int i = 0; i < Values.Length; i++) cmd.Parameters.AddWithValue("@" + i, Values[i]);
            return cmd;
        }

        private static DataRow User(SqliteConnection C, string Name, string Password)
        {
            DataTable t = Query(C, "select * from Users where UserName = @0 and Password = @1", Name, Password);
            return t.Rows.Count == 1 ? t.Rows[0] : null;
        }

        private static DataTable Device(SqliteConnection C, string Id)
        {
            return Query(C, "select * from Devices where (RFID = @0 or NLISID = @0) and @0 <> ''", Id ?? "");
        }

        private static long Transaction(SqliteConnection C, string User)
        {
            Execute(C, "insert into Transactions (UserName, Made) values (@0, @1)", User, DateTime.Now.ToString("yyyyMMddHHmmss"));
            return (long)Query(C, "select max(Id) from Transactions").Rows[0][0];
        }

        private static string Or(string Value, string Default)
        {
            return Value.Length > 0 ? Value : Default;
        }

        private static string Days(string Since)
        {
            DateTime d;
            return DateTime.TryParseExact(Since, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d) ? ((int)(DateTime.Today - d).TotalDays).ToString() : "";
        }

        // the text of the first element with that local name
        private static string Text(XmlNode Node, string LocalName)
        {
            foreach (XmlNode n in (Node is XmlDocument ? ((XmlDocument)Node).DocumentElement : Node).SelectNodes("descendant::*"))
                if (n.LocalName == LocalName) return n.InnerText.Trim();
            return "";
        }

        // the text between <Name> and </Name>, taken as it is (the content is not escaped)
        private static string Between(string Body, string Name)
        {
            Match m = Regex.Match(Body, "<" + Name + ">(.*?)</" + Name + ">", RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value.Trim() : "";
        }

        private static string Row(string Element, params object[] NamesValues)
        {
            StringBuilder sb = new StringBuilder("<" + Element);
            for (int i = 0; i < NamesValues.Length; i += 2)
                sb.Append(" " + NamesValues[i] + "=\"" + Escape(NamesValues[i + 1] == null ? "" : NamesValues[i + 1].ToString()) + "\"");
            return sb.Append("></" + Element + ">").ToString();
        }

        private static string Escape(string Value)
        {
            return Value.Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "&quot;");
        }

        private static string Report(string Rows)
        {
            return Envelope(REPORT_NS, "<nlis:report>" + Rows + "</nlis:report>");
        }

        private static string Error(string Description)
        {
            return Envelope(REPORT_NS, "<nlis:error><nlis:description>" + Escape(Description) + "</nlis:description></nlis:error>");
        }

        private static string Envelope(string Ns, string Body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:nlis=\"" +
                Ns + "\"><SOAP-ENV:Body>" + Body + "</SOAP-ENV:Body></SOAP-ENV:Envelope>";
        }
    }
}
