using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// Room controller windows (UC, US) opened from the channel window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class RoomControllerWindows
    {
        static KeyEventArgs Return = new KeyEventArgs(Keys.Return);
        static KeyEventArgs Enter = new KeyEventArgs(Keys.Enter);

        /// <summary>
        /// Types a value into a setting box and presses Return: it reaches the stand-in. Then a
        /// value out of range: the window says so and puts the last value back.
        /// </summary>
        static void WritesAndRefuses(ModuleWindow w, string box, string good, string logged, string bad, string message)
        {
            TextBox field = w.Get<TextBox>(box);
            field.Text = good;
            w.Raise(box, "KeyDown", Return);
            Assert.True(w.Device.Logged(logged));

            field.Text = bad;
            w.Raise(box, "KeyDown", Return);
            Assert.Contains(w.Boxes.Texts, t => t.Contains(message));
            Assert.Equal(good, field.Text);
        }

        /// <summary>
        /// A manual clock synchronization with the minute box empty: the window says so, writes no
        /// clock register (48 was written the given number of times before) and stays usable.
        /// </summary>
        internal static void SynchronizesNothingWithEmptyMinute(ModuleWindow w, string pcTime, int written)
        {
            w.Get<CheckBox>(pcTime).Checked = false;
            w.Get<TextBox>("TbSynchronizeMinute").Text = "";
            w.Raise("BtSynchronize", "Click", EventArgs.Empty);
            Assert.Equal(written, w.Device.Count("write 48..48"));
            Assert.Contains(w.Boxes.Texts, t => t == "Synchronize: Only number");
            Assert.True(w.Get<Button>("BtSynchronize").Enabled);
        }

        /// <summary>
        /// Chooses the tab page that holds the box: the page's own loading shows the value.
        /// </summary>
        static void PageShows(ModuleWindow w, string box, string text)
        {
            TextBox field = w.Get<TextBox>(box);
            w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)field.Parent;
            Assert.Equal(text, field.Text.Replace(',', '.'));
        }

        [Fact]
        public void FormUC301_ShowsSetpointAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC301", "5:4301:0100", "5:13=2150", "5:14=2150", "5:22=0x0002", "5:25=0x0010"))
            {
                // The set-mode page shows the mode word of register 22 that its buttons write
                // (Night), not the controller settings of register 25 (valve exercise, bit 4).
                w.Get<TabControl>("tabControl2").SelectedIndex = 1;
                Assert.True(w.Get<RadioButton>("Rb_PresenceMode_SET_Night").Checked);
                Assert.False(w.Get<RadioButton>("Rb_PresenceMode_SET_Party").Checked);
                // The window opens unscrolled: its menu stays in view above the tabs.
                Assert.Equal(System.Drawing.Point.Empty, w.Form.AutoScrollPosition);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbSetptHeat").Text.Replace(',', '.'));
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
            }
        }

        [Fact]
        public void FormUS011_ShowsTemperatureAndInitializesEeprom()
        {
            // The window reads and initializes the station the channel window opened it on.
            FormMain.programuser = "service";
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUS011", "7:4011:0100", "7:21=0xFF38"))
            {
                Assert.Equal("7", w.Get<Label>("label99").Text);
                w.Read("timer1");
                Assert.Equal("-2.00°C", w.Get<Label>("LbTemp").Text.Replace(',', '.'));

                w.Raise("button2", "Click", EventArgs.Empty);
                Assert.True(w.Device.Logged("st7 fc16 write 2..2 = 0x0010"));
                Assert.False(w.Device.Logged("unknown station"));
                Assert.EndsWith("Initialization eeprom: Failed!\r\n", w.Get<TextBox>("textBox1").Text);
            }
            FormMain.programuser = "user";
            // A user below service gets the narrow window: the log box and Initialization lie outside it.
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUS011", "7:4011:0100"))
                Assert.True(w.Form.ClientSize.Width <= w.Get<TextBox>("textBox1").Left, w.Form.ClientSize.ToString());
        }

        [Fact]
        public void FormUC100_WritesDayHeatingAndRefusesOutOfRange()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC100", "5:4100:0100"))
            {
                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                day.Text = "21";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Enter", EventArgs.Empty);
                day.Text = "22.5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", Return);
                Assert.True(w.Device.Logged("write 14..14 = 0x08CA"));

                // A negative setpoint inside the range is sent as two's complement.
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "-5", "write 14..14 = 0xFE0C", "250", "Only number (-199,99 -> +199,99)");
                Id033Windows.NegativeMaxCorrectionFreesLock(w);
            }
        }

        [Fact]
        public void FormUC300_WritesTimeScheduleStepIntoHighByte()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC300", "5:4300:0100", "5:38=5"))
            {
                TextBox step = w.Get<TextBox>("Tb_ControllerSettings_TimeSchedStep");
                step.Text = "12";
                w.Raise("Tb_ControllerSettings_TimeSchedStep", "KeyDown", Return);
                Assert.True(w.Device.Logged("write 38..38 = 0x0C05"));

                step.Text = "300";
                w.Raise("Tb_ControllerSettings_TimeSchedStep", "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 255)"));

                // Leaving the day heating box writes it; a value out of range is refused.
                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Enter", EventArgs.Empty);
                day.Text = "22.5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 14..14 = 0x08CA"));
                day.Text = "250";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Leave", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.Equal("22.5", day.Text);
            }
        }

        [Fact]
        public void FormUC300_fw_0106_WritesSignedSensorCorrection()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC300_fw_0106", "5:4300:0106"))
            {
                TextBox corr = w.Get<TextBox>("Tb_ControllerSettings_TempSensorCorr");
                corr.Text = "-1.5";
                w.Raise("Tb_ControllerSettings_TempSensorCorr", "KeyDown", Return);
                Assert.True(w.Device.Logged("write 36..36 = 0xFF6A"));

                corr.Text = "250";
                w.Raise("Tb_ControllerSettings_TempSensorCorr", "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
            }
        }

        [Fact]
        public void FormUC200_WritesSetbackCoolingAndRefusesOutOfRange()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC200", "5:4200:0100"))
            {
                TextBox cooling = w.Get<TextBox>("Tb_Temperature_SetDepressionCoolingTemp");
                cooling.Text = "26";
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "Enter", EventArgs.Empty);
                cooling.Text = "-12.25";
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", Return);
                Assert.True(w.Device.Logged("write 19..19 = 0xFB37"));

                cooling.Text = "abc";
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.Equal("-12.25", cooling.Text);

                // Ticking manual heating sets bit 1 of register 9.
                w.Get<CheckBox>("ChbManualOverheat").Checked = true;
                Assert.True(w.Device.Logged("write 9..9 = 0x0002"));
            }
        }

        [Fact]
        public void FormUS100_WritesProportionalBandInTenths()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUS100", "5:4100:0100"))
            {
                WritesAndRefuses(w, "TbPband", "12.5", "write 26..26 = 0x007D", "7000", "Only number (0 -> 6553,5)");
                // A check box the user ticks sets its bit of register 45.
                w.Get<CheckBox>("Chb_PresenceMode_Allowed_Comfort").Checked = true;
                Assert.True(w.Device.Logged("write 45..45 = 0x0001"));
                // A set point correction other than the one shown on entering the box is written.
                w.Raise("TbSetTempCorrection", "Enter", EventArgs.Empty);
                WritesAndRefuses(w, "TbSetTempCorrection", "1.5", "write 11..11 = 0x0096", "300", "Only number (-199,99 -> +199,99)");
            }
        }

        [Fact]
        public void FormUC250_WritesProportionalBand()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC250", "5:4250:0100"))
            {
                WritesAndRefuses(w, "Tb_ControllerSettings_PBand", "12.5", "write 26..26 = 0x007D", "7000", "Only number (0 -> 6553,5)");
                // A negative night heating set point is written in two's complement.
                WritesAndRefuses(w, "Tb_Temperature_SetNightHeatingTemp", "-5", "write 15..15 = 0xFE0C", "250", "Only number (-199,99 -> +199,99)");
                // Ticking manual heating sets bit 1 of register 9.
                w.Get<CheckBox>("Chb_Outputs_ManualOverHeat").Checked = true;
                Assert.True(w.Device.Logged("write 9..9 = 0x0002"));
            }
        }

        [Fact]
        public void FormUC230_InputsTabShowsAndWritesNormalState()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC230", "5:4230:0100", "5:25=0x0500", "5:28=8", "5:14=2150"))
            {
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 4;
                Assert.Equal("Regulation enable", w.Get<ComboBox>("CbInputsDI1regulationDI1").Text);
                Assert.Equal("Window", w.Get<ComboBox>("CbInputsDI1meaningDI1").Text);

                ComboBox normal = w.Get<ComboBox>("CbInputsNormalStateDI1");
                Assert.Equal("Normally open", normal.Text);
                normal.Text = "Normally close";
                w.Raise("CbInputsNormalStateDI1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 25..25 = 0x0100"));

                // The show time goes in tenths to the low byte of register 41: 30 would not fit.
                WritesAndRefuses(w, "Tb_ControllerSettings_Showtime", "12.5", "write 41..41 = 0x007D", "30", "Only number (0 -> 25,5)");
            }
        }

        [Fact]
        public void FormUC211_ShowsFanStageAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC211", "5:4211:0100", "5:9=3", "5:14=2150"))
            {
                w.Read();
                Assert.Equal("3", w.Get<TextBox>("TbFanSpeed").Text);
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
                // A negative sensor correction is written in two's complement.
                WritesAndRefuses(w, "Tb_ControllerSettings_TempSensorCorr", "-1.5", "write 36..36 = 0xFF6A", "250", "Only number (-199,99 -> +199,99)");

                // Choosing "Fan mode" in the quick edit list writes the low byte of register 42 once.
                ComboBox quick = w.Get<ComboBox>("Cb_ControllerSettings_QuickEditMode");
                w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)quick.Parent;
                quick.SelectedItem = "Fan mode";
                Assert.Equal(1, w.Device.Count("write 42..42 = 0x0002"));
                // The module stops answering: reloading the tab shows a read error, not default settings.
                w.Device.Dispose();
                w.Raise("tabControl1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t == "Read error!: Read error!");
            }
        }

        [Fact]
        public void FormUC200_fw_0200_ShowsRoomTemperatureAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC200_fw_0200", "5:4200:0200", "5:21=2230", "5:14=2150"))
            {
                w.Raise("refreshToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                w.Read();
                Assert.Equal("22.30°C", w.Get<TextBox>("TbActTemp").Text.Replace(',', '.'));
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
            }
        }

        [Fact]
        public void FormUC200_fw_11002_TemperatureTabShowsAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC200_fw_11002", "5:4200:1100", "5:14=2150", "5:25=0x0003"))
            {
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
                // Show time goes in tenths into the low byte of register 41: 30 s does not fit.
                WritesAndRefuses(w, "Tb_ControllerSettings_Showtime", "12.5", "write 41..41 = 0x007D", "30", "Only number (0 -> 25,5)");

                // Register 25 shows residential presence and absolute correction side by side; choosing
                // hotel writes bit 0 alone and leaves the correction as it was.
                RadioButton absolute = w.Get<RadioButton>("Rb_ControllerSettings_TempCorr_Absolute");
                w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)absolute.Parent.Parent;
                Assert.True(w.Get<RadioButton>("RbPmResidential").Checked && absolute.Checked);
                w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Hotel").Checked = true;
                Assert.Equal(1, w.Device.Count("write 25..25"));
                Assert.True(w.Device.Logged("write 25..25 = 0x0002") && absolute.Checked);
            }
        }

        [Fact]
        public void FormUC200BL_fw_0200_ShowsRoomTemperatureAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC200BL_fw_0200", "5:4200:0200", "5:21=0xFF38", "5:14=2150", "5:32=300", "5:33=300", "5:4=2"))
            {
                w.Raise("refreshToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                w.Read();
                Assert.Equal("-2.00°C", w.Get<TextBox>("TbActTemp").Text.Replace(',', '.'));
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
                // Register 32 keeps the lowest relative correction as a magnitude (the window
                // writes -3 as 300): it shows -3.00 and a correction of -1 is taken.
                PageShows(w, "Tb_Temperature_MinRelativeTempCorrection", "-3.00");
                WritesAndRefuses(w, "Tb_Temperature_SetTempCorrection", "-1", "write 11..11 = 0xFF9C", "4", "Only number (");
                // Bit 5 of register 25 is clear: reloading the regulator page unticks the valve
                // polarity NO box that was ticked.
                CheckBox polarity = w.Get<CheckBox>("Chb_ControllerSettings_Valvepolarity_NO");
                polarity.Checked = true;
                w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)polarity.Parent;
                Assert.False(polarity.Checked);
                // No parity with two stop bits (register 4 = 0x02) shows None.
                w.Get<TabControl>("tabControl1").SelectedIndex = 6;
                Assert.Equal("None", w.Get<ComboBox>("CbSerialPortSettingsParity").Text);
            }
        }

        [Fact]
        public void FormUC200DK_fw_0200_ShowsRoomTemperatureAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC200DK_fw_0200", "5:4200:0200", "5:21=2230", "5:14=2150"))
            {
                w.Raise("refreshToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                w.Read();
                Assert.Equal("22.30°C", w.Get<TextBox>("TbActTemp").Text.Replace(',', '.'));
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
            }
        }

        [Fact]
        public void FormUC102_fw_0200_TemperatureTabShowsAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC102_fw_0200", "5:4102:0200", "5:14=2150"))
            {
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
            }
        }

        [Fact]
        public void FormUC102BL_fw_0200_ShowsRoomTemperatureAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC102BL_fw_0200", "5:4102:0200", "5:21=2230", "5:14=2150", "5:142=0x0008"))
            {
                w.Raise("refreshToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                w.Read();
                Assert.Equal("22.30°C", w.Get<TextBox>("TbActTemp").Text.Replace(',', '.'));
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");

                // The backlight page shows register 142 in its lists; choosing mode "On" writes bit 0 once.
                ComboBox mode = w.Get<ComboBox>("Cb_Backlight_Mode");
                w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)mode.Parent;
                Assert.Equal("On", w.Get<ComboBox>("Cb_Backlight_Afterglow").Text);
                mode.SelectedItem = "On";
                Assert.Equal(1, w.Device.Count("write 142..142 = 0x0009"));
            }
        }

        [Fact]
        public void FormUC102DK_fw_0200_ShowsRoomTemperatureAndWritesDayHeating()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC102DK_fw_0200", "5:4102:0200", "5:21=2230", "5:14=2150"))
            {
                w.Raise("refreshToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                w.Read();
                Assert.Equal("22.30°C", w.Get<TextBox>("TbActTemp").Text.Replace(',', '.'));
                PageShows(w, "Tb_Temperature_SetDayHeatingTemp", "21.50");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "22.5", "write 14..14 = 0x08CA", "250", "Only number (-199,99 -> +199,99)");
            }
        }

        [Fact]
        public void FormUC220_WritesProportionalBandAndEditReturnTimeByName()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC220", "5:4220:0100", "5:41=0x0007"))
            {
                WritesAndRefuses(w, "Tb_ControllerSettings_Pband", "12.5", "write 26..26 = 0x007D", "7000", "Only number (0 -> 6553,5)");
                // A negative minimum user temperature is written in two's complement when the box is left.
                w.Get<TextBox>("Tb_Temperature_MinUserSettingsTemp").Text = "-5";
                w.Raise("Tb_Temperature_MinUserSettingsTemp", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 34..34 = 0xFE0C"));

                TextBox ret = w.Get<TextBox>("Tb_ControllerSettings_EditReturnTime");
                ret.Text = "12";
                w.Raise("Tb_ControllerSettings_EditReturnTime", "KeyDown", Return);
                Assert.True(w.Device.Logged("write 41..41 = 0x0C07"));
                Id033Windows.NegativeMaxCorrectionFreesLock(w);
            }
        }

        [Fact]
        public void FormUC150_ShowsClockAndWritesProportionalBand()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC150", "5:4150:0100", "5:49=0x5937", "5:50=0x0012", "5:41=0x0019"))
            {
                w.Read();
                Assert.Equal("12:59:37", w.Get<TextBox>("Tb_RTC_Time").Text);
                // The show time is kept in tenths of a second.
                Assert.Equal("2.5", w.Get<TextBox>("Tb_ControllerSettings_ShowTime").Text.Replace(',', '.'));
                WritesAndRefuses(w, "Tb_ControllerSettings_Pband", "12.5", "write 26..26 = 0x007D", "7000", "Only number (0 -> 6553,5)");
                WritesAndRefuses(w, "Tb_Temperature_SetDayCoolingTemp", "-5", "write 17..17 = 0xFE0C", "250", "Only number (-199,99 -> +199,99)");
                // The day cooling box lies under no other control of the temperature tab.
                Control day = w.Get<GroupBox>("Gb_SetTempAirSetTempDayCooling");
                foreach (Control other in day.Parent.Controls)
                    Assert.True(other == day || !other.Bounds.IntersectsWith(day.Bounds), other.Name);
                SynchronizesNothingWithEmptyMinute(w, "ChbSynchronizePCTime", 0);
                Id033Windows.NegativeMaxCorrectionFreesLock(w);
            }
        }

        [Fact]
        public void FormUC120_ShowsRoomTemperatureAndWritesProportionalBand()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC120", "5:4120:0100", "5:21=2150"))
            {
                // Synchronizing with the PC time before the first reading writes the PC's year.
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.True(w.Device.Logged(string.Format("write 51..51 = 0x00{0:D2}", DateTime.Now.Year - 2000)));
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text.Replace(',', '.'));
                WritesAndRefuses(w, "Tb_ControllerSettings_Pband", "12.5", "write 26..26 = 0x007D", "7000", "Only number (0 -> 6553,5)");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "-5", "write 14..14 = 0xFE0C", "250", "Only number (-199,99 -> +199,99)");
                // The show time is sent in tenths into the low byte of register 41.
                WritesAndRefuses(w, "Tb_ControllerSettings_Showtime", "2.5", "write 41..41 = 0x0019", "30", "Only number (0 -> 25,5)");
                // Entering the outside temperature box keeps what it shows.
                TextBox outside = w.Get<TextBox>("TbOutsideTemp");
                string shown = outside.Text;
                w.Raise("TbOutsideTemp", "Enter", EventArgs.Empty);
                Assert.Equal(shown, outside.Text);
                SynchronizesNothingWithEmptyMinute(w, "Chb_RTC_SynchronizePCTime", 1);
                Id033Windows.NegativeMaxCorrectionFreesLock(w);
            }
        }

        [Fact]
        public void FormUC102_ShowsOutsideTemperatureAndWritesIntegralConstant()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUC102", "5:4102:0100", "5:22=0xFF38", "5:25=0x0500"))
            {
                w.Read();
                Assert.Equal("-2.00°C", w.Get<TextBox>("TbOutsideTemp").Text.Replace(',', '.'));
                WritesAndRefuses(w, "Tb_ControllerSettings_Iconst", "120", "write 27..27 = 0x0078", "70000", "Only number (0 -> 65535)");
                WritesAndRefuses(w, "Tb_Temperature_SetDayHeatingTemp", "-5", "write 14..14 = 0xFE0C", "250", "Only number (-199,99 -> +199,99)");
                Id033Windows.NegativeMaxCorrectionFreesLock(w);

                // The inputs page loads the inputs (register 25: bit 8 regulation, bit 10 normally open).
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("tabPageInputs");
                Assert.Equal("Regulation enable", w.Get<ComboBox>("CbInputsDI1regulationDI1").Text);
                Assert.Equal("Normally open", w.Get<ComboBox>("CbInputsNormalStateDI1").Text);
            }
        }
    }
}
