using System;
using System.Data;
using System.Windows.Forms;
using Net.Common;
using NLISConnect.Common;

namespace NLISConnect.Predefined_Screens
{
    /// <summary>
    /// For a kill date: the bodies, and how many of them the EU list holds as eligible, not
    /// eligible, or not at all; and how many tags the EU list holds.
    /// </summary>
    public partial class EUStatsDlg : BaseForm
    {
        private KillManager _killManager = new KillManager();

        public EUStatsDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);
            // Wired after InitializeComponent so the designer's setup does not trigger it; the
            // constructor fills the figures once instead.
            dtpKillDate.ValueChanged += new EventHandler(dtpKillDate_ValueChanged);
            ShowStatistics();
        }

        private void dtpKillDate_ValueChanged(object sender, EventArgs e)
        {
            ShowStatistics();
        }

        private void ShowStatistics()
        {
            EUManager eu = new EUManager();
            int tags;
            if (eu.GetTagCount(out tags)) lbListTags.Text = tags.ToString();

            // no figures of another date stay where this date's can't be had
            lbBodies.Text = lbEligible.Text = lbNotEligible.Text = lbNotListed.Text = "";
            // The same day is passed as both start and end, so only that kill date is fetched.
            string date = dtpKillDate.Value.ToString("yyyyMMdd");
            OleObject ole = _killManager.GetBodies(false, date, date, true);
            if (ole == null) return;
            int eligible = 0, notEligible = 0, notListed = 0;
            foreach (DataRow row in ole.DataSet.Tables[0].Rows)
            {
                string rfid = row["RFIdentity"].ToString(), nlisid = row["NLISIdentity"].ToString(), pic, status;
                // A failed lookup ends the update with all four body figures left blank rather
                // than partly counted.
                if (!eu.GetEUValue(ref rfid, ref nlisid, out pic, out status)) return;
                // "?" means not listed; "EU" in any case means eligible; any other status, even
                // empty, counts as not eligible.
                if (status == "?") notListed++;
                else if (string.Compare(status, "EU", true) == 0) eligible++;
                else notEligible++;
            }
            lbBodies.Text = ole.DataSet.Tables[0].Rows.Count.ToString();
            lbEligible.Text = eligible.ToString();
            lbNotEligible.Text = notEligible.ToString();
            lbNotListed.Text = notListed.ToString();
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
