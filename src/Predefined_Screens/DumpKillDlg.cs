/*
 * Lets the user search bodies by tag, PIC, NVD, management tag and date range, shows them in a
 * grid, and writes them to a CSV file. The search result is kept in _bodies, which the export
 * reads. Exporting before any search first runs the search with the current field values.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Net.Common;
using NLISConnect.Common;

namespace NLISConnect.Predefined_Screens
{
    /// <summary>
    /// The kill for a date range and the supplied criteria, shown and exported as a CSV file.
    /// </summary>
    public partial class DumpKillDlg : BaseForm
    {
        /// <summary>
        /// The shared settings object: EnterWeights is passed to the search, and FileLocation gives
        /// the folder for reports.
        /// </summary>
        private UserSettings _settings = UserSettings.Instance;
        private KillManager _killManager = new KillManager();
        /// <summary>
        /// Null until a search returns a result. A search that returns null leaves the previous
        /// result in place.
        /// </summary>
        private DataTable _bodies;

        public DumpKillDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);
        }

        private void vbSearch_Click(object sender, EventArgs e)
        {
            // Both ends of the range are formatted as yyyyMMdd text, so the time part of the date
            // pickers is not used.
            OleObject ole = _killManager.GetBodies(_settings.CurrentSettings.EnterWeights, tbRFID.Text.Trim(), tbNLISID.Text.Trim(),
                tbPIC.Text.Trim(), tbNVD.Text.Trim(), tbMgmntTag.Text.Trim(),
                dtpDateStart.Value.ToString("yyyyMMdd"), dtpDateEnd.Value.ToString("yyyyMMdd"), cbUploadFormat.Checked);
            if (ole == null) return;
            _bodies = ole.DataSet.Tables[0];
            dgvBodies.DataSource = _bodies;
            lbCount.Text = _bodies.Rows.Count + " bodies";
        }

        //------------------------------------------------------------------------------
        // vbExport_Click: the bodies found, as a CSV file with a header of column names
        //------------------------------------------------------------------------------
        private void vbExport_Click(object sender, EventArgs e)
        {
            // With no result yet, this runs the search with the fields as they are. If there is
            // still no result, the export stops without a message.
            if (_bodies == null) vbSearch_Click(null, null);
            if (_bodies == null) return;
            if (_bodies.Rows.Count == 0)
            {
                Util.MessageBox("No bodies match the criteria", "Create CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            // FileLocation must end with a separator for reports/ to become a subfolder.
            // GetFullPath turns a relative location into an absolute path based on the current
            // directory.
            sfd.InitialDirectory = Path.GetFullPath(_settings.FactorySettings.FileLocation + "reports/");
            sfd.FileName = "Kill" + dtpDateStart.Value.ToString("yyyyMMdd") + "-" + dtpDateEnd.Value.ToString("yyyyMMdd") + ".csv";
            sfd.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            if (sfd.ShowDialog() != DialogResult.OK) return;

            StringBuilder csv = new StringBuilder();
            string[] line = new string[_bodies.Columns.Count];
            // The header takes the column names in table order, and each row fills the same
            // indices, so the headers and values line up.
            for (int i = 0; i < line.Length; i++) line[i] = _bodies.Columns[i].ColumnName;
            csv.AppendLine(string.Join(",", line));
            foreach (DataRow row in _bodies.Rows)
            {
                // Values are not quoted, so commas and newlines are replaced with spaces: a value
                // of 3,5 is written as 3 5. A DBNull value writes as an empty field.
                for (int i = 0; i < line.Length; i++) line[i] = row[i].ToString().Replace(",", " ").Replace("\n", " ");
                csv.AppendLine(string.Join(",", line));
            }
            try
            {
                // The whole file is built in memory first and written in one call, which replaces
                // any existing file.
                File.WriteAllText(sfd.FileName, csv.ToString());
            }
            catch (Exception ex)
            {
                Util.MessageBox("The CSV file was not written\n\n" + ex.Message, "Create CSV", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Util.MessageBox(_bodies.Rows.Count + " bodies were written to " + sfd.FileName, "Create CSV", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog when it was opened with ShowDialog.
            DialogResult = DialogResult.Cancel;
        }
    }
}
