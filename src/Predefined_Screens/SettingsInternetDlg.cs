/*
 * Shows and edits the NLIS address and proxy settings. The constructor fills the address list from
 * the comma-separated factory list and fills each field from the shared UserSettings instance. OK
 * writes the trimmed fields back into that instance and saves it.
 */
using System;
using System.Windows.Forms;
using Net.Common;
using NLISConnect.Common;

namespace NLISConnect.Predefined_Screens
{
    /// <summary>
    /// Internet settings: the NLIS host and the proxy.
    /// </summary>
    public partial class SettingsInternetDlg : BaseForm
    {
        private UserSettings _settings = UserSettings.Instance;

        public SettingsInternetDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);

            CurrentSettings cs = _settings.CurrentSettings;
            cbNLISAddress.Items.AddRange(_settings.FactorySettings.NLISAddress.Split(','));
            cbNLISAddress.Text = cs.NLISAddress;
            tbProxyURL.Text = cs.ProxyURL;
            tbProxyPort.Text = cs.ProxyPort;
            tbProxyUserName.Text = cs.ProxyUserName;
            tbProxyPassword.Text = cs.ProxyPassword;
        }

        private void vbOK_Click(object sender, EventArgs e)
        {
            // A blank or all-space address keeps the dialog open with a warning, while the proxy
            // fields may be left empty.
            if (cbNLISAddress.Text.Trim().Length == 0)
            {
                Util.MessageBox("Enter the NLIS Address", "Internet Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            CurrentSettings cs = _settings.CurrentSettings;
            cs.NLISAddress = cbNLISAddress.Text.Trim();
            cs.ProxyURL = tbProxyURL.Text.Trim();
            cs.ProxyPort = tbProxyPort.Text.Trim();
            cs.ProxyUserName = tbProxyUserName.Text.Trim();
            // The password is stored untrimmed, so leading or trailing spaces stay part of it,
            // unlike the other fields.
            cs.ProxyPassword = tbProxyPassword.Text;
            _settings.Save();
            DialogResult = DialogResult.OK;
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
