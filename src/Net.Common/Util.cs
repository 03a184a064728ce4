/*
 * Static helpers shared across the program: splitting and building separator-delimited strings,
 * date-string conversions, small lookup tables, folder creation, control-character handling, an
 * operating system description and per-user registry settings. The MessageBox overloads build a
 * MessageBoxEx dialog, recolour its VistaButtons through SetVistaButtonColours after PreLoad has
 * created them, and turn the returned button text into a DialogResult; StorageManager.ReportError
 * reaches the dialog this way. SetVistaButtonEnable pairs with DrawImageDisabled, keeping a
 * button's original image in its Tag and swapping in a greyed copy while disabled. getOSInfo
 * relies on getOSArchitecture for its bit-width suffix.
 */
using System;
using System.Windows.Forms;
using Net.Common.MessageBoxExLib;
using System.Drawing;

namespace Net.Common
{
    class Util
    {
        //-------------------------------------------------
        public static string CSVEntry(string Source, int offset)
        {
            return CSVEntry(Source, offset, ',');
        }

        //-------------------------------------------------
        public static string GetVersion()
        {
            return Application.ProductVersion;
        }

        //-------------------------------------------------
        public static string CSVEntry(string Source, int offset, char Separator)
        {
            // offset counts from 1 and must be at least 1: for a,b,c offset 2 gives b and offset 4
            // gives an empty string, and for a,,c offset 2 gives the empty middle field.
            char[] SeparatorChar ={ Separator };
            string[] entry = Source.Split(SeparatorChar);

            if (entry.Length >= offset)
                return entry[offset - 1];
            else
                return "";
        }
        //-------------------------------------------------
        public static void AddCSV(ref string CSV, string NewValue, char Separator)
        {
            // An empty value becomes a space so its slot still takes a separator: adding an empty
            // value and then x gives " ,x" rather than "x", keeping later positions in step for
            // CSVEntry. A null value throws.
            if (NewValue.Length == 0)
                NewValue = " ";
            CSV += (CSV.Length == 0 ? "" : Separator.ToString()) + NewValue;
        }
        //-------------------------------------------------
        public static void SetVistaButtonEnable(VistaButton.VistaButton vb, bool enabled)
        {
            vb.Enabled = enabled;
            vb.ForeColor = enabled ? System.Drawing.Color.Black : ControlPaint.Dark(vb.BackColor, 0.02f);

            // The first call stores the original image in Tag and every later call rebuilds from
            // it, so Tag must not be reused for anything else and re-enabling restores the
            // original rather than a greyed copy.
            if (vb.Tag == null) vb.Tag = vb.Image;
            vb.Image = enabled ? (Bitmap)vb.Tag : DrawImageDisabled((Bitmap)vb.Tag);
            // Disabled buttons take the background colour for base and highlight, so those blend
            // into the background.
            vb.BaseColor = enabled ? vb.ButtonColor : vb.BackColor;
            vb.HighlightColor = enabled ? Color.Teal : vb.BackColor;
        }

        //-------------------------------------------------
        public static string ConvertDBDateToSlash(string YYYYMMDD)
        {
            // Hyphens are removed first, so both YYYY-MM-DD and YYYYMMDD become DD/MM/YYYY; any
            // other length afterwards, such as a string with a time part, returns an empty string,
            // and the digits themselves are not checked.
            YYYYMMDD = YYYYMMDD.Replace("-","");
            if (YYYYMMDD.Length != 8) return "";
            return YYYYMMDD.Substring(6, 2) + "/" + YYYYMMDD.Substring(4, 2) + "/" + YYYYMMDD.Substring(0, 4);
        }

        //-------------------------------------------------
        public static string StateToCode(string state)
        {
            string res = "";

            // Upper-casing makes vic and VIC equal; an abbreviation not listed, or an empty
            // string, returns an empty string, and null throws.
            switch (state.ToUpper())
            {
                case "NSW": res="2"; break;
                case "VIC": res="3"; break;
                case "QLD": res="4"; break;
                case "SA": res="5"; break;
                case "WA": res="6"; break;
                case "TAS": res="7"; break;
                case "NT": res="0"; break;
            }
            return res;
        }

