using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    [Collection("ui")]
    public class UIWindows
    {
        /// <summary>
        /// Parity Odd after Even on the serial settings clears the Even bit of register 4.
        /// </summary>
        static void ParityOddAfterEven(ModuleWindow w)
        {
            ComboBox parity = w.Get<ComboBox>("Cb_Settings_SerialPort_Parity");
            parity.SelectedItem = "Even";
            Assert.True(w.Device.Logged("write 4..4 = 0x0001"));
            parity.SelectedItem = "Odd";
            Assert.True(w.Device.Logged("write 4..4 = 0x0010"));
        }

        /// <summary>
        /// The sun blind waiting time is one byte of tenths in the high byte of register 203: 25.5
        /// is written as 0xFF00, 30 is refused, not written as 4.4 (0x2C00).
        /// </summary>
        static void WaitingTimeTakesOneByte(ModuleWindow w)
        {
            w.Get<TextBox>("Tb_SB_WaitingTimeUpDown").Text = "25.5";
            w.Raise("Tb_SB_WaitingTimeUpDown", "KeyDown", new KeyEventArgs(Keys.Return));
            Assert.True(w.Device.Logged("write 203..203 = 0xFF00"));
            w.Get<TextBox>("Tb_SB_WaitingTimeUpDown").Text = "30";
            w.Raise("Tb_SB_WaitingTimeUpDown", "KeyDown", new KeyEventArgs(Keys.Return));
            Assert.False(w.Device.Logged("write 203..203 = 0x2C00"));
            Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (6 -> 25,5)"));
        }

        /// <summary>
        /// The instant edit source 10 in register 63 shows as Remote 3 on the settings tab (page
        /// 3); Holiday (0x4000 in register 19) shows as the current day/night mode on page 4.
        /// </summary>
        static void Remote3AndHolidayShown(ModuleWindow w)
        {
            TabControl tabs = w.Get<TabControl>("tabControl1");
            tabs.SelectedIndex = 3;
            Assert.True(w.Get<RadioButton>("Rb_Settings_InstantEdit_Remote3").Checked);
            RadioButton holiday = w.Get<RadioButton>("Rb_Modes_DayNight_Holiday");
            holiday.Checked = true;
            holiday.Checked = false;
            Assert.True(w.Device.Logged("write 19..19 = 0x4000"));
            tabs.SelectedIndex = 4;
            Assert.True(holiday.Checked);
        }

        /// <summary>
        /// Resetting the presence mode clears every presence radio, Auto too, and writes 0 to the
        /// low byte of register 19; a negative count of decimal places for remote 2 is refused,
        /// not packed into register 52; the humidity step takes one byte of hundredths: 50 is
        /// refused, not written as 1.36.
        /// </summary>
        static void PresenceResetDecimalPlacesAndHumidityStep(ModuleWindow w)
        {
            w.Get<RadioButton>("RbModesPresenceSetAuto").Checked = true;
            w.Raise("BtModesPresenceReset", "Click", EventArgs.Empty);
            Assert.False(w.Get<RadioButton>("RbModesPresenceSetAuto").Checked);
            Assert.True(w.Device.Logged("write 19..19 = 0x0000"));
            w.Get<TextBox>("Tb_Rem2_SetPlace").Text = "1";
            w.Get<TextBox>("Tb_Rem2_ShowPlace").Text = "-1";
            w.Raise("Tb_Rem2_ShowPlace", "KeyDown", new KeyEventArgs(Keys.Return));
            Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 2)"));
            Assert.False(w.Device.Logged("write 52..52"));
            w.Get<TextBox>("Tb_Humidity_Step1").Text = "50";
            w.Raise("Tb_Humidity_Step1", "KeyDown", new KeyEventArgs(Keys.Return));
            Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 2,55)"));
            Assert.False(w.Device.Logged("write 56..56"));
        }

        /// <summary>
        /// The user pattern Write to EEPROM button stores the allow bits of register 68 (the
        /// stations give it 0x0005), as the other modes store their edit masks (logged as write).
        /// </summary>
        internal static void UserPatternEepromStoresAllowBits(ModuleWindow w, string write = "write 68..68 = 0x0005")
        {
            w.Raise("BtModesUserpatternWriteToEeprom", "Click", EventArgs.Empty);
            Assert.True(w.Device.Logged(write));
        }

        /// <summary>
        /// Each given pair of decimal-places boxes (a name prefix: "Tb_Rem0_" for Tb_Rem0_ShowPlace
        /// and Tb_Rem0_SetPlace, "Tb_Temperature_Dec", "Tb_Humidity_Dec" whose set box is
        /// Tb_Humidity_DecSetPlaces), both ways: Return, then leaving, in the show-places box while
        /// the set-places box holds no number, then in the set-places box while the show-places box
        /// holds none. The message is shown and the window's lock is free again each time. A full
        /// box name ("Tb_Rem0_SetPlace" where the show box has no handler) tries that box alone.
        /// </summary>
        internal static void PlacesWithBadPartnerFreeLock(ModuleWindow w, params string[] pairs)
        {
            foreach (string pair in pairs)
            {
                string show = pair + "ShowPlace";
                string set = pair + (pair == "Tb_Humidity_Dec" ? "SetPlaces" : "SetPlace");
                string[][] ways = { new[] { show, set }, new[] { set, show } };
                if (pair.EndsWith("Place"))
                    ways = new[] { new[] { pair, pair.Contains("Show") ? pair.Replace("Show", "Set") : pair.Replace("Set", "Show") } };
                foreach (string[] boxes in ways)
                {
                    w.Get<TextBox>(boxes[1]).Text = "abc";
                    w.Get<TextBox>(boxes[0]).Text = "1";
                    int shown = w.Boxes.Texts.Count;
                    w.Raise(boxes[0], "KeyDown", new KeyEventArgs(Keys.Return));
                    Assert.EndsWith("Only number (0 -> 2)", w.Boxes.Texts[shown]);
                    Assert.True(w.LockFree(), boxes[0] + ", Return");
                    w.Get<TextBox>(boxes[0]).Text = "1";
                    w.Raise(boxes[0], "Leave", EventArgs.Empty);
                    Assert.EndsWith("Only number (0 -> 2)", w.Boxes.Texts[shown + 1]);
                    Assert.True(w.LockFree(), boxes[0] + ", leaving");
                }
            }
        }

        [Fact]
        public void FormUI09x_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0290:0064", "5:68=5", "5:11=2150", "5:17=2230", "5:63=11", "5:6=0x0100", "5:23=1"))
            {
                Assert.Equal("FormUI09x", w.Form.GetType().Name);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("22.30°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "22.5";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x08CA"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "250";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.False(w.Device.Logged("write 10..10 = 0x61A8"));
                ParityOddAfterEven(w);
                // Leaving the CO2 set point box writes register 69, as Return does, not register 60.
                w.Get<TextBox>("Tb_CO2_CO2set").Text = "800";
                w.Raise("Tb_CO2_CO2set", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 69..69 = 0x0320"));
                Assert.Equal(0, w.Device.Count("write 60..60"));
                // Instant edit source 11 in register 63 is Remote 4: the settings tab checks it.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedTab = w.Get<TabPage>("TPSettings");
                Assert.True(w.Get<RadioButton>("Rb_Settings_InstantEdit_Remote4").Checked);
                // PUSH Log(0) is offered and keeps the DI1 latch bits read from the device (6 =
                // 0x0100, 23 = 1); an offline Relay Off sets bit 8 of register 23 and is shown so
                // when the digital tab is read again.
                tabs.SelectedTab = w.Get<TabPage>("TPDigital");
                ComboBox push = w.Get<ComboBox>("Cb_Digital_LatchStatePUSHEnabled");
                push.SelectedIndex = push.Items.IndexOf("Log(0)");
                Assert.True(w.Device.Logged("write 6..6 = 0x0500"));
                w.Get<ComboBox>("Cb_Digital_DO1_OfflineAction").SelectedItem = "Relay Off";
                Assert.True(w.Device.Logged("write 23..23 = 0x0101"));
                tabs.SelectedTab = w.Get<TabPage>("TPSettings");
                tabs.SelectedTab = w.Get<TabPage>("TPDigital");
                Assert.Equal("Relay Off", w.Get<ComboBox>("Cb_Digital_DO1_OfflineAction").Text);
                UserPatternEepromStoresAllowBits(w);
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }
        }

        [Fact]
        public void FormUI09x_fw_0204_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0997:00CC", "5:68=5", "5:11=1900", "5:17=1875", "5:63=0x0302"))
            {
                Assert.Equal("FormUI09x_fw_0204", w.Form.GetType().Name);
                // Register 63 holds the quick edit mode (high byte, 3 = fan) and the instant edit
                // choice (low byte, 2 = day temperature): a click on the settings page shows each
                // setting's own choice.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                Rectangle settings = tabs.GetTabRect(tabs.TabPages.IndexOf(w.Get<TabPage>("TPSettings")));
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, settings.X + 5, settings.Y + 5, 0));
                Assert.Equal("TPSettings", tabs.SelectedTab.Name);
                Assert.True(w.Get<RadioButton>("Rb_Settings_QuickEditMode_Fan").Checked);
                Assert.True(w.Get<RadioButton>("Rb_Settings_InstantEdit_DayTemp").Checked);
                w.Read();
                Assert.Equal("19.00°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("18.75°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "20";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x07D0"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "-300";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number"));
                Assert.False(w.Device.Logged("write 10..10 = 0x8AD0"));
                ParityOddAfterEven(w);
                // A temperature step of 3 does not fit the low byte of register 56: it is refused.
                w.Get<TextBox>("Tb_Temperature_Step").Text = "3";
                w.Raise("Tb_Temperature_Step", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 2,55)"));
                Assert.Equal(0, w.Device.Count("write 56..56"));
                UserPatternEepromStoresAllowBits(w);
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }
        }

        [Fact]
        public void FormUI09x_fw_0205_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0997:00CD", "5:68=5", "5:11=2400", "5:17=2512", "5:6=0", "5:4=0x0010", "5:19=0x0100"))
            {
                Assert.Equal("FormUI09x_fw_0205", w.Form.GetType().Name);
                w.Read();
                Assert.Equal("24.00°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("25.12°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "23.5";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x092E"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "-300";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number"));
                Assert.False(w.Device.Logged("write 10..10 = 0x8AD0"));
                // Allowing the fan mode "off" sets bit 1 of the fan mode edit mask, register 67.
                w.Get<CheckBox>("ChbModesFanOff").Checked = true;
                Assert.True(w.Device.Logged("write 67..67 = 0x0002"));
                // One click on relay 1 switches it: bit 0 of register 6 set, and not cleared again.
                w.Raise("BTRelay1", "Click", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 6..6 = 0x0001"));
                Assert.Equal(0, w.Device.Count("write 6..6 = 0x0000"));
                // A click on the second tab leaves the window unscrolled, its menu in view.
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w.Get<TabControl>("tabControl1").GetTabRect(1).X + 5, 10, 0));
                Assert.Equal(Point.Empty, w.Form.AutoScrollPosition);
                // The menu wraps: its last entry is shown, not left out for want of room.
                Assert.Equal(ToolStripItemPlacement.Main, w.Get<ToolStripMenuItem>("refreshToolStripMenuItem").Placement);
                // Leaving the CO2 set point box writes the set point, register 69, and leaves the
                // Modbus time-out in register 60 alone.
                w.Get<TextBox>("Tb_CO2_CO2set").Text = "800";
                w.Raise("Tb_CO2_CO2set", "Leave", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 69..69 = 0x0320"));
                Assert.False(w.Device.Logged("write 60..60"));
                // A temperature step of 3 does not fit the low byte of register 56: refused, and
                // nothing spills into the humidity step byte.
                w.Get<TextBox>("Tb_Temperature_Step").Text = "3";
                w.Raise("Tb_Temperature_Step", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 2,55)"));
                Assert.False(w.Device.Logged("write 56..56"));
                // Parity Even after Odd (bit 0x10 of register 4) clears the Odd bit.
                w.Get<ComboBox>("Cb_Settings_SerialPort_Parity").SelectedItem = "Even";
                Assert.True(w.Device.Logged("write 4..4 = 0x0001"));
                // The day/night reset clears the mode for good: shown again, no mode is selected.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                Rectangle modes = tabs.GetTabRect(tabs.TabPages.IndexOf(w.Get<TabPage>("TPModes")));
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, modes.X + 5, modes.Y + 5, 0));
                Assert.True(w.Get<RadioButton>("Rb_Modes_DayNight_DayAuto").Checked);
                w.Raise("BtModesDayNightReset", "Click", EventArgs.Empty);
                Rectangle temperature = tabs.GetTabRect(tabs.TabPages.IndexOf(w.Get<TabPage>("TPTemperature")));
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, temperature.X + 5, temperature.Y + 5, 0));
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, modes.X + 5, modes.Y + 5, 0));
                Assert.Equal("TPModes", tabs.SelectedTab.Name);
                Assert.False(w.Get<RadioButton>("Rb_Modes_DayNight_DayAuto").Checked);
                // The DO2 offline action Relay Off sets its enable bit 9 in register 23.
                Rectangle digital = tabs.GetTabRect(tabs.TabPages.IndexOf(w.Get<TabPage>("TPDigital")));
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, digital.X + 5, digital.Y + 5, 0));
                w.Get<ComboBox>("Cb_Digital_DO2_OfflineAction").SelectedItem = "Relay Off";
                Assert.True(w.Device.Logged("write 23..23 = 0x0200"));
                UserPatternEepromStoresAllowBits(w);
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }
        }

        [Fact]
        public void FormUI_fw_0204_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0245:00CC", "5:68=5", "5:11=2000", "5:17=2105"))
            {
                Assert.Equal("FormUI_fw_0204", w.Form.GetType().Name);
                w.Read();
                Assert.Equal("20.00°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("21.05°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "21";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x0834"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "200";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.False(w.Device.Logged("write 10..10 = 0x4E20"));
                PresenceResetDecimalPlacesAndHumidityStep(w);
                WaitingTimeTakesOneByte(w);
                UserPatternEepromStoresAllowBits(w);
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }
        }

        [Fact]
        public void FormUIxxx_fw_0205_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0245:00CD", "5:68=5", "5:11=1850", "5:17=1999", "5:63=10"))
            {
                Assert.Equal("FormUIxxx_fw_0205", w.Form.GetType().Name);
                w.Read();
                Assert.Equal("18.50°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("19.99°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "19.5";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x079E"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "-250";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.False(w.Device.Logged("write 10..10 = 0x9E58"));
                PresenceResetDecimalPlacesAndHumidityStep(w);
                Remote3AndHolidayShown(w);
                UserPatternEepromStoresAllowBits(w);
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }
        }

        [Fact]
        public void FormUIxxx_fw_0206_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0245:00CE", "5:68=5", "5:11=2200", "5:17=2250", "5:63=0x000A"))
            {
                Assert.Equal("FormUIxxx_fw_0206", w.Form.GetType().Name);
                w.Read();
                Assert.Equal("22.00°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("22.50°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "22.25";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x08B1"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "abc";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.False(w.Device.Logged("write 10..10 = 0x0000"));
                // The remote 1 step goes in hundredths to the high byte of register 57.
                w.Get<TextBox>("Tb_Rem1_Step").Text = "1.25";
                w.Raise("Tb_Rem1_Step", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 57..57 = 0x7D00"));
                // The sun blind's direction: Up writes 1, then Down 2 to the low bits of register 201.
                w.Get<RadioButton>("Rb_SB_Up").Checked = true;
                Assert.True(w.Device.Logged("write 201..201 = 0x0001"));
                Assert.False(w.Device.Logged("write 201..201 = 0x0002"));
                w.Get<RadioButton>("Rb_SB_Down").Checked = true;
                Assert.True(w.Device.Logged("write 201..201 = 0x0002"));
                w.Get<RadioButton>("Rb_SB_None").Checked = true;
                // The sun blind rotation time typed in its shown box goes in tenths to the high byte
                // of register 201.
                w.Get<TextBox>("Tb_SB_RotationTime").Text = "2.5";
                w.Raise("Tb_SB_RotationTime", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 201..201 = 0x1900"));
                PresenceResetDecimalPlacesAndHumidityStep(w);
                // A click on the second tab leaves the window unscrolled, its menu in view.
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w.Get<TabControl>("tabControl1").GetTabRect(1).X + 5, 10, 0));
                Assert.Equal(Point.Empty, w.Form.AutoScrollPosition);
                // The menu wraps: its last entry is shown, not left out for want of room.
                Assert.Equal(ToolStripItemPlacement.Main, w.Get<ToolStripMenuItem>("refreshToolStripMenuItem").Placement);
                WaitingTimeTakesOneByte(w);
                Remote3AndHolidayShown(w);
                UserPatternEepromStoresAllowBits(w);
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }
        }

        [Fact]
        public void FormUIxxx_fw_0207_ShowsTemperaturesAndWritesSetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0245:00CF", "5:68=5", "5:11=2300", "5:17=2150"))
            {
                Assert.Equal("FormUIxxx_fw_0207", w.Form.GetType().Name);
                w.Read();
                Assert.Equal("23.00°C", w.Get<TextBox>("TbTimeSetTemp").Text);
                Assert.Equal("21.50°C", w.Get<TextBox>("TbTimeActualTemp").Text);
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "24";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 10..10 = 0x0960"));
                w.Get<TextBox>("Tb_Temperature_SetTemp").Text = "500";
                w.Raise("Tb_Temperature_SetTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.False(w.Device.Logged("write 10..10 = 0xC350"));
                PresenceResetDecimalPlacesAndHumidityStep(w);
                // DO2 start action Relay On sets bits 1 and 9 of register 25, no stray bit 13.
                w.Get<ComboBox>("Cb_Digital_WaitTime").Text = "5";
                w.Get<ComboBox>("Cb_Digital_DO2_StartAction").SelectedItem = "Relay On";
                Assert.True(w.Device.Logged("write 25..25 = 0x0202"));
                WaitingTimeTakesOneByte(w);
                // The menu wraps: every entry is shown, the last one too, and the window stays
                // unscrolled after a click on a tab.
                foreach (ToolStripItem item in w.Get<MenuStrip>("menuStrip1").Items)
                    Assert.Equal(ToolStripItemPlacement.Main, item.Placement);
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, w.Get<TabControl>("tabControl1").GetTabRect(1).X + 5, 10, 0));
                Assert.Equal(Point.Empty, w.Form.AutoScrollPosition);
                UserPatternEepromStoresAllowBits(w);
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Temperature_Dec", "Tb_Humidity_Dec");
            }
        }
            [Fact]
        public void FormUI_fw_0138_ShowsTemperaturesAndWritesMaximum()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUI_fw_0138", "5:0245:008A", "5:11=2000", "5:17=2105"))
            {
                w.Read();
                Assert.Equal("20.00°C", w.Get<TextBox>("TbTimeSetTemp").Text.Replace(',', '.'));
                Assert.Equal("21.05°C", w.Get<TextBox>("TbTimeActualTemp").Text.Replace(',', '.'));
                // The set temperature limits sit on the first page, whose branch loads them.
                Assert.Same(w.Get<TabControl>("tabControl1").TabPages[0], w.Get<TextBox>("Tb_Temperature_SetTemp_Max").Parent);
                w.Get<TextBox>("Tb_Temperature_SetTemp_Max").Text = "30";
                w.Raise("Tb_Temperature_SetTemp_Max", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 27..27 = 0x0BB8"));
                w.Get<TextBox>("Tb_Temperature_SetTemp_Max").Text = "250";
                w.Raise("Tb_Temperature_SetTemp_Max", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-199,99 -> +199,99)"));
                Assert.Equal("30", w.Get<TextBox>("Tb_Temperature_SetTemp_Max").Text);
                // The humidity step is the high byte of register 56 in hundredths (0 to 2.55):
                // 1.5 is written as 0x96, 50 is refused and not written.
                TextBox step = w.Get<TextBox>("Tb_Humidity_Step1");
                step.Text = "1.5";
                w.Raise("Tb_Humidity_Step1", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 56..56 = 0x9600"));
                step.Text = "50";
                w.Raise("Tb_Humidity_Step1", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 2,55)"));
                Assert.Equal("1.5", step.Text);
                Assert.False(w.Device.Logged("write 56..56 = 0x8800"));
                PlacesWithBadPartnerFreeLock(w, "Tb_Rem0_SetPlace", "Tb_Rem1_", "Tb_Rem2_", "Tb_Rem3_", "Tb_Rem4_", "Tb_Humidity_Dec");
            }
        }

        [Fact]
        public void FormUI_ShowsAddressBaudrateAndFirmware()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUI", "5:0245:00CC", "5:3=0x0E05", "5:10=2150"))
            {
                // The set temperatures sit on the tab control's page below the menu, not under an
                // empty tab control.
                TabControl tabs = w.Get<TabControl>("tabControl1");
                TextBox setTemp = w.Get<TextBox>("Tb_Temperature_SetTemp");
                Assert.Same(tabs.TabPages[0], setTemp.Parent);
                MenuStrip menu = w.Get<MenuStrip>("menuStrip1");
                Rectangle item = menu.Items[0].Bounds;
                Assert.Same(menu, w.Form.GetChildAtPoint(new Point(menu.Left + item.X + item.Width / 2, menu.Top + item.Y + item.Height / 2)));
                Assert.Equal("21.50", setTemp.Text);
                Assert.Equal("5", w.Get<TextBox>("TbAddress").Text);
                Assert.Equal("19200", w.Get<ComboBox>("CbBaudrate").Text);
                Assert.StartsWith("204 (CC)", w.Get<TextBox>("TbFirmwareHex").Text);
            }
        }

        [Fact]
        public void FormUI450_ShowsSettingsAndWritesHumidityCorrection()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormUI450", "5:0450:0100", "5:24=30", "5:25=0x0101", "5:35=0xFF06"))
            {
                Assert.Equal("30", w.Get<ComboBox>("CbWaitTime").Text);
                // Start action 1 offers its three entries; choosing "Relay Off" clears bit 0 of 25.
                ComboBox start1 = w.Get<ComboBox>("CbStartAction1");
                object[] entries = new object[start1.Items.Count];
                start1.Items.CopyTo(entries, 0);
                Assert.Equal(new object[] { "None", "Relay On", "Relay Off" }, entries);
                Assert.Equal("Relay On", start1.Text);
                start1.SelectedIndex = start1.Items.IndexOf("Relay Off");
                Assert.True(w.Device.Logged("write 25..25 = 0x0100"));
                TextBox corr = w.Get<TextBox>("TbCorrRH");
                Assert.Equal("-2.50", corr.Text.Replace(',', '.'));
                corr.Text = "3.5";
                w.Raise("TbCorrRH", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 35..35 = 0x015E"));
                corr.Text = "12";
                w.Raise("TbCorrRH", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (-10 -> + 10)"));
                Assert.Equal("3.5", corr.Text);
                // A wait time box left with text that is no whole number gets the last confirmed
                // text back (here the correction 3.5); writing all to EEPROM still runs and
                // polling resumes.
                ComboBox wait = w.Get<ComboBox>("CbWaitTime");
                wait.Text = "x";
                w.Raise("CbWaitTime", "Leave", EventArgs.Empty);
                Assert.Equal("3.5", wait.Text);
                w.Raise("BtWriteAllToEeprom", "Click", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Writing to EEPROM finished"));
                Assert.True(w.Get<Timer>("ReadingTimer").Enabled);
            }
        }
    }
}
