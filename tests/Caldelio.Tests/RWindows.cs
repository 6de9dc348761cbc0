using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The relay, analog and counter module windows (R210 to R710, Redec, the 210 to 560 modules),
    /// each opened from the channel window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class RWindows
    {
        [Fact]
        public void Form210_ShowsRelaysAndWritesAddress()
        {
            // Registers 9 and 11 feed the uptime and EEPROM write count labels; register 5 =
            // 0x0003 leaves relays 1 and 2 on.
            using (ModuleWindow w = new ModuleWindow("5:0021:0003", "5:3=0x0D05", "5:5=0x0003", "5:9=100", "5:11=7"))
            {
                w.Read();
                // Register 3 = 0x0D05: baud code 13 (9600) sets bit 0x100 there, which is not the
                // INIT flag (bit 0x100 of register 2).
                Assert.False(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay2").BackColor);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                Assert.Equal("7", w.Get<ToolStripStatusLabel>("toolStripStatusEEPROMWRITE").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                // An address above 255 is put back, so the text no longer reads 300.
                Assert.NotEqual("300", address.Text);
                address.Text = "-1";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                // A negative address is refused the same way.
                Assert.NotEqual("-1", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                // Worked value: 12 = 0x0C goes into the low byte and the high byte 0x0D of 0x0D05
                // stays, giving 0x0D0C.
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void Form315_ShowsUptimeAndWritesAddress()
        {
            // This window takes uptime from register 10, where the 210 takes it from register 9.
            using (ModuleWindow w = new ModuleWindow("5:0031:0001", "5:3=0x0D05", "5:10=100", "5:12=7"))
            {
                w.Read();
                // Register 3 = 0x0D05: baud code 13 (9600) sets bit 0x100 there, which is not the
                // INIT flag (bit 0x100 of register 2).
                Assert.False(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
            // Register 2 = 0x0100 (INIT) at baud code 14 (19200, bit 0x100 of register 3 clear):
            // the poll covers register 2, so INIT shows.
            using (ModuleWindow w = new ModuleWindow("5:0031:0001", "5:2=0x0100", "5:3=0x0E05"))
            {
                w.Read();
                Assert.True(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
            }
        }

        [Fact]
        public void Form550_ShowsInputAndWritesAddress()
        {
            // Register 7 = 0x0123 is shown as the hex text 123, without the leading zero.
            using (ModuleWindow w = new ModuleWindow("5:0055:0005", "5:3=0x0D05", "5:7=0x0123"))
            {
                w.Read();
                // Register 3 = 0x0D05: baud code 13 (9600) sets bit 0x100 there, which is not the
                // INIT flag (bit 0x100 of register 2).
                Assert.False(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
                Assert.Equal("123", w.Get<Label>("LbHexValueAI1").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));

                // Two calibrator ports: the first answers the identity query as another
                // instrument, the second as a Calys 10, which the search must still reach.
                using (StandIn other = StandIn.Calibrator("OTHER,INSTRUMENT"))
                using (StandIn calys = StandIn.Calibrator(null))
                {
                    string[] ports = { other.RtuPort, calys.RtuPort };
                    w.Form.GetType().GetField("ports", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(w.Form, ports);
                    w.Raise("BtInitialization", "Click", EventArgs.Empty);
                    // The message must name the second port, so the search went on past the port
                    // that answered as another instrument.
                    Assert.Contains("Calys 10 connected! (" + ports[1] + ")", w.Get<TextBox>("TbInfo").Text);
                }
            }
        }

        [Fact]
        public void Form560_ShowsUptimeAndWritesAddress()
        {
            // Uptime comes from register 16 and the EEPROM write count from register 19 here.
            using (ModuleWindow w = new ModuleWindow("5:0056:0001", "5:3=0x0D05", "5:16=100", "5:19=7"))
            {
                w.Read();
                // Register 3 = 0x0D05: baud code 13 (9600) sets bit 0x100 there, which is not the
                // INIT flag (bit 0x100 of register 2).
                Assert.False(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "-1";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("-1", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void Form312_ShowsOutputsAndWritesAddress()
        {
            // Register 5 = 0x0002 shows SSR 2 on; register 7 = 0x0300 sets bits 8 and 9.
            using (ModuleWindow w = new ModuleWindow("5:0033:0003", "5:3=0x0D05", "5:5=0x0002", "5:7=0x0300"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtSSR2").BackColor);
                // Register 7 bits 8 to 15: relays 1 and 2 on PWM, the other six on SSR, each
                // relay's pair in a box of its own; choosing PWM for relay 3 leaves the others.
                for (int relay = 1; relay <= 8; relay++)
                    Assert.True(w.Get<RadioButton>((relay <= 2 ? "RbPWMRelay" : "RbSSRRelay") + relay).Checked);
                // Worked value: PWM for relay 3 adds bit 10, 0x0300 | 0x0400 = 0x0700.
                w.Get<RadioButton>("RbPWMRelay3").Checked = true;
                Assert.True(RWindows.Logged(w, "write 7..7 = 0x0700"));
                // Relay 1 still on PWM and relay 4 still on SSR show each relay's pair is grouped
                // apart from the others.
                Assert.True(w.Get<RadioButton>("RbPWMRelay1").Checked && w.Get<RadioButton>("RbSSRRelay4").Checked);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                // The EEPROM menu item logs 0x0001 at register 2 after the address write.
                Assert.True(RWindows.Logged(w, "write 2..2 = 0x0001"));
            }
        }

        [Fact]
        public void FormR220_fw_0103_ShowsRelaysAndWritesAddress()
        {
            // The same type, firmware field and relay seeds are opened as R210 through "Open as"
            // in the test further down.
            using (ModuleWindow w = new ModuleWindow("5:8105:0067", "5:3=0x0D05", "5:5=0x0002", "5:9=100", "5:11=7"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay2").BackColor);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                Assert.Equal("7", w.Get<ToolStripStatusLabel>("toolStripStatusEEPROMWRITE").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void FormR560_fw_0105_ShowsUptimeAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:8056:0069", "5:3=0x0D05", "5:16=100", "5:19=7"))
            {
                w.Read();
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void FormR710_fw_0101_ShowsCounterAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:8071:0065", "5:3=0x0D05", "5:5=1234", "5:6=1", "5:9=55", "5:11=66"))
            {
                w.Read();
                // Register 6 is the high word and register 5 the low word: 1 × 65536 + 1234 =
                // 66770.
                Assert.Equal("66770", w.Get<TextBox>("TbCNT1").Text);
                // Registers 9 = 55 and 11 = 66 must land in the overview row as actual and last.
                RWindows.ResumeShowsActualAndLast("55", "66");
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void FormR710_fw_0103_ShowsUptimeAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:8071:0067", "5:3=0x0D05", "5:5=1234", "5:1000=100", "5:9=55", "5:11=66"))
            {
                w.Read();
                // Register 6 is not seeded here, and the count reads 1234.
                Assert.Equal("1234", w.Get<TextBox>("TbCNT1").Text);
                RWindows.ResumeShowsActualAndLast("55", "66");
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void FormR710_fw_0104_ShowsUptimeAndWritesAddress()
        {
            // Firmware 0104 repeats every 0103 check, uptime at register 1000 included.
            using (ModuleWindow w = new ModuleWindow("5:8071:0068", "5:3=0x0D05", "5:5=1234", "5:1000=100", "5:9=55", "5:11=66"))
            {
                w.Read();
                Assert.Equal("1234", w.Get<TextBox>("TbCNT1").Text);
                RWindows.ResumeShowsActualAndLast("55", "66");
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void FormRedec_ShowsUptimeAndWritesAddress()
        {
            // Redec takes uptime from register 10 and shares the address pattern.
            using (ModuleWindow w = new ModuleWindow("5:F200:0001", "5:3=0x0D05", "5:10=100", "5:12=7"))
            {
                w.Read();
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void FormR210_fw_0103_OpensAsAndShowsRelays()
        {
            // Type 8105 firmware 103 opens R220 on a search; R210 is chosen through "Open as".
            using (ModuleWindow w = new ModuleWindow("5:8105:0067", "5:3=0x0D05", "5:5=0x0004", "5:6=0x00A5", "5:9=100"))
            {
                // DropDownOpened fills the "Open as" menu before its items are searched.
                Ui.Raise(w.Transfer, "openAsToolStripMenuItem", "DropDownOpened", EventArgs.Empty);
                ToolStripMenuItem openAs = Ui.Get<ToolStripMenuItem>(w.Transfer, "openAsToolStripMenuItem");
                // Clicks only the item whose text matches exactly; with no match r210 stays null
                // and the test fails below.
                foreach (ToolStripItem item in openAs.DropDownItems)
                    if (item.Text == "R210 - FormR210_fw_0103")
                        item.PerformClick();
                Form r210 = null;
                // Finds the opened window among the application's forms; the last match wins.
                foreach (Form f in Application.OpenForms)
                    if (f is FormR210_fw_0103)
                        r210 = f;
                // Ticks the channel window's reading timer first, then the R210's, so both have
                // read before the checks.
                Ui.Raise(w.Transfer, "ReadingTimer", "Tick", EventArgs.Empty);
                Ui.Raise(r210, "ReadingTimer", "Tick", EventArgs.Empty);
                // The title carries the station address in brackets.
                Assert.Equal("R210 (5)", r210.Text);
                // Register 5 = 0x0004 shows relay 3 on.
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(r210, "BtRelay3").BackColor);
                Assert.Equal("100", Ui.Get<ToolStripStatusLabel>(r210, "toolStripStatusUPTIME").Text);
                Ui.Raise(r210, "BtRelay1", "Click", EventArgs.Empty);
                // The offline time goes to register 8; register 6 keeps the offline relay states.
                Ui.Get<ComboBox>(r210, "TbOfflineActionRelayTime").Text = "30";
                Ui.Raise(r210, "TbOfflineActionRelayTime", "Leave", EventArgs.Empty);
                // The window is closed before the log checks, which then wait up to two seconds
                // for its writes.
                r210.Close();
                // Relay 1's click logs its bit alone, 0x0001, even with relay 3 on.
                Assert.True(Logged(w, "write 4..4 = 0x0001"));
                // Worked value: 30 = 0x001E at register 8, while register 6 with its seeded 0x00A5
                // must never be written.
                Assert.True(Logged(w, "write 8..8 = 0x001E"));
                Assert.False(w.Device.Logged("write 6..6"));
            }
        }

        /// <summary>The overview row of an R710 window: each value under its own label.</summary>
        static void ResumeShowsActualAndLast(string actual, string last)
        {
            // Reads entry 0 of the shared static table, so the R710 window must have filled the
            // first entry.
            string[,] row = FormMain.FormResume[0];
            // Row 1 holds the labels and row 2 the values; column 4 is actual and column 2 last.
            Assert.Equal("ACTUAL", row[1, 4]);
            Assert.Equal(actual, row[2, 4]);
            Assert.Equal("LAST", row[1, 2]);
            Assert.Equal(last, row[2, 2]);
        }

        /// <summary>The stand-in's log comes in on its own thread: waits up to 2 s for the line.</summary>
        internal static bool Logged(ModuleWindow w, string text)
        {
            // Forty tries 50 ms apart give about two seconds; the check after the loop still
            // counts a line that came in during the last sleep.
            for (int i = 0; i < 40 && !w.Device.Logged(text); i++)
                System.Threading.Thread.Sleep(50);
            return w.Device.Logged(text);
        }

        [Fact]
        public void FormR430_fw_0101_ShowsInputsAndWritesLatch()
        {
            // Register 13 feeds the uptime label and register 5 = 0x0001 lights input 1.
            using (ModuleWindow w = new ModuleWindow("5:8043:0101", "5:3=0x0D05", "5:5=0x0001", "5:8=0x0001", "5:10=0x0001", "5:13=100"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                Assert.Equal("Log(1)", w.Get<ComboBox>("CbLDI1").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                w.Get<ComboBox>("CbLDI2").Text = "Log(0)";
                w.Raise("CbLDI2", "SelectedIndexChanged", EventArgs.Empty);
                // The expected 0x0003 keeps bit 0 of the seeded word and adds bit 1 for input 2's
                // latch.
                Assert.True(RWindows.Logged(w, "write 10..10 = 0x0003"));
            }
        }

        [Fact]
        public void Form500_ShowsInputAndWritesRange()
        {
            using (ModuleWindow w = new ModuleWindow("5:0050:0001", "5:3=0x0D05", "5:4=0x000A", "5:7=0x8000", "5:14=0x00FF"))
            {
                w.Read();
                // Baud code 13 in register 3 is not the INIT flag (bit 0x100 of register 2).
                Assert.False(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
                // Register 4 = 0x000A: its low byte gives AI1's range.
                Assert.Equal("-10+10V", w.Get<ComboBox>("CbRangeAI1").Text);
                // Register 7 = 0x8000 is shown as the hex text 8000.
                Assert.Equal("8000", w.Get<Label>("LbAnalogInputsHexAI1").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                w.Get<ComboBox>("CbRangeAI3").Text = "-10+10V";
                w.Raise("CbRangeAI3", "SelectedIndexChanged", EventArgs.Empty);
                // Worked value: AI3's code 0x0A goes into the high byte while AI1's 0x0A in the
                // low byte stays, giving 0x0A0A.
                Assert.True(RWindows.Logged(w, "write 4..4 = 0x0A0A"));
            }
        }

        [Fact]
        public void FormRMIO_fw_0103_ShowsInputsAndWritesLatch()
        {
            using (ModuleWindow w = new ModuleWindow("5:8102:0103", "5:3=0x0D05", "5:12=0x0001", "5:9=0x0002", "5:1000=100"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox output = w.Get<ComboBox>("CbAO1");
                output.Text = "12";
                // 12 is outside 0 to 10, so leaving the box raises the range message.
                w.Raise("CbAO1", "Leave", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0-10)"));
                w.Get<ComboBox>("CbLDIState1").Text = "Log(1)";
                w.Raise("CbLDIState1", "SelectedIndexChanged", EventArgs.Empty);
                // Log(1) for input 1 sets bit 8 in the word written at register 8.
                Assert.True(RWindows.Logged(w, "write 8..8 = 0x0100"));
                // A click ticks a box: 5000 Ohm and then 1600 Ohm stay ticked; the Abort button clears them.
                Assert.False(w.Get<CheckBox>("Chb5000Ohm").Checked || w.Get<CheckBox>("Chb1600Ohm").Checked);
                w.Raise("Chb5000Ohm", "Click", EventArgs.Empty);
                w.Raise("Chb1600Ohm", "Click", EventArgs.Empty);
                Assert.True(w.Get<CheckBox>("Chb5000Ohm").Checked && w.Get<CheckBox>("Chb1600Ohm").Checked);
                w.Raise("BtAbortInitialzitation", "Click", EventArgs.Empty);
                Assert.False(w.Get<CheckBox>("Chb5000Ohm").Checked || w.Get<CheckBox>("Chb1600Ohm").Checked);
            }
        }

        [Fact]
        public void FormRMIO_fw_0100_ShowsInputsAndTogglesRelay()
        {
            // Register 12 = 0x0002 shows input 2 on and register 9 = 0x0001 relay 1.
            using (ModuleWindow w = new ModuleWindow("5:8102:0100", "5:3=0x0D05", "5:12=0x0002", "5:9=0x0001", "5:1000=100"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI2").BackColor);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay1").BackColor);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                w.Raise("BtRelay3", "Click", EventArgs.Empty);
                // Relay 3's click logs bit 2 alone, 0x0004, even with relay 1 on.
                Assert.True(RWindows.Logged(w, "write 8..8 = 0x0004"));
            }
        }

        [Fact]
        public void FormR430_fw_0104_ShowsInputsAndWritesLatch()
        {
            using (ModuleWindow w = new ModuleWindow("5:8043:0104", "5:3=0x0D05", "5:6=0x0001", "5:10=0x0002", "5:15=7"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI17").BackColor);
                // Register 15 feeds the EEPROM write count for this firmware.
                Assert.Equal("7", w.Get<ToolStripStatusLabel>("toolStripStatusEEPROMWRITE").Text);
                Assert.Equal("Log(0)", w.Get<ComboBox>("CbLDI2").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                // Pressing Enter in the box refuses 300 just as leaving it does.
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.NotEqual("300", address.Text);
                w.Get<ComboBox>("CbLDI1").Text = "Log(1)";
                w.Raise("CbLDI1", "SelectedIndexChanged", EventArgs.Empty);
                // Input 1's Log(1) is expected as 0x0001 at register 8.
                Assert.True(RWindows.Logged(w, "write 8..8 = 0x0001"));
            }
        }
    }
}
