using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// User interface windows UIxxxBL (display and graph) opened from the channel window against
    /// the device stand-in: the uptime in the status bar, a set temperature written with Return,
    /// and a value out of range refused; where the window has another box or list of that kind,
    /// that one too; on a few, an entry chosen from a list or a radio clicked in a mode group
    /// reaches the stand-in.
    /// </summary>
    [Collection("ui")]
    public class UIxxxBLWindows
    {
        static KeyEventArgs Return = new KeyEventArgs(Keys.Return);

        static void ShowsUptimeAndWritesTemperature(string form, string firmware, string box, string write, Action<ModuleWindow> then = null, params string[] registers)
        {
            string[] station = new string[] { "5:0900:" + firmware, "5:1000=1234", "5:1001=1" };
            Array.Resize(ref station, 3 + registers.Length);
            registers.CopyTo(station, 3);
            using (ModuleWindow w = ModuleWindow.OpenAs(form, station))
            {
                // Up to three polling rounds, as the timers would run them (one round now and then
                // showed no value in the whole suite).
                ToolStripStatusLabel uptime = w.Get<ToolStripStatusLabel>("toolStripStatusUPTIME");
                for (int i = 0; i < 3 && uptime.Text != "66770"; i++)
                    w.Read();
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Unsupported version of firmware"));
                Assert.Equal("66770", uptime.Text);

                TextBox set = w.Get<TextBox>(box);
                set.Text = "21.5";
                w.Raise(box, "KeyDown", Return);
                for (int i = 0; i < 20 && !w.Device.Logged(write); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.True(w.Device.Logged(write));

                set.Text = "250";
                w.Raise(box, "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.Equal("21.5", set.Text);
                if (then != null)
                    then(w);
            }
        }

        /// <summary>
        /// A value typed in another box of the window and Return reach the stand-in; a value out
        /// of the box's range is refused with its message and the box shows the value before.
        /// </summary>
        static Action<ModuleWindow> WritesOnReturn(string box, string value, string write, string refused, string message)
        {
            return w =>
            {
                TextBox b = w.Get<TextBox>(box);
                b.Text = value;
                w.Raise(box, "KeyDown", Return);
                Assert.True(w.Device.Logged(write));
                w.Boxes.Texts.Clear();
                b.Text = refused;
                w.Raise(box, "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains(message));
                Assert.Equal(value, b.Text);
            };
        }

        /// <summary>
        /// The TPG decimal places with Return write the low byte of register 55 only: the step
        /// minutes in its high byte stay (logged as write).
        /// </summary>
        static void DecimalPlacesKeepStepMinutes(ModuleWindow w, string places, string write)
        {
            w.Get<TextBox>("Tb_TPG_TimeDecPlaces").Text = places;
            w.Raise("Tb_TPG_TimeDecPlaces", "KeyDown", Return);
            Assert.True(w.Device.Logged(write));
        }

        /// <summary>
        /// An offline action of Relay Off chosen on the digital page sets its enable bit in
        /// register 23 (logged as write).
        /// </summary>
        static void OfflineRelayOffSetsEnableBit(ModuleWindow w, string box, string write)
        {
            w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPDigital");
            ComboBox offline = w.Get<ComboBox>(box);
            offline.SelectedIndex = offline.Items.IndexOf("Relay Off");
            Assert.True(w.Device.Logged(write));
        }

        /// <summary>The CO2 correction calc with an empty calibration box shows "Only numbers".</summary>
        static void CalcWithEmptyCalibrationRefused(ModuleWindow w)
        {
            w.Get<TextBox>("Tb_CO2_CO2calib").Text = "";
            w.Raise("Bt_CO2_Corr_calc", "Click", EventArgs.Empty);
            Assert.Contains(w.Boxes.Texts, t => t.Contains("Only numbers"));
        }

        /// <summary>
        /// No parity with two stop bits (register 4 = 0x04, the stop bit the window writes) shows
        /// None and Two on the settings page.
        /// </summary>
        static void NoParityWithTwoStopBitsShown(ModuleWindow w)
        {
            w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPSettings");
            Assert.Equal("None", w.Get<ComboBox>("Cb_Settings_SerialPort_Parity").Text);
            Assert.Equal("Two", w.Get<ComboBox>("Cb_Settings_SerialPort__StopBits").Text);
        }

        [Fact]
        public void FormUIxxxBL_fw_0204_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0204", "00CC", "Tb_Temperature_SetTemp", "write 10 = 2150 (0x0866)", w =>
            {
                // Leaving the remote 4 minimum box writes register 44 once.
                w.Get<TextBox>("Tb_Rem4_Min").Text = "12.5";
                w.Raise("Tb_Rem4_Min", "Leave", EventArgs.Empty);
                Assert.Equal(1, w.Device.Count("write 44 = 1250"));
                // One stop bit clears bit 1 of register 4 (two stop bits set there).
                ComboBox stopBits = w.Get<ComboBox>("Cb_Settings_SerialPort__StopBits");
                stopBits.SelectedIndex = stopBits.Items.IndexOf("One");
                Assert.True(w.Device.Logged("write 4 = 0 (0x0000)"));
                // One decimal place keeps the step minutes (10) in the high byte of register 55.
                DecimalPlacesKeepStepMinutes(w, "1", "write 55 = 2561 (0x0A01)");
                // The PUSH latch offers Log(0) (id 0x0902 has the digital page): it keeps the
                // enable bit 10 of register 6 set and clears the Log(1) bit 2 of register 23.
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPDigital");
                ComboBox push = w.Get<ComboBox>("Cb_Digital_LatchStatePUSHEnabled");
                push.SelectedIndex = push.Items.IndexOf("Log(0)");
                Assert.True(w.Device.Logged("write 6 = 1024 (0x0400)"));
                Assert.True(w.Device.Logged("write 23 = 0 (0x0000)"));
                UIWindows.UserPatternEepromStoresAllowBits(w, "write 68 = 5 (0x0005)");
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:4=2", "5:55=0x0A00", "5:6=0x0400", "5:23=4", "5:0=0x0902");
        }

        [Fact]
        public void FormUIxxxBL_fw_0205_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0205", "00CD", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                WritesOnReturn("Tb_Settings_ShowTime", "2.5", "write 62..62 = 0x0019", "30", "Only number (0 -> 25)")(w);
                // Leaving the CO2 set point box writes register 69, as Return does.
                w.Get<TextBox>("Tb_CO2_CO2set").Text = "800";
                w.Raise("Tb_CO2_CO2set", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 69..69 = 0x0320"));
                // The TPG minimum time is kept in hundredths (register 46 = 1550; id 0x0920 has the
                // TPG page).
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPTPG");
                Assert.Equal("15.50", w.Get<TextBox>("Tb_TPG_MinTime").Text);
                // PUSH Log(1) keeps the DI1 latch bits read with the digital page (6 = 0x0100, 23 = 1).
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPDigital");
                ComboBox push = w.Get<ComboBox>("Cb_Digital_LatchStatePUSHEnabled");
                push.SelectedIndex = push.Items.IndexOf("Log(1)");
                Assert.True(w.Device.Logged("write 6..6 = 0x0500"));
                Assert.True(w.Device.Logged("write 23..23 = 0x0005"));
                // DO2 offline Relay Off sets its enable bit 9 in register 23 (the latch bits stay).
                OfflineRelayOffSetsEnableBit(w, "Cb_Digital_DO2_OfflineAction", "write 23..23 = 0x0205");
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:0=0x0920", "5:46=1550", "5:6=0x0100", "5:23=1");
        }

        [Fact]
        public void FormUIxxxBL_fw_0206_ShowsUptimeAndWritesOutsideTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0206", "00CE", "Tb_Temperature_SetOutsideTemp", "write 13..13 = 0x0866", w =>
            {
                // The backlight page selects its lists' entries by index (register 208, bit 1 set:
                // LCD manual high); choosing "On" sets bit 0.
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("Backlight");
                Assert.Equal("Manual high", w.Get<ComboBox>("Cb_Backlight_LCD").Text);
                w.Get<ComboBox>("Cb_Backlight_Mode").SelectedIndex = 1;
                Assert.True(w.Device.Logged("write 208..208 = 0x0003"));
                // One stop bit clears bit 1 of register 4 (two stop bits set there).
                ComboBox stopBits = w.Get<ComboBox>("Cb_Settings_SerialPort__StopBits");
                stopBits.SelectedIndex = stopBits.Items.IndexOf("One");
                Assert.True(w.Device.Logged("write 4..4 = 0x0000"));
                // On a 0x0920 module the TPG page shows the minimum time in hundredths (register 46).
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPTPG");
                Assert.Equal("12.34", w.Get<TextBox>("Tb_TPG_MinTime").Text);
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Humidity_Dec");
            }, "5:68=5", "5:208=2", "5:4=2", "5:0=0x0920", "5:46=1234");
        }

        [Fact]
        public void FormUIxxxBL_fw_0207_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0207", "00CF", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                // "Enabled" sets bit 2 of the allowed operation modes (register 65).
                w.Get<ComboBox>("Cb_Modes_DayTemp").SelectedIndex = 1;
                Assert.True(w.Device.Logged("write 65..65 = 0x0004"));
                // Leaving the CO2 set point box writes register 69, as Return does.
                w.Get<TextBox>("Tb_CO2_CO2set").Text = "800";
                w.Raise("Tb_CO2_CO2set", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 69..69 = 0x0320"));
                // The TPG decimal places write the low byte of register 55 and keep the step
                // minutes (30) in its high byte.
                DecimalPlacesKeepStepMinutes(w, "2", "write 55..55 = 0x1E02");
                // Calculate with no calibration value is refused, not thrown.
                CalcWithEmptyCalibrationRefused(w);
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:55=0x1E01");
        }

        [Fact]
        public void FormUIxxxBL_fw_0209_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0209", "00D1", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                WritesOnReturn("Tb_Temperature_SetDHWTemp", "55.5", "write 14..14 = 0x15AE", "250", "Only number (-199,99 -> +199,99)")(w);
                // The fan mode's Reset button clears the low byte of register 20 and keeps the high byte.
                w.Raise("BtModesFanReset", "Click", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 20..20 = 0x0100"));
                // The humidity step is one byte of hundredths: a step of 10 is refused.
                w.Get<TextBox>("Tb_Humidity_Step1").Text = "10";
                w.Raise("Tb_Humidity_Step1", "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 2,55)"));
                // Relay 1 shows bit 0 of the output register 7 (DI1 in register 10 is off), read in
                // a fresh round after the writes above.
                w.Read();
                Assert.Equal(System.Drawing.Color.LightGreen, w.Get<Button>("BTRelay1").BackColor);
                // The TPG page (module id 2336) shows the minimum time with its hundredths; the
                // time decimal places keep the step minutes (30) in the high byte of register 55.
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPTPG");
                Assert.Equal("12.34", w.Get<TextBox>("Tb_TPG_MinTime").Text);
                DecimalPlacesKeepStepMinutes(w, "1", "write 55..55 = 0x1E01");
                // The CO2 correction with no reference asks for a number.
                CalcWithEmptyCalibrationRefused(w);
                // An offline action of Relay Off sets its enable bit 8 in register 23.
                OfflineRelayOffSetsEnableBit(w, "Cb_Digital_DO1_OfflineAction", "write 23..23 = 0x0100");
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:20=259", "5:7=1", "5:46=1234", "5:55=7680", "5:0=2336");
        }

        [Fact]
        public void FormUIxxxBL_fw_0212_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0212", "00D4", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                WritesOnReturn("Tb_CO2_CO2set", "800", "write 69..69 = 0x0320", "70000", "Only number (0 -> 65535)")(w);
                // Two stop bits set bit 2 of register 4.
                ComboBox stopBits = w.Get<ComboBox>("Cb_Settings_SerialPort__StopBits");
                stopBits.SelectedIndex = stopBits.Items.IndexOf("Two");
                Assert.True(w.Device.Logged("write 4..4 = 0x0004"));
                // Leaving the CO2 set point box writes register 69, as Return does.
                w.Get<TextBox>("Tb_CO2_CO2set").Text = "900";
                w.Raise("Tb_CO2_CO2set", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 69..69 = 0x0384"));
                // The TPG decimal places keep the step minutes in the high byte of register 55.
                DecimalPlacesKeepStepMinutes(w, "1", "write 55..55 = 0x1E01");
                // An empty CO2 calibration value is refused with a message.
                CalcWithEmptyCalibrationRefused(w);
                NoParityWithTwoStopBitsShown(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:55=0x1E02");
        }

        [Fact]
        public void FormUIxxxBL_fw_0216_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0216", "00D8", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                // Each mode keeps its own radio: presence comfort and day auto (register 19) and fan
                // auto (register 20) show together, and a fan choice writes register 20 only.
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPModes");
                Assert.True(w.Get<RadioButton>("RbModesPresenceSetComfort").Checked);
                Assert.True(w.Get<RadioButton>("Rb_Modes_DayNight_DayAuto").Checked);
                Assert.True(w.Get<RadioButton>("RbModesFanSetAuto").Checked);
                int presence = w.Device.Count("write 19..19");
                w.Get<RadioButton>("RbModesFanSetOff").Checked = true;
                Assert.True(w.Device.Logged("write 20..20 = 0x0002"));
                Assert.Equal(presence, w.Device.Count("write 19..19"));
                // The day/night Reset leaves day auto cleared in register 19 when the page is read
                // again (the radio it unchecks writes its code before the clear, not after).
                w.Raise("BtModesDayNightReset", "Click", EventArgs.Empty);
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPTemperature");
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPModes");
                Assert.False(w.Get<RadioButton>("Rb_Modes_DayNight_DayAuto").Checked);
                Assert.True(w.Get<RadioButton>("RbModesPresenceSetComfort").Checked);
                // The TPG decimal places are the low byte of register 55; the step minutes (30) in
                // its high byte stay.
                DecimalPlacesKeepStepMinutes(w, "2", "write 55..55 = 0x1E02");
                // A manual sync with an empty hour box is refused before the minutes are written.
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = false;
                w.Get<TextBox>("TbSynchronizeYear").Text = "2026";
                w.Get<TextBox>("TbSynchronizeMinute").Text = "10";
                w.Get<TextBox>("TbSynchronizeSeconds").Text = "20";
                w.Get<TextBox>("TbSynchronizeHour").Text = "";
                w.Boxes.Texts.Clear();
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number"));
                Assert.False(w.Device.Logged("write 76..76"));
                Assert.True(w.Get<Button>("BtSynchronize").Enabled);
                // An empty CO2 calibration box is refused with a message when calc is clicked.
                CalcWithEmptyCalibrationRefused(w);
                NoParityWithTwoStopBitsShown(w);
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:19=0x0101", "5:20=1", "5:55=0x1E01", "5:4=4");
        }

        [Fact]
        public void FormUIxxxBL_fw_0217_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0217", "00D9", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                // The CO2 hysteresis is the low byte of register 5: 300 is refused.
                w.Get<TextBox>("Tb_CO2_CO2Hysteresis").Text = "300";
                w.Raise("Tb_CO2_CO2Hysteresis", "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 255)"));
                // The TPG decimal places keep the step minutes (30) in the high byte of register 55.
                DecimalPlacesKeepStepMinutes(w, "1", "write 55..55 = 0x1E01");
                // An enabled PUSH latch whose state bit is set shows Log(1).
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPDigital");
                Assert.Equal("Log(1)", w.Get<ComboBox>("Cb_Digital_LatchStatePUSHEnabled").Text);
                NoParityWithTwoStopBitsShown(w);
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:55=0x1E00", "5:6=0x0400", "5:23=4", "5:4=4");
        }

        [Fact]
        public void FormUIxxxBL_fw_0218_ShowsUptimeAndWritesSetTemp()
        {
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0218", "00DA", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                WritesOnReturn("Tb_Humidity_SetRH", "55.5", "write 17..17 = 0x15AE", "150", "Only number (0 -> 100)")(w);
                // Leaving the CO2 set point box writes register 69, as Return does.
                w.Get<TextBox>("Tb_CO2_CO2set").Text = "800";
                w.Raise("Tb_CO2_CO2set", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 69..69 = 0x0320"));
                // The TPG decimal places keep the step minutes in the high byte of register 55.
                DecimalPlacesKeepStepMinutes(w, "1", "write 55..55 = 0x1E01");
                // An enabled PUSH latch with bit 2 of register 23 set shows Log(1).
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPDigital");
                Assert.Equal("Log(1)", w.Get<ComboBox>("Cb_Digital_LatchStatePUSHEnabled").Text);
                // Id 0x0900 has push buttons but no digital inputs: its push group stays shown.
                Assert.True(w.Get<GroupBox>("GboxDI").Visible);
                // A minimum sent with Return is what a later refused entry puts back.
                TextBox min = w.Get<TextBox>("Tb_Temperature_SetTemp_Min");
                w.Raise("Tb_Temperature_SetTemp_Min", "Enter", EventArgs.Empty);
                min.Text = "5";
                w.Raise("Tb_Temperature_SetTemp_Min", "KeyDown", Return);
                min.Text = "x";
                w.Raise("Tb_Temperature_SetTemp_Min", "KeyDown", Return);
                Assert.Equal("5", min.Text);
                NoParityWithTwoStopBitsShown(w);
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:55=0x1E02", "5:6=0x0400", "5:23=4", "5:4=4");
        }

        [Fact]
        public void FormUIxxxBL_fw_0221_ShowsUptimeAndWritesSetTemp()
        {
            // The set temperatures are read as one list of six registers (10 to 15).
            ShowsUptimeAndWritesTemperature("FormUIxxxBL_fw_0221", "00DD", "Tb_Temperature_SetTemp", "write 10..10 = 0x0866", w =>
            {
                Assert.Equal("-2.50", w.Get<TextBox>("Tb_Temperature_SetDayTemp").Text);
                Assert.Equal("45.50", w.Get<TextBox>("Tb_Temperature_SetDHWTemp").Text);
                WritesOnReturn("Tb_Temperature_SetDayTemp", "22.5", "write 11..11 = 0x08CA", "250", "Only number (-199,99 -> +199,99)")(w);
                // A negative count of decimal places is refused.
                w.Get<TextBox>("Tb_Rem0_SetPlace").Text = "0";
                w.Get<TextBox>("Tb_Rem0_ShowPlace").Text = "-1";
                w.Raise("Tb_Rem0_ShowPlace", "KeyDown", Return);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 2)"));
                // No parity with two stop bits (register 4 = 0x04) shows None and Two.
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPSettings");
                Assert.Equal("None", w.Get<ComboBox>("Cb_Settings_SerialPort_Parity").Text);
                Assert.Equal("Two", w.Get<ComboBox>("Cb_Settings_SerialPort__StopBits").Text);
                // The CO2 correction calc with an empty calibration box says so; nothing throws.
                CalcWithEmptyCalibrationRefused(w);
                // Leaving the CO2 set point box writes register 69, as Return does.
                w.Get<TextBox>("Tb_CO2_CO2set").Text = "800";
                w.Raise("Tb_CO2_CO2set", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 69..69 = 0x0320"));
                // An enabled PUSH latch with bit 2 of register 23 clear shows Log(0).
                w.Get<TabControl>("tabControl1").SelectedTab = w.Get<TabPage>("TPDigital");
                ComboBox push = w.Get<ComboBox>("Cb_Digital_LatchStatePUSHEnabled");
                Assert.Equal("Log(0)", push.Text);
                // Log(0) can be chosen too (after Log(1)): it clears bit 2 of register 23 again.
                push.SelectedItem = "Log(1)";
                push.SelectedIndex = push.Items.IndexOf("Log(0)");
                Assert.True(w.Device.Logged("write 23..23 = 0x0000"));
                UIWindows.UserPatternEepromStoresAllowBits(w);
                UIWindows.PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }, "5:68=5", "5:11=-250", "5:14=4550", "5:4=4", "5:6=0x0400");
        }
    }
}
