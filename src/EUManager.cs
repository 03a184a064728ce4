using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Net.Common;

namespace NLISConnect
{
    /// <summary>
    /// The EU list: the tags NLIS lists with their PIC and EU status, loaded from a file
    /// (one tag a line: RFID,NLISID,PIC,EU status) into table EUList of nlis-Main. EU status
    /// "EU" means eligible.
    /// </summary>
    public class EUManager
    {
        /// <summary>
        /// Reads and replaces table EUList in nlis-Main.mdb; DatabaseLocation is joined to the file
        /// name as is, so it must end with a path separator.
        /// </summary>
        private readonly UserSettings _settings = UserSettings.Instance;
        private readonly StorageManager _storage;
        private string _lastError = "";

        //------------------------------------------------------------------------------
        public EUManager()
        {
            _storage = new StorageManager(_settings.CurrentSettings.DatabaseLocation + "nlis-Main.mdb", _settings.CurrentSettings.ConnectionString, _settings.FactorySettings.FileLocation);
        }

        //------------------------------------------------------------------------------
        public string LastError
        {
            get { return _lastError; }
        }

        //------------------------------------------------------------------------------
        // ProcessEUFile: the user picks the EU list file; it replaces the local EU list
        //------------------------------------------------------------------------------
        public bool ProcessEUFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = Path.GetFullPath(_settings.FactorySettings.FileLocation + "files/");
            ofd.Filter = "EU list (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
            ofd.Title = "Select the EU list received from NLIS";
            if (ofd.ShowDialog() != DialogResult.OK)
                return false;

            int count;
            if (!LoadEUFile(ofd.FileName, out count))
            {
                NLISCommon.LogError(_settings.FactorySettings, "Process EU List", _lastError);
                Util.MessageBox("The EU list was not loaded\n\n" + _lastError, "Process EU List", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Util.MessageBox(count + " tags were loaded into the EU list", "Process EU List", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        //------------------------------------------------------------------------------
        // LoadEUFile: checks the whole file, then replaces the list with its tags
        //------------------------------------------------------------------------------
        public bool LoadEUFile(string FileName, out int Count)
        {
            // Count is 0 on every failure path, including after a restore.
            Count = 0;
            string[] lines;
            try { lines = File.ReadAllLines(FileName); }
            catch (Exception ex) { _lastError = ex.Message; return false; }

            System.Collections.Generic.List<string[]> tags = new System.Collections.Generic.List<string[]>();
            for (int i = 0; i < lines.Length; i++)
            {
                // Blank lines are skipped, but they still count in the line number shown in
                // errors, because i indexes the raw file.
                if (lines[i].Trim().Length == 0) continue;
                string[] f = lines[i].Split(',');
                // Quotes are stripped because each field is later placed inside a quoted SQL
                // literal.
                for (int j = 0; j < f.Length; j++) f[j] = f[j].Trim().Replace("'", "");
                // A header is recognised only on the first line of the file, and only when its
                // first field is RFID in any case.
                if (i == 0 && f.Length > 0 && string.Compare(f[0], "RFID", true) == 0) continue;
                // Each line needs exactly four fields with RFID or NLISID present. For example
                // "X,,P,EU" passes, while ",,P,EU" and "X,Y,P" fail.
                if (f.Length != 4 || (f[0].Length == 0 && f[1].Length == 0))
                {
                    _lastError = "Line " + (i + 1) + " of " + Path.GetFileName(FileName) + " is not RFID,NLISID,PIC,EU status";
                    return false;
                }
                tags.Add(f);
            }

            // The whole file is checked before the table changes, and the old list is read before
            // the delete so it can be put back. If this read fails, nothing is deleted.
            OleObject old = _storage.RunQuery("select RFIdentity,NLISIdentity,PIC,EUStatus from EUList");
            if (old == null || !_storage.RunNonQuery("delete from EUList"))
            {
                _lastError = _storage.LastError;
                return false;
            }
            foreach (string[] f in tags)
            {
                if (!Insert(f))
                {
                    _lastError = _storage.LastError;
                    // nothing was loaded: the old list goes back
                    _storage.RunNonQuery("delete from EUList");
                    // The restore inserts the rows read earlier and ignores its own failures;
                    // LastError keeps the insert error that caused it.
                    foreach (DataRow row in old.DataSet.Tables[0].Rows)
                        Insert(new string[] { row[0].ToString(), row[1].ToString(), row[2].ToString(), row[3].ToString() });
                    Count = 0;
                    return false;
                }
                Count++;
            }
            return true;
        }

        //------------------------------------------------------------------------------
        private bool Insert(string[] Fields)
        {
            // Every field is stored upper case.
            return _storage.RunNonQuery("insert into EUList (RFIdentity,NLISIdentity,PIC,EUStatus) values ('" +
                Fields[0].ToUpper() + "','" + Fields[1].ToUpper() + "','" + Fields[2].ToUpper() + "','" + Fields[3].ToUpper() + "')");
        }

        //------------------------------------------------------------------------------
        // GetTagCount: how many tags the EU list holds
        //------------------------------------------------------------------------------
        public bool GetTagCount(out int Count)
        {
            Count = 0;
            OleObject ole = _storage.RunQuery("select count(RFIdentity) from EUList");
            if (ole == null)
            {
                _lastError = _storage.LastError;
                return false;
            }
            // count() always yields exactly one row, so Rows[0] exists.
            Count = int.Parse(ole.DataSet.Tables[0].Rows[0][0].ToString());
            return true;
        }

        //------------------------------------------------------------------------------
        // GetEUValue: looks the tag up by RFID, else by NLIS ID, and fills the missing ID;
        // EUStatus "?" when the tag is not in the list. False only on a database error.
        //------------------------------------------------------------------------------
        public bool GetEUValue(ref string RFID, ref string NLISID, out string PIC, out string EUStatus)
        {
            PIC = "";
            EUStatus = "?";
            string where;
            // RFID wins when both IDs are given; NLISID is used only when RFID is blank.
            if (RFID != null && RFID.Trim().Length > 0)
                where = "RFIdentity = '" + RFID.Trim().Replace("'", "") + "'";
            else if (NLISID != null && NLISID.Trim().Length > 0)
                where = "NLISIdentity = '" + NLISID.Trim().Replace("'", "") + "'";
            else
                return true;

            OleObject ole = _storage.RunQuery("select RFIdentity,NLISIdentity,PIC,EUStatus from EUList where " + where);
            if (ole == null)
            {
                _lastError = _storage.LastError;
                return false;
            }
            if (ole.DataSet.Tables[0].Rows.Count == 0)
                return true;
            // When several rows match, the first one returned is used.
            DataRow row = ole.DataSet.Tables[0].Rows[0];
            // Only a blank ID is filled from the row; a supplied ID is returned unchanged,
            // untrimmed.
            if (RFID == null || RFID.Trim().Length == 0) RFID = row["RFIdentity"].ToString();
            if (NLISID == null || NLISID.Trim().Length == 0) NLISID = row["NLISIdentity"].ToString();
            PIC = row["PIC"].ToString();
            EUStatus = row["EUStatus"].ToString();
            return true;
        }
    }
}