        //-------------------------------------------------
        public static int GetWeightScore(double Weight)
        {
            int score = 0;

            // Each upper bound is inclusive and bands are 20 wide above 90, except 150 to 160: 95
            // falls in the 110 band and scores 11, 160 scores 16, anything up to 40 including
            // negatives scores 4, and anything over 440 scores 46.
            if (Weight <= 40) score = 4;
            else if (Weight <= 70) score = 7;
            else if (Weight <= 90) score = 9;
            else if (Weight <= 110) score = 11;
            else if (Weight <= 130) score = 13;
            else if (Weight <= 150) score = 15;
            else if (Weight <= 160) score = 16;
            else if (Weight <= 180) score = 18;
            else if (Weight <= 200) score = 20;
            else if (Weight <= 220) score = 22;
            else if (Weight <= 240) score = 24;
            else if (Weight <= 260) score = 26;
            else if (Weight <= 280) score = 28;
            else if (Weight <= 300) score = 30;
            else if (Weight <= 320) score = 32;
            else if (Weight <= 340) score = 34;
            else if (Weight <= 360) score = 36;
            else if (Weight <= 380) score = 38;
            else if (Weight <= 400) score = 40;
            else if (Weight <= 420) score = 42;
            else if (Weight <= 440) score = 44;
            else score = 46;

            return score;
        }


        //-------------------------------------------------
        public static bool CreateFolder(string folder)
        {
            // Backslashes are normalised so both separators split the path, and each pass creates
            // the cumulative prefix: C:\a\b produces C:/, then C:/a/, then C:/a/b/, with existing
            // directories not treated as errors. The first failure returns false, leaving any
            // folders already made.
            folder = folder.Replace("\\", "/");
            string[] folders = folder.Split('/');
            for (int k = 0; k < folders.Length; k++)
            {
                string dir = "";
                for (int j = 0; j <= k; j++)
                {
                    dir += folders[j]+"/";
                }
                try
                { System.IO.Directory.CreateDirectory(dir); }
                catch
                {
                    return false;
                }

            }
            return true;
        }

        //-------------------------------------------------
        public static string RemoveControlChars(string data)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // Everything below space is dropped, including tab, CR and LF; DEL and all
                // characters above it are kept.
                if (data[i] >= 0x20)
                    sb.Append(data[i]);
            }

