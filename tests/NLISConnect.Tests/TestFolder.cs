/*
 * Sets up the program's folder tree under a new temporary working directory once per test run, and
 * hands out the settings singleton, storage managers and database files that the other tests use.
 * Prepare must run before anything resolves the relative "c:/NLIS Connect/" paths, since it
 * changes the current directory, and every helper here calls it first. ResetDatabases rebuilds the
 * three databases with SQLite from the source scripts. UseAccount and Restore swap account
 * settings in and out, and StartNlisServer starts the NLIS server on a free loopback port with its
 * own data file.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using Net.Common;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The program's folder "c:/NLIS Connect/" under a fresh working directory, with the
    /// three databases made from src/Database/*.sql and the factory font size, as start.sh makes them.
    /// </summary>
    public static class TestFolder
    {
        /// <summary>
        /// Off Windows this path has no root, so it names a folder under the working directory.
        /// </summary>
        public const string FileLocation = "c:/NLIS Connect/";
        public const string DatabaseLocation = FileLocation + "Database/";
        /// <summary>
        /// The lock and flag make the setup run once even when tests in other collections call
        /// Prepare at the same moment.
        /// </summary>
        private static readonly object _lock = new object();
        private static bool _prepared;

        //------------------------------------------------------------------------------
        // Prepare: once per run; the settings are the program's own first-run ones
        //------------------------------------------------------------------------------
        public static UserSettings Prepare()
        {
            lock (_lock)
            {
                if (!_prepared)
                {
                    // A random folder name keeps each run's files apart.
                    string dir = Path.Combine(Path.GetTempPath(), "nlis-tests-" + Guid.NewGuid().ToString("N"));
                    // CreateDirectory makes the program folder and its Database folder in one
                    // call.
                    Directory.CreateDirectory(Path.Combine(dir, DatabaseLocation));
                    Environment.CurrentDirectory = dir;
                    // the factory font size, as start.sh writes it
                    File.WriteAllText(FileLocation + "FactorySettings.xml", "<FactorySettings><FontSize>8.25</FontSize></FactorySettings>");
                    Global.ShowDialog = false;
                    // The databases are built only after the directory change, so they land in the
                    // new tree.
                    ResetDatabases();
                    _prepared = true;
                }
                return UserSettings.Instance;
            }
        }

        //------------------------------------------------------------------------------
        // UseAccount: a copy of the current settings holding the stand-in's NLIS account;
        // Restore puts the saved settings back
        //------------------------------------------------------------------------------
        public static CurrentSettings UseAccount(string NLISAddress)
        {
            UserSettings s = Prepare();
            CurrentSettings saved = s.CurrentSettings;
            // MemberwiseClone is protected, so it is invoked through reflection. The shallow copy
            // gets the account fields, while saved keeps the original values.
            s.CurrentSettings = (CurrentSettings)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(saved, null);
            CurrentSettings cs = s.CurrentSettings;
            cs.UserName = "processor1";
            cs.PassWord = "secret1";
            cs.PIC = "QZ000001";
            cs.HoldingsPIC = "QZ000001";
            cs.EstabNo = "1234";
            cs.NLISAddress = NLISAddress;
            // The original object is returned for a later Restore.
            return saved;
        }

        public static void Restore(CurrentSettings Saved)
        {
            UserSettings.Instance.CurrentSettings = Saved;
        }

        //------------------------------------------------------------------------------
        public static void ResetDatabases()
        {
            foreach (string name in new[] { "nlis-Interface", "nlis-Main", "nlis-Exceptions" })
                CreateDatabase(DatabaseLocation + name + ".mdb", name + ".sql");
        }

        //------------------------------------------------------------------------------
        public static void CreateDatabase(string FileName, string Script)
        {
            // Clearing the connection pools releases any pooled handle on the file before it is
            // deleted.
            SqliteConnection.ClearAllPools();
            File.Delete(FileName);
            using (SqliteConnection c = new SqliteConnection("Data Source=" + FileName))
            {
                c.Open();
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    // The whole script runs as a single command.
                    cmd.CommandText = File.ReadAllText(Path.Combine(SourceDir, "Database", Script));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        //------------------------------------------------------------------------------
        public static string SourceDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs parent directories until one holds src/Database. TrimEnd('/') makes
                // GetDirectoryName go up one level instead of only dropping a trailing slash.
                while (!Directory.Exists(Path.Combine(dir, "src", "Database")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return Path.Combine(dir, "src");
            }
        }

        //------------------------------------------------------------------------------
        // AddBody: a body of chain 1 in the kill (Upload), killed today unless KillDate is given
        //------------------------------------------------------------------------------
        public static void AddBody(string Body, string RFID, string NLISID, string PIC, string KillDate = null, string Hold = "N", string UploadFlag = "N")
        {
            // With no kill date given, the body is killed today.
            string date = KillDate ?? DateTime.Today.ToString("yyyyMMdd");
            StorageManager storage = Storage("nlis-Interface");
            // The IndexKey is "1" + date + body; for example, body 7 on 20240105 gives
            // "1202401057". KillTime is always 101010, and a failed insert throws with the
            // storage's LastError.
            if (!storage.RunNonQuery("insert into Upload (IndexKey,ProcChain,KillDate,KillTime,BodyNumber,RFIdentity,NLISIdentity,PIC,NVD,Hold,UploadFlag,ValClient,ValServer,Exceptions) values ('1" +
                date + Body + "','1','" + date + "','101010','" + Body + "','" + RFID + "','" + NLISID + "','" + PIC + "','','" + Hold + "','" + UploadFlag + "','','','')"))
                throw new InvalidOperationException(storage.LastError);
        }

        //------------------------------------------------------------------------------
        public static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and released for the
            // server to use.
            System.Net.Sockets.TcpListener free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            free.Start();
            int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            return port;
        }

        //------------------------------------------------------------------------------
        // StartNlisServer: the NLIS stand-in on a free loopback port with fresh data, and the
        // settings pointed at it
        //------------------------------------------------------------------------------
        public static NlisServer.Server StartNlisServer(out string Data)
        {
            UserSettings s = Prepare();
            int port = FreePort();
            // The data file is named after the port and deleted first, so every server starts with
            // fresh data.
            Data = Path.GetFullPath("nlis-server-" + port + ".db");
            File.Delete(Data);
            NlisServer.Server server = NlisServer.Server.Start(port, Data);
            // Points the settings at the server over plain HTTP on loopback.
            s.CurrentSettings.NLISAddress = "127.0.0.1:" + port;
            s.FactorySettings.HTTPProtocol = "HTTP";
            return server;
        }

        //------------------------------------------------------------------------------
        public static StorageManager Storage(string Database)
        {
            UserSettings s = Prepare();
            // Each call gives a new StorageManager on the named database under the settings'
            // DatabaseLocation.
            return new StorageManager(s.CurrentSettings.DatabaseLocation + Database + ".mdb", s.CurrentSettings.ConnectionString, s.FactorySettings.FileLocation);
        }
    }
}
