/*
 * Tests the module windows of type ids F020 to F060 the same way as Id033Windows. Each test builds
 * a ModuleWindow from a station string, whose third field is the firmware in hex, and register
 * presets. It reads, compares the shown text, then types into boxes or flips radios, combos and
 * check boxes and looks for "write R..R = 0xHHHH" entries in w.Device's log. Refused entries are
 * matched against w.Boxes.Texts. Several tests end with checks from Id0092And0509Windows and
 * Id033Windows on the still-open window. The two BacklightPageWritesNothing calls sit after their
 * using block and receive only the station string and a write text.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The module windows of type ids F020 to F060, each opened from the channel window against
    /// the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class IdF02Windows
    {
        /// <summary>
        /// Registers 2 and 12 back the counter and the temperature. Registers 999 and 1000 are
        /// preset alongside them, and register 1000 holds the same F05D as the type id.
        /// </summary>
        [Fact]
        public void Form_id_F05D_fw_0100_ShowsInputsAndWritesPushTime()
        {
            using (ModuleWindow w = new ModuleWindow("5:F05D:0100", "5:2=7", "5:12=2150", "5:999=100", "5:1000=0xF05D"))
            {
                w.Read();
                // The counter shows register 2 as a plain number.
                Assert.Equal("7", w.Get<TextBox>("TbDIcounter").Text);
                Assert.Equal("21.50°C", w.Get<TextBox>("TbOWtemp").Text);
                w.Get<TextBox>("TbDOshortpushtime").Text = "20";
                w.Raise("TbDOshortpushtime", "KeyDown", new KeyEventArgs(Keys.Enter));
                // Short push time 20 is written as is: 0x0014 in register 1100.
                Assert.True(w.Device.Logged("write 1100..1100 = 0x0014"));
                w.Get<TextBox>("TbDOshortpushtime").Text = "300";
                w.Raise("TbDOshortpushtime", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 300 is past 255, the most a byte holds, so only the message is expected.
                Assert.Contains("Only number (0-255): Only number (0-255)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_F056_fw_0106_ShowsInputAndWritesRange()
        {
            // Firmware 106 (0x6A), as the window checks it, opens this window with no warning.
            using (ModuleWindow w = new ModuleWindow("5:F056:006A", "5:3=5", "5:7=5000"))
            {
                // The window must be of type Form_id_F056_fw_0106 itself, not just any window for
                // this id.
                Assert.IsType<Form_id_F056_fw_0106>(w.Form);
                // No message containing "firmware" at all may appear on opening.
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("firmware"));
                w.Get<ComboBox>("CbRangeAI1").SelectedIndex = 1;
                // In this firmware the range goes to register 4, and its AI1 value comes from
                // register 7.
                Assert.True(w.Device.Logged("write 4..4 = 0x0002"));
                w.Read();
                // 5000 is shown in thousandths as 5.000.
                Assert.Equal("5.000", w.Get<Label>("LbValueAI1").Text);
                w.Get<ComboBox>("CbNewAddress").Text = "300";
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                // Address 300 is refused, so the box does not keep that text.
                Assert.NotEqual("300", w.Get<ComboBox>("CbNewAddress").Text);
            }
        }

        [Fact]
        public void Form_id_F056_fw_0109_ShowsInputAndWritesRange()
        {
            // Firmware 0109 reads AI1 from register 1, so only register 1 is preset.
            using (ModuleWindow w = new ModuleWindow("5:F056:0109", "5:1=5000"))
            {
                w.Get<ComboBox>("CbRangeAI1").SelectedIndex = 1;
                // The range is written to register 1101 here, where firmware 0106 used register 4.
                Assert.True(w.Device.Logged("write 1101..1101 = 0x0002"));
                w.Read();
                Assert.Equal("5.000", w.Get<Label>("LbValueAI1").Text);
                w.Get<ComboBox>("CbNewAddress").Text = "300";
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.NotEqual("300", w.Get<ComboBox>("CbNewAddress").Text);
            }
        }

        [Fact]
        public void Form_id_F056_fw_0110_ShowsInputAndWritesRange()
        {
            using (ModuleWindow w = new ModuleWindow("5:F056:0110", "5:1=5000"))
            {
                // Firmware 0110 keeps the 0109 layout: range in register 1101 and value in
                // register 1.
                w.Get<ComboBox>("CbRangeAI1").SelectedIndex = 1;
                Assert.True(w.Device.Logged("write 1101..1101 = 0x0002"));
                w.Read();
                Assert.Equal("5.000", w.Get<Label>("LbValueAI1").Text);
                w.Get<ComboBox>("CbNewAddress").Text = "300";
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.NotEqual("300", w.Get<ComboBox>("CbNewAddress").Text);
            }
        }

        [Fact]
        public void Form_id_F021_fw_0110_ShowsTemperatureAndWritesPBand()
        {
            // Firmware 0110 is 0x6E; register 21 = 2150 is shown as 21.50°C.
            using (ModuleWindow w = new ModuleWindow("5:F021:006E", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // The shown address box takes the new address; choosing "Log(1)" for the DI1 latch
                // writes registers 30 and 37 and leaves 31 as it was.
                w.Get<ComboBox>("CbNewAddress").Text = "7";
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                // Return on the address box writes the new address 7 to register 3.
                Assert.True(w.Device.Logged("write 3..3 = 0x0007"));
                w.Get<ComboBox>("Cb_Digital_LatchStateDI1Enabled").SelectedIndex = 1;
                Assert.True(w.Device.Logged("write 30..30 = 0x0001") && w.Device.Logged("write 37..37 = 0x0001"));
                // Any write at all to register 31 fails this check, not just one particular value.
                Assert.False(w.Device.Logged("write 31..31"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "12.5";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 12.5 becomes 125 tenths, which is 0x007D in register 26.
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "7000";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 7000 would be 70000 tenths, past 6553,5 (65535), so it is refused with a "P
                // band" message.
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                // Both checks run on the window that is still open, after the P band refusal.
                Id0092And0509Windows.ManualFanLeaveWritesRegister9(w);
                Id0092And0509Windows.OutsideTempLeaveRestartsReading(w);
            }
            // Runs after the using block, so the window above is already disposed; the helper gets
            // only the station string and the write text.
            Id0092And0509Windows.BacklightPageWritesNothing("5:F021:006E", "write 142..142 = 0x000D");
        }

        [Fact]
        public void Form_id_F021_fw_0113_ShowsTemperatureAndWritesPBand()
        {
            // Firmware 0113 is 0x71; register 36 = 150 backs the sensor correction.
            using (ModuleWindow w = new ModuleWindow("5:F021:0071", "5:21=2150", "5:36=150"))
            {
                // The window opens with its whole menu in view: every entry shown, nothing scrolled up.
                Assert.Equal(ToolStripItemPlacement.Main, w.Get<ToolStripMenuItem>("refreshToolStripMenuItem").Placement);
                // AutoScrollPosition.Y of 0 means the form opens without being scrolled.
                Assert.Equal(0, w.Form.AutoScrollPosition.Y);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // Choosing the settings values page (index 8) loads the sensor correction onto it.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 8;
                TextBox corr = w.Get<TextBox>("Tb_ControllerSettings_TempSensorCorr");
                // The correction box must sit directly on the selected tab, not on another page.
                Assert.Same(tabs.SelectedTab, corr.Parent);
                // 150 hundredths is shown as 1.50.
                Assert.Equal("1.50", corr.Text);
                w.Get<ComboBox>("Cb_Digital_LatchStateDI1Enabled").SelectedIndex = 1;
                // Picking latch index 1 writes 1 to both register 30 and register 37.
                Assert.True(w.Device.Logged("write 30..30 = 0x0001") && w.Device.Logged("write 37..37 = 0x0001"));
                Assert.False(w.Device.Logged("write 31..31"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "12.5";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "7000";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                // The shared lock checks run after the refusal above, so they start with a message
                // already recorded.
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
                Id0092And0509Windows.ManualFanLeaveWritesRegister9(w);
                Id0092And0509Windows.OutsideTempLeaveRestartsReading(w);
            }
            Id0092And0509Windows.BacklightPageWritesNothing("5:F021:0071", "write 142..142 = 0x000D");
        }

        [Fact]
        public void Form_id_F043_fw_0105_ShowsInputsAndWritesAddress()
        {
            // Register 1 = 0x0005 has bits 0 and 2 set, so DI1 and DI3 show green and DI2 does
            // not.
            using (ModuleWindow w = new ModuleWindow("5:F043:0105", "5:1=0x0005"))
            {
                w.Read();
                Assert.Equal(System.Drawing.Color.LightGreen, w.Get<Button>("BtDI1").BackColor);
                Assert.NotEqual(System.Drawing.Color.LightGreen, w.Get<Button>("BtDI2").BackColor);
                Assert.Equal(System.Drawing.Color.LightGreen, w.Get<Button>("BtDI3").BackColor);
                w.Raise("BtZeroDI1", "Click", EventArgs.Empty);
                // Zeroing DI1 must write exactly 0x0001 to register 6.
                Assert.True(w.Device.Logged("write 6..6 = 0x0001"));
                // The write must not also carry the high-byte 0x04.
                Assert.False(w.Device.Logged("write 6..6 = 0x0401"));
                w.Get<ComboBox>("CbNewAddress").Text = "7";
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                // This window writes the new address to register 1002, not register 3 as the F021
                // window does.
                Assert.True(w.Device.Logged("write 1002..1002 = 0x0007"));
                w.Get<ComboBox>("CbNewAddress").Text = "300";
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                // After 300 is refused the box goes back to the last accepted address, 7.
                Assert.Equal("7", w.Get<ComboBox>("CbNewAddress").Text);
            }
        }

        [Fact]
        public void Form_id_F05F_fw_0210_ShowsTemperatureAndWritesTemperatureStep()
        {
            // Firmware 0210 is 0xD2. The step is sent in hundredths, capped at 2,55 = 255.
            using (ModuleWindow w = new ModuleWindow("5:F05F:00D2", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 0.5 becomes 50 hundredths, which is 0x0032 in register 38.
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 3 would be 300 hundredths, past 255, so it is refused.
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_F060_fw_0210_ShowsTemperatureAndWritesTemperatureStep()
        {
            // Register 25 = 0x0003 sets bits 0 and 1 for the presence and correction radios.
            using (ModuleWindow w = new ModuleWindow("5:F060:00D2", "5:21=2150", "5:25=0x0003"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<ComboBox>("CbBaudrate").Text = "9600";
                // 9600 lands as 0x0D00 in register 3, with the value in the high byte as with
                // 19200's 0x0E00.
                Assert.True(w.Device.Logged("write 3..3 = 0x0D00"));
                // Register 25 shows residential presence and absolute correction side by side;
                // choosing hotel writes bit 0 alone and leaves the correction checked.
                RadioButton absolute = w.Get<RadioButton>("Rb_ControllerSettings_TempCorr_Absolute");
                Assert.True(w.Get<RadioButton>("RbPmResidential").Checked && absolute.Checked);
                w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Hotel").Checked = true;
                // 0x0003 becomes 0x0002: bit 1 stays set, so the absolute correction remains
                // ticked.
                Assert.True(w.Device.Logged("write 25..25 = 0x0002") && absolute.Checked);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 0.5 becomes 50 hundredths, which is 0x0032 in register 38.
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 3 would be 300 hundredths, past the 255 cap, so it is refused.
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_F020_fw_0112_ShowsTemperatureAndWritesPBand()
        {
            // Firmware 0112 is 0x70; register 25 = 0x0003 backs the radios checked on settings
            // page 7.
            using (ModuleWindow w = new ModuleWindow("5:F020:0070", "5:21=2150", "5:25=0x0003"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // The presence checks run before the P band writes, on the page that helper
                // selects.
                SettingsShowPresenceAndCorrection(w);
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "12.5";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 12.5 becomes 125 tenths, which is 0x007D in register 26.
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "7000";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                // The lock check comes after both P band entries, with that window still open.
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            }
        }

        [Fact]
        public void Form_id_F020_fw_0113_ShowsTemperatureAndWritesPBand()
        {
            // Firmware 0113 is 0x71, with the same presets and page checks as 0112.
            using (ModuleWindow w = new ModuleWindow("5:F020:0071", "5:21=2150", "5:25=0x0003"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                SettingsShowPresenceAndCorrection(w);
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "12.5";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "7000";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_F020_fw_0110_ShowsTemperatureAndWritesPBand()
        {
            // Firmware 0110 is 0x6E. With no register 25 preset, the presence page is not checked
            // here.
            using (ModuleWindow w = new ModuleWindow("5:F020:006E", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "12.5";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "7000";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            }
        }

        /// <summary>
        /// The settings page (index 7) shows residential presence and absolute correction of
        /// register 25 side by side; choosing hotel writes bit 0 alone and leaves the correction.
        /// </summary>
        private static void SettingsShowPresenceAndCorrection(ModuleWindow w)
        {
            // The tab is selected before any radio is read.
            w.Get<TabControl>("tabControl1").SelectedIndex = 7;
            RadioButton absolute = w.Get<RadioButton>("Rb_ControllerSettings_TempCorr_Absolute");
            // Both radios must be ticked at once, since each reflects its own bit of 0x0003.
            Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Residential").Checked && absolute.Checked);
            w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Hotel").Checked = true;
            // Clearing bit 0 of 0x0003 leaves 0x0002, and the absolute correction must still be
            // ticked.
            Assert.True(w.Device.Logged("write 25..25 = 0x0002") && absolute.Checked);
        }

        [Fact]
        public void Form_id_F04F_fw_0106_ShowsTemperatureAndWritesPBand()
        {
            // Firmware 0106 is 0x6A; register 21 = 2150 shows as 21.50°C.
            using (ModuleWindow w = new ModuleWindow("5:F04F:006A", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // The shown convector radio writes bit 6 of register 28.
                w.Get<RadioButton>("Rb_ControllerSettings_Convector_Enable").Checked = true;
                // Bit 6 is 0x0040 (64); no other bit of register 28 is preset, so nothing else
                // appears in the write.
                Assert.True(w.Device.Logged("write 28..28 = 0x0040"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "12.5";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 12.5 becomes 125 tenths, which is 0x007D in register 26.
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "7000";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            }
        }

        [Fact]
        public void Form_id_F03B_fw_0201_ShowsTemperatureAndWritesDaySetpoint()
        {
            // Registers 21 and 14 both hold 2150: the actual temperature and the day heating
            // setpoint.
            using (ModuleWindow w = new ModuleWindow("5:F03B:0201", "5:21=2150", "5:14=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // Choosing the temperature page (index 3) loads the day heating setpoint onto it.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 3;
                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                // The setpoint box must be a direct child of the selected tab.
                Assert.Same(tabs.SelectedTab, day.Parent);
                Assert.Equal("21.50", day.Text);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.StartsWith("Old version of firmware!"));
                // Firmware 0201 must not mark the id box red.
                Assert.NotEqual(System.Drawing.Color.Red, w.Get<TextBox>("TbModulHexa").BackColor);
                w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text = "21.5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                // 21.5 becomes 2150 hundredths, which is 0x0866 in register 14.
                Assert.True(w.Device.Logged("write 14..14 = 0x0866"));
                w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text = "300";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                // 300 is outside ±199,99, so a message is expected instead of a write.
                Assert.Contains("Only number (-199,99 -> +199,99): Only number (-199,99 -> +199,99)", w.Boxes.Texts);
                w.Get<TextBox>("Tb_Temperature_MinRelativeTempCorrection").Text = "-2.5";
                w.Raise("Tb_Temperature_MinRelativeTempCorrection", "KeyDown", new KeyEventArgs(Keys.Return));
                // The minimum correction is written as its magnitude: -2.5 gives 250 hundredths,
                // 0x00FA in register 32, not a two's complement value.
                Assert.True(w.Device.Logged("write 32..32 = 0x00FA"));
                w.Get<TextBox>("Tb_Temperature_MinRelativeTempCorrection").Text = "5";
                w.Raise("Tb_Temperature_MinRelativeTempCorrection", "KeyDown", new KeyEventArgs(Keys.Return));
                // 5 is above the upper bound 0 of this field, so it is refused.
                Assert.Contains("Only number (-199,99 -> 0): Only number (-199,99 -> 0)", w.Boxes.Texts);
                // Rh shown (bit 3 of register 40) ticked, then cleared on the controller: the
                // regulator page (index 2) shows it unticked when loaded again.
                tabs.SelectedIndex = 2;
                w.Get<CheckBox>("Chb_ControllerSettings_Showmode_Rh").Checked = true;
                // Bit 3 alone is 0x0008 in register 40.
                Assert.True(w.Device.Logged("write 40..40 = 0x0008"));
                // Calls the form's SetMaskValue by name with mask 0x0008, value 0 and register 40.
                w.Call("SetMaskValue", 0x0008L, 0L, 40);
                tabs.SelectedIndex = 0;
                // Switching to tab 0 first is needed because setting SelectedIndex to its current
                // value raises no change, so the page would not load again.
                tabs.SelectedIndex = 2;
                Assert.False(w.Get<CheckBox>("Chb_ControllerSettings_Showmode_Rh").Checked);
            }
        }

        [Fact]
        public void Form_id_F03A_fw_0201_ShowsTemperatureAndWritesDepressionSetpoint()
        {
            // The same presets as F03B, but this window writes the depression cooling setpoint
            // instead of the day heating one.
            using (ModuleWindow w = new ModuleWindow("5:F03A:0201", "5:21=2150", "5:14=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // Choosing the temperature page (index 3) loads the day heating setpoint onto it.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 3;
                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                Assert.Same(tabs.SelectedTab, day.Parent);
                Assert.Equal("21.50", day.Text);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.StartsWith("Old version of firmware!"));
                Assert.NotEqual(System.Drawing.Color.Red, w.Get<TextBox>("TbModulHexa").BackColor);
                w.Get<TextBox>("Tb_Temperature_SetDepressionCoolingTemp").Text = "18";
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                // 18 becomes 1800 hundredths, which is 0x0708 in register 19.
                Assert.True(w.Device.Logged("write 19..19 = 0x0708"));
                w.Get<TextBox>("Tb_Temperature_SetDepressionCoolingTemp").Text = "300";
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                // 300 is outside ±199,99, so it is refused.
                Assert.Contains("Only number (-199,99 -> +199,99): Only number (-199,99 -> +199,99)", w.Boxes.Texts);
                w.Get<TextBox>("Tb_Temperature_MinRelativeTempCorrection").Text = "-2.5";
                w.Raise("Tb_Temperature_MinRelativeTempCorrection", "KeyDown", new KeyEventArgs(Keys.Return));
                // -2.5 is written as its magnitude, 250 = 0x00FA in register 32.
                Assert.True(w.Device.Logged("write 32..32 = 0x00FA"));
                w.Get<TextBox>("Tb_Temperature_MinRelativeTempCorrection").Text = "5";
                w.Raise("Tb_Temperature_MinRelativeTempCorrection", "KeyDown", new KeyEventArgs(Keys.Return));
                // A positive 5 is above the bound 0, so it is refused.
                Assert.Contains("Only number (-199,99 -> 0): Only number (-199,99 -> 0)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_F04B_fw_0134_ShowsTemperatureAndWritesPBand()
        {
            // Firmware 0134 is written as is; register 21 = 2150 is shown as 21.50°C.
            using (ModuleWindow w = new ModuleWindow("5:F04B:0134", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.StartsWith("Old version of firmware!"));
                Assert.NotEqual(System.Drawing.Color.Red, w.Get<TextBox>("TbModulHexa").BackColor);
                w.Get<TextBox>("Tb_Outputs_ManualOverCool_Value").Text = "50";
                w.Raise("Tb_Outputs_ManualOverCool_Value", "KeyDown", new KeyEventArgs(Keys.Return));
                // The manual value 50 (0x32) is placed in the high byte of register 10, giving
                // 0x3200.
                Assert.True(w.Device.Logged("write 10..10 = 0x3200"));
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "12.5";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 12.5 becomes 125 tenths, which is 0x007D in register 26.
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "7000";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 7000 would be 70000 tenths, past 65535, so it is refused.
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                // Runs the -0.006 refusal and lock check from Id033Windows on this open window.
                Id033Windows.NegativeMaxCorrectionFreesLock(w);
            }
        }

        [Fact]
        public void Form_id_F04A_fw_0134_ShowsTemperatureAndWritesPBand()
        {
            using (ModuleWindow w = new ModuleWindow("5:F04A:0134", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.StartsWith("Old version of firmware!"));
                Assert.NotEqual(System.Drawing.Color.Red, w.Get<TextBox>("TbModulHexa").BackColor);
                w.Get<CheckBox>("Chb_EditModes_DayTemp").Checked = true;
                // Day temperature edit mode is bit 1, 0x0002 in register 44.
                Assert.True(w.Device.Logged("write 44..44 = 0x0002"));
                w.Get<RadioButton>("Rb_PresenceMode_SET_Comfort").Checked = true;
                // Picking Comfort writes 0x8001 to register 22, setting bits 15 and 0.
                Assert.True(w.Device.Logged("write 22..22 = 0x8001"));
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "12.5";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Enter));
                // 12.5 becomes 125 tenths, which is 0x007D in register 26.
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "7000";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                // Runs the -0.006 refusal and lock check from Id033Windows on this open window.
                Id033Windows.NegativeMaxCorrectionFreesLock(w);
            }
        }
    }
}
