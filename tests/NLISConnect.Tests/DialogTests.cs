using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NLISConnect.Predefined_Screens;
using Net.Common;
using Xunit;

namespace NLISConnect.Tests
{
    /// <summary>
    /// The settings (internet, reader, advanced), CSV, tag search and EU statistics dialogs, through their own buttons.
    /// </summary>
    [Collection("Program")]
    public class DialogTests : IDisposable
    {
        private readonly UserSettings _settings;
        private readonly CurrentSettings _saved;
        private readonly string _today = DateTime.Today.ToString("yyyyMMdd");

        public DialogTests()
        {
            _settings = TestFolder.Prepare();
            TestFolder.ResetDatabases();
            _saved = TestFolder.UseAccount("127.0.0.1:1");
        }

        public void Dispose()
        {
            TestFolder.Restore(_saved);
        }

        private static void Set(Form Dialog, string Name, string Text)
        {
            UI.Find(Dialog, Name).Text = Text;
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void ReaderSettingsAreSavedAndConfigureTheReader()
        {
            _settings.CurrentSettings.ReaderType = "";
            RFIDReader reader = new RFIDReader();
            Assert.False(reader.IsReaderConfigured());
            using (SettingsReaderDlg dlg = new SettingsReaderDlg())
            {
                dlg.SetReaderObject(ref reader);
                Set(dlg, "cbReaderType", "Stick Reader");
                Set(dlg, "cbReaderPort", "/dev/ttyUSB7");
                UI.AnswerNext("vbOK");
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
            Assert.True(reader.IsReaderConfigured());
            Assert.Equal("/dev/ttyUSB7", reader.LastComPort);
            Assert.Contains("<ReaderPort>/dev/ttyUSB7</ReaderPort>", File.ReadAllText(TestFolder.FileLocation + "settings/CurrentSettings.xml"));
        }

        [Fact]
        public void InternetSettingsAreSaved()
        {
            using (SettingsInternetDlg dlg = new SettingsInternetDlg())
            {
                Set(dlg, "cbNLISAddress", "newstage.nlis.mla.com.au");
                Set(dlg, "tbProxyURL", "proxy.example");
                Set(dlg, "tbProxyPort", "3128");
                UI.AnswerNext("vbOK");
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
            Assert.Equal("newstage.nlis.mla.com.au", _settings.CurrentSettings.NLISAddress);
            Assert.Contains("<ProxyPort>3128</ProxyPort>", File.ReadAllText(TestFolder.FileLocation + "settings/CurrentSettings.xml"));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void AdvancedSettingsOKSavesOnAFreshInstallWithAFontSizeTypedIntoTheBox()
        {
            using (Form main = new Form())
            using (SettingsAdvancedDlg dlg = new SettingsAdvancedDlg())
            {
                dlg.ParentWindow = main;
                Set(dlg, "tbChain", "2");
                Set(dlg, "fontSizes", "9.5");
                UI.AnswerNext("vbOK");
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
            Assert.Equal("2", _settings.CurrentSettings.Chain);
            Assert.Equal(9.5f, _settings.CurrentSettings.FontSize);
            Assert.Contains("<Chain>2</Chain>", File.ReadAllText(TestFolder.FileLocation + "settings/CurrentSettings.xml"));
        }

        [Fact]
        public void AdvancedSettingsKeepTheDatabaseLocationWhereTheNewOneIsUnavailable()
        {
            string location = _settings.CurrentSettings.DatabaseLocation;
            using (Form main = new Form())
            using (SettingsAdvancedDlg dlg = new SettingsAdvancedDlg())
            using (Timer ok = UI.AnswerAll("OK"))
            using (Timer restart = UI.AnswerAll("Yes"))
            {
                dlg.ParentWindow = main;
                Set(dlg, "tbDatabaseLocation", "/proc/nodrive");
                UI.AnswerNext("vbOK");
                Assert.Equal(DialogResult.OK, dlg.ShowDialog());
            }
            Assert.Equal(location, _settings.CurrentSettings.DatabaseLocation);
            Assert.DoesNotContain("/proc/nodrive", File.ReadAllText(TestFolder.FileLocation + "settings/CurrentSettings.xml"));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void UserSettingsAreSavedWithTheProcessorTypeUnset()
        {
            _settings.CurrentSettings.ProcType = "";
            using (SettingsUserDlg dlg = new SettingsUserDlg())
            {
                dlg.Show();
                Set(dlg, "tbUserName", "processor2");
                UI.Click(UI.Find(dlg, "vbOK"));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            Assert.Equal("", _settings.CurrentSettings.ProcType);
            Assert.Contains("<UserName>processor2</UserName>", File.ReadAllText(TestFolder.FileLocation + "settings/CurrentSettings.xml"));
        }

        [Fact]
        public void SettingsStartWithoutTheProgramFolderAndReplaceAMalformedFile()
        {
            string home = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nlis-first-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                Activator.CreateInstance(typeof(UserSettings), true);
                Assert.True(File.Exists(TestFolder.FileLocation + "FactorySettings.xml"));

                File.WriteAllText(TestFolder.FileLocation + "settings/CurrentSettings.xml", "<CurrentSettings>");
                Activator.CreateInstance(typeof(UserSettings), true);
                Assert.Contains("</CurrentSettings>", File.ReadAllText(TestFolder.FileLocation + "settings/CurrentSettings.xml"));
            }
            finally
            {
                Environment.CurrentDirectory = home;
            }
        }

        [Fact]
        public void SettingsProfileKeepsThePasswordOutOfItsFile()
        {
            string home = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nlis-profile-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                NLISConnect.Common.UserSettings profile = NLISConnect.Common.UserSettings.Instance;
                profile.Load();
                profile.CurrentSettings.PassWord = "secret1";
                Assert.True(profile.Save());
                Assert.DoesNotContain("secret1", File.ReadAllText("settings.xml"));

                profile.Load();
                Assert.Equal("secret1", profile.CurrentSettings.PassWord);
            }
            finally
            {
                Environment.CurrentDirectory = home;
            }
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void CSVHoldsTheBodiesOfTheDateRange()
        {
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001", "20240105");
            TestFolder.AddBody("2", "982 000000000002", "", "QZ000001", "20240106");
            TestFolder.AddBody("3", "982 000000000003", "", "QZ000001", "20240201");
            using (DumpKillDlg dlg = new DumpKillDlg())
            using (Timer ok = UI.AnswerAll("OK"))
            {
                ((DateTimePicker)UI.Find(dlg, "dtpDateStart")).Value = new DateTime(2024, 1, 1);
                ((DateTimePicker)UI.Find(dlg, "dtpDateEnd")).Value = new DateTime(2024, 1, 31);
                dlg.Show();
                UI.PressNext("Save");
                UI.Click(UI.Find(dlg, "vbExport"));
            }
            string[] csv = File.ReadAllLines(TestFolder.FileLocation + "reports/Kill20240101-20240131.csv");
            Assert.Equal("KillDate,ProcChain,BodyNumber,PIC,RFIdentity,NLISIdentity,UploadFlag", csv[0]);
            Assert.Equal(new[] { "982 000000000001", "982 000000000002" }, csv.Skip(1).Select(l => l.Split(',')[4]));
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void TagSearchAnswersFromNLIS()
        {
            string data;
            NlisServer.Server server = TestFolder.StartNlisServer(out data);
            TestFolder.AddBody("7", "982 000000000101", "", "QZ000001", _today);
            try
            {
                using (SearchTagDlg dlg = new SearchTagDlg())
                {
                    dlg.Show();
                    Set(dlg, "tbRFID", "982 000000000101");
                    UI.Click(UI.Find(dlg, "vbSearch"));
                    Assert.Equal("QZ000002XBA00101", UI.Find(dlg, "lbNLISID").Text);
                    Assert.Equal("QZ000001", UI.Find(dlg, "lbPIC").Text);
                    Assert.Equal("EU", UI.Find(dlg, "lbEUStatus").Text);
                    Assert.StartsWith("Body 7 killed", UI.Find(dlg, "lbInKill").Text);
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void TagSearchWithEmptyFieldsSaysSoAndSearchesNothing()
        {
            using (SearchTagDlg dlg = new SearchTagDlg())
            {
                dlg.Show();
                bool asked = false;
                Timer t = new Timer { Interval = 100 };
                t.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Search for Tag" && f != dlg);
                    if (box == null) return;
                    asked = true;
                    t.Dispose();
                    UI.Click(UI.Find(box, "OK"));
                };
                t.Start();
                UI.Click(UI.Find(dlg, "vbSearch"));
                Assert.True(asked);
                Assert.Equal("", UI.Find(dlg, "lbPIC").Text);
            }
        }

        //------------------------------------------------------------------------------
        [Fact]
        public void EUStatisticsCountEachKind()
        {
            string file = TestFolder.FileLocation + "files/eu-stats.csv";
            File.WriteAllLines(file, new[] { "982 000000000001,,QZ000001,EU", "982 000000000002,,QZ000001,NE", "982 000000000009,,QZ000001,EU" });
            int count;
            Assert.True(new EUManager().LoadEUFile(file, out count));
            TestFolder.AddBody("1", "982 000000000001", "", "QZ000001", _today);
            TestFolder.AddBody("2", "982 000000000002", "", "QZ000001", _today);
            TestFolder.AddBody("3", "982 000000000003", "", "QZ000001", _today);
            using (EUStatsDlg dlg = new EUStatsDlg())
            {
                Assert.Equal("3", UI.Find(dlg, "lbBodies").Text);
                Assert.Equal("1", UI.Find(dlg, "lbEligible").Text);
                Assert.Equal("1", UI.Find(dlg, "lbNotEligible").Text);
                Assert.Equal("1", UI.Find(dlg, "lbNotListed").Text);
                Assert.Equal("3", UI.Find(dlg, "lbListTags").Text);
            }
        }
    }
}
