/*
 * Keeps named settings profiles in a settings.xml file and exposes one of them as the
 * application's live configuration. Settings is a flat record that XmlSerializer reads and writes,
 * and SettingsCollection wraps the list of profiles and finds one by name. UserSettings is a
 * single shared instance. Load reads the file, writing a one-profile file first if none exists,
 * then picks the profile named in the registry and decrypts its password; CurrentSettings hands
 * out that object for editing. Save re-reads the file, copies the edited profile over its stored
 * copy with the password encrypted, and writes everything back. Load must run before
 * CurrentSettings, Save or IsDefault, because the profile field starts out null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using Net.Common;
using System.Threading;
using System.Security.Cryptography;
using System.Text;

namespace NLISConnect.Common
{
    /// <summary>
    /// The root name here applies only when a Settings object is serialized on its own; inside a
    /// SettingsCollection each profile is written under the element name given on the collection's
    /// list.
    /// </summary>
    [XmlRoot("Profile")]
    public class Settings
    {
        /// <summary>
        /// Name is the key GetSettingsProfile matches on. Any element missing from the XML leaves
        /// its property at the type default: null for strings, 0 for ints and false for bools.
        /// </summary>
        public string Name { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// In the file this holds Base64 text of encrypted bytes; in memory after Load it holds
        /// plain text. Load and Save convert between the two.
        /// </summary>
        public string PassWord { get; set; }
        public string PIC { get; set; }
        public string HoldingsPIC { get; set; }
        public string EstabNo { get; set; }
        public string ProcName { get; set; }
        public string ProcState { get; set; }
        public string ProcType { get; set; }
        public bool ShowFailures { get; set; }
        public bool ShowExceptions { get; set; }
        public bool ShowInfo { get; set; }
        public bool ShowDebug { get; set; }
        public string NewFolderPath { get; set; }
        public string ErrorFolderPath { get; set; }
        public string ImportQueuePath { get; set; }
        public string ImportWaitPath { get; set; }
        public string ExportPath { get; set; }
        public int VmdTimeout { get; set; }
        public int MissTimeout { get; set; }
        public int OutTimeout { get; set; }
        public int InTimeout { get; set; }
        public int OwnerTimeout { get; set; }
        public int CPTimeout { get; set; }
        public int APBTimeout { get; set; }
        public string NoyYardAssignPath { get; set; }
        public string OSAIPath { get; set; }
        public string IVDPath { get; set; }
        public string WSIVDOFile { get; set; }
        public bool WSIVDUse { get; set; }
        public string ValidationProfile { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while
        /// deserializing.
        /// </summary>
        public Settings()
        { }
    }

    [XmlRoot("Settings")]
    public class SettingsCollection
    {
        /// <summary>
        /// Each profile is written as a direct child element named Settings with no wrapper around
        /// the list, so the file is a Settings root holding one Settings element per profile.
        /// </summary>
        [XmlElement("Settings")]
        public List<Settings> SettingsProfiles = new List<Settings>();

        public SettingsCollection()
        {
        }

        /// <summary>
        /// Returns the first profile whose Name equals settingsType by ordinal, case-sensitive
        /// equality, or null when none does. With duplicate names, later ones are never returned,
        /// and a null settingsType matches a profile whose Name is null.
        /// </summary>
        public Settings GetSettingsProfile(string settingsType)
        {
            Settings ret = null;
            foreach (Settings s in SettingsProfiles)
            {
                if (s.Name == settingsType)
                {
                    ret = s;
                    break;
                }
            }
            return ret;
        }
    }

    public class UserSettingsDefaults
    {

        /// <summary>
        /// This is the folder holding the running executable, not the current working directory
        /// that the relative settings.xml path in UserSettings resolves against.
        /// </summary>
        public static string AppDataPath
        {
            get
            {
                return Application.StartupPath;
            }
        }

        public static string NewFolder
        {
            get
            {
                // Appends a separator and then a name that ends in a backslash, so a startup path
                // of C:\App gives C:\App\NewFiles\ with the trailing separator kept. IsDefault
                // compares against this exact string.
                return AppDataPath + Path.DirectorySeparatorChar + @"NewFiles\";
            }
        }

        public static string ErrorFolder
        {
            get
            {
                return AppDataPath + Path.DirectorySeparatorChar + @"proc\";
            }
        }

        public static string ExportPath
        {
            get
            {
                return AppDataPath + Path.DirectorySeparatorChar + @"export\";
            }
        }
    }

    public class UserSettings
    {
        /// <summary>
        /// Created once when the type is initialized and shared by every caller through Instance;
        /// userSettings stays null until Load runs.
        /// </summary>
        private static readonly UserSettings instance = new UserSettings();
        private Settings userSettings = null;
        /// <summary>
        /// Only Save takes this static lock, so two Save calls in the process never read and write
        /// settings.xml at the same time.
        /// </summary>
        private static object wLock = new object();

        /// <summary>
        /// Gets the shared UserSettings instance
        /// </summary>
        public static UserSettings Instance
        {
            get
            {
                return instance;
            }
        }

        public void Load()
        {
            // The profile name to select is read from the registry with "Standard" passed as the
            // second argument; the built-in profile written below is also named Standard.
            string profileType = Util.GetRegistryValue("SettingsProfile", "Standard");

            SettingsCollection settings = new SettingsCollection();
            // Load User Settings
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(SettingsCollection));
            // The relative path resolves against the current working directory. Opening for read
            // access only means this still works after Save has marked the file read-only.
            if (File.Exists(@"settings.xml"))
            {
                System.IO.FileStream fs = new System.IO.FileStream(@"settings.xml", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // Load has no catch, so a malformed file makes Deserialize throw straight to the
                // caller.
                settings = (SettingsCollection)x.Deserialize(fs);
                fs.Close();
            }
            else
            {
                // With no file yet, this builds a single Standard profile with empty credentials,
                // folders under the executable's directory and fixed timeouts, then writes it out
                // so later loads and saves find a file.
                Settings settingsItem = new Settings();

                settingsItem.Name = "Standard";
                settingsItem.UserName = "";
                settingsItem.PassWord = "";
                settingsItem.PIC = "";
                settingsItem.HoldingsPIC = "";
                settingsItem.EstabNo = "";
                settingsItem.ProcName = "";
                settingsItem.ProcState = "";
                settingsItem.ProcType = "E";
                settingsItem.ShowFailures = true;
                settingsItem.ShowExceptions = true;
                settingsItem.ShowInfo = true;
                settingsItem.ShowDebug = true;
                settingsItem.NewFolderPath = UserSettingsDefaults.NewFolder;
                settingsItem.ErrorFolderPath = UserSettingsDefaults.ErrorFolder;
                settingsItem.ImportQueuePath = @"";
                settingsItem.ExportPath = UserSettingsDefaults.ExportPath;
                settingsItem.VmdTimeout = 420;
                settingsItem.MissTimeout = 365;
                settingsItem.OutTimeout = 60;
                settingsItem.InTimeout = 90;
                settingsItem.OwnerTimeout = 75;
                settingsItem.CPTimeout = 365;
                settingsItem.APBTimeout = 30;
                settingsItem.NoyYardAssignPath = @"";
                settingsItem.OSAIPath = "";
                settingsItem.IVDPath = "";
                settingsItem.WSIVDOFile = "";
                settingsItem.WSIVDUse = false;
                settingsItem.ValidationProfile = "Standard";

                settings.SettingsProfiles.Add(settingsItem);
                // The new file is written without the read-only attribute, and its password is
                // empty, so nothing needs encrypting.
                XmlSerializer newX = new XmlSerializer(typeof(SettingsCollection));
                TextWriter writer = new StreamWriter(@"settings.xml");
                newX.Serialize(writer, settings);
                writer.Close();
            }
            // When the registry names a profile the file lacks, an empty Settings is used instead,
            // with null strings, zero timeouts, false flags and a null Name. Save later matches
            // that null name or adds it as a new profile.
            userSettings = settings.GetSettingsProfile(profileType);
            if (userSettings == null)
                userSettings = new Settings();
            // Unprotect returns its input on any failure, so a null password from the empty
            // Settings stays null and a plain-text password stays as written.
            userSettings.PassWord = Unprotect(userSettings.PassWord);
        }

        /// <summary>
        /// Returns true when the file was written. On any failure it shows the exception in a
        /// message box and returns false instead of throwing.
        /// </summary>
        public bool Save()
        {
            lock (wLock)
            {
                try
                {
                    // Load User Settings
                    SettingsCollection settings = new SettingsCollection();
                    System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(SettingsCollection));
                    // If no file exists, the collection stays empty and the write below creates a
                    // file holding only this profile.
                    if (File.Exists(@"settings.xml"))
                    {
                        // Up to ten tries with a one-second pause after each failure, so about
                        // nine seconds of waiting in all. Only IOException is retried; a
                        // deserialization error goes straight to the outer catch and nothing is
                        // written.
                        for (int i = 0; i < 10; i++)
                        {
                            try
                            {
                                // Clears the read-only attribute left by the previous Save;
                                // without this, the StreamWriter below could not overwrite the
                                // file.
                                File.SetAttributes(@"settings.xml", FileAttributes.Normal);
                                using (FileStream fs = new FileStream(@"settings.xml", FileMode.Open))
                                    settings = (SettingsCollection)x.Deserialize(fs);
                                i = 10;
                            }
                            catch (IOException)
                            {
                                // Probably locked - wait a second; still locked after ten: keep the other profiles, save nothing
                                if (i == 9) throw;
                                Thread.Sleep(1000);
                            }
                        }
                    }

                    // Re-reading first keeps other profiles in the file, including any changed
                    // since Load. Only the profile with the current name is replaced, or appended
                    // if it is absent.
                    Settings setUser = settings.GetSettingsProfile(userSettings.Name);
                    if (setUser == null)
                    {
                        setUser = new Settings();
                        settings.SettingsProfiles.Add(setUser);
                    }

                    // Update the SettingsCollection
                    setUser.Name = userSettings.Name;
                    setUser.UserName = userSettings.UserName;
                    // The in-memory password stays plain; only the copy written to the file is
                    // encrypted.
                    setUser.PassWord = Protect(userSettings.PassWord);
                    setUser.PIC = userSettings.PIC;
                    setUser.HoldingsPIC = userSettings.HoldingsPIC;
                    setUser.EstabNo = userSettings.EstabNo;
                    setUser.ProcName = userSettings.ProcName;
                    setUser.ProcState = userSettings.ProcState;
                    setUser.ProcType = userSettings.ProcType;
                    setUser.ShowFailures = userSettings.ShowFailures;
                    setUser.ShowExceptions = userSettings.ShowExceptions;
                    setUser.ShowInfo = userSettings.ShowInfo;
                    setUser.ShowDebug = userSettings.ShowDebug;
                    setUser.NewFolderPath = userSettings.NewFolderPath;
                    setUser.ErrorFolderPath = userSettings.ErrorFolderPath;
                    setUser.ImportQueuePath = userSettings.ImportQueuePath;
                    setUser.ImportWaitPath = userSettings.ImportWaitPath;
                    setUser.ExportPath = userSettings.ExportPath;
                    setUser.VmdTimeout = userSettings.VmdTimeout;
                    setUser.MissTimeout = userSettings.MissTimeout;
                    setUser.OutTimeout = userSettings.OutTimeout;
                    setUser.InTimeout = userSettings.InTimeout;
                    setUser.OwnerTimeout = userSettings.OwnerTimeout;
                    setUser.CPTimeout = userSettings.CPTimeout;
                    setUser.APBTimeout = userSettings.APBTimeout;
                    setUser.NoyYardAssignPath = userSettings.NoyYardAssignPath;
                    setUser.OSAIPath = userSettings.OSAIPath;
                    setUser.IVDPath = userSettings.IVDPath;
                    setUser.WSIVDOFile = userSettings.WSIVDOFile;
                    setUser.WSIVDUse = userSettings.WSIVDUse;
                    setUser.ValidationProfile = userSettings.ValidationProfile;
                    // Same retry pattern as the read: ten tries one second apart, with the tenth
                    // IOException passed on to the outer catch.
                    for (int i = 0; i < 10; i++)
                    {
                        try
                        {
                            using (TextWriter textWriter = new StreamWriter(@"settings.xml"))
                            {
                                XmlSerializer ser = new XmlSerializer(typeof(SettingsCollection));
                                ser.Serialize(textWriter, settings);
                            }
                            // Every successful write marks the file read-only, which is why the
                            // read step resets the attributes first.
                            File.SetAttributes(@"settings.xml", FileAttributes.ReadOnly);
                            i = 10;
                        }
                        catch (IOException)
                        {
                            // Error Writing file, probably locked; not written after ten tries: report it
                            if (i == 9) throw;
                            Thread.Sleep(1000);
                        }
                    }
                }
                catch (Exception e)
                {
                    // e.ToString() puts the exception type and stack trace into the message shown.
                    MessageBox.Show("Error Saving Settings \n\n" + e.ToString());
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Encrypts a password for the settings file, for the current Windows user
        /// </summary>
        private static string Protect(string Value)
        {
            // Null or empty input is returned unchanged, so an empty password is stored as empty
            // rather than as encrypted bytes.
            if (string.IsNullOrEmpty(Value))
                return Value;
            // CurrentUser scope ties the encrypted bytes to the Windows user account that saved
            // them. Base64 keeps those bytes valid as XML text.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Value), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Decrypts a password from the settings file; one written before passwords were encrypted is kept as it is
        /// </summary>
        private static string Unprotect(string Value)
        {
            try
            {
                // Convert.FromBase64String throws for null or non-Base64 text, and
                // ProtectedData.Unprotect throws for bytes this user cannot decrypt. Each case
                // lands in the catch, which returns the input unchanged.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(Value), null, DataProtectionScope.CurrentUser));
            }
            catch (Exception)
            {
                return Value;
            }
        }

        /// <summary>
        /// Reads the SettingsProfile registry value, passing "Standard" as the second argument, and
        /// writes that same value back. The result is always true.
        /// </summary>
        public bool SaveRegistrySettings()
        {
            string profileType = Util.GetRegistryValue("SettingsProfile", "Standard");
            Util.SetRegistryValue("SettingsProfile", profileType);
            return true;
        }

        /// <summary>
        /// Returns the loaded profile object itself, so changes made through it are what the next
        /// Save writes; it is null before Load.
        /// </summary>
        public Settings CurrentSettings
        {
            get
            {
                return userSettings;
            }
        }

        /// <summary>
        /// Flat avoid when creating a new Settings Profile
        /// </summary>
        public bool IsDefault()
        {
            // True only when all three folder paths equal the defaults exactly, as in a freshly
            // created Standard profile. Any difference, even a missing trailing backslash, gives
            // false.
            return (userSettings.NewFolderPath == UserSettingsDefaults.NewFolder &&
                    userSettings.ErrorFolderPath == UserSettingsDefaults.ErrorFolder &&
                    userSettings.ExportPath == UserSettingsDefaults.ExportPath);
        }
    }
}
