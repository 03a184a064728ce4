/*
 * Looks up a single tag by RFID or NLIS ID through KillManager.GetTagStatus and shows its PIC and
 * EU status. It then searches the local kill for a body carrying that tag.
 */
using System;
using System.Windows.Forms;
using Net.Common;
using NLISConnect.Common;

namespace NLISConnect.Predefined_Screens
{
    /// <summary>
    /// The present status of a tag on NLIS (its Beast Report), and whether this kill holds it.
    /// </summary>
    public partial class SearchTagDlg : BaseForm
    {
        private KillManager _killManager = new KillManager();

        public SearchTagDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);
        }

        private void vbSearch_Click(object sender, EventArgs e)
        {
            string rfid = tbRFID.Text.Trim();
            string nlisid = tbNLISID.Text.Trim();
            if (rfid.Length == 0 && nlisid.Length == 0)
            {
                Util.MessageBox("Enter the RFID or the NLIS ID of the Tag", "Search for Tag", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Earlier results are cleared first, so a failed search leaves none of the old values
            // on screen.
            lbRFID.Text = lbNLISID.Text = lbPIC.Text = lbEUStatus.Text = lbInKill.Text = "";

            string pic, eu;
            bool found;
            // GetTagStatus can replace rfid and nlisid through ref, and the labels show the
            // returned values. A false return stops the search before the kill check.
            if (!_killManager.GetTagStatus(ref rfid, ref nlisid, out pic, out eu, out found)) return;
            if (!found)
            {
                lbPIC.Text = "The Tag is not on the NLIS Database";
            }
            else
            {
                lbRFID.Text = rfid;
                lbNLISID.Text = nlisid;
                lbPIC.Text = pic;
                lbEUStatus.Text = eu;
            }

            // The kill is searched with the text the user typed, not with the values GetTagStatus
            // returned. A null result leaves lbInKill empty, and when several bodies match, only
            // the first row is shown.
            OleObject body = _killManager.GetBody(tbRFID.Text.Trim(), tbNLISID.Text.Trim(), "", "", "");
            if (body != null)
                lbInKill.Text = body.DataSet.Tables[0].Rows.Count == 0 ? "Not in the kill" :
                    "Body " + body.DataSet.Tables[0].Rows[0]["BodyNumber"] + " killed " + Util.ConvertDBDateToSlash(body.DataSet.Tables[0].Rows[0]["KillDate"].ToString());
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
