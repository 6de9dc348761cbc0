using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// Module windows of type ids 0504 and 0506 and the time program window, each opened from the
    /// channel window against the device stand-in: values shown, one setting written, a value out
    /// of range refused.
    /// </summary>
    [Collection("ui")]
    public class Id0504And0506Windows
    {
        // The stand-in logs a request a moment after it answers it.
        static bool Written(ModuleWindow w, string text)
        {
            for (int i = 0; i < 40 && !w.Device.Logged(text); i++)
                System.Threading.Thread.Sleep(50);
            return w.Device.Logged(text);
        }

        // What a click on the middle of the first menu entry of the window lands on.
        static Control AtMenu(ModuleWindow w)
        {
            MenuStrip menu = w.Get<MenuStrip>("menuStrip1");
            Rectangle item = menu.Items[0].Bounds;
            return w.Form.GetChildAtPoint(new Point(menu.Left + item.X + item.Width / 2, menu.Top + item.Y + item.Height / 2));
        }

        // The fan-coil controllers show their set temperatures (hundredths of a degree in
        // register 14) on a tab of their own and write the day heating temperature back.
        static void DayHeatingOf(string station, int tab, string shown, Action<ModuleWindow> then = null)
        {
            using (ModuleWindow w = new ModuleWindow(station, "5:14=2150"))
            {
                w.Read();
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = tab;
                TextBox day = w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp");
                // The box sits on the tab that loads it, and the tabs leave the menu free.
                Assert.True(tabs.SelectedTab.Contains(day));
                Assert.Same(w.Get<MenuStrip>("menuStrip1"), AtMenu(w));
                Assert.Equal(shown, day.Text);
                day.Text = "22.5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Leave", EventArgs.Empty);
                Assert.True(Written(w, "write 14..14 = 0x08CA"));
                // The decimal comma that the messages show: 1,5 degrees gives 150.
                day.Text = "1,5";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Leave", EventArgs.Empty);
                Assert.True(Written(w, "write 14..14 = 0x0096"));
                day.Text = "250";
                w.Raise("Tb_Temperature_SetDayHeatingTemp", "Leave", EventArgs.Empty);
                Application.DoEvents();
                Assert.Contains(w.Boxes.Texts, t => t.Contains("Only number"));
                if (then != null)
                    then(w);
            }
        }

        [Fact]
        public void Form_id_0504_fw_0100_ShowsAndWritesDayHeatingTemperature()
        {
            // Its menu entries sit under Main and Tools, and both fit the menu strip.
            DayHeatingOf("5:0504:0100", 4, "21.50", w => Assert.Equal(ToolStripItemPlacement.Main, w.Get<ToolStripMenuItem>("toolsToolStripMenuItem").Placement));
        }

        [Fact]
        public void Form_id_0504_fw_0103_ShowsDayHeatingTemperatureAndWritesEditMode()
        {
            // This firmware's window shows the set temperatures without editing them; the edit
            // modes (bits of register 44) are written from their check boxes.
            using (ModuleWindow w = new ModuleWindow("5:0504:0103", "5:14=2150", "5:44=0x0001"))
            {
                w.Read();
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 4;
                Assert.Equal("21.50", w.Get<TextBox>("Tb_Temperature_SetDayHeatingTemp").Text);
                w.Get<CheckBox>("Chb_EditModes_DayTemp").Checked = true;
                Assert.True(Written(w, "write 44..44 = 0x0003"));
                // P band in tenths to register 26: 12.5 gives 125.
                w.Get<TextBox>("Tb_ControllerSettings_PBand").Text = "12.5";
                w.Raise("Tb_ControllerSettings_PBand", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(Written(w, "write 26..26 = 0x007D"));
            }
        }

        [Fact]
        public void Form_id_0504_fw_0104_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0504:0104", 4, "21.50", w => Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
        }

        [Fact]
        public void Form_id_0504_fw_0104_TimeScheduleWritesToItsStation()
        {
            // The window hands its own station to the time program, which writes the day to it.
            using (ModuleWindow w = new ModuleWindow("5:0504:0104"))
            {
                w.Raise("timeScheduleToolStripMenuItem", "Click", EventArgs.Empty);
                Grafy.FormTimeprogram tp = null;
                foreach (Form f in Application.OpenForms)
                    if (f is Grafy.FormTimeprogram)
                        tp = (Grafy.FormTimeprogram)f;
                try
                {
                    Ui.Get<TextBox>(tp, "TbTime6").Text = "07:30";
                    Ui.Raise(tp, "button10", "Click", EventArgs.Empty);
                    Assert.True(Written(w, "write 63..63 = 0x002D"));
                }
                finally
                {
                    tp.Close();
                }
            }
        }

        [Fact]
        public void Form_id_0506_fw_10201_ShowsAndWritesDayHeatingTemperature()
        {
            // Firmware 10201 stands in register 1 as the decimal number 10201 (0x27D9).
            DayHeatingOf("5:0506:27D9", 2, "21.50", w => Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
        }

        [Fact]
        public void Form_id_0506_fw_0113_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0506:0113", 2, "21.50", w => Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave"));
        }

        [Fact]
        public void Form_id_0506_fw_0105_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0506:0105", 2, "21.50");
        }

        [Fact]
        public void Form_id_0506_fw_0112_ShowsAndWritesDayHeatingTemperature()
        {
            DayHeatingOf("5:0506:0112", 2, "21.50", w => Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "Leave"));
        }

        [Fact]
        public void FormTimeprogram_ShowsMondayAndWritesTheProgram()
        {
            // Monday's first entry: register 53 the time (36 = 06:00), register 54 the period
            // (1 = precomfort); the five entries after it stay at 00:00 and sort before it.
            using (ModuleWindow w = new ModuleWindow("5:0506:27D9", "5:53=36", "5:54=1"))
            {
                w.Raise("timeScheduleToolStripMenuItem", "Click", EventArgs.Empty);
                Grafy.FormTimeprogram tp = null;
                foreach (Form f in Application.OpenForms)
                    if (f is Grafy.FormTimeprogram)
                        tp = (Grafy.FormTimeprogram)f;
                Assert.NotNull(tp);
                try
                {
                    Assert.Equal("06:00", Ui.Get<TextBox>(tp, "TbTime6").Text);
                    Assert.Equal("Precomfort", Ui.Get<ComboBox>(tp, "CbState6").Text);
                    Ui.Get<TextBox>(tp, "TbTime6").Text = "25:00";
                    Ui.Raise(tp, "button9", "Click", EventArgs.Empty);
                    Application.DoEvents();
                    Assert.Contains(w.Boxes.Texts, t => t.Contains("Wrong time format!"));
                    Ui.Get<TextBox>(tp, "TbTime6").Text = "07:30";
                    Ui.Get<ComboBox>(tp, "CbState6").Text = "Economy";
                    Ui.Raise(tp, "button10", "Click", EventArgs.Empty);
                    Assert.True(Written(w, "write 63..63 = 0x002D"));
                    Assert.True(Written(w, "write 64..64 = 0x0002"));
                }
                finally
                {
                    tp.Close();
                }
            }
        }
    }
}
