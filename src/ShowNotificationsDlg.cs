/*
 * A modal filter dialog for kill notifications: one radio group picks a date scope (selected kill
 * date, selected upload date or all dates) and another picks a notice source (all, validation,
 * NLIS or exceptions). The caller sets the date and NLIS flags through the properties before
 * showing it, and the VisibleChanged handler copies those flags onto the radio buttons. Both OK
 * and Cancel copy the checked buttons back into the fields, so the getters read the dialog's final
 * state whichever button closed it.
 */
using System;
using System.Windows.Forms;
using Net.Common;

namespace NLISConnect
{
    public partial class ShowNotificationsDlg : NLISConnect.Common.BaseForm
    {
        /// <summary>
        /// Backing fields hold the choices between showings; these defaults apply until a setter or
        /// a button click overwrites them.
        /// </summary>
        private bool _showAllDates = false;
        private bool _showSelectedKillDate = true;
        private bool _showSelectedUploadDate = true;
        private bool _showAllNotifications = true;
        private bool _showValidationOnly = false;
        private bool _showNLISOnly = false;
        private bool _showExceptionsOnly = false;

        public ShowNotificationsDlg()
        {
            InitializeComponent();
            Net.Common.ColourControl.SetControlColours(this);
        }

        private void vbOK_Click(object sender, EventArgs e)
        {
            SetReturnValues();
            this.DialogResult = DialogResult.OK;
        }

        private void vbCancel_Click(object sender, EventArgs e)
        {
            // Cancel also captures the buttons, so after a cancel the properties reflect what was
            // on screen rather than the values set before showing.
            SetReturnValues();
            this.DialogResult = DialogResult.Cancel;
        }

        private void SetReturnValues()
        {
            _showAllDates = rbAllDates.Checked;
            _showSelectedKillDate = rbSelectedKillDate.Checked;
            _showSelectedUploadDate = rbSelectedUploadDate.Checked;
            _showAllNotifications = rbAllNotifications.Checked;
            _showValidationOnly = rbValidationOnly.Checked;
            _showNLISOnly = rbNLISOnly.Checked;
            _showExceptionsOnly = rbExceptionsOnly.Checked;
        }

        public bool ShowAllDates
        {
            get
            {
                return _showAllDates;
            }
            set
            {
                _showAllDates = value;
                // Only this setter also checks its radio button at once; the other setters reach
                // the buttons when the dialog next becomes visible.
                rbAllDates.Checked = value;
            }
        }

        public bool ShowSelectedKillDate
        {
            get
            {
                return _showSelectedKillDate;
            }
            set
            {
                _showSelectedKillDate = value;
            }
        }

        public bool ShowSelectedUploadDate
        {
            get
            {
                return _showSelectedUploadDate;
            }
            set
            {
                _showSelectedUploadDate = value;
            }
        }

        public bool ShowAllNotifications
        {
            get
            {
                return _showAllNotifications;
            }
            set
            {
                _showAllNotifications = value;
            }
        }

        public bool ShowNLISOnly
        {
            get
            {
                return _showNLISOnly;
            }
            set
            {
                _showNLISOnly = value;
            }
        }

        /// <summary>
        /// Read-only: this choice comes only from its radio button, captured on OK or Cancel.
        /// </summary>
        public bool ShowValidationOnly
        {
            get
            {
                return _showValidationOnly;
            }
        }

        public bool ShowExceptionsOnly
        {
            get
            {
                return _showExceptionsOnly;
            }
        }

        private void ShowNotificationsDlg_VisibleChanged(object sender, EventArgs e)
        {
            rbSelectedKillDate.Checked = _showSelectedKillDate;
            rbAllDates.Checked = _showAllDates;
            rbSelectedUploadDate.Checked = _showSelectedUploadDate;
            // All Notifications is checked first so that, in the source group, NLIS only wins when
            // its flag is set; validation and exception choices are not carried into the next
            // showing.
            rbAllNotifications.Checked = true;
            if (_showNLISOnly) rbNLISOnly.Checked = true;
        }
    }
}
