/*
 * Tests for the IO and relay module windows of the 80xx, 81xx, F204 and F20E type ids. Each test
 * opens a ModuleWindow for a station at address 5, seeds registers and reads them. It then checks
 * the lamps and status labels against the seeded bits and drives controls whose writes are checked
 * through RWindows.Logged or the device log. Most tests seed register 3 with 0x0D05, where the low
 * byte holds the address 5 and the high byte is what a new address write must keep. The F204 test
 * changes the static FormMain.programuser and restores it in a finally block, so later tests in
 * the same collection see the usual user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The module windows of type ids 8033 to 8105, F204 and F20E, each opened from the channel
    /// window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class Id8000Windows
    {
        [Fact]
        public void Form_id_8033_fw_0104_ShowsOutputsAndWritesAddress()
        {
            // 0068 is 104, the firmware in the test name; register 5 holds 0x0002, which is bit 1,
            // and that lights the second SSR button.
            using (ModuleWindow w = new ModuleWindow("5:8033:0068", "5:3=0x0D05", "5:5=0x0002"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtSSR2").BackColor);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                // 300 does not fit the address range, so when the box is left the window puts back
                // another text and writes nothing for it.
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                // A valid address replaces only the low byte of register 3: 0x0D05 with 12, which
                // is 0x0C, gives 0x0D0C.
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
                // Picking index 5 of the on-time list writes 500, which is 0x01F4, to register 9.
                w.Get<ComboBox>("CbSSROnTime1").SelectedIndex = 5;
                Assert.True(RWindows.Logged(w, "write 9..9 = 0x01F4"));
                // The write-all-to-EEPROM menu entry works by writing 1 to register 2.
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 2..2 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8033_fw_0101_ShowsOutputsAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:8033:0065", "5:3=0x0D05", "5:5=0x0002"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtSSR2").BackColor);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                // A negative address is rejected on leave, just like one that is too large.
                address.Text = "-1";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("-1", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
                // Clicking the first SSR button writes 0x0001 to register 4, which is not register
                // 5, where the lamp states are read from.
                w.Raise("BtSSR1", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 4..4 = 0x0001"));
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 2..2 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8034_fw_0101_ShowsOutputsAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:8034:0065", "5:3=0x0D05", "5:5=0x0002"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtSSR2").BackColor);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
                w.Raise("BtSSR1", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 4..4 = 0x0001"));
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 2..2 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8034_fw_0104_ShowsOutputsAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:8034:0068", "5:3=0x0D05", "5:5=0x0002"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtSSR2").BackColor);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
                w.Raise("BtSSR1", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 4..4 = 0x0001"));
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 2..2 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8105_fw_0104_ShowsRelaysAndWritesAddress()
        {
            // Registers 9 and 11 hold 100 and 7, which the status bar shows unchanged as the
            // uptime and the EEPROM write count.
            using (ModuleWindow w = new ModuleWindow("5:8105:0068", "5:3=0x0D05", "5:5=0x0002", "5:9=100", "5:11=7"))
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
        public void Form_id_8105_fw_0105_ShowsRelaysAndWritesAddress()
        {
            // 0069 is 105 and 006B below is 107, the firmwares in the test names; these three
            // tests run the same checks.
            using (ModuleWindow w = new ModuleWindow("5:8105:0069", "5:3=0x0D05", "5:5=0x0002", "5:9=100", "5:11=7"))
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
        public void Form_id_8105_fw_0107_ShowsRelaysAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:8105:006B", "5:3=0x0D05", "5:5=0x0002", "5:9=100", "5:11=7"))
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
        public void Form_id_F204_fw_0110_ShowsTemperatureAndWritesAddress()
        {
            // For F204 the uptime comes from register 1000, not register 9, which here holds 2150.
            using (ModuleWindow w = new ModuleWindow("5:F204:006E", "5:3=0x0D05", "5:9=2150", "5:1000=100"))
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
            // A lite user does not get the Settings tab (calibration and corrections).
            FormMain.programuser = "lite";
            // programuser is static and shared by all windows, so it is set back in finally; if an
            // assertion fails, the other tests still run as the usual user.
            try
            {
                using (ModuleWindow w = new ModuleWindow("5:F204:006E", "5:3=0x0D05"))
                {
                    // For the lite user the Settings page is removed from the tab control, while
                    // the page object itself can still be found by name.
                    Assert.False(w.Get<TabControl>("tabControl1").TabPages.Contains(w.Get<TabPage>("tabPage2")));
                }
            }
            finally
            {
                FormMain.programuser = "user";
            }
        }

        [Fact]
        public void Form_id_F20E_fw_0111_ShowsTemperatureAndWritesAddress()
        {
            using (ModuleWindow w = new ModuleWindow("5:F20E:006F", "5:3=0x0D05", "5:9=2150", "5:1000=100"))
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
                // Choosing 38400 changes only the high byte of register 3, from 0x0D to 0x0F, and
                // keeps the address 12 written just before, giving 0x0F0C.
                w.Get<ComboBox>("CbBaudrate").SelectedItem = "38400";
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0F0C"));
            }
        }

        [Fact]
        public void Form_id_8043_fw_0106_ShowsInputsAndWritesLatch()
        {
            // The firmware is given here as 0106 itself; registers 9 and 11 hold 0x0001 and
            // register 13 holds 100.
            using (ModuleWindow w = new ModuleWindow("5:8043:0106", "5:3=0x0D05", "5:5=0x0002", "5:9=0x0001", "5:11=0x0001", "5:13=100"))
            {
                w.Read();
                // Register 5 holds 0x0002, which is bit 1, so the second input button is lit.
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI2").BackColor);
                Assert.Equal("Log(1)", w.Get<ComboBox>("CbLDI17").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                // Address 0 is rejected on leave, and so is -1 below.
                address.Text = "0";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("0", address.Text);
                address.Text = "-1";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("-1", address.Text);
                // A rejected -1 must not reach register 3 in its 16-bit form 0xFFFF.
                Assert.False(w.Device.Logged("write 3..3 = 0xFFFF"));
                // Setting the text alone fires no event here, so SelectedIndexChanged is raised by
                // hand to make the window write register 10.
                w.Get<ComboBox>("CbLDI1").Text = "Log(0)";
                w.Raise("CbLDI1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 10..10 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8050_fw_0102_ShowsInputAndWritesRange()
        {
            // Register 4 holds the range codes, and its low nibble 0xB is shown for the first
            // input as -5+5V.
            using (ModuleWindow w = new ModuleWindow("5:8050:0102", "5:3=0x0D05", "5:4=0x000B", "5:7=0x4000", "5:14=0x00FF"))
            {
                w.Read();
                // Firmware 0102 is accepted for this type, so the module hex box keeps the plain
                // control colour.
                Assert.Equal(SystemColors.Control, w.Get<Control>("TbModulHexa").BackColor);
                Assert.Equal("-5+5V", w.Get<ComboBox>("CbRangeAI1").Text);
                // Register 7 holds 0x4000, which the label shows in hex without a prefix.
                Assert.Equal("4000", w.Get<Label>("LbAnalogInputsHexAI1").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "0";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("0", address.Text);
                // Choosing -10+10V for the second input sets the second nibble of register 4 to
                // 0xA and keeps the first input's low nibble 0xB, giving 0x00AB.
                w.Get<ComboBox>("CbRangeAI2").Text = "-10+10V";
                w.Raise("CbRangeAI2", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 4..4 = 0x00AB"));
            }
        }

        [Fact]
        public void Form_id_8102_fw_0106_ShowsInputsAndTogglesRelay()
        {
            // Register 12 holds the inputs, where 0x0001 lights the first, and register 9 holds
            // the relays, where 0x0002 lights the second; the uptime is in register 1000.
            using (ModuleWindow w = new ModuleWindow("5:8102:0106", "5:3=0x0D05", "5:12=0x0001", "5:9=0x0002", "5:1000=100"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay2").BackColor);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                // Clicking the first relay writes 0x0001 to register 8, which is not register 9,
                // where the relay lamps are read from.
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 8..8 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8102_fw_0105_ShowsInputsAndTogglesRelay()
        {
            using (ModuleWindow w = new ModuleWindow("5:8102:0105", "5:3=0x0D05", "5:12=0x0001", "5:9=0x0002", "5:1000=100"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay2").BackColor);
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "0";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("0", address.Text);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 8..8 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8101_fw_0100_ShowsInputAndTogglesRelay()
        {
            // This 8101 firmware reads its inputs from register 16 and shows Connected... in the
            // status label after a read.
            using (ModuleWindow w = new ModuleWindow("5:8101:0100", "5:3=0x0D05", "5:16=0x0001"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                Assert.Equal("Connected...", w.Get<ToolStripStatusLabel>("toolStripStatusSTATUS").Text);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 9..9 = 0x0001"));
            }
        }

        [Fact]
        public void Form_id_8101_fw_0102_ShowsInputAndTogglesRelay()
        {
            // Register 9 holds 0x0001, so the first relay is already on and its click writes
            // 0x0000; the button toggles from the state read back.
            using (ModuleWindow w = new ModuleWindow("5:8101:0102", "5:3=0x0D05", "5:16=0x0002", "5:9=0x0001"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI2").BackColor);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 9..9 = 0x0000"));
            }
        }

        [Fact]
        public void Form_id_8103_fw_0102_ShowsRangesAndWritesAddress()
        {
            // Registers 6 and 8 hold repeating bit patterns, so every channel within a register
            // carries the same range code, whatever width each channel field has.
            using (ModuleWindow w = new ModuleWindow("5:8103:0102", "5:3=0x0D05", "5:6=0x5555", "5:8=0x2222", "5:1000=100"))
            {
                w.Read();
                Assert.Equal("100", w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME").Text);
                // Contains is used because the info box holds the range text of every input, and
                // only two of them are checked.
                Assert.Contains("AI1: 0-5000 Ohm", w.Get<TextBox>("TbInfo").Text);
                Assert.Contains("AI9: 0-10 V", w.Get<TextBox>("TbInfo").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(RWindows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }
    }
}
