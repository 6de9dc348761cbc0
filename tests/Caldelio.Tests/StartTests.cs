using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// Every test in the "ui" collection shares static state such as FormMain.programuser, SAVEDATA
    /// and args, and xUnit never runs tests of one collection in parallel, so they cannot overwrite
    /// each other's values.
    /// </summary>
    [Collection("ui")]
    public class StartTests
    {
        /// <summary>
        /// A static constructor runs once, before the first test of this class.
        /// </summary>
        static StartTests()
        {
            Ui.LoadModuleNames();
        }

        [Fact]
        public void WrongCodeInPasswordLeavesUserLevel()
        {
            FormMain.programuser = "user";
            FormPassword fp = new FormPassword();
            fp.Show();
            Ui.Get<TextBox>(fp, "TbInputCode").Text = "not-a-code";
            // Return in the code box submits it; a wrong code must leave the level at "user",
            // still store the typed text in SAVEDATA[7] and close the form.
            Ui.Raise(fp, "TbInputCode", "KeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("user", FormMain.programuser);
            Assert.Equal("not-a-code", FormMain.SAVEDATA[7]);
            Assert.True(fp.IsDisposed);
        }

        static string UpdateFolder
        {
            // CALDELIO_FTP_ROOT overrides the root, otherwise /tmp/caldelio-ftp is used;
            // Directory.GetFiles throws if the folder does not exist.
            get { return Path.Combine(Environment.GetEnvironmentVariable("CALDELIO_FTP_ROOT") ?? "/tmp/caldelio-ftp", "MIDAM-CD/Software/Caldelio"); }
        }

        /// <summary>
        /// Empties the folder and then writes empty files, so the check sees only the listed names;
        /// it returns the text of LbInfo.
        /// </summary>
        static string CheckUpdate(params string[] listed)
        {
            foreach (string f in Directory.GetFiles(UpdateFolder))
                File.Delete(f);
            foreach (string f in listed)
                File.WriteAllText(Path.Combine(UpdateFolder, f), "");
            FormMain.checkfromform = true;
            FormCheckUpdate fc = new FormCheckUpdate(false);
            fc.CheckNewModComTool();
            string text = Ui.Get<Label>(fc, "LbInfo").Text;
            fc.Dispose();
            return text;
        }

        [Fact]
        public void UpdateCheckOffersNewerVersionAndOnlyThat()
        {
            // 4_3_4 is offered over 4_3_2 and the txt file is ignored, while 4_3_3 alone is not
            // offered, so the running version ranks from 4.3.3 up to below 4.3.4.
            Assert.Equal("Download new version: Caldelio_4_3_4.zip ?", CheckUpdate("Caldelio_4_3_4.zip", "Caldelio_4_3_2.zip", "changelogen.txt"));
            Assert.Equal("No new version!", CheckUpdate("Caldelio_4_3_3.zip"));
            // Each part of the name is a number of its own: 4.2.10 is older than 4.3.3, and of
            // 4.9.0 and 4.10.0 the newer is 4.10.0.
            Assert.Equal("No new version!", CheckUpdate("Caldelio_4_2_10.zip"));
            Assert.Equal("Download new version: Caldelio_4_10_0.zip ?", CheckUpdate("Caldelio_4_9_0.zip", "Caldelio_4_10_0.zip"));
        }

        [Fact]
        public void SettingsAreKeptBesideTheProgram()
        {
            string path = Path.Combine(Path.GetTempPath(), "caldelio-settings-test.txt");
            FormMain.SAVEDATA[43] = "/tmp/descriptions";
            FormMain.SaveSettings(path);
            // Clearing the value first proves that LoadSettings reads it back from the file.
            FormMain.SAVEDATA[43] = null;
            FormMain.LoadSettings(path);
            Assert.Equal("/tmp/descriptions", FormMain.SAVEDATA[43]);
        }
    
        [Fact]
        public void CommandLineOpensChannelAndModule()
        {
            using (StandIn dev = new StandIn("7:4242:0101", "7:3=0x0D07"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // The later checks show the first value is the channel index (COMCHANNEL[9, 0])
                // and the fifth is the module address shown in TbAddress.
                FormMain.args = new string[] { "9", "TCP", "127.0.0.1", dev.TcpPort.ToString(), "7", "500" };
                FormMain main = new FormMain();
                main.Show();
                FormDefaultModule fdm = null;
                // The form is not returned by FormMain, so it is found among the open forms.
                foreach (Form f in Application.OpenForms)
                    if (f is FormDefaultModule)
                        fdm = (FormDefaultModule)f;
                Assert.NotNull(fdm);
                Assert.Equal("7", Ui.Get<Label>(fdm, "TbAddress").Text);
                Assert.Equal("TCP", FormMain.COMCHANNEL[9, 0]);
                fdm.Close();
                // Clearing args keeps later tests from reopening the channel when they build a
                // FormMain.
                FormMain.args = new string[0];
                main.Dispose();
            }
        }
    }
}
