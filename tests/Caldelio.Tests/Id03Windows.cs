/*
 * Tests for the thermostat-style module windows of the 03xx type ids. Each test drives one window
 * through a ModuleWindow opened for a station string of address, type id and firmware, with
 * further strings seeding register values. A typical test reads the registers and checks a shown
 * value against the seeded one. It then types a setting, presses Enter so the window writes it,
 * and checks the device log for the register and word written. Out-of-range input is checked by
 * the text of the message box it raises instead of by a write. The 0302 tests open a second window
 * afterwards through PresencePageWritesNothing, once the first one has been disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// Module windows of type ids 0301 to 0332: each opens from the channel window for a stand-in
    /// station of its type and firmware, shows a value the stand-in holds and writes a setting.
    /// </summary>
    [Collection("ui")]
    public class Id03Windows
    {
        // Selecting the presence page fills the allowed modes from register 45 and writes
        // nothing back; a mode ticked afterwards is written.
        static void PresencePageWritesNothing(string station)
        {
            // Register 45 is seeded with 3, which is bits 0 and 1, so the Comfort box must show as
            // ticked once the page loads.
            using (ModuleWindow w = new ModuleWindow(station, "5:45=3"))
            {
                w.Read();
                TabControl tabs = w.Get<TabControl>("tabControl1");
                // Moving to page 1 and back to page 0 selects the presence page again, so its load
                // from register 45 runs; the check after it proves that loading fills the boxes
                // without writing the register.
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 0;
                Assert.True(w.Get<CheckBox>("Chb_PresenceMode_Allowed_Comfort").Checked);
                Assert.False(w.Device.Logged("write 45.."));
                // Ticking Depression adds bit 2 to the loaded 3, so the word written is 0x0007;
                // the earlier bits survive only because the load filled them first.
                w.Get<CheckBox>("Chb_PresenceMode_Allowed_Depression").Checked = true;
                Assert.True(w.Device.Logged("write 45..45 = 0x0007"));
            }
        }

        [Fact]
        public void Form_id_0301_fw_0201_ShowsTemperatureAndWritesDepressionSetpoint()
        {
            // Register 21 holds 2150, which the window shows as 21.50°C, one hundredth of a degree
            // per count.
            using (ModuleWindow w = new ModuleWindow("5:0301:0201", "5:21=2150"))
            {
                // Firmware 0201 counts as current for this type, so opening the window raises no
                // old-firmware box and the module hex box is not painted red.
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                Assert.NotEqual(Color.Red, w.Get<Control>("TbModulHexa").BackColor);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // The setpoint is stored in hundredths: 18 becomes 1800, which is written as
                // 0x0708 to register 19.
                w.Get<TextBox>("Tb_Temperature_SetDepressionCoolingTemp").Text = "18";
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 19..19 = 0x0708"));
                // 300 lies outside the range named in the message, so the window shows the box and
                // the test checks its text instead of a write.
                w.Get<TextBox>("Tb_Temperature_SetDepressionCoolingTemp").Text = "300";
                w.Raise("Tb_Temperature_SetDepressionCoolingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains("Only number (-199,99 -> +199,99): Only number (-199,99 -> +199,99)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_0325_fw_0201_ShowsTemperatureAndWritesDaySetpoint()
        {
            using (ModuleWindow w = new ModuleWindow("5:0325:0201", "5:21=2150"))
            {
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                Assert.NotEqual(Color.Red, w.Get<Control>("TbModulHexa").BackColor);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // 21.5 times 100 is 2150, which is the word 0x0866 written to register 14.
                w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text = "21.5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 14..14 = 0x0866"));
                w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text = "300";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains("Only number (-199,99 -> +199,99): Only number (-199,99 -> +199,99)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_0332_fw_0201_ShowsTemperatureAndWritesDaySetpoint()
        {
            // Register 142 is seeded with 1 so that the backlight page shows its mode as On.
            using (ModuleWindow w = new ModuleWindow("5:0332:0201", "5:21=2150", "5:142=1"))
            {
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                Assert.NotEqual(Color.Red, w.Get<Control>("TbModulHexa").BackColor);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                // Page 7 holds the backlight settings, and selecting it loads register 142 into
                // the mode box.
                w.Get<TabControl>("tabControl1").SelectedIndex = 7;
                Assert.Equal("On", w.Get<ComboBox>("Cb_Backlight_Mode").Text);
                w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text = "21.5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 14..14 = 0x0866"));
                w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text = "300";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains("Only number (-199,99 -> +199,99): Only number (-199,99 -> +199,99)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_032F_fw_0201_TimeScheduleShowsSetpoints()
        {
            // Register 14 (2150) and register 17 (2400) are the day comfort heating and cooling
            // setpoints that the time schedule window takes over.
            using (ModuleWindow w = new ModuleWindow("5:032F:0201", "5:14=2150", "5:17=2400"))
            {
                w.Raise("timeScheduleToolStripMenuItem", "Click", EventArgs.Empty);
                // The schedule window is looked up by its form name among the open forms, so the
                // check fails if the menu item opened nothing.
                Form program = Application.OpenForms["FormTimeprogram"];
                Assert.NotNull(program);
                // The window is closed before its static fields are checked, and the next three
                // checks rely on the values staying in those statics after it closes.
                program.Close();
                // 2150 hundredths give 21.5 and 2400 give 24.0, while the module address 5 comes
                // from the station string.
                Assert.Equal(21.5, Grafy.FormTimeprogram.daycomfortheatingtemp);
                Assert.Equal(24.0, Grafy.FormTimeprogram.daycomfortcoolingtemp);
                Assert.Equal(5, Grafy.FormTimeprogram.adresamodulubuffer);
            }
        }

        [Fact]
        public void Form_id_0331_fw_0201_ShowsTemperatureAndWritesSuperLongPushTime()
        {
            // Register 26 holds 100 for the P band, register 22 holds the presence mode word
            // 0x0002 and register 25 holds the controller settings word 0x0011; seeding the two
            // mode registers with different words shows which one the set-mode page reads.
            using (ModuleWindow w = new ModuleWindow("5:0331:0201", "5:21=2150", "5:26=100", "5:22=0x0002", "5:25=0x0011"))
            {
                // The set-mode page shows the mode word of register 22 that its buttons write
                // (Night), not the controller settings of register 25 (hotel, valve exercise).
                w.Get<TabControl>("tabControl2").SelectedIndex = 1;
                Assert.True(w.Get<RadioButton>("Rb_PresenceMode_SET_Night").Checked);
                Assert.False(w.Get<RadioButton>("Rb_PresenceMode_SET_Party").Checked);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("Old version of firmware"));
                Assert.NotEqual(Color.Red, w.Get<Control>("TbModulHexa").BackColor);
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("TbActTemp").Text);
                w.Get<TabControl>("tabControl1").SelectedIndex = 2;
                // The P band is stored in tenths, so 100 shows as 10.0, and 12.5 is written as
                // 125, which is 0x007D.
                Assert.Equal("10.0", w.Get<TextBox>("Tb_ControllerSettings_Pband").Text);
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "12.5";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 26..26 = 0x007D"));
                // Text that is not a number is rejected with the P band message, and nothing is
                // written for it.
                w.Get<TextBox>("Tb_ControllerSettings_Pband").Text = "abc";
                w.Raise("Tb_ControllerSettings_Pband", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains("P band: Only number (0 -> 6553,5)", w.Boxes.Texts);
                // The super long push time goes in tenths into the high byte: 2.5 becomes 25,
                // which is 0x19, so the word is 0x1900.
                w.Get<TextBox>("Tb_ControllerSettings_SuperLongPushTime").Text = "2.5";
                w.Raise("Tb_ControllerSettings_SuperLongPushTime", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(w.Device.Logged("write 43..43 = 0x1900"));
                // 30 would be 300 tenths, more than a byte holds, so the window rejects it with
                // the 0 to 25,5 range message.
                w.Get<TextBox>("Tb_ControllerSettings_SuperLongPushTime").Text = "30";
                w.Raise("Tb_ControllerSettings_SuperLongPushTime", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Contains("Super long push time: Only number (0 -> 25,5)", w.Boxes.Texts);
            }
        }

        [Fact]
        public void Form_id_0302_fw_0208_ShowsTemperatureAndWritesTemperatureStep()
        {
            // 00D0 is 208, the firmware in the test name; this window shows the room temperature
            // in textBox23.
            using (ModuleWindow w = new ModuleWindow("5:0302:00D0", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                // Keys.Enter and Keys.Return are the same key value, so these tests press the same
                // key as the tests that use Return.
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                // The temperature step is stored in hundredths: 0.5 becomes 50, which is 0x0032,
                // while 3 would be 300, beyond the 2,55 limit.
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
            }
            // This runs after the using block has disposed the first window, so the presence check
            // gets a fresh window with register 45 seeded its own way.
            PresencePageWritesNothing("5:0302:00D0");
        }

        [Fact]
        public void Form_id_0302_fw_0209_ShowsTemperatureAndWritesTemperatureStep()
        {
            using (ModuleWindow w = new ModuleWindow("5:0302:00D1", "5:21=2150"))
            {
                w.Read();
                Assert.Equal("21.50°C", w.Get<TextBox>("textBox23").Text);
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "0.5";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.True(w.Device.Logged("write 38..38 = 0x0032"));
                w.Get<TextBox>("Tb_ControllerSettings_TemperatureStep").Text = "3";
                w.Raise("Tb_ControllerSettings_TemperatureStep", "KeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Contains("Temperature step: Only number (0 -> 2,55)", w.Boxes.Texts);
                // Synchronizing with the PC clock writes the PC's year, also with the year box
                // empty (as before the clock page is first read).
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = true;
                // The year box is cleared so that the write must come from the PC clock and not
                // from text in the box.
                w.Get<TextBox>("TbSynchronizeYear").Text = "";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                // The last two digits of the current year are put into the low byte as hex digits:
                // a year ending in 07 expects 0x0007, and one ending in 25 expects 0x0025.
                Assert.True(w.Device.Logged("write 51..51 = 0x00" + (DateTime.Now.Year % 100).ToString("D2")));
            }
            PresencePageWritesNothing("5:0302:00D1");
        }
    }
}
