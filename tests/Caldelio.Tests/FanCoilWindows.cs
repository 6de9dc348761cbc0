using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// The fan-coil controller windows (FA010, FC010, FC013, FC015, FC020, FC091, FCR), each
    /// opened from the channel window against the device stand-in.
    /// </summary>
    [Collection("ui")]
    public class FanCoilWindows
    {
        /// <summary>The stand-in's log arrives a moment after the telegram.</summary>
        static bool Logged(ModuleWindow w, string text)
        {
            for (int i = 0; i < 30 && !w.Device.Logged(text); i++)
                System.Threading.Thread.Sleep(100);
            return w.Device.Logged(text);
        }

        static void Enter(ModuleWindow w, string box, string text)
        {
            w.Get<TextBox>(box).Text = text;
            w.Raise(box, "KeyDown", new KeyEventArgs(Keys.Enter));
        }

        [Fact]
        public void FormFC091_ShowsInputsAndWritesRHSpeed()
        {
            using (ModuleWindow w = new ModuleWindow("5:0502:0012", "5:7=0x0101", "5:142=0xC828", "5:143=0x1200", "5:33=3"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                Assert.Equal(Color.LightGreen, w.Get<Button>("btoutheat").BackColor);
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 9;
                Assert.True(tabs.SelectedTab.Contains(w.Get<TextBox>("Tb_RH_speed2")));
                // Speed 2 is the high byte as 0..255: 0xC8 shows 200.
                Assert.Equal("200", w.Get<TextBox>("Tb_RH_speed2").Text);
                Enter(w, "Tb_RH_speed3", "300");
                Assert.Contains("Only number (0 -> 255): Only number (0 -> 255)", w.Boxes.Texts);
                Enter(w, "Tb_RH_speed3", "120");
                Assert.True(Logged(w, "write 143..143 = 0x1278"));
                // Regulation mode 3 loaded from register 33 is not written back; choosing mode 1
                // writes 1 alone.
                tabs.SelectedIndex = 1;
                Assert.True(w.Get<RadioButton>("ChBox_Fan_regulation_mode_3").Checked);
                w.Get<RadioButton>("ChBox_Fan_regulation_mode_1").Checked = true;
                Assert.True(Logged(w, "write 33..33 = 0x0001"));
                Assert.Equal(1, w.Device.Count("write 33..33"));
                // Register 25 = 0: three fan stages and an NC valve; one stage (bits 4-5 = 10)
                // keeps the NC valve (bit 7) on reload.
                tabs.SelectedIndex = 2;
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_NumberFanStage_3").Checked);
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_ValvePolarity_NC").Checked);
                w.Get<RadioButton>("Rb_ControllerSettings_NumberFanStage_1").Checked = true;
                Assert.True(Logged(w, "write 25..25 = 0x0020"));
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 2;
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_ValvePolarity_NC").Checked);
                // PC time: the weekday goes to the high byte of register 49 as Monday = 1 to
                // Sunday = 7, as typed days go (a Sunday sent 0).
                int day = DateTime.Now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)DateTime.Now.DayOfWeek;
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = true;
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 49..49 = 0x0" + day));
            }
        }

        /// <summary>
        /// FC020: register 7 bit 0 lights fan output 1; the overview row keeps DI4 (bit 11) in
        /// slot 10 and the communication state (high byte of register 9) in slot 13; the
        /// temperature tab, once chosen, shows the day cooling temperature of register 17 in
        /// hundredths; it is refused outside -199.99..199.99 and written to register 17 in
        /// hundredths.
        /// </summary>
        static void FC020(string station, int temperatureTab)
        {
            using (ModuleWindow w = new ModuleWindow(station, "5:7=0x0801", "5:9=0x0200", "5:17=2250"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("BtDOFan1").BackColor);
                Assert.Equal("1", FormMain.FormResume[0][2, 10]);
                Assert.Equal("2", FormMain.FormResume[0][2, 13]);
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = temperatureTab;
                Assert.True(tabs.SelectedTab.Contains(w.Get<TextBox>("SetDayCoolingTemp")));
                Assert.Equal("22.50", w.Get<TextBox>("SetDayCoolingTemp").Text);
                Enter(w, "SetDayCoolingTemp", "250");
                Assert.Contains(w.Boxes.Texts, t => t.EndsWith("Only number (-199,99 -> +199,99)"));
                Enter(w, "SetDayCoolingTemp", "21.5");
                Assert.True(Logged(w, "write 17..17 = 0x0866"));
            }
        }

        [Fact]
        public void FormFC020_ShowsOutputsAndWritesCoolingTemp()
        {
            FC020("5:0501:000B", 2);
            // Manual synchronization: second 59 plus one carries into the minute (10:59 gives
            // 0x1100); a bad hour stops the sync with a message and leaves the button and the
            // reading enabled.
            using (ModuleWindow w = new ModuleWindow("5:0501:000B"))
            {
                w.Read();
                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = false;
                w.Get<TextBox>("TbSynchronizeMinute").Text = "10";
                w.Get<TextBox>("TbSynchronizeSeconds").Text = "59";
                w.Get<TextBox>("TbSynchronizeHour").Text = "x";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t == "Synchronize: Only number");
                Assert.True(Logged(w, "write 48..48 = 0x1100"));
                Assert.True(w.Get<Button>("BtSynchronize").Enabled);
                Assert.True(w.Get<Timer>("ReadingTimer").Enabled);
            }
        }

        [Fact]
        public void FormFC020_fw_0012_ShowsOutputsAndWritesCoolingTemp()
        {
            FC020("5:0501:000C", 2);
            // Register 25 = 0x0090: two fan stages (bits 4-5 = 1), valve exercise off, NO
            // polarity.
            using (ModuleWindow w = new ModuleWindow("5:0501:000C", "5:25=0x0090"))
            {
                w.Read();
                w.Get<TabControl>("tabControl1").SelectedIndex = 1;
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_NumberOfFanStage_2").Checked);
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_ValveExcercise_Off").Checked);
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_ValvePolarity_NO").Checked);
            }
        }

        [Fact]
        public void FormFC020_fw_0100_ShowsOutputsAndWritesCoolingTemp()
        {
            FC020("5:0501:0064", 2);
            // Register 25 = 0x00D0: two fan stages, valve exercise on, NO polarity; choosing Off
            // clears bit 6. An address above 255 writes nothing to register 3.
            using (ModuleWindow w = new ModuleWindow("5:0501:0064", "5:25=0x00D0", "5:3=0x0D05"))
            {
                w.Read();
                w.Get<TabControl>("tabControl1").SelectedIndex = 1;
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_NumberOfFanStage_2").Checked);
                Assert.True(w.Get<RadioButton>("Rb_ControllerSettings_ValveExcercise_On").Checked);
                w.Get<RadioButton>("Rb_ControllerSettings_ValveExcercise_Off").Checked = true;
                Assert.True(Logged(w, "write 25..25 = 0x0090"));
                w.Get<ComboBox>("CbNewAddress").Text = "300";
                w.Raise("writeAllToEepromToolStripMenuItem", "Click", EventArgs.Empty);
                Assert.Contains("Set error!: Invalid address!", w.Boxes.Texts);
                Assert.False(w.Device.Logged("write 3..3"));
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            }
        }

        [Fact]
        public void FormFC020_fw_0102_ShowsOutputsAndWritesCoolingTemp()
        {
            FC020("5:0501:0066", 1);
            using (ModuleWindow w = new ModuleWindow("5:0501:0066"))
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
        }

        /// <summary>
        /// FA010, FC010, FC013, FC015 and FCR: register 7 bit 8 lights DI1; the show time is refused above 25.5
        /// and written to the low byte of register 41 in tenths.
        /// </summary>
        static void ShowTime(string station, string openAs = null)
        {
            using (ModuleWindow w = openAs == null ? new ModuleWindow(station, "5:7=0x0100", "5:41=0x0300") : ModuleWindow.OpenAs(openAs, station, "5:7=0x0100", "5:41=0x0300"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                Enter(w, "Tb_ControllerSettings_ShowTime", "30");
                Assert.Contains(w.Boxes.Texts, t => t.EndsWith("Only number (0 -> 25.5)"));
                Enter(w, "Tb_ControllerSettings_ShowTime", "1.5");
                Assert.True(Logged(w, "write 41..41 = 0x030F"));
            }
        }

        /// <summary>
        /// FA010, FC010, FC013, FC015 and FCR: as ShowTime, a tab click keeps the menu in view, and the settings values tab, once chosen,
        /// shows the sensor correction of register 36 in hundredths (125 shows 1.25); one Enter
        /// writes once.
        /// </summary>
        static void SensorCorrectionAndShowTime(string station, string openAs, int valuesTab, Action<ModuleWindow> more = null)
        {
            string[] regs = { station, "5:7=0x0100", "5:41=0x0300", "5:36=125", "5:10=0x1200" };
            using (ModuleWindow w = openAs == null ? new ModuleWindow(regs) : ModuleWindow.OpenAs(openAs, regs))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                TabControl tabs = w.Get<TabControl>("tabControl1");
                // A click on a tab leaves the menu in view: the window itself does not scroll.
                w.Raise("tabControl1", "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, tabs.GetTabRect(1).X + 5, tabs.GetTabRect(1).Y + 5, 0));
                Assert.Equal(Point.Empty, w.Form.AutoScrollPosition);
                tabs.SelectedIndex = valuesTab;
                TextBox corr = w.Get<TextBox>("Tb_ControllerSettings_TempSensorCorr");
                Assert.True(tabs.SelectedTab.Contains(corr));
                Assert.Equal("1.25", corr.Text);
                Enter(w, "Tb_ControllerSettings_ShowTime", "30");
                Assert.Contains(w.Boxes.Texts, t => t.EndsWith("Only number (0 -> 25.5)"));
                Enter(w, "Tb_ControllerSettings_ShowTime", "1.5");
                Assert.Equal(1, w.Device.Count("write 41..41 = 0x030F"));
                if (more != null)
                    more(w);
            }
        }

        /// <summary>
        /// Parity Even, then None, on the serial settings: None clears the parity bit that Even
        /// set in register 4 and keeps its stop bits.
        /// </summary>
        internal static void ParityNoneAfterEven(ModuleWindow w, string even, string none)
        {
            ComboBox parity = w.Get<ComboBox>("Cb_SerialPortSettings_Parity");
            parity.SelectedItem = "Even";
            Assert.True(Logged(w, "write 4..4 = " + even));
            parity.SelectedItem = "None";
            Assert.True(Logged(w, "write 4..4 = " + none));
        }

        /// <summary>
        /// FC010: parity None after Even on the serial page, then F5 reloads the settings: the
        /// presence modes it shows are not written back.
        /// </summary>
        static void ParityAndReloadOfFC010(ModuleWindow w)
        {
            w.Get<TabControl>("tabControl1").SelectedIndex = 5;
            ParityNoneAfterEven(w, "0x0001", "0x0000");
            w.Get<TabControl>("tabControl1").SelectedIndex = 0;
            w.Get<CheckBox>("Chb_PresenceMode_Allowed_Comfort").Checked = true;
            w.Raise(null, "KeyDown", new KeyEventArgs(Keys.F5));
            Assert.Equal(1, w.Device.Count("write 45..45"));
        }

        /// <summary>
        /// FC010: a typed time of 34:59 is taken one second ahead and carried into the minute,
        /// in BCD: register 48 gets 0x3500.
        /// </summary>
        static void TypedTimeOfFC010(ModuleWindow w)
        {
            w.Get<TextBox>("TbSynchronizeMinute").Text = "34";
            w.Get<TextBox>("TbSynchronizeSeconds").Text = "59";
            w.Get<TextBox>("TbSynchronizeHour").Text = "12";
            w.Get<ComboBox>("CbSynchronizeDay").Text = "Monday";
            w.Get<TextBox>("TbSynchronizeDaynumber").Text = "7";
            w.Get<TextBox>("TbSynchronizeMonth").Text = "3";
            w.Get<TextBox>("TbSynchronizeYear").Text = "2026";
            w.Raise("BtSynchronize", "Click", EventArgs.Empty);
            Assert.True(Logged(w, "write 48..48 = 0x3500"));
        }

        [Fact]
        public void FormFC010_fw_0019_ShowsInputsAndWritesShowTime()
        {
            SensorCorrectionAndShowTime("5:0500:0013", null, 8, w =>
            {
                ParityAndReloadOfFC010(w);
                TypedTimeOfFC010(w);
            });
            // Two stop bits and no parity (register 4 = 0x0002) show parity "None".
            using (ModuleWindow w = new ModuleWindow("5:0500:0013", "5:4=0x0002"))
            {
                w.Read();
                w.Get<TabControl>("tabControl1").SelectedIndex = 5;
                Assert.Equal("None", w.Get<ComboBox>("Cb_SerialPortSettings_Parity").Text);
                Assert.Equal("Two", w.Get<ComboBox>("Cb_SerialPortSettings_StopBits").Text);
            }
        }

        [Fact]
        public void FormFC010_fw_0101_ShowsInputsAndWritesShowTime()
        {
            SensorCorrectionAndShowTime("5:0500:0065", null, 8, w =>
            {
                ParityAndReloadOfFC010(w);
                TypedTimeOfFC010(w);
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            });
        }

        [Fact]
        public void FormFC010_fw_0102_ShowsInputsAndWritesShowTime()
        {
            SensorCorrectionAndShowTime("5:0500:0066", null, 8, w =>
            {
                ParityAndReloadOfFC010(w);
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            });
        }

        [Fact]
        public void FormFC010_fw_1101_ShowsInputsAndWritesShowTime()
        {
            SensorCorrectionAndShowTime("5:0500:044D", null, 8, ParityAndReloadOfFC010);
        }

        [Fact]
        public void FormFCR010_fw_0102_OpensAsAndWritesShowTime()
        {
            // Parity None after Even clears the parity bit of register 4.
            SensorCorrectionAndShowTime("5:0505:0066", "FormFCR010_fw_0102", 8, w =>
            {
                w.Get<TabControl>("tabControl1").SelectedIndex = 5;
                ParityNoneAfterEven(w, "0x0001", "0x0000");
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            });
        }

        /// <summary>
        /// FC010 also shows the fan start delay on the settings page: the high byte of register
        /// 40 in tens of seconds. "Log(1)" for the DI1 latch on the inputs page sets bit 0 of
        /// registers 30 and 37 and leaves register 31; "Create register list" in the Tools menu
        /// opens one register-list window.
        /// </summary>
        [Fact]
        public void FormFC010_OpensAsAndWritesManualHeatAndLatch()
        {
            using (ModuleWindow w = ModuleWindow.OpenAs("FormFC010", "5:0505:0010", "5:7=0x0100", "5:10=0x1200", "5:36=125", "5:40=0x0300"))
            {
                w.Read();
                Assert.Equal(Color.LightGreen, w.Get<Button>("btdi1").BackColor);
                w.Get<TabControl>("tabControl1").SelectedIndex = 8;
                Assert.Equal("1.25", w.Get<TextBox>("Tb_ControllerSettings_TempSensorCorr").Text);
                Assert.Equal("30", w.Get<TextBox>("Tb_ControllerSettings_FanStartDelay").Text);
                Enter(w, "Cb_Outputs_ManualOverHeat_Value", "120");
                Assert.Contains("Only number (0 -> 100): Only number (0 -> 100)", w.Boxes.Texts);
                Enter(w, "Cb_Outputs_ManualOverHeat_Value", "40");
                Assert.Equal(1, w.Device.Count("write 10..10 = 0x1228"));
                w.Get<TabControl>("tabControl1").SelectedIndex = 3;
                w.Get<ComboBox>("Cb_Digital_LatchStateDI1Enabled").SelectedItem = "Log(1)";
                Assert.True(Logged(w, "write 30..30 = 0x0001"));
                Assert.True(Logged(w, "write 37..37 = 0x0001"));
                Assert.False(w.Device.Logged("write 31.."));
                // "Log(0)" sets the same DI1 bit of register 30 and clears it in register 37.
                w.Get<ComboBox>("Cb_Digital_LatchStateDI1Enabled").SelectedItem = "Log(0)";
                Assert.True(Logged(w, "write 37..37 = 0x0000"));
                Assert.Equal(2, w.Device.Count("write 30..30 = 0x0001"));
                ToolStripMenuItem tools = w.Get<ToolStripMenuItem>("toolsToolStripMenuItem");
                ToolStripMenuItem create = w.Get<ToolStripMenuItem>("createRegisterFileToolStripMenuItem");
                Assert.Same(tools, create.OwnerItem);
                Assert.Equal("Create register list", create.Text);
                create.PerformClick();
                Form[] lists = Application.OpenForms.Cast<Form>().Where(f => f is FormRegisterList).ToArray();
                foreach (Form f in lists)
                    f.Close();
                Assert.Single(lists);
            }
        }

        [Fact]
        public void FormFC013_OpensAsAndWritesShowTime()
        {
            // Parity None clears the Even bit of register 4.
            SensorCorrectionAndShowTime("5:0505:0010", "FormFC013", 8, w =>
            {
                ParityNoneAfterEven(w, "0x0001", "0x0000");
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            });
        }

        [Fact]
        public void FormFC013_fw_0019_OpensAsAndWritesShowTime()
        {
            // Parity None clears the Even bit of register 4.
            SensorCorrectionAndShowTime("5:0505:0013", "FormFC013_fw_0019", 8, w => ParityNoneAfterEven(w, "0x0001", "0x0000"));
        }

        [Fact]
        public void FormFC013_fw_0104_OpensAsAndWritesShowTime()
        {
            ShowTime("5:0505:0068", "FormFC013_fw_0104");

            // The regulator page shows the show time of register 41 in tenths (25 shows 2.5);
            // opening the window and going back to the room page show the allowed (register 45)
            // and chosen (register 22) presence modes without writing them back; parity None
            // clears the Even bit of register 4; a manual synchronization at 30:59 writes the
            // next second, 31:00, as BCD to register 48; one with an empty year gives the
            // synchronize button back.
            using (ModuleWindow w = ModuleWindow.OpenAs("FormFC013_fw_0104", "5:0505:0068", "5:45=0x0001", "5:22=0x0001", "5:41=0x0319"))
            {
                w.Read();
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 8;
                Assert.Equal("2.5", w.Get<TextBox>("Tb_ControllerSettings_ShowTime").Text.Replace(',', '.'));
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 0;
                Assert.True(w.Get<CheckBox>("Chb_PresenceMode_Allowed_Comfort").Checked);
                ParityNoneAfterEven(w, "0x0001", "0x0000");
                Assert.False(w.Device.Logged("write 45.."));
                Assert.False(w.Device.Logged("write 22.."));

                w.Get<CheckBox>("ChbSynchronizePCTime").Checked = false;
                w.Get<TextBox>("TbSynchronizeMinute").Text = "30";
                w.Get<TextBox>("TbSynchronizeSeconds").Text = "59";
                w.Get<TextBox>("TbSynchronizeHour").Text = "10";
                w.Get<ComboBox>("CbSynchronizeDay").Text = "Monday";
                w.Get<TextBox>("TbSynchronizeDaynumber").Text = "14";
                w.Get<TextBox>("TbSynchronizeMonth").Text = "12";
                w.Get<TextBox>("TbSynchronizeYear").Text = "2026";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.True(Logged(w, "write 48..48 = 0x3100"));
                w.Get<TextBox>("TbSynchronizeYear").Text = "";
                w.Raise("BtSynchronize", "Click", EventArgs.Empty);
                Assert.Contains(w.Boxes.Texts, t => t == "Synchronize: Only number");
                Assert.True(w.Get<Button>("BtSynchronize").Enabled);
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            }
        }

        [Fact]
        public void FormFCR013_fw_0104_OpensAsAndWritesShowTime()
        {
            // The manual heat value: one Enter refuses 120 once and writes nothing, 40 goes to
            // the low byte of register 10.
            SensorCorrectionAndShowTime("5:0505:0068", "FormFCR013_fw_0104", 8, w =>
            {
                Enter(w, "Cb_Outputs_ManualOverHeat_Value", "120");
                Assert.Single(w.Boxes.Texts, t => t.EndsWith("Only number (0 -> 100)"));
                Assert.False(w.Device.Logged("write 10..10"));
                Enter(w, "Cb_Outputs_ManualOverHeat_Value", "40");
                Assert.True(Logged(w, "write 10..10 = 0x1228"));
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            });
            // With two stop bits the parity shows None; the fan minimum is the whole of register
            // 39 and the time schedule step the high byte of register 38; the backlight page
            // loads register 142 without writing it back.
            using (ModuleWindow w = ModuleWindow.OpenAs("FormFCR013_fw_0104", "5:0505:0068", "5:4=0x0002", "5:38=0x0F32", "5:39=500"))
            {
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 5;
                Assert.Equal("None", w.Get<ComboBox>("Cb_SerialPortSettings_Parity").Text);
                Assert.Equal("Two", w.Get<ComboBox>("Cb_SerialPortSettings_StopBits").Text);
                tabs.SelectedIndex = 8;
                Assert.Equal("5.00", w.Get<TextBox>("TbFanMinimum").Text);
                Assert.Equal("15", w.Get<TextBox>("Tb_ControllerSettings_TimeSchedStep").Text);
                tabs.SelectedIndex = 10;
                Assert.Equal(0, w.Get<ComboBox>("Cb_Backlight_Mode").SelectedIndex);
                Assert.False(w.Device.Logged("write 142.."));
            }
        }

        [Fact]
        public void FormFCR010_fw_0104_OpensAsAndWritesShowTime()
        {
            ShowTime("5:0505:0068", "FormFCR010_fw_0104");
            // Opening the window and the mode page load the allowed modes of register 45 without
            // writing them back; with two stop bits the parity shows None, and None after Even
            // clears the parity bit of register 4 and keeps the stop bits.
            using (ModuleWindow w = ModuleWindow.OpenAs("FormFCR010_fw_0104", "5:0505:0068", "5:45=0x0001", "5:4=0x0002"))
            {
                TabControl tabs = w.Get<TabControl>("tabControl1");
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 0;
                Assert.True(w.Get<CheckBox>("Chb_PresenceMode_Allowed_Comfort").Checked);
                Assert.False(w.Device.Logged("write 45.."));
                tabs.SelectedIndex = 5;
                Assert.Equal("None", w.Get<ComboBox>("Cb_SerialPortSettings_Parity").Text);
                ParityNoneAfterEven(w, "0x0003", "0x0002");
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            }
        }

        [Fact]
        public void FormFC015_ShowsInputsAndWritesShowTime()
        {
            // Parity None clears the Even bit of register 4; an air quality band of 12.4 is
            // written rounded, as 12, to register 0x8a.
            SensorCorrectionAndShowTime("5:0504:0010", null, 3, w =>
            {
                ParityNoneAfterEven(w, "0x0001", "0x0000");
                Enter(w, "TbAQPband", "12.4");
                Assert.True(Logged(w, "write 138..138 = 0x000C"));
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            });
        }

        [Fact]
        public void FormFCR015_fw_0101_OpensAsAndWritesShowTime()
        {
            // The CO2 band takes a dot as the decimal mark: 250.0 goes to register 138 as 250.
            SensorCorrectionAndShowTime("5:0505:0065", "FormFCR015_fw_0101", 3, w =>
            {
                Enter(w, "TbAQPband", "250.0");
                Assert.True(Logged(w, "write 138..138 = 0x00FA"));
            });
        }

        [Fact]
        public void FormFA010_fw_0104_ShowsInputsAndWritesShowTime()
        {
            SensorCorrectionAndShowTime("5:050C:0068", null, 8);
            // With two stop bits the parity shows None, and None after Even clears the parity
            // bit of register 4 and keeps the stop bits.
            using (ModuleWindow w = new ModuleWindow("5:050C:0068", "5:4=0x0002"))
            {
                w.Get<TabControl>("tabControl1").SelectedIndex = 5;
                Assert.Equal("None", w.Get<ComboBox>("Cb_SerialPortSettings_Parity").Text);
                ParityNoneAfterEven(w, "0x0003", "0x0002");
                Id0092And0509Windows.FractionalSlaveCountFreesLock(w, "KeyDown", "Leave");
            }
        }
    }
}
