/*
 * Applies a colour scheme to Windows Forms controls and saves and loads schemes as XML files. The
 * scheme's colours and shading flag are kept in the current user settings as "R,G,B" strings,
 * which StringToColour and ColourToString convert to and from Color. SetControlColours walks a
 * control's children, recursing into panels, tabs and group boxes. On a form it hooks a Paint
 * handler that fills the window with a gradient or a solid colour. The instance methods list,
 * write and read ".col" scheme files in the settings folder under the factory file location.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.IO;

namespace Net.Common
{
    public sealed class ColourControl
    {
        /// <summary>
        /// Applies the scheme held in the current user settings: each of the three colours and the
        /// shading flag is read again from settings on this call.
        /// </summary>
        public static void SetControlColours(Control Frm)
        {
            SetControlColours(Frm, WindowColour, MenuPanelColour, MenuGroupColour, Shading);
        }
        /// <summary>
        /// ColourList must hold at least three strings at indices 0 to 2, in window, menu panel and
        /// menu group order. This is the order in which Load adds them, so Load's result can be
        /// passed here along with its fourth entry as the shading flag.
        /// </summary>
        public static void SetControlColours(Control Frm, System.Collections.ArrayList ColourList, bool Shading)
        {
            SetControlColours(Frm, 
                              StringToColour((String)ColourList[0]),
                              StringToColour((String)ColourList[1]),
                              StringToColour((String)ColourList[2]),Shading);
        }
        /// <summary>
        /// Paint handler for shaded windows. The sender must be a Form. It fills the form's full
        /// Width by Height with a diagonal gradient that runs from white to the current
        /// WindowColour, and disposes the brush before returning.
        /// </summary>
        public static void PaintWindow(object sender, PaintEventArgs e)
        {

            Form frmObj = (Form)sender;
            Graphics GrfxObj = e.Graphics;
            System.Drawing.Drawing2D.LinearGradientBrush LGBrushObj =
                       new System.Drawing.Drawing2D.LinearGradientBrush(
                           new Rectangle(0, 0, frmObj.Width, frmObj.Height),
                           Color.White,
                           WindowColour, System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal);
            GrfxObj.FillRectangle(LGBrushObj, 0, 0, frmObj.Width, frmObj.Height);
            LGBrushObj.Dispose();
        }
        /// <summary>
        /// Paint handler for unshaded windows: fills the whole form with the current WindowColour
        /// as a solid colour.
        /// </summary>
        public static void PaintWindowNoShading(object sender, PaintEventArgs e)
        {
            Form frmObj = (Form)sender;
            Graphics GrfxObj = e.Graphics;
            SolidBrush SBrushObj = new SolidBrush(WindowColour);
            GrfxObj.FillRectangle(SBrushObj, 0, 0, frmObj.Width, frmObj.Height);
            SBrushObj.Dispose();
        }
        /// <summary>
        /// Each call adds another Paint handler, so the form repaints with the gradient when
        /// Shading is true and with the solid colour when it is false.
        /// </summary>
        public static void SetMainWindow(Form Frm, bool Shading)
        {
            if (Shading)
                Frm.Paint += new PaintEventHandler(PaintWindow);
            else
                Frm.Paint += new PaintEventHandler(PaintWindowNoShading);
        }
        /// <summary>
        /// ParentColour is the background for the container being walked. Only the control passed
        /// in, and only when it is a Form, has its own BackColor set. Every check below is a
        /// separate if, so a control that matches more than one type goes through each matching
        /// branch in turn.
        /// </summary>
        public static void SetControlColours(Control Frm, Color ParentColour, Color PanelColour,
                                             Color GroupColour, bool Shading)
        {
            if (Frm is Form)
            {
                Frm.BackColor = ParentColour;
                // A form whose Tag reads "NoShading", in any letter case, keeps the colour set
                // above but gets no Paint handler.
                if (Frm.Tag == null || string.Compare(Frm.Tag.ToString(), "NoShading", true) != 0)
                    SetMainWindow((Form)Frm, Shading);
            }
            // Only the direct children are visited here. Deeper controls are reached only through
            // the recursive calls for Panel, TabControl, TabPage and GroupBox.
            foreach (Control CurrentControl in Frm.Controls)
            {
                if (CurrentControl is TextBox)
                {
                }
                if (CurrentControl is RichTextBox)
                {
                    if (!CurrentControl.Enabled)
                        ((RichTextBox)CurrentControl).BackColor = ParentColour;
                }
                // Children of a panel use PanelColour as their parent colour, so disabled rich
                // text boxes and buttons inside it take the panel colour. The panel's own
                // BackColor is not changed, because the recursive call sets BackColor only on a
                // Form.
                if (CurrentControl is Panel)
                {
                    SetControlColours(CurrentControl, PanelColour, PanelColour, GroupColour, Shading);
                }
                if (CurrentControl is TabControl)
                {
                    ((TabControl)CurrentControl).BackColor = WindowColour;
                    ((TabControl)CurrentControl).ForeColor = PanelColour;
                    SetControlColours(CurrentControl, WindowColour, PanelColour, GroupColour, Shading);
                }
                // TabPage derives from Panel, so a tab page first goes through the Panel branch
                // above. This second recursion then runs with WindowColour, and its colours are
                // the ones that stay on the page's children.
                if (CurrentControl is TabPage)
                {
                    ((TabPage)CurrentControl).BackColor = Color.Transparent;
                    SetControlColours(CurrentControl, WindowColour, PanelColour, GroupColour, Shading);
                }
                if (CurrentControl is MenuStrip)
                {
                    ((MenuStrip)CurrentControl).BackColor = PanelColour;
                    // Only the drop-down items one level below each top-level menu item get
                    // PanelColour. The top-level items and any deeper submenus keep their own
                    // colours.
                    foreach (System.Windows.Forms.ToolStripMenuItem ToolBarItem in ((MenuStrip)CurrentControl).Items)
                    {
                        foreach (System.Windows.Forms.ToolStripItem DropItem in ToolBarItem.DropDownItems)
                            DropItem.BackColor = PanelColour;
                    }
                }
                if (CurrentControl is StatusStrip)
                {
                    ((StatusStrip)CurrentControl).BackColor = PanelColour;
                    foreach (ToolStripItem TsItem in ((StatusStrip)CurrentControl).Items)
                        if (TsItem is ToolStripProgressBar)
                            ((ToolStripProgressBar)TsItem).ForeColor = PanelColour;
                }
                // Group boxes are made transparent and pass the enclosing ParentColour on to their
                // children unchanged.
                if (CurrentControl is GroupBox)
                {
                    ((GroupBox)CurrentControl).BackColor = Color.Transparent;
                    SetControlColours(CurrentControl, ParentColour, PanelColour, GroupColour, Shading);
                }
                if (CurrentControl is CodeVendor.Controls.Grouper)
                {
                    ((CodeVendor.Controls.Grouper)CurrentControl).BackgroundGradientColor = GroupColour;
                    ((CodeVendor.Controls.Grouper)CurrentControl).ForeColor = Color.DarkSlateGray;
                }
                if (CurrentControl is Label)
                {
                    ((Label)CurrentControl).BackColor = Color.Transparent;
                }
                // A button whose Tag is exactly "ColourControl" keeps its own BackColor. This
                // comparison is case-sensitive, unlike the "NoShading" check.
                if (CurrentControl is Button)
                {
                    if (((Button)CurrentControl).Tag == null || ((Button)CurrentControl).Tag.ToString().CompareTo("ColourControl") != 0)
                        ((Button)CurrentControl).BackColor = ParentColour;
                }
                if (CurrentControl is PictureBox)
                {
                    ((PictureBox)CurrentControl).BackColor = Color.Transparent;
                }
                if (CurrentControl is DataGridView)
                {
                    ((DataGridView)CurrentControl).BackgroundColor = ParentColour;
                }
                // The highlight and glow colours are ParentColour darkened by a factor of 0.02
                // through ControlPaint.Dark.
                if (CurrentControl is VistaButton.VistaButton)
                {
                    ((VistaButton.VistaButton)CurrentControl).BackColor = Color.Transparent;
                    ((VistaButton.VistaButton)CurrentControl).ButtonColor = Color.White;
                    ((VistaButton.VistaButton)CurrentControl).HighlightColor = System.Windows.Forms.ControlPaint.Dark(ParentColour, .02f);
                    ((VistaButton.VistaButton)CurrentControl).GlowColor = System.Windows.Forms.ControlPaint.Dark(ParentColour, .02f);
                }
                if ((CurrentControl is ProgressBar))
                {
                }
            }
        }
        /// <summary>
        /// Parses "R,G,B". For example, "12,34,56" gives an opaque colour with R 12, G 34 and B 56.
        /// An empty string maps to Color.Empty, which matches what ColourToString writes for Empty.
        /// </summary>
        public static Color StringToColour(string Colour)
        {
            if (Colour.Length == 0)
                return Color.Empty;
            else
            {
                String[] TmpVals = Colour.Split(new char[] { ',' });
                // Parts after the third are ignored, and fewer than three parts throws. Each value
                // is cast to byte without a checked context, so a value out of range wraps: 300
                // becomes 44.
                return Color.FromArgb((byte)Convert.ToInt32(TmpVals[0]), (byte)Convert.ToInt32(TmpVals[1]), (byte)Convert.ToInt32(TmpVals[2]));
            }
        }
        /// <summary>
        /// Writes only R, G and B, so alpha is lost. For example, Color.FromArgb(128, 10, 20, 30)
        /// becomes "10,20,30" and reads back as fully opaque.
        /// </summary>
        public static String ColourToString(Color Colour)
        {
            if (Colour.IsEmpty)
                return "";
            else
                return Colour.R + "," + Colour.G + "," + Colour.B;
        }
        /// <summary>
        /// The shape of a scheme as stored in a ".col" file. Shading defaults to true and each
        /// colour defaults to "", which reads back as Color.Empty.
        /// </summary>
        [Serializable]
        public class Colours
        {
            public bool Shading
            {
                get { return _shading; }
                set { _shading = value; }
            }
            public string WindowColour
            {
                get { return _windowColour; }
                set { _windowColour = value; }
            }
            public string MenuPanelColour
            {
                get { return _menuPanelColour; }
                set { _menuPanelColour = value; }
            }
            public string MenuGroupColour
            {
                get { return _menuGroupColour; }
                set { _menuGroupColour = value; }
            }
            bool _shading = true;
            String _windowColour = "";
            String _menuPanelColour = "";
            String _menuGroupColour = "";
        }
        public static bool Shading
        {
            get { return NLISConnect.UserSettings.Instance.CurrentSettings.WindowShading; }
            set { NLISConnect.UserSettings.Instance.CurrentSettings.WindowShading = value; }
        }
        /// <summary>
        /// Every get parses the stored string again, and every set stores the "R,G,B" form through
        /// ColourToString. The same holds for MenuGroupColour and MenuPanelColour below.
        /// </summary>
        public static Color WindowColour
        { get { return StringToColour(NLISConnect.UserSettings.Instance.CurrentSettings.WindowColour); } set { NLISConnect.UserSettings.Instance.CurrentSettings.WindowColour = ColourToString(value); } }
        public static Color MenuGroupColour
        { get { return StringToColour(NLISConnect.UserSettings.Instance.CurrentSettings.MenuGroupColour); } set { NLISConnect.UserSettings.Instance.CurrentSettings.MenuGroupColour = ColourToString(value); } }
        public static Color MenuPanelColour
        { get { return StringToColour(NLISConnect.UserSettings.Instance.CurrentSettings.MenuPanelColour); } set { NLISConnect.UserSettings.Instance.CurrentSettings.MenuPanelColour = ColourToString(value); } }
        /// <summary>
        /// Used only by the instance methods. The static members reach UserSettings.Instance
        /// directly.
        /// </summary>
        private NLISConnect.UserSettings _settings = NLISConnect.UserSettings.Instance;
        #region ListSchemes
        /// <summary>
        /// Returns the names of the ".col" files in the settings folder, with the extension
        /// removed. If no file is named "standard" in any letter case, one called "Standard" is
        /// written from the factory settings. The names are gathered before that write, so the new
        /// file shows up in the list from the next call onward.
        /// </summary>
        public String[] GetSchemeNames()
        {
            System.Collections.ArrayList tmpArr = new System.Collections.ArrayList();
            bool StandardDefined = false;
            DirectoryInfo Dir = new DirectoryInfo(_settings.FactorySettings.FileLocation + @"/settings");
            FileInfo[] Files;
            Files = Dir.GetFiles("*.col");
            foreach (FileInfo CurFile in Files)
            {
                // Replace removes every ".col" in the name, not only the one at the end.
                tmpArr.Add(CurFile.Name.Replace(".col", ""));
                if (string.Compare(CurFile.Name.Replace(".col", ""), "standard", true) == 0)
                    StandardDefined = true;
            }
            if (!StandardDefined)
            {
                ColourControl.Colours tmpColours = new Colours();
                tmpColours.Shading = _settings.FactorySettings.WindowShading;
                tmpColours.WindowColour = _settings.FactorySettings.WindowColour;
                tmpColours.MenuPanelColour = _settings.FactorySettings.MenuPanelColour;
                tmpColours.MenuGroupColour = _settings.FactorySettings.MenuGroupColour;
                Save("Standard", tmpColours);
            }
            return (String[])tmpArr.ToArray(typeof(String));
        }
        #endregion
        #region Load/Save
        /// <summary>
        /// Returns the scheme as a list of four entries: window, menu panel and menu group as
        /// strings, then Shading as a bool. If the file is missing or cannot be read, the exception
        /// is swallowed and an empty list is returned.
        /// </summary>
        public System.Collections.ArrayList Load(String FileName)
        {
            System.Collections.ArrayList tmp = new System.Collections.ArrayList();
            ColourControl.Colours OC = new ColourControl.Colours();
            String FilePath = (_settings.FactorySettings.FileLocation + "settings/") + FileName + ".col";

            FileStream fs = null;
            try
            {
                XmlSerializer reader = new XmlSerializer(typeof(Colours));
                fs = new FileStream(FilePath, FileMode.Open);
                // XmlSerializer leaves properties at the Colours defaults when their elements are
                // absent from the file.
                OC = (Colours)reader.Deserialize(fs);
                fs.Close();
                fs = null;
                tmp.Add(OC.WindowColour);
                tmp.Add(OC.MenuPanelColour);
                tmp.Add(OC.MenuGroupColour);
                tmp.Add(OC.Shading);
                return tmp;
            }
            catch
            {
                // Closes the stream if the failure came after it was opened.
                if (fs != null)
                    fs.Close();
                return tmp;
            }
        }
        /// <summary>
        /// Saves the current scheme from the user settings.
        /// </summary>
        public void Save(String FileName)
        {
            Save(FileName, null);
        }
        /// <summary>
        /// When ColourObj is null, the scheme is built from the current settings. Any existing file
        /// with the same name is overwritten.
        /// </summary>
        public void Save(String FileName, Colours ColourObj)
        {
            int i;
            // Cuts the name at its first dot when the dot is not the first character. For example,
            // "Blue.col" becomes "Blue" and "my.scheme" becomes "my", while ".hidden" stays as it
            // is.
            i = FileName.IndexOf('.');
            if (i > 0)
                FileName = FileName.Substring(0, i);
            String path = (_settings.FactorySettings.FileLocation + "settings/") + FileName + ".col";
            if (ColourObj == null)
            {
                ColourObj = new ColourControl.Colours();
                ColourObj.Shading = Shading;
                ColourObj.WindowColour = ColourToString(WindowColour);
                ColourObj.MenuGroupColour = ColourToString(MenuGroupColour);
                ColourObj.MenuPanelColour = ColourToString(MenuPanelColour);
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ColourControl.Colours));
            StreamWriter writer = new StreamWriter(path);
            serializer.Serialize(writer, ColourObj);
            writer.Flush();
            writer.Close();
        }
        #endregion

    }
}
