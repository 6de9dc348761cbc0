using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The module windows of type ids F001 to F013, each opened from the channel window against
    /// the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class IdF0Windows
    {
        [Fact]
        public void Form_id_F001_fw_0105_ShowsInputsAndSwitchesRelay()
        {
            // The first argument names station 5, type F001 and firmware 0105. Register 4 holds
            // 0x1234, which the window is expected to show as hex digits without a prefix.
            using (ModuleWindow w = new ModuleWindow("5:F001:0105", "5:4=0x1234", "5:8=1", "5:1102=2"))
            {
                w.Read();
                Assert.Equal("1234", w.Get<Label>("LbAOvalueHexa1").Text);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay1").BackColor);
                w.Raise("BtRelay2", "Click", EventArgs.Empty);
                // Clicking relay 2 writes 0x0002 to register 7, one bit for the relay, rather than
                // a relay number.
                Assert.True(Logged(w, "write 7..7 = 0x0002"));
                RefusesNewAddress(w);
            }
        }

        [Fact]
        public void Form_id_F001_fw_0106_ShowsInputsAndSwitchesRelay()
        {
            using (ModuleWindow w = new ModuleWindow("5:F001:0106", "5:4=0x1234", "5:8=1", "5:1102=2", "5:999=0x0106"))
            {
                w.Read();
                Assert.Equal("1234", w.Get<Label>("LbAOvalueHexa1").Text);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay1").BackColor);
                w.Raise("BtRelay2", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 7..7 = 0x0002"));
            }
        }

        /// <summary>
        /// The counter spans two registers: register 4 is the high word and register 3 is the low
        /// word, so 1 * 65536 + 5 = 65541 is expected.
        /// </summary>
        [Fact]
        public void Form_id_F006_fw_0107_ShowsCounterAndClearsIt()
        {
            using (ModuleWindow w = new ModuleWindow("5:F006:0107", "5:3=5", "5:4=1"))
            {
                w.Read();
                Assert.Equal("65541", w.Get<TextBox>("TbCNT2").Text);
                w.Raise("BtClearCNT2", "Click", EventArgs.Empty);
                // Clearing is checked only by a zero write to register 3.
                Assert.True(Logged(w, "write 3..3 = 0x0000"));
                RefusesNewAddress(w);
            }
        }

        [Fact]
        public void Form_id_F009_fw_0105_ShowsOutputAndSwitchesIt()
        {
            using (ModuleWindow w = new ModuleWindow("5:F009:0105"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BToc1").BackColor);
                w.Raise("BToc2", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 0..0 = 0xF00B"));
                RefusesNewAddress(w);
            }

            // Choosing an offline time replaces only the low byte of register 1107.
            using (ModuleWindow w = new ModuleWindow("5:F009:0105", "5:1106=0x0300"))
            {
                w.Get<ComboBox>("CBofflineactiontime").Text = "10";
                w.Raise("CBofflineactiontime", "SelectedIndexChanged", EventArgs.Empty);
                // Register 1106 holds 0x0300. Choosing "10" keeps the high byte 0x03 and puts 10 =
                // 0x0A in the low byte, giving 0x030A.
                Assert.True(Logged(w, "write 1106..1106 = 0x030A"));
            }
        }

        [Fact]
        public void Form_id_F00D_fw_0106_ShowsRelayAndSwitchesIt()
        {
            using (ModuleWindow w = new ModuleWindow("5:F00D:0106"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay2").BackColor);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 0..0 = 0xF00C"));
                RefusesNewAddress(w);
            }
        }

        [Fact]
        public void Form_id_F00D_fw_0107_ShowsRelayAndSwitchesIt()
        {
            using (ModuleWindow w = new ModuleWindow("5:F00D:0107"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay2").BackColor);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 0..0 = 0xF00C"));
                RefusesNewAddress(w);
            }
        }

        [Fact]
        public void Form_id_F00E_fw_0103_ShowsInputAndChangesRange()
        {
            // Register 1002 holds the stored address 5, and registers 1101 and 1102 start at
            // 0xAAAA so that any bits the write changes by mistake would show.
            using (ModuleWindow w = new ModuleWindow("5:F00E:0103", "5:2=0xFFFF", "5:1002=5", "5:999=103", "5:1101=0xAAAA", "5:1102=0xAAAA"))
            {
                w.Read();
                Assert.Equal("FFFF", w.Get<Label>("LbHexValueAI2").Text);
                w.Get<ComboBox>("CbRangeAI1").SelectedIndex = 1;
                // Range index 1 sets the low four bits to 0xB and keeps the rest: 0xAAAA becomes
                // 0xAAAB, and 0x0000 becomes 0x000B in the second case.
                Assert.True(Logged(w, "write 1101..1101 = 0xAAAB"));

                // A new address above 255 is put back and not written.
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "SelectedIndexChanged", EventArgs.Empty);
                // The box falls back to "5", the address held in register 1002.
                Assert.Equal("5", address.Text);
                // 300 is 0x012C, so no logged write may end in that value.
                Assert.False(Logged(w, "= 0x012C"));
            }

            // Unset range codes (0), and a stored address 7 with a high byte while the window
            // polls station 5: the window opens with writes allowed and shows station 5's inputs.
            using (ModuleWindow w = new ModuleWindow("5:F00E:0103", "5:2=0xFFFF", "5:1002=0x0307", "5:999=103"))
            {
                w.Read();
                // Register 1002 = 0x0307: only the low byte 7 is shown as the address, while the
                // window keeps polling station 5.
                Assert.Equal("7", w.Get<Label>("TbAddress").Text);
                Assert.Equal("FFFF", w.Get<Label>("LbHexValueAI2").Text);
                w.Get<ComboBox>("CbRangeAI1").SelectedIndex = 1;
                Assert.True(Logged(w, "write 1101..1101 = 0x000B"));
            }
        }

        [Fact]
        public void Form_id_F010_fw_0018_ShowsRelayAndSwitchesIt()
        {
            using (ModuleWindow w = new ModuleWindow("5:F010:0012", "5:10=1"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay1").BackColor);
                w.Raise("BtRelay2", "Click", EventArgs.Empty);
                // Register 10 = 1 lights relay 1. Clicking relay 2 writes 0x0002 to register 9, a
                // different register from the one read.
                Assert.True(Logged(w, "write 9..9 = 0x0002"));
            }
        }

        [Fact]
        public void Form_id_F013_fw_0205_ShowsTemperatureAndHumidity()
        {
            using (ModuleWindow w = new ModuleWindow("7:F013:0205", "7:21=2150", "7:11=4550"))
            {
                // programuser is static and outlives this window; it is set back to "user" after
                // the block so later tests do not inherit the service level.
                FormMain.programuser = "service";
                // This window shows its readings on "timer1" rather than on the default
                // "ReadingTimer".
                w.Read("timer1");
                // Raw values are hundredths: 2150 shows as 21.50°C and 4550 as 45.50%.
                Assert.Equal("21.50°C", w.Get<Label>("LbTemp").Text);
                Assert.Equal("45.50%", w.Get<Label>("LbHumid").Text);
                w.Raise("button2", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "st7 fc16 write 2..2 = 0x0010"));
                Assert.False(w.Device.Logged("unknown station"));
            }
            FormMain.programuser = "user";
            // A user below service gets the narrow window: the log box and Initialization lie outside it.
            using (ModuleWindow w = new ModuleWindow("7:F013:0205"))
                Assert.True(w.Form.ClientSize.Width <= w.Get<TextBox>("textBox1").Left, w.Form.ClientSize.ToString());
        }

        /// <summary>
        /// A user types a new address above 255 into the address box and leaves it: the window
        /// puts the address back and writes nothing.
        /// </summary>
        [Fact]
        public void Form_id_F003_fw_0103_ShowsOutputsAndSwitchesSSR()
        {
            // Register 3 = 0x0D05 keeps the address in its low byte under a high byte of 0x0D, and
            // register 5 = 0x0002 lights SSR 2.
            using (ModuleWindow w = new ModuleWindow("5:F003:0067", "5:3=0x0D05", "5:5=0x0002"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtSSR2").BackColor);
                w.Raise("BtSSR1", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 4..4 = 0x0001"));
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                // A refused 300 would have been written as 0x0D2C, the kept high byte 0x0D joined
                // with 300's low byte 0x2C.
                Assert.False(Logged(w, "= 0x0D2C"));
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                // The EEPROM menu entry writes 0x0001 to register 2.
                Assert.True(Logged(w, "write 2..2 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_F003_fw_0104_ShowsOutputsAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:F003:0068", "5:3=0x0D05", "5:5=0x0002"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtSSR2").BackColor);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                // 12 = 0x0C goes into the low byte under the kept high byte 0x0D, giving 0x0D0C.
                Assert.True(Logged(w, "write 3..3 = 0x0D0C"));
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 2..2 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_F012_fw_0110_ShowsInputAndWritesShowMode()
        {
            // Register 7 = 0x0100 has only bit 8 set, which lights digital input 1.
            using (ModuleWindow w = new ModuleWindow("5:F012:0110", "5:7=0x0100"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                CheckBox tempcorr = w.Get<CheckBox>("Chb_ControllerSettings_ShowMode_TempCorr");
                tempcorr.Checked = !tempcorr.Checked;
                // The box's starting state is not seeded, so the expected value follows the
                // direction of the toggle: bit 3 (0x0008) when it is ticked, zero when it is
                // cleared.
                Assert.True(Logged(w, tempcorr.Checked ? "write 40..40 = 0x0008" : "write 40..40 = 0x0000"));
                ParityAndTypedTimeOfF012(w);
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
                RefusesNewAddress(w);
            }
        }

        [Fact]
        public void Form_id_F012_fw_0113_ShowsInputAndWritesShowMode()
        {
            using (ModuleWindow w = new ModuleWindow("5:F012:0113", "5:7=0x0100", "5:25=0x0003"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                // Choosing the settings states page (index 7) loads register 25 onto it.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                // Selecting the page by index raises its loading, so register 25 = 0x0003 reaches
                // the radio buttons without a Read.
                tabs.SelectedIndex = 7;
                RadioButton absolute = w.Get<RadioButton>("Rb_ControllerSettings_TempCorr_Absolute");
                // The radio button sits inside a container on the page, so its grandparent must be
                // the selected page.
                Assert.Same(tabs.SelectedTab, absolute.Parent.Parent);
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Residential").Checked && absolute.Checked);
                CheckBox tempcorr = w.Get<CheckBox>("Chb_ControllerSettings_ShowMode_TempCorr");
                tempcorr.Checked = !tempcorr.Checked;
                Assert.True(Logged(w, tempcorr.Checked ? "write 40..40 = 0x0008" : "write 40..40 = 0x0000"));
                ParityAndTypedTimeOfF012(w);
                RefusesNewAddress(w);
            }
        }

        [Fact]
        public void Form_id_F012_fw_0112_ShowsInputAndWritesShowMode()
        {
            using (ModuleWindow w = new ModuleWindow("5:F012:0112", "5:7=0x0100"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                CheckBox tempcorr = w.Get<CheckBox>("Chb_ControllerSettings_ShowMode_TempCorr");
                tempcorr.Checked = !tempcorr.Checked;
                Assert.True(Logged(w, tempcorr.Checked ? "write 40..40 = 0x0008" : "write 40..40 = 0x0000"));
                ParityAndTypedTimeOfF012(w);
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
                RefusesNewAddress(w);
            }
        }

        /// <summary>
        /// F012: parity None after Even clears the parity bit in register 4; a typed 34:59 is
        /// sent one second ahead in BCD (0x3500), and a bad hour then shows "Only number" and
        /// leaves the button and the reading enabled.
        /// </summary>
        static void ParityAndTypedTimeOfF012(ModuleWindow w)
        {
            FanCoilWindows.ParityNoneAfterEven(w, "0x0001", "0x0000");
            // With PC time switched off, the typed hour, minute and second are used instead of the
            // clock.
            w.Get<CheckBox>("ChbSynchronizePCTime").Checked = false;
            w.Get<TextBox>("TbSynchronizeMinute").Text = "34";
            w.Get<TextBox>("TbSynchronizeSeconds").Text = "59";
            w.Get<TextBox>("TbSynchronizeHour").Text = "x";
            w.Raise("BtSynchronize", "Click", EventArgs.Empty);
            // The minute and second are written to register 48 even though the hour "x" is
            // invalid.
            Assert.True(Logged(w, "write 48..48 = 0x3500"));
            Assert.Contains(w.Boxes.Texts, t => t == "Synchronize: Only number");
            // A rejected entry must leave the button and the polling timer enabled, so the window
            // stays usable.
            Assert.True(w.Get<Button>("BtSynchronize").Enabled);
            Assert.True(w.Get<Timer>("ReadingTimer").Enabled);
        }

        internal static void RefusesNewAddress(ModuleWindow w)
        {
            ComboBox address = w.Get<ComboBox>("CbNewAddress");
            // The text before the attempt is the value the box must show again afterwards.
            string before = address.Text;
            // Enter is raised before typing, as when a user focuses the box.
            w.Raise("CbNewAddress", "Enter", EventArgs.Empty);
            address.Text = "300";
            w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
            Assert.Equal(before, address.Text);
            Assert.False(Logged(w, "= 0x012C"));
        }

        /// <summary>The stand-in's log arrives through its output: wait up to two seconds for the line.</summary>
        internal static bool Logged(ModuleWindow w, string text)
        {
            // Twenty tries of 100 ms give the two-second limit. When the line never arrives, as
            // Assert.False expects, the whole two seconds are spent.
            for (int i = 0; i < 20 && !w.Device.Logged(text); i++)
                System.Threading.Thread.Sleep(100);
            // The check is repeated after the loop so the result reflects the log at the moment of
            // return, whichever way the loop ended.
            return w.Device.Logged(text);
        }
    }
}
