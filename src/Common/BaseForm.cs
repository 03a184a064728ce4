using System;
using System.Drawing;
using System.Windows.Forms;

namespace NLISConnect.Common
{
    /// <summary>
    /// Base of the program's forms: gives a new form the font size of the current settings.
    /// </summary>
    public class BaseForm : Form
    {
        //------------------------------------------------------------------------------
        public BaseForm()
        {
            AutoScaleMode = AutoScaleMode.Font;
        }

        //------------------------------------------------------------------------------
        // OnLoad: the font size of the settings (0: the form's own)
        //------------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            float size = NLISConnect.UserSettings.Instance.CurrentSettings.FontSize;
            if (size > 0)
                Font = CreateDefaultFontOfSize(size);
            base.OnLoad(e);
        }

        //------------------------------------------------------------------------------
        // CreateDefaultFontOfSize: the default font of the forms at the given size
        //------------------------------------------------------------------------------
        protected Font CreateDefaultFontOfSize(float Size)
        {
            return new Font("Microsoft Sans Serif", Size, FontStyle.Regular, GraphicsUnit.Point);
        }
    }
}
