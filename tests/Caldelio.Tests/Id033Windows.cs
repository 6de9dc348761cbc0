/*
 * Tests the module windows of several type ids against w.Device. Each test builds a ModuleWindow
 * from a station string and register presets, then calls Read and checks the shown text. The
 * station's third field is the firmware in hex, and a preset such as 5:21=2150 sets register 21.
 * The test then types into boxes and raises KeyDown, Leave, Click or Enter, and looks for "write
 * R..R = 0xHHHH" entries in the device log. Refused entries are checked through the messages
 * gathered in w.Boxes.Texts. The using block disposes the window at the end of each test;
 * NegativeMaxCorrectionFreesLock is also called from IdF02Windows on windows that are still open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The module windows of type ids 0334 to 0352, each opened from the channel window against
    /// the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class Id033Windows
    {
        /// <summary>
        /// Setpoints travel as hundredths of a degree, so one window covers both a positive write
        /// to register 14 and the refusal of a value past the ±199,99 range.
        /// </summary>
        [Fact]
        public void Form_id_0335_fw_0201_ShowsTemperatureAndWritesDepressionSetpoint()
        {
            // Register 21 = 2150 backs the actual temperature and register 14 = 2150 the day
            // heating setpoint, both shown with two decimals as 21.50.
            using (ModuleWindow w = new ModuleWindow("5:0335:0201", "5:21=2150", "5:14=2150"))
            {
                // Firmware 0201 is expected to open with no old-firmware message and with the id
                // box not turned red.
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                Assert.NotEqual(Color.Red, w.Get<Control>("TbModulHexa").BackColor);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // The setpoint box is read only after tab index 2 is selected.
                w.Get<TabControl>("tabControl1").SelectedIndex = 2;
                Assert.Equal("21.50", w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text = "23.5";
                // Return ends the entry: 23.5 becomes 2350 hundredths, which is 0x092E in register
                // 14.
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 14..14 = 0x092E"));
                w.Get<TextBox>("Tb_Temperature_SetDepressionCoolingTemp").Text = "18";
                // 18 becomes 1800 hundredths, which is 0x0708 in register 19.
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 19..19 = 0x0708"));
                w.Get<TextBox>("Tb_Temperature_SetDepressionCoolingTemp").Text = "300";
                // 300 lies outside -199,99 to +199,99, so the window records a message instead of
                // a write.
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains("Only number (-199,99 -> +199,99): Only number (-199,99 -> +199,99)", w.Boxes.Texts);
            }
        }

        /// <summary>
        /// Firmware 0208 is 0xD0 in the station string. The temperature step is sent in hundredths,
        /// so its upper bound of 2,55 is 255.
        /// </summary>
        [Fact]
        public void Form_id_0337_fw_0208_ShowsTemperatureAndWritesTemperatureStep()
        {
            using (ModuleWindow w = new ModuleWindow("5:0337:00D0", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                // 0.5 becomes 50 hundredths, which is 0x0032 in register 38.
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                // 3 would be 300 hundredths, past 255, so only the message is expected.
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
                // A negative maximum external temperature in the range is written.
                w.Get<TextBox>("Tb_Temperature_MaxExternalTemp").Text = "-5";
                w.Raise("Tb_Temperature_MaxExternalTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                // -5 becomes -500 hundredths, written as 65536 - 500 = 65036 = 0xFE0C in register
                // 30.
                Assert.True(w.Device.Logged("write 30..30 = 0xFE0C"));
            }
        }

        /// <summary>
        /// Firmware 0209 is 0xD1 and goes through the same step write and refusal as 0208.
        /// </summary>
        [Fact]
        public void Form_id_0337_fw_0209_ShowsTemperatureAndWritesTemperatureStep()
        {
            using (ModuleWindow w = new ModuleWindow("5:0337:00D1", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_0334_fw_0107_ShowsTemperatureAndWritesTemperatureStep()
        {
            // Firmware 0107 is 0x6B. Register 25 = 0x0003 sets bits 0 and 1, which back the two
            // radios checked below.
            using (ModuleWindow w = new ModuleWindow("5:0334:006B", "5:21=2150", "5:25=0x0003"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<ComboBox>("CbBaudrate").Text = "19200";
                // Changing the baud rate text alone is enough to write register 3; 19200 lands as
                // 0x0E00, with the value in the high byte.
                Assert.True(w.Device.Logged("write 3..3 = 0x0E00"));
                // Register 25 shows residential presence and absolute correction side by side;
                // choosing hotel writes bit 0 alone and leaves the correction checked.
                RadioButton absolute = w.Get<RadioButton>("Rb_ControllerSettings_TempCorr_Absolute");
                Assert.True(w.Get<RadioButton>("RbPmResidential").Checked && absolute.Checked);
                w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Hotel").Checked = true;
                // 0x0003 becomes 0x0002: bit 1 stays set, so the absolute correction radio keeps
                // its tick.
                Assert.True(w.Device.Logged("write 25..25 = 0x0002") && absolute.Checked);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
                // A maximum relative correction of 0, inside the stated range, is written.
                w.Get<TextBox>("Tb_Temperature_MaxRelativeTempCorrection").Text = "0";
                w.Raise("Tb_Temperature_MaxRelativeTempCorrection", "KeyDown", new KeyEventArgs(Keys.Return));
                // The lower bound itself is accepted: 0 goes to register 33 as 0x0000.
                Assert.True(w.Device.Logged("write 33..33 = 0x0000"));
                // Synchronizing with the PC time takes the year from the PC clock, not the box.
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = true;
                // The year box is emptied so that the year written can only come from the PC
                // clock.
                w.Get<TextBox>("TbSynchronizeYear").Text = "";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                // This is the two-digit year since 2000. The expected value packs it as
                // binary-coded decimal with the tens in the high nibble: 45 gives (4 << 4) + 5 =
                // 69 = 0x0045 in register 51.
                int year = DateTime.Now.Year - 2000;
                Assert.True(w.Device.Logged(string.Format("write 51..51 = 0x{0:X4}", (year / 10 << 4) + year % 10)));
            }
        }

        [Fact]
        public void Form_id_033A_fw_0101_ShowsInputAndWritesRange()
        {
            // Register 7 = 5000 backs the AI1 value and register 3 = 5 is also preset; firmware
            // 0101 is 0x0065.
            using (ModuleWindow w = new ModuleWindow("5:033A:0065", "5:7=5000", "5:3=5"))
            {
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Unsupported version of firmware"));
                w.Raise("BtInitialization", "Click", EventArgs.Empty);
                // The initialization click must write 0x0010 to register 2; the check goes through
                // IdF0Windows.Logged rather than w.Device.Logged.
                Assert.True(IdF0Windows.Logged(w, "write 2..2 = 0x0010"));
                w.Get<ComboBox>("CbRangeAI1").SelectedIndex = 1;
                // Range index 1 is written as 0x0002 to register 4.
                Assert.True(w.Device.Logged("write 4..4 = 0x0002"));
                w.Read();
                // 5000 is shown in thousandths as 5.000.
                Assert.Equal("5.000", w.Get<Label>("LbValueAI1").Text);
                w.Get<ComboBox>("CbNewAddress").Text = "300";
                w.Raise("CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                // Address 300 is refused, so the box does not keep that text; what it shows
                // instead is not checked.
                Assert.NotEqual("300", w.Get<ComboBox>("CbNewAddress").Text);
            }
        }

        // A maximum correction just below 0 (-0.006 passes the -0.01 bound) does not fit the
        // unsigned register: refused with the message on Return and on leaving the box, and the
        // window's lock is free again.
        internal static void NegativeMaxCorrectionFreesLock(ModuleWindow w)
        {
            // The same text is typed again before each event, so the Leave pass starts from the
            // refused input again rather than from whatever the Return pass left in the box.
            foreach (string ev in new[] { "KeyDown", "Leave" })
            {
                w.Get<TextBox>("Tb_Temperature_MaxRelativeTempCorrection").Text = "-0.006";
                // KeyDown gets a Return key; Leave gets only EventArgs.Empty.
                w.Raise("Tb_Temperature_MaxRelativeTempCorrection", ev, ev == "KeyDown" ? new KeyEventArgs(Keys.Return) : EventArgs.Empty);
                // Only the newest message is checked, so messages from earlier steps in the
                // calling test cannot satisfy it.
                Assert.EndsWith("Only number (0 -> 199,99)", w.Boxes.Texts[w.Boxes.Texts.Count - 1]);
                // The event name is passed as the failure message, which tells which pass left the
                // lock held.
                Assert.True(w.LockFree(), ev);
            }
        }

        [Fact]
        public void Form_id_0352_fw_0100_ShowsClockAndWritesProportionalBand()
        {
            // Registers 49 = 0x5937 and 50 = 0x0012 back the clock. Register 25 = 0x0303 backs the
            // presence and correction radios.
            using (ModuleWindow w = new ModuleWindow("5:0352:0100", "5:49=0x5937", "5:50=0x0012", "5:25=0x0303"))
            {
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                Assert.NotEqual(Color.Red, w.Get<Control>("TbModulHexa").BackColor);
                w.Read();
                // The hex digits are shown as they are: hours 0x12, minutes 0x59 and seconds 0x37
                // give 12:59:37.
                Assert.Equal("12:59:37", w.Get<TextBox>("Tb_RTC_Time").Text);
                // The controller settings page (index 2) shows residential presence and absolute
                // correction side by side; choosing hotel clears bit 0 and leaves the correction.
                w.Get<TabControl>("tabControl1").SelectedIndex = 2;
                RadioButton absolute = w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_TempCorr_Absolute");
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Residential").Checked && absolute.Checked);
                w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Hotel").Checked = true;
                // 0x0303 becomes 0x0302: only bit 0 is cleared, and the high byte and bit 1 are
                // kept.
                Assert.True(w.Device.Logged("write 25..25 = 0x0302") && absolute.Checked);
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "12.5";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Return));
                // The P band is sent in tenths: 12.5 gives 125 = 0x007D in register 26.
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "7000";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Return));
                // 6553,5 is 65535 tenths, the largest unsigned 16-bit value, while 7000 would be
                // 70000.
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 6553,5)"));
                // A negative setpoint in the range is written as 16-bit two's complement, and
                // entering the outside temperature box keeps its text.
                w.Get<TextBox>("Tb_Temperature_SetDayCoolingTemp").Text = "-5";
                w.Raise("Tb_Temperature_SetDayCoolingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                // -5 becomes -500 hundredths, written as 65036 = 0xFE0C in register 17.
                Assert.True(w.Device.Logged("write 17..17 = 0xFE0C"));
                w.Get<TextBox>("TbOutsideTemp").Text = "12";
                // Only Enter is raised here, with no Leave or key event, and the typed 12 must
                // survive it.
                w.Raise("TbOutsideTemp", "Enter", EventArgs.Empty);
                Assert.Equal("12", w.Get<TextBox>("TbOutsideTemp").Text);
                // The shared check runs last, on this same open window.
                NegativeMaxCorrectionFreesLock(w);
            }
        }
    }
}
