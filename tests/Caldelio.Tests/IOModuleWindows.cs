using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The windows of the I/O modules (M500, MC102, MLIO, MMIO, MW241, MCIO), each opened from the
    /// channel window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class IOModuleWindows
    {
        public IOModuleWindows()
        {
            // A window's summary row is found by channel and address: rows left by the windows of
            // earlier tests on the same channel and address would take the place of the new one.
            FormMain.FormResume.Clear();
        }

        [Fact]
        public void FormM500_fw_0107_ShowsInputAndWritesRange()
        {
            using (ModuleWindow w = new ModuleWindow("5:0050:0107", "5:4=0x000A", "5:7=0x8000", "5:14=0x00FF"))
            {
                w.Read();
                Assert.Equal("8000", w.Get<Label>("LbAnalogInputsHexAI1").Text);
                w.Get<ComboBox>("CbRangeAI1").Text = "-5+5V";
                w.Raise("CbRangeAI1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 4..4 = 0x000B"));
                // "Disable" is the sixth entry of AI5 to AI8: it clears the channel's enable bit.
                w.Get<ComboBox>("CbRangeAI5").SelectedIndex = 5;
                Assert.True(IdF0Windows.Logged(w, "write 14..14 = 0x00EF"));
                IdF0Windows.RefusesNewAddress(w);
            }
        }

        [Fact]
        public void FormM500_fw_0005_ShowsInputAndWritesRange()
        {
            using (ModuleWindow w = new ModuleWindow("5:0050:0005", "5:3=0x0D05", "5:4=0x000A", "5:7=0x8000", "5:14=0x00FF"))
            {
                w.Read();
                // Baud code 13 in register 3 is not the INIT flag (bit 0x100 of register 2).
                Assert.False(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
                Assert.Equal("8000", w.Get<Label>("LbAnalogInputsHexAI1").Text);
                w.Get<ComboBox>("CbRangeAI1").Text = "-5+5V";
                w.Raise("CbRangeAI1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 4..4 = 0x000B"));
                IdF0Windows.RefusesNewAddress(w);
            }
        }

        [Fact]
        public void FormM500_fw_0106_ShowsInputAndWritesRange()
        {
            using (ModuleWindow w = new ModuleWindow("5:0050:0106", "5:4=0x000A", "5:7=0x8000", "5:14=0x00FF"))
            {
                w.Read();
                Assert.Equal("8000", w.Get<Label>("LbAnalogInputsHexAI1").Text);
                w.Get<ComboBox>("CbRangeAI1").Text = "-5+5V";
                w.Raise("CbRangeAI1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 4..4 = 0x000B"));
                IdF0Windows.RefusesNewAddress(w);
            }
        }

        [Fact]
        public void FormMC102_ShowsHeatingOutputAndDaySetpointAndSetsComfort()
        {
            using (ModuleWindow w = new ModuleWindow("5:0322:0004", "5:7=1", "5:8=240", "5:14=2150"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDOHeat").BackColor);
                // Choosing the page that holds the day setpoint loads it.
                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)day.Parent;
                Assert.Equal("21.50", day.Text.Replace(',', '.'));
                w.Get<RadioButton>("Rb_PresenceMode_SET_Comfort").Checked = true;
                Assert.True(IdF0Windows.Logged(w, "write 22..22 = 0x8001"));
                // The pair on register 8 writes its low four bits: 1, then 0 (the rest stays).
                w.Get<RadioButton>("radioButton1").Checked = true;
                Assert.True(IdF0Windows.Logged(w, "write 8..8 = 0x00F1"));
                w.Get<RadioButton>("radioButton2").Checked = true;
                Assert.True(IdF0Windows.Logged(w, "write 8..8 = 0x00F0"));
                RoomControllerWindows.SynchronizesNothingWithEmptyMinute(w, "Chb_RTC_SynchronizePCTime", 0);
            }
        }

        [Fact]
        public void FormMLIO_ShowsRelayAndSwitchesIt()
        {
            using (ModuleWindow w = new ModuleWindow("5:0104:0004", "5:10=1", "5:11=50"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay1").BackColor);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 9..9 = 0x0001"));
                // The analog output is shown from register 11 (tenths of a volt) and written there.
                ComboBox ao = w.Get<ComboBox>("CbAO1");
                Assert.Equal("5.00", ao.Text.Replace(',', '.'));
                ao.Text = "3";
                w.Raise("CbAO1", "Leave", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 11..11 = 0x001E"));
                IdF0Windows.RefusesNewAddress(w);
                // The module stops answering: a refresh shows a read error, not an unsupported firmware.
                w.Device.Dispose();
                w.Raise(null, "KeyDown", new KeyEventArgs(Keys.F5));
                Assert.Equal("Read error!", w.Get<Label>("TbFirmwareHex").Text);
            }
        }

        [Fact]
        public void FormMMIO_fw_0004_ShowsInputAndSwitchesRelay()
        {
            using (ModuleWindow w = new ModuleWindow("5:0102:0004", "5:12=1"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 8..8 = 0x0001"));
                IdF0Windows.RefusesNewAddress(w);
            }
        }

        [Fact]
        public void FormMW241_fw_0017_ShowsRelayAndSwitchesIt()
        {
            // Register 2 = 0x0100 (INIT) at baud code 14 (bit 0x100 of register 3 clear): INIT shows.
            using (ModuleWindow w = new ModuleWindow("5:0A25:0011", "5:2=0x0100", "5:3=0x0E05", "5:10=1"))
            {
                w.Read();
                Assert.True(w.Get<ToolStripStatusLabel>("toolStripStatusINIT").Visible);
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtRelay1").BackColor);
                w.Raise("BtRelay1", "Click", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 9..9 = 0x0001"));
            }
        }

        [Fact]
        public void FormMiniMulti_OpensThroughOpenAsAndWritesAddress()
        {
            // Firmware 4 (bit 2) in register 1 lights no input; the inputs come from register 12.
            using (ModuleWindow w = ModuleWindow.OpenAs("FormMiniMulti", "5:0102:0004", "5:3=0x0D05", "5:12=0x0001"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                Assert.NotEqual(Color.LightGreen, w.Get<Button>("BtDI3").BackColor);
                Assert.Equal("0.00", w.Get<ComboBox>("CbAO1").Text);
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                w.Raise("CbNewAddress", "Enter", EventArgs.Empty);
                address.Text = "300";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.NotEqual("300", address.Text);
                address.Text = "12";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 3..3 = 0x0D0C"));
            }
        }

        [Fact]
        public void FormMCIO2_fw_0002_OpensThroughOpenAsAndSwitchesRelay()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormMCIO2_fw_0002", "5:4D43:0002", "5:16=1"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                w.Raise("BtRelay3", "Click", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 9..9 = 0x0004"));
                // Relay 2 offline: "Relay On" sets its enable bit in register 6 and its level in 7.
                ComboBox offline = w.Get<ComboBox>("comboxoffline2");
                offline.SelectedIndex = offline.Items.IndexOf("Relay On");
                Assert.True(IdF0Windows.Logged(w, "write 6..6 = 0x0200"));
                Assert.True(IdF0Windows.Logged(w, "write 7..7 = 0x0002"));
            }
        }

        [Fact]
        public void FormMultiIO_OpensThroughOpenAsAndSwitchesRelay()
        {
            // The class names no type id: the station opens the default window, then "Open as".
            using (ModuleWindow w = new ModuleWindow("5:4D43:0001", "5:16=1"))
            {
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                    if (f is FormDefaultModule)
                        f.Close();
                Ui.Raise(w.Transfer, "openAsToolStripMenuItem", "DropDownOpened", EventArgs.Empty);
                ToolStripMenuItem openAs = Ui.Get<ToolStripMenuItem>(w.Transfer, "openAsToolStripMenuItem");
                foreach (ToolStripItem item in openAs.DropDownItems)
                    if (item.Text.EndsWith("- FormMultiIO"))
                        item.PerformClick();
                Form io = null;
                foreach (Form f in Application.OpenForms)
                    if (f is FormMultiIO)
                        io = f;
                Assert.NotNull(io);
                Ui.Raise(w.Transfer, "ReadingTimer", "Tick", EventArgs.Empty);
                Ui.Raise(io, "ReadingTimer", "Tick", EventArgs.Empty);
                Assert.Equal(Color.LightGreen, Ui.Get<Button>(io, "BtDI1").BackColor);
                Ui.Raise(io, "BtRelay3", "Click", EventArgs.Empty);
                Assert.True(IdF0Windows.Logged(w, "write 9..9 = 0x0004"));
                io.Close();
            }
        }
    }
}
