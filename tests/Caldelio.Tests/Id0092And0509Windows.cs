using System;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// Module windows of type ids 0034, 0092, 0509 and 050A, each opened from the channel window
    /// against the device stand-in: values shown, one setting written, a value out of range refused.
    /// </summary>
    [Collection("ui")]
    public class Id0092And0509Windows
    {
        // The stand-in logs a request a moment after it answers it.
        static bool Written(ModuleWindow w, string text)
        {
            for (int i = 0; i < 40 && !w.Device.Logged(text); i++)
                System.Threading.Thread.Sleep(50);
            return w.Device.Logged(text);
        }

        // Leaving the manual fan box writes the level to the high byte of register 9, as Return
        // does.
        internal static void ManualFanLeaveWritesRegister9(ModuleWindow w)
        {
            w.Get<Control>("Cb_Outputs_ManualOverFan_Value").Text = "60";
            w.Raise("Cb_Outputs_ManualOverFan_Value", "Leave", EventArgs.Empty);
            Assert.True(Written(w, "write 9..9 = 0x3C00"));
        }

        // Leaving the outside temperature box restarts the reading timer stopped on entry.
        internal static void OutsideTempLeaveRestartsReading(ModuleWindow w)
        {
            w.Raise("TbOutsideTemp", "Enter", EventArgs.Empty);
            w.Raise("TbOutsideTemp", "Leave", EventArgs.Empty);
            Assert.True(w.Get<Timer>("ReadingTimer").Enabled);
        }

        // A 0092 window reads its settings straight from the module when it loads; the setpoint
        // of a device (0..100 %) goes to its register as hundredths.
        static void SetpointOf0092(int firmware)
        {
            using (ModuleWindow w = new ModuleWindow("5:0092:" + firmware.ToString("X4"), "5:3=0x0005"))
            {
                w.Read();
                Assert.Equal(firmware + " (" + firmware.ToString("X") + ")", w.Get<Control>("TbFirmwareHex").Text);
                Assert.Equal("5", w.Get<Control>("TbAddress").Text);
                Control setpoint = w.Get<Control>("TbMP1Setpoint");
                setpoint.Text = "55";
                w.Raise("TbMP1Setpoint", "Leave", EventArgs.Empty);
                Assert.True(Written(w, "write 1000..1000 = 0x157C"));
                setpoint.Text = "150";
                w.Raise("TbMP1Setpoint", "Leave", EventArgs.Empty);
                Application.DoEvents();
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 100)"));
                // The address read at open is not written back; a typed address goes to the low
                // byte of register 3 when the box is left, with none of its prefixes on the way.
                ComboBox address = w.Get<ComboBox>("CbNewAddress");
                address.Focus();
                address.Text = "12";
                address.Text = "123";
                w.Raise("CbNewAddress", "Leave", EventArgs.Empty);
                Assert.True(Written(w, "write 3..3 = 0x007B"));
                Assert.Equal(1, w.Device.Count("write 3..3"));
            }
        }

        [Fact]
        public void Form_id_0092_fw_0117_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092(117);
        }

        [Fact]
        public void Form_id_0092_fw_0120_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092(120);
        }

        [Fact]
        public void Form_id_0092_fw_0121_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092(121);
        }

        [Fact]
        public void Form_id_0092_fw_0124_ShowsFirmwareAndWritesSetpoint()
        {
            SetpointOf0092(0x124);
        }

        // A fractional slave count passes the 0..255 check, then the whole-number parse throws
        // after the window's lock is taken: the message shows, register 28 is not written and the
        // lock is free again, after each of the given events (Return, leaving the box).
        internal static void FractionalSlaveCountFreesLock(ModuleWindow w, params string[] events)
        {
            int writes = w.Device.Count("write 28");
            foreach (string ev in events)
            {
                w.Boxes.Texts.Clear();
                w.Get<TextBox>("Tb_ControllerSettings_NumberOfSlave").Text = "2.5";
                w.Raise("Tb_ControllerSettings_NumberOfSlave", ev, ev == "KeyDown" ? new KeyEventArgs(Keys.Return) : EventArgs.Empty);
                Application.DoEvents();
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number (0 -> 255)"));
                Assert.True(w.LockFree());
            }
            Assert.Equal(writes, w.Device.Count("write 28"));
        }

        // The room controllers 0509 and 050A show their set temperatures on a tab of their own
        // (hundredths of a degree in register 14) and write the day heating temperature back.
        static void DayHeatingOf(string station, int tab, string shown, Action<ModuleWindow> then = null)
        {
            using (ModuleWindow w = new ModuleWindow(station, "5:14=2150"))
            {
                w.Read();
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = tab;
                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                Assert.Equal(shown, day.Text);
                day.Text = "22.5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Leave", EventArgs.Empty);
                Assert.True(Written(w, "write 14..14 = 0x08CA"));
                day.Text = "250";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Leave", EventArgs.Empty);
                Application.DoEvents();
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number"));
                if (then != null)
                    then(w);
            }
        }

        // Selecting the backlight page fills it from register 142 and writes nothing back; an
        // afterglow setting chosen on it afterwards is written.
        internal static void BacklightPageWritesNothing(string station, string write)
        {
            using (ModuleWindow w = new ModuleWindow(station, "5:142=5"))
            {
                w.Read();
                ComboBox afterglow = w.Get<ComboBox>("Cb_Backlight_Afterglow");
                Control page = afterglow;
                while (!(page is TabPage))
                    page = page.Parent;
                w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)page;
                Assert.Equal(1, w.Get<ComboBox>("Cb_Backlight_Knob").SelectedIndex);
                Assert.False(w.Device.Logged("write 14"));
                afterglow.SelectedIndex = 1;
                Assert.True(Written(w, write));
            }
        }

        [Fact]
        public void Form_id_0509_fw_0109_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0509:006D", 2, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
            BacklightPageWritesNothing("5:0509:006D", "write 147..147 = 0x0008");
            // Register 25 shows residential presence and absolute correction side by side on the
            // settings-states page; choosing hotel writes bit 0 alone and leaves the correction.
            using (ModuleWindow w = new ModuleWindow("5:0509:006D", "5:25=0x0003"))
            {
                RadioButton absolute = w.Get<RadioButton>("Rb_ControllerSettings_TempCorr_Absolute");
                w.Get<TabControl>("tabControl1").SelectedTab = (TabPage)absolute.Parent.Parent;
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Residential").Checked && absolute.Checked);
                w.Get<RadioButton>("Rb_ControllerSettings_PresenceMode_Hotel").Checked = true;
                Assert.True(Written(w, "write 25..25 = 0x0002") && absolute.Checked);
                Assert.Equal(1, w.Device.Count("write 25..25"));
                ManualFanLeaveWritesRegister9(w);
                // A manual synchronization with an empty hour box is refused and the window goes on.
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = false;
                w.Get<TextBox>("TbSynchronizeHour").Text = "";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.True(w.Get<Button>("BtSynchronize").Enabled);
                // The module stops answering: reloading the settings page shows a read error.
                w.Device.Dispose();
                w.Raise("tabControl1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Read error!"));
            }
        }

        [Fact]
        public void Form_id_0509_fw_0110_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0509:006E", 2, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
            BacklightPageWritesNothing("5:0509:006E", "write 142..142 = 0x000D");
            using (ModuleWindow w = new ModuleWindow("5:0509:006E"))
            {
                ManualFanLeaveWritesRegister9(w);
            }
        }

        [Fact]
        public void Form_id_0509_fw_0112_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0509:0070", 2, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
            BacklightPageWritesNothing("5:0509:0070", "write 142..142 = 0x000D");
            // Firmware 112 (0x70) opens this window, with no firmware warning.
            using (ModuleWindow w = new ModuleWindow("5:0509:0070"))
            {
                Assert.IsType<Form_id_0509_fw_0112>(w.Form);
                Assert.DoesNotContain(w.Boxes.Texts, t => t.Contains("firmware"));
            }
            // The allowed modes read at opening (register 45) are not written back. Manual
            // synchronization: second 59 plus one carries into the minute (34:59 gives 0x3500);
            // a bad hour stops the sync but leaves the button and the reading enabled.
            using (ModuleWindow w = new ModuleWindow("5:0509:0070", "5:45=0x0003"))
            {
                w.Read();
                Assert.True(w.Get<CheckBox>("Chb_PresenceMode_Allowed_Comfort").Checked);
                Assert.False(w.Device.Logged("write 45..45"));
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = false;
                w.Get<TextBox>("TbSynchronizeMinute").Text = "34";
                w.Get<TextBox>("TbSynchronizeSeconds").Text = "59";
                w.Get<TextBox>("TbSynchronizeHour").Text = "x";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.True(w.Device.Logged("write 48..48 = 0x3500"));
                Assert.True(w.Get<Button>("BtSynchronize").Enabled);
                Assert.True(w.Get<Timer>("ReadingTimer").Enabled);
                ManualFanLeaveWritesRegister9(w);
            }
        }

        [Fact]
        public void Form_id_0509_fw_0113_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0509:0071", 2, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
            BacklightPageWritesNothing("5:0509:0071", "write 142..142 = 0x000D");
            using (ModuleWindow w = new ModuleWindow("5:0509:0071"))
            {
                ManualFanLeaveWritesRegister9(w);
                OutsideTempLeaveRestartsReading(w);
                // With PC time checked the year comes from the PC clock, also when its box is empty.
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = true;
                w.Get<TextBox>("TbSynchronizeYear").Text = "";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                int year = DateTime.Now.Year % 100;
                Assert.True(w.Device.Logged("write 51..51 = 0x" + (year / 10 * 16 + year % 10).ToString("X4")));
            }
        }

        [Fact]
        public void Form_id_050A_fw_0107_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:050A:006B", 4, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
        }
            [Fact]
        public void Form_id_0509_fw_0105_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0509:0069", 2, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
        }

        [Fact]
        public void Form_id_0509_fw_0106_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0509:006A", 2, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
            BacklightPageWritesNothing("5:0509:006A", "write 147..147 = 0x0008");
        }

        [Fact]
        public void Form_id_050A_fw_0102_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:050A:0066", 4, "21.50", w => FractionalSlaveCountFreesLock(w, "Leave"));
            // A comma decimal, as the message "0 -> 25,5" shows, writes tenths: 2,5 is 25.
            using (ModuleWindow w = new ModuleWindow("5:050A:0066"))
            {
                w.Get<TextBox>("Tb_ControllerSettings_LongPushTime").Text = "2,5";
                w.Raise("Tb_ControllerSettings_LongPushTime", "Leave", EventArgs.Empty);
                Assert.True(Written(w, "write 43..43 = 0x0019"));
            }
        }

        [Fact]
        public void Form_id_050A_fw_0102_ShowsInputOfItsStation()
        {
            // The reading timer lights DI1 from bit 8 of register 7 of the window's own station.
            using (ModuleWindow w = new ModuleWindow("5:050A:0066", "5:7=0x0100"))
            {
                w.Read();
                Assert.Equal(System.Drawing.Color.LightGreen, w.Get<Button>("btdi1").BackColor);
            }
        }

        [Fact]
        public void Form_id_050A_fw_0103_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:050A:0067", 4, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
            // The edit-modes page (index 1) shows on itself the edit modes that register 44 holds.
            using (ModuleWindow w = new ModuleWindow("5:050A:0067", "5:44=0x0006"))
            {
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 1;
                w.Raise("tabControl1", "SelectedIndexChanged", EventArgs.Empty);
                CheckBox day = w.Get<CheckBox>("Chb_EditModes_DayTemp");
                Assert.Same(tabs.TabPages[1], day.Parent);
                Assert.True(day.Checked);
                Assert.True(w.Get<CheckBox>("Chb_EditModes_NightTemp").Checked);
                Assert.False(w.Get<CheckBox>("Chb_EditModes_TempCorrection").Checked);
            }
            // The outputs page shows register 140: 5 is DO1 manual heat output (bits 0 and 2)
            // and DO2 manual (bit 1 clear).
            using (ModuleWindow w = new ModuleWindow("5:050A:0067", "5:140=5"))
            {
                w.Get<TabControl>("tabControl1").SelectedIndex = 6;
                w.Raise("tabControl1", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_DO1control_ManualHeatOutput").Checked);
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_DO2control_Manual").Checked);
            }
        }

        [Fact]
        public void Form_id_050A_fw_0104_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:050A:0068", 4, "21.50", w => FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
        }
            [Fact]
        public void Form_id_0034_fw_0101_ShowsOfflineActionAndWritesOnTime()
        {
            using (ModuleWindow w = new ModuleWindow("5:0034:0065", "5:3=5", "5:5=0x0101"))
            {
                w.Read();
                Assert.Equal(System.Drawing.SystemColors.Control, w.Get<Control>("TbModulHexa").BackColor);
                Assert.Equal("OC On", w.Get<ComboBox>("CbOfflineSSR1").Text);
                ComboBox onTime = w.Get<ComboBox>("CbSSROnTime3");
                onTime.Text = "12.5";
                w.Raise("CbSSROnTime3", "SelectedIndexChanged", EventArgs.Empty);
                Assert.True(Written(w, "write 11..11 = 0x007D"));
                // The address read at open is not written back.
                Assert.False(w.Device.Logged("write 3..3"));
                onTime.Text = "150";
                w.Raise("CbSSROnTime3", "SelectedIndexChanged", EventArgs.Empty);
                Application.DoEvents();
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number <0 - 100>"));
            }
        }
    }
}