            return sb.ToString();
        }

        //-------------------------------------------------
        public static string ShowControlChars(string data)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // CR and LF print as \r and \n; other control characters print as a backslash plus
                // the character found by adding the code to 'a', so tab, code 9, prints as \j and
                // NUL as \a.
                if (data[i] >= 0x20)
                    sb.Append(data[i]);
                else
                {
                    sb.Append("\\");
                    if (data[i] == '\r')
                        sb.Append("r");
                    else if (data[i] == '\n')
                        sb.Append("n");
                    else
                        sb.Append(((char)(data[i] + 'a')).ToString());
                }
            }

            return sb.ToString();
        }

        //-------------------------------------------------
        public static DialogResult MessageBox(
                    string Text,
                    string Caption,
                    MessageBoxButtons MessageBoxButton,
                    MessageBoxIcon MessageBoxIcons)
        {
            // Same dialog with no help text.
            return MessageBox(Text, Caption, "", MessageBoxButton, MessageBoxIcons);
        }

        //-------------------------------------------------
        public static DialogResult MessageBox(
                    string Text,
                    string Caption,
                    string Help,
                    MessageBoxButtons MessageBoxButton,
                    MessageBoxIcon MessageBoxIcons)
        {
            // Pending UI messages are processed before the dialog is built.
            Application.DoEvents();
            MessageBoxEx msg = MessageBoxExManager.CreateMessageBox(null);

            msg.Caption = Caption;
            msg.Text = Text;
            msg.Help = Help;
            msg.AddButtons(MessageBoxButton);

            // Only four icons are mapped; any other MessageBoxIcon value leaves msg.Icon unset
            // here.
            switch (MessageBoxIcons)
            {
                case MessageBoxIcon.Question:
                    msg.Icon = MessageBoxExIcon.Question;
                    break;
                case MessageBoxIcon.Error:
                    msg.Icon = MessageBoxExIcon.Error;
                    break;
                case MessageBoxIcon.Exclamation:
                    msg.Icon = MessageBoxExIcon.Exclamation;
                    break;
                case MessageBoxIcon.Information:
                    msg.Icon = MessageBoxExIcon.Information;
                    break;


            }
            msg.AllowSaveResponse = true;
            msg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            // The background is the shared window colour lightened by ControlPaint.
            msg.BackColor = ControlPaint.Light(ColourControl.WindowColour, 1.0F);

            msg.PreLoad();

            // Fix after PreLoad with VistaButtons
            foreach (Control c in msg.Controls)
            {
                // Buttons are found on the form itself and one level down inside a Panel,
                // TabControl or GroupBox; buttons nested deeper keep the colours PreLoad gave
                // them.
                if (c is System.Windows.Forms.Panel)
                {
                    foreach (Control c1 in c.Controls)
                    {
                        if (c1 is VistaButton.VistaButton)
                            SetVistaButtonColours((VistaButton.VistaButton)c1);

                    }
                }
                if (c is System.Windows.Forms.TabControl)
                {
                    foreach (Control c1 in c.Controls)
                    {
                        if (c1 is VistaButton.VistaButton)
                            SetVistaButtonColours((VistaButton.VistaButton)c1);

                    }
                }
                if (c is System.Windows.Forms.GroupBox)
                {
                    foreach (Control c1 in c.Controls)
                    {
                        if (c1 is VistaButton.VistaButton)
                            SetVistaButtonColours((VistaButton.VistaButton)c1);

                    }
                }
                if (c is VistaButton.VistaButton)
                    SetVistaButtonColours((VistaButton.VistaButton)c);
            }

            // Show returns the clicked button's text, compared case-insensitively; the five listed
            // names return at once, and any other text falls through to DialogResult.None.
            string result = msg.Show();

            switch (result.ToLower())
            {
                case "ok": return DialogResult.OK;
                case "cancel": return DialogResult.Cancel;
                case "yes": return DialogResult.Yes;
                case "no": return DialogResult.No;
                case "retry": return DialogResult.Retry;

            }

            msg.Dispose();
            Application.DoEvents();


            return DialogResult.None;
        }

        //-------------------------------------------------
        private static void SetVistaButtonColours(VistaButton.VistaButton ctrl)
        {
            // Every colour except the white face and black text derives from
            // ColourControl.WindowColour, so buttons follow the current window colour.
            ctrl.BackColor = ColourControl.WindowColour;
            ctrl.HighlightColor = ControlPaint.Dark(ColourControl.WindowColour, 0.02f);
            ctrl.BackgroundImageLayout = ImageLayout.Stretch;

            ctrl.BaseColor = System.Drawing.Color.White;
            ctrl.ButtonColor = System.Drawing.Color.White;
            ctrl.ForeColor = Color.Black;
            ctrl.GlowColor = ControlPaint.Dark(ColourControl.WindowColour, 0.02f);
        }

        //-------------------------------------------------
        private static Bitmap DrawImageDisabled(Image image)
        {
            // A null image gives null, which SetVistaButtonEnable then assigns, leaving the button
            // without an image.
            if (image == null) return null;
            Bitmap ret = new Bitmap(image);
            // The copy is drawn normally and ControlPaint's disabled rendering is drawn over it on
            // a blank bitmap of the same size, which is what gets returned.
            Bitmap bn = new Bitmap(ret.Width, ret.Height);
            Graphics g = Graphics.FromImage(bn);

            // first, draw image as normal
            g.DrawImage(ret, 0, 0);

            ControlPaint.DrawImageDisabled(g, ret, 0, 0, Color.Empty);

            g.Dispose();

            return bn;
        }

        //-------------------------------------------------
        public static string RemoveSeparators(string Value)
        {
            // Semicolons, pipes, commas and tildes become spaces so the value can sit in a
            // delimited string without adding fields: a,b becomes a b.
            Value = Value.Replace(";", " ");
            Value = Value.Replace("|", " ");
            Value = Value.Replace(",", " ");
            Value = Value.Replace("~", " ");
            return Value;
        }

        //-------------------------------------------------
        public static bool ConvertDBDateToDate(string YYYYMMDD, out DateTime Date)
        {
            // Date stays DateTime.MinValue on every false return. Unlike ConvertDBDateToSlash no
            // hyphens are removed, so only the eight-character form is accepted; the rebuilt
            // YYYY-MM-DD text is parsed, and a non-numeric part or impossible month or day makes
            // Parse throw and the method return false.
            Date = DateTime.MinValue;

            if (YYYYMMDD.Length != 8) return false;

            string dt = YYYYMMDD.Substring(0, 4) + "-" + YYYYMMDD.Substring(4, 2) + "-" + YYYYMMDD.Substring(6, 2);

            try
            {
                Date = DateTime.Parse(dt);
            }
            catch
            {
                return false;
            }

            return true;
        }

        //-------------------------------------------------
        public static string getOSInfo()
        {
            //Get Operating system information.
            OperatingSystem os = Environment.OSVersion;
            //Get version information about the os.
            Version vs = os.Version;

            //Variable to hold our return value
            string operatingSystem = "";

            // Here the minor version separates the releases, and build 2222 separates 98SE from
            // 98.
            if (os.Platform == PlatformID.Win32Windows)
            {
                //This is a pre-NT version of Windows
                switch (vs.Minor)
                {
                    case 0:
                        operatingSystem = "95";
                        break;
                    case 10:
                        if (vs.Build == 2222)
                            operatingSystem = "98SE";
                        else
                            operatingSystem = "98";
                        break;
                    case 90:
                        operatingSystem = "Me";
                        break;
                    default:
                        break;
                }
            }
            else if (os.Platform == PlatformID.Win32NT)
            {
                // On NT the major version decides, and under major 6 the minor does: 0 Vista, 1 7,
                // 2 8, and any higher minor is reported as 8.1. A major version not listed leaves
                // the string empty.
                switch (vs.Major)
                {
                    case 3:
                        operatingSystem = "NT 3.51";
                        break;
                    case 4:
                        operatingSystem = "NT 4.0";
                        break;
                    case 5:
                        if (vs.Minor == 0)
                            operatingSystem = "2000";
                        else
                            operatingSystem = "XP";
                        break;
                    case 6:
                        if (vs.Minor == 0)
                            operatingSystem = "Vista";
                        else if (vs.Minor == 1)
                            operatingSystem = "7";
                        else if (vs.Minor == 2)
                            operatingSystem = "8";
                        else
                            operatingSystem = "8.1";
                        break;
                    case 10:
                        operatingSystem = "10";
                        break;
                    default:
                        break;
                }
            }
            //Make sure we actually got something in our OS check
            //We don't want to just return " Service Pack 2" or " 32-bit"
            //That information is useless without the OS version.
            if (operatingSystem != "")
            {
                //Got something.  Let's prepend "Windows" and get more info.
                operatingSystem = "Windows " + operatingSystem;
                //See if there's a service pack installed.
                if (os.ServicePack != "")
                {
                    //Append it to the OS name.  i.e. "Windows XP Service Pack 3"
                    operatingSystem +=" "+ os.ServicePack;
                }
                //Append the OS architecture.  i.e. "Windows XP Service Pack 3 32-bit"
                operatingSystem += " " + getOSArchitecture() + "-bit";
            }
            //Return the information we've gathered.
            return operatingSystem;
        }

        //-------------------------------------------------
        //Get the operating system architecture.
        private static int getOSArchitecture()
        {
            // a 32-bit process on a 64-bit Windows sees x86 here and the OS's own in PROCESSOR_ARCHITEW6432
            string pa = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432") ?? Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE");
            // A value starting with x86 in any case, or no value at all, counts as 32-bit;
            // anything else, such as AMD64, counts as 64-bit.
            return ((string.IsNullOrEmpty(pa) || string.Compare(pa, 0, "x86", 0, 3, true) == 0) ? 32 : 64);
        }

        //-------------------------------------------------
        //A value under the program's own key in HKEY_CURRENT_USER, or Default when absent
        public static string GetRegistryValue(string Name, string Default)
        {
            // The key is Software\ plus the product name; a missing key or value gives Default,
            // and a non-string value is returned through ToString.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + Application.ProductName))
            {
                object value = (key == null) ? null : key.GetValue(Name);
                return (value == null) ? Default : value.ToString();
            }
        }

        //-------------------------------------------------
        public static void SetRegistryValue(string Name, string Value)
        {
            // CreateSubKey opens the key or creates it when absent, and the value is always stored
            // as a string.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + Application.ProductName))
                key.SetValue(Name, Value);
        }
    }
}
