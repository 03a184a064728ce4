/*
 * A dialog that lists the current holdings in a grid, with totals, the last retrieval time and a
 * count of selected rows. The constructor opens storage, binds the query result and then fills the
 * summary labels. Rows with a non-blank extended status are marked red after binding, after each
 * sort and on each visibility change. Clicking a marked status cell looks up every exception it
 * lists and shows their details in one message. Clicking any cell copies its text to the
 * clipboard.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Net.Common;
using NLISConnect.Common;

namespace NLISConnect
{
    public partial class HoldingsDlg : BaseForm
    {
        private StorageManager _storage;

        private UserSettings _settings = UserSettings.Instance;
        HoldingsManager _holdingsManager = new HoldingsManager();
        public HoldingsDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);
            // The database file name is appended to the location as it stands, so the location
            // must already end with a path separator.
            _storage = new StorageManager(_settings.CurrentSettings.DatabaseLocation + "nlis-Main.mdb", _settings.CurrentSettings.ConnectionString, _settings.FactorySettings.FileLocation);
            LoadGridHoldings();
            LoadSettings();
        }

        private void LoadSettings()
        {
            // hh is a 12-hour clock, so tt adds AM or PM.
            lbLastHoldingsDate.Text = _settings.CurrentSettings.LastHoldingsDate.ToString("dd/MM/yyyy hh:mm tt");
            
            int i = 0;
            // The success flag is not checked, and the label shows whatever count comes back in i.
            _holdingsManager.GetHoldingsCount(out i);
            lbTotalHoldings.Text = i.ToString();

            _holdingsManager.GetHoldingsExceptionCount(out i);
            lbExceptionCount.Text = i.ToString();
        }

        private void LoadGridHoldings()
        {
            // These column names must match the ones that SetGridColumns, ShowExceptions and the
            // click handler look up.
            String SQL = "SELECT RFIdentity,NLISIdentity,PIC,TransferDate,TransferredBy,NVDSerial,NLIS_LT_Status,ExtendedStatus,PeriodOnConsigningPIC from CurrentHoldings";
            OleObject oRow = _storage.RunQuery(SQL);
            // A null result means the query failed, and the grid then stays unbound.
            if (oRow == null)
            {
                Util.MessageBox("A Database Error has occurred\n\n" + _storage.LastError, "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dgHoldings.DataSource = oRow.DataSet.Tables[0];
            SetGridColumns();
            ShowExceptions();
        }

        /// <summary>
        /// Sets the grid's column widths and headers; again once the window is shown, where the
        /// grid makes its bound columns anew then
        /// </summary>
        private void SetGridColumns()
        {
            //-------- Set Grid Columns Widths and Headers -------
            dgHoldings.Columns["RFIdentity"].Width = 150;
            dgHoldings.Columns["NLISIdentity"].Width = 150;

            dgHoldings.Columns["NVDSerial"].HeaderText = "NVD/Waybill";
            dgHoldings.Columns["NLISIdentity"].HeaderText = "NLIS ID";
            dgHoldings.Columns["RFIdentity"].HeaderText = "RFID";
            dgHoldings.Columns["TransferDate"].HeaderText = "Transferred";
            dgHoldings.Columns["TransferredBy"].HeaderText = "Transferred By";
            dgHoldings.Columns["NLIS_LT_Status"].HeaderText = "LT";
            // The click handler finds the status column by this header text, so changing the text
            // stops the detail popup.
            dgHoldings.Columns["ExtendedStatus"].HeaderText = "Status";
            dgHoldings.Columns["PeriodOnConsigningPIC"].HeaderText = "Period on PIC";
        }

        private void dgHoldings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
          
            // Clicks on a header carry a row or column index of -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            Clipboard.SetDataObject(dgHoldings.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            if (dgHoldings.Columns[e.ColumnIndex].HeaderText != "Status") return;

            string sExceptions = dgHoldings.Rows[e.RowIndex].Cells["ExtendedStatus"].Value.ToString();
            if (sExceptions.Trim().Length == 0) return;
            string[] exceptions;
            _holdingsManager.GetExceptionsAsArray(sExceptions, out exceptions);
            string showtitle = "Warning Exception";
            string showit = "";
            ExceptionManager em = new ExceptionManager();
            for (int i = 0; i < exceptions.Length; i++)
            {
                // Each entry must split on ~ into a program and then a code. For example, P~C
                // gives program P and code C. Any entry that does not split into exactly two parts
                // is skipped.
                string[] items = exceptions[i].Split(new char[] { '~' });
                if (items.Length == 2)
                {
                    ExceptionDetails ed = new ExceptionDetails(items[1], items[0]);
                    // Completes ed in place through the ref parameter.
                    em.GetExceptionDetails(ref ed);
                    string p = "Program/Code= " + ed.program + "/" + ed.eCode;
                    string d = "Description= " + ed.shortDesc;
                    string ins = "Instructions= " + ed.instructions;
                    // One critical entry makes the whole message critical. Because critical
                    // defaults to true, any entry that the lookup leaves unchanged also makes it
                    // critical.
                    if (ed.critical) showtitle = "Critical Exception";
                    showit += p + "\n" + d + "\n" + ins + "\n\n";
                }
            }
            // No message appears when no entry could be parsed.
            if (showit.Length > 0)
            {
                Util.MessageBox(showit, showtitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

     

        private void dgHoldings_Sorted(object sender, EventArgs e)
        {
            // Applies the red marking again to the rows in their new order.
            ShowExceptions();
        }

        private void ShowExceptions()
        {
            foreach (DataGridViewRow row in dgHoldings.Rows)
            {
                string sException = row.Cells["ExtendedStatus"].Value.ToString();

                // Only non-blank statuses are marked, and other rows keep their style.
                if (sException.Trim().Length != 0)
                {
                    row.Cells["ExtendedStatus"].Style.BackColor = Color.Red;
                    // Setting the selection colour to the same red keeps the mark visible on
                    // selected rows, where the grid would otherwise use light blue.
                    row.Cells["ExtendedStatus"].Style.SelectionBackColor = row.Cells["ExtendedStatus"].Style.BackColor;
                    row.Cells["ExtendedStatus"].Style.SelectionForeColor = row.Cells["ExtendedStatus"].Style.ForeColor;
                    row.Cells["ExtendedStatus"].ToolTipText = "Click on field to display Exception Details";
                    
                }
            }
        }       

        private void HoldingsDlg_VisibleChanged(object sender, EventArgs e)
        {
            // DataSource is null when loading failed, and there are then no columns to rename.
            if (dgHoldings.DataSource != null) SetGridColumns();
            ShowExceptions();
        }

        private void dgHoldings_SelectionChanged(object sender, EventArgs e)
        {
            // Because the grid uses full-row selection, this is the number of highlighted rows.
            lbSelected.Text = dgHoldings.SelectedRows.Count.ToString();
        }
    }

}
