/*
 * A dialog that shows when the exception data was last refreshed and how many exceptions are held
 * by PIC and by device, with a button that refreshes them. Every figure comes from the one
 * exception manager created with the form. The status is read when the form is built and read
 * again only after a successful refresh.
 */
using System;
using System.Windows.Forms;
using NLISConnect.Common;
using Net.Common;

namespace NLISConnect
{
    public partial class ExceptionsDlg : BaseForm
    {
        private UserSettings _settings = UserSettings.Instance;
        private ExceptionManager _exceptionManager = new ExceptionManager();
        public ExceptionsDlg()
        {
            InitializeComponent();
            ColourControl.SetControlColours(this);
            ShowStatus();
        }

        private void ShowStatus()
        {
            // DateTime.MinValue marks data that was never fetched, and in that case the label
            // keeps its designer text.
            if (_exceptionManager.LastPICExceptionsDate != DateTime.MinValue)
            {
                lbLastPICSExceptionsDate.Text = _exceptionManager.LastPICExceptionsDate.ToString("dd/MM/yyyy");
            }

            if (_exceptionManager.LastDeviceExceptionsDate != DateTime.MinValue)
            {
                lbLastDevicesExceptionsDate.Text = _exceptionManager.LastDeviceExceptionsDate.ToString("dd/MM/yyyy");
            }

            if (_exceptionManager.LastExceptionDescriptionsDate != DateTime.MinValue)
            {
                lbLastExceptionDescriptionsDate.Text = _exceptionManager.LastExceptionDescriptionsDate.ToString("dd/MM/yyyy");
            }

            int iWhat = 0;
            // A count is written only when the call reports success; otherwise the label keeps its
            // earlier text.
            bool b = _exceptionManager.GetExceptionCountByID(out iWhat);
            if (b) lbTotalByID.Text = Convert.ToString(iWhat);
            
            iWhat = 0;
            b = _exceptionManager.GetExceptionCountByPIC(out iWhat);
            if (b) lbTotalByPIC.Text = Convert.ToString(iWhat);
        }

        private void vbRetrieve_Click(object sender, EventArgs e)
        {
            // Stops with a notice when no refresh is due, so no refresh is attempted.
            if (!_exceptionManager.RefreshRequired())
            {
                Util.MessageBox("Your Exceptions are current.\nThere is no need to do a Refresh", "Exceptions Current", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (_exceptionManager.RefreshExceptions())
            {               
                ShowStatus();
            }
        }
    }
}
