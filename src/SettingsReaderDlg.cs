using System;
using System.IO.Ports;
using System.Windows.Forms;
using Net.Common;
using NLISConnect.Common;

namespace NLISConnect
{
    /// <summary>
    /// RFID reader settings: the reader type and the serial port it is on.
    /// </summary>
    public partial class SettingsReaderDlg : BaseForm
    {
        private UserSettings _settings = UserSettings.Instance;
        private RFIDReader _reader;

        public SettingsReaderDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);

            // Lists the ports present when the dialog opens; a typed name that is not listed is
            // accepted too.
            cbReaderPort.Items.AddRange(SerialPort.GetPortNames());
            cbReaderType.Text = _settings.CurrentSettings.ReaderType;
            cbReaderPort.Text = _settings.CurrentSettings.ReaderPort;
        }

        //------------------------------------------------------------------------------
        // SetReaderObject: the screen's reader, which is pointed at the new port on OK
        //------------------------------------------------------------------------------
        public void SetReaderObject(ref RFIDReader Reader)
        {
            _reader = Reader;
        }

        private void vbTest_Click(object sender, EventArgs e)
        {
            // Test uses its own reader and closes it at once, so the screen's reader and its open
            // port are left alone.
            RFIDReader reader = new RFIDReader();
            string port = cbReaderPort.Text.Trim();
            string vendor = reader.FindReader(port, false);
            reader.Close();
            lbStatus.Text = vendor.Length != 0 ? "Found: " + vendor : "No reader answered on " + port;
        }

        private void vbOK_Click(object sender, EventArgs e)
        {
            if (cbReaderType.Text.Trim().Length == 0 || cbReaderPort.Text.Trim().Length == 0)
            {
                Util.MessageBox("Select the Reader Type and the Port it is connected to", "RFID Reader", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _settings.CurrentSettings.ReaderType = cbReaderType.Text.Trim();
            _settings.CurrentSettings.ReaderPort = cbReaderPort.Text.Trim();
            _settings.Save();
            if (_reader != null)
            {
                // Closing drops the open port, so the screen reader's next Open goes to the new
                // port instead of reusing the old one.
                _reader.Close();
                _reader.LastComPort = _settings.CurrentSettings.ReaderPort;
            }
            DialogResult = DialogResult.OK;
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
