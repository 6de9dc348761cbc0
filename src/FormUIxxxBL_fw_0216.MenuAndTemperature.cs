/*
 * Drives a module's settings window: it runs a resistor calibration check on input AI1, turns UI
 * edits (baud rate, setpoints, decimal places, symbol displays, relays) into register writes, and
 * reloads tab contents when the user switches tabs. Writes go through SetValue and SetMaskValue,
 * while every read uses the same sequence: CreateAndRegisterVariables, then
 * mDriver.UpdateItem(mStatusItem), then mStatus.GetInt64. The shared allowwrite flag is cleared
 * while tabControl1_SelectedIndexChanged refreshes a tab, so control changes made during that
 * refresh are not sent back. The shared lastvalue field holds a box's text from before editing, so
 * rejected input can be put back.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.Data;

using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0216 : Form
    {
        #region Kalibrator
        /// <summary>
        /// Runs a fixed calibration sequence on AI1. The calibrator is set to a resistance, a mask
        /// write with 2 as its last argument goes to the module, and after the zero and high points
        /// a PT1000-range resistance is read back and judged. The sleeps add up to 23 seconds
        /// (3000+4000+3000+3000+4000+3000+3000 ms) and block the calling thread the whole time.
        /// Each one separates a calibrator change from the next module write.
        /// </summary>
        private void kalibruj()
        {
            // A new calibrator object is created on each run and kept in the kalibrator field.
            kalibrator = new ModComTool.Calib();

            String sMessage = "Connect calibrator on clips AI1 - AGND!";
            String sCaption = "Connect calibrator";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            // The result is not inspected; with only an OK button, the box holds the sequence
            // until the user confirms the wiring.
            result = MessageBox.Show(sMessage, sCaption, buttons);


            TbInitialization.AppendText("Calibrating...test\r\n");

            //resistor 0
            kalibrator.SET("R", 0.0);
            Thread.Sleep(3000);
            // Mask and value are both 128, so only that single bit is addressed; the same write is
            // repeated before the high point.
            SetMaskValue(128, 128, 2); //0x80

            Thread.Sleep(4000);
            //esit kalibraci 0
            SetMaskValue(ushort.MaxValue, 8, 2); //0x08

            Thread.Sleep(3000);
            //resistor near max
            kalibrator.SET("R", 1600);
            Thread.Sleep(3000);
            SetMaskValue(128, 128, 2); //0x80

            Thread.Sleep(4000);
            //esit kalibraci max
            SetMaskValue(ushort.MaxValue, 64, 2); //0x40
            Thread.Sleep(3000);

            //resistor PT1000
            kalibrator.SET("R", 975.6);
            Thread.Sleep(3000);

            // Register 216 is registered, refreshed through the driver and then read, in the same
            // register, update, read order used for every read in this form.
            CreateAndRegisterVariables(216);
            mDriver.UpdateItem(mStatusItem);

            // The cast to short takes the reading as a signed 16-bit value, so a register holding
            // 0xFD93 becomes -621 rather than 64915. Here attributes is a field, not a local as in
            // the tab handlers.
            double okvalue = (short)mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
            // The expected reading is -621, so deviation is the distance from it in raw counts: a
            // reading of -600 gives 21, and -650 gives 29.
            double deviation = Math.Abs(okvalue + 621);
            // temp keeps the sign of the offset and is divided by 100 for display: -600 gives 0.21
            // and -650 gives -0.29. The value is shown with two decimals in the current culture's
            // format.
            double temp = okvalue + 621;
            temp /= 100;
            String tempvalue = String.Format("{0:F2}", temp);
            // Anything under 30 counts passes: -600 (21) and -650 (29) report OK, while -580 (41)
            // reports BAD. A deviation of exactly 30 is BAD.
            if (deviation < 30)
            { TbInitialization.AppendText("AI1 (PT1000 -6,25°C)" + "\t" + "Dev. pieces: " + deviation.ToString() + "\t"  + "Devi. range: " + tempvalue + "°C" + "\t" + "|OK|" + "\r\n"); }
            else
                 { TbInitialization.AppendText("AI1 (PT1000 -6,25°C)" + "\t" + "Dev. pieces: " + deviation.ToString() + "\t"  + "Devi. range: " + tempvalue + "°C" + "\t" + "|BAD|" + "\r\n"); }
        }
        #endregion
        #region Baudrate
        /// <summary>
        /// Turns the chosen baud rate into a code from 10 (1200) to 17 (115200) and writes it into
        /// the high byte of the word addressed by 3 in SetMaskValue.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite is false while tabControl1_SelectedIndexChanged runs the tab read
            // methods, so a combo change caused by that refresh is not written back.
            if (allowwrite)
            {
                // Text that matches none of the listed rates leaves br at its previous value,
                // which is then written again.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }

                // The code is shifted into the high byte to line up with the 0xFF00 mask: 9600
                // gives code 13, so tmp is 0x0D00 (3328).
                ushort tmp = (ushort)(br << 8);
                SetMaskValue(0xFF00, tmp, 3);
                // The background returns to the normal window colour once the write has been sent.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }
        #endregion
        #region ManualEditRemote2Max
        /// <summary>
        /// Validates the Remote 2 maximum when its box loses focus, writes it in hundredths to
        /// maxremote2 and remembers it as lastvalue; invalid input brings back lastvalue instead.
        /// </summary>
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the number is at most 199.99 and above -200.00. For
                // example, 150 gives true XOR false and is accepted, while -250 gives true XOR
                // true and 250 gives false XOR false, so both are rejected.
                if (((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Rem2_Max.Text) <= -200.00))))
                {
                    // The write and the lastvalue update happen while the form's monitor is held.
                    Monitor.Enter(this);
                    // Scaling by 100 stores two decimals as an integer, so 21.5 becomes 2150;
                    // Convert.ToInt64 rounds to the nearest whole number, with ties going to even.
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100);
                    SetValue(temp, maxremote2);
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String sMessage = "Only number (-199,99 -> +199,99)";
                    String sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessage, sCaption, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }
        #endregion
        #region ManualEditRemote4Min
        /// <summary>
        /// Uses the same check, scaling and locked write as the Remote 2 handler, targeting
        /// minremote4. However, lastvalue is neither updated nor used here, so rejected text stays
        /// in the box after the message.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Rem4_Min.Text) <= -200.00))))
                {
                    Monitor.Enter(this);
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100);
                    SetValue(temp, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    String sMessage = "Only number (-199,99 -> +199,99)";
                    String sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessage, sCaption, buttons);
                }
            }
            catch (Exception) {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
            }
        }
        #endregion

        #region TabControl
        /// <summary>
        /// Reloads the newly selected tab by matching its Name against a fixed list; a tab whose
        /// name is not listed reads nothing. allowwrite stays false for the whole dispatch, so
        /// control changes made by the read methods do not trigger writes, and it is set true again
        /// at the end.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            allowwrite = false;
            if (tabControl1.SelectedTab.Name == "TPTemperature") { readTPTemperature(); }
            if (tabControl1.SelectedTab.Name == "TPHumidity") { readTPHumidity(); }
            if (tabControl1.SelectedTab.Name == "TPDigital") { readTPDigital(); }
            if (tabControl1.SelectedTab.Name == "TPSettings") { readTPSettings(); }
            if (tabControl1.SelectedTab.Name == "TPModes") { readTPModes(); }
            if (tabControl1.SelectedTab.Name == "TPSymbolControl") { readTPSymbolControl(); }
            if (tabControl1.SelectedTab.Name == "TPUserPattern") { readTPUserPattern(); }
            if (tabControl1.SelectedTab.Name == "TPRemote0") { readTPRemote0(); }
            if (tabControl1.SelectedTab.Name == "TPRemote1") { readTPRemote1(); }
            if (tabControl1.SelectedTab.Name == "TPRemote2") { readTPRemote2(); }
            if (tabControl1.SelectedTab.Name == "TPRemote3") { readTPRemote3(); }
            if (tabControl1.SelectedTab.Name == "TPRemote4") { readTPRemote4(); }
            if (tabControl1.SelectedTab.Name == "TPCO2") { readTPCO2(); }
            if (tabControl1.SelectedTab.Name == "TPBL") { readBacklight(); }
            if (tabControl1.SelectedTab.Name == "TPTPG") { readTPG(); }
            if (tabControl1.SelectedTab.Name == "TPAI") { readTPAI(); }
            allowwrite = true;
        }
        #endregion
        #region TabControl2
        /// <summary>
        /// Loads three symbol-allow registers and three display symbol registers into the two
        /// symbol display controls. Each remotelocalsymbols value becomes Display_Display's allow
        /// word and Display_Remote's symbol word. Display_Remote's own allow word is set to 0xFFFF,
        /// all 16 bits.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Index 1 and index 0 read the same registers in the same order; only index 1 repaints
            // both controls afterwards, and other indexes do nothing.
            if (tabControl2.SelectedIndex == 1)
            {
                // Each value comes from its own register, update and read triple, kept together
                // and in that order.
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegisterAllow0 = temp;
                Display_Remote.SymbolRegisterAllow0 = 0xFFFF;
                Display_Remote.SymbolRegister0 = temp;
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegisterAllow1 = temp;
                Display_Remote.SymbolRegisterAllow1 = 0xFFFF;
                Display_Remote.SymbolRegister1 = temp;
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegisterAllow2 = temp;
                Display_Remote.SymbolRegisterAllow2 = 0xFFFF;
                Display_Remote.SymbolRegister2 = temp;
                // The display symbol words go only to Display_Display; Display_Remote takes its
                // symbol words from the allow registers read above.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegister0 = temp;
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegister1 = temp;
                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegister2 = temp;
               // Refresh makes both controls repaint with the values just loaded.
               Display_Display.Refresh();
               Display_Remote.Refresh();
            }
            if (tabControl2.SelectedIndex == 0)
            {
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegisterAllow0 = temp;
                Display_Remote.SymbolRegisterAllow0 = 0xFFFF;
                Display_Remote.SymbolRegister0 = temp;
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegisterAllow1 = temp;
                Display_Remote.SymbolRegisterAllow1 = 0xFFFF;
                Display_Remote.SymbolRegister1 = temp;
                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegisterAllow2 = temp;
                Display_Remote.SymbolRegisterAllow2 = 0xFFFF;
                Display_Remote.SymbolRegister2 = temp;
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegister0 = temp;
                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegister1 = temp;
                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = mStatus.GetInt64(ValueSelection.RegisterValue, out attributes, ValueTransformation.ConvertToNumeralSystem);
                Display_Display.SymbolRegister2 = temp;
            }
        }
        #endregion
        #region Display

        /// <summary>
        /// When its symbol register changes, Display_Display's three symbol words are sent with
        /// SetValue to fixed register numbers 73, 74 and 75.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Display.SymbolRegister0, 73);
            SetValue(Display_Display.SymbolRegister1, 74);
            SetValue(Display_Display.SymbolRegister2, 75);
        }

        /// <summary>
        /// Display_Remote's three symbol words are sent to fixed register numbers 70, 71 and 72.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {

            SetValue(Display_Remote.SymbolRegister0, 70);
            SetValue(Display_Remote.SymbolRegister1, 71);
            SetValue(Display_Remote.SymbolRegister2, 72);
        }
        #endregion
        #region Remote

        /// <summary>
        /// Each remote display writes its three symbol words to that remote's three register
        /// fields; the five handlers differ only in the control and fields they use.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        private void display_Remote1_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        private void display_Remote2_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        private void display_Remote4_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }

        #endregion

        #region UIChanges
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the register list for this module and channel. The final false is the only
        /// difference from the open-setting-file item, which passes true.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            registerList.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, separate graph window.
            graph_demo.FormGraph form = new graph_demo.FormGraph();
            form.Show();          
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // MaximumSize is raised before Size, so the 578-pixel height is not capped by the
                // older limit; the close item uses 465 instead.
                this.MaximumSize = new System.Drawing.Size(780, 578);
                this.Size = new System.Drawing.Size(780, 578);

        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // Lowering MaximumSize first also holds the form to the shorter 465-pixel height.
                this.MaximumSize = new System.Drawing.Size(780, 465);
                this.Size = new System.Drawing.Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList registerList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            registerList.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        { Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]); }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rereads the settings, then reruns the tab handler so the visible tab is refilled,
            // with allowwrite cleared during that refill.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Widens the form to 760 by 465 with the initialization group hidden. Only when
        /// FormMain.programuser is "service" does it grow to 590 high and show the group. The two
        /// size buttons swap visibility, so one is shown at a time.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(760, 465);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            GbInitialization.Visible = false;
            if (FormMain.programuser == "service")
            { 
                ChangeFormSize(760, 590);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Narrows the form to 310 wide and hides the initialization group for every user.
            ChangeFormSize(310, 465);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }
        #endregion

        #region Relay
        private void BTRelay1_Click(object sender, EventArgs e)
        {
            // The two relay buttons differ only in the relay number passed to SetRelayValue.
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }
        #endregion
        #region SETTINGSMANUAL
        #region SetTempManual
        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            // The text is saved on entry so the KeyDown or Leave handler can undo a rejected edit.
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation and the write to settemp; other keys pass
        /// through untouched. The accepted range and scaling match the Remote 2 handler (above
        /// -200.00, at most 199.99, stored in hundredths), so 22.5 is sent as 2250.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))))
                    {
                        Monitor.Enter(this);
                        long temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                        SetValue(temp, settemp);
                        // Updating lastvalue after the write makes the sent value the new fallback
                        // for later rejections.
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String sMessage = "Only number (-199,99 -> +199,99)";
                        String sCaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessage, sCaption, buttons);
                        Tb_Temperature_SetTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Performs the same check and write on focus loss, so pressing Return and then leaving the
        /// box sends the value twice, once from each handler.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200.00))))
                {
                    Monitor.Enter(this);
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100);
                    SetValue(temp, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String sMessage = "Only number (-199,99 -> +199,99)";
                    String sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }
        #endregion
        #region SetDayTempManual
        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            // The day setpoint box follows the same Enter, KeyDown and Leave pattern as the
            // setpoint box above, writing to setdaytemp.
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        /// <summary>
        /// Return sends the value in hundredths to setdaytemp, so -5.25 becomes -525; out-of-range
        /// or non-numeric text brings back lastvalue.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))))
                    {
                        Monitor.Enter(this);
                        long temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                        SetValue(temp, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String sMessage = "Only number (-199,99 -> +199,99)";
                        String sCaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessage, sCaption, buttons);
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss repeats the Return-key check and write for the day setpoint.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200.00))))
                {
                    Monitor.Enter(this);
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100);
                    SetValue(temp, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String sMessage = "Only number (-199,99 -> +199,99)";
                    String sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessage, sCaption, buttons);
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }
        #endregion
        #region SetNightTempManual
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            // The night setpoint text is saved on entry so a rejected edit can be restored.
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        /// <summary>
        /// Return writes the value in hundredths to setnighttemp, so 18 becomes 1800; out-of-range
        /// or non-numeric text brings back lastvalue.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))))
                    {
                        Monitor.Enter(this);
                        long temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                        SetValue(temp, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        String sMessage = "Only number (-199,99 -> +199,99)";
                        String sCaption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessage, sCaption, buttons);
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus loss repeats the Return-key check and write for the night setpoint.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200.00))))
                {
                    Monitor.Enter(this);
                    long temp = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100);
                    SetValue(temp, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String sMessage = "Only number (-199,99 -> +199,99)";
                    String sCaption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(sMessage, sCaption, buttons);
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String sMessage = "Only number (-199,99 -> +199,99)";
                String sCaption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }
        #endregion
        #region DecShowPlaceManual

        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            // The shown-decimals text is saved on entry so a rejected edit can be restored.
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        /// <summary>
        /// On Return, packs the decimal-place counts of two boxes into one word for decplaces1: the
        /// set box goes in the high byte and the shown box in the low byte.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only the shown value is range-checked, against 0 and 2.
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0))
                    {
                        // This write uses try/finally, so the monitor is released even if parsing
                        // or SetValue throws; the exception then still reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds, so an accepted 1.6 is sent as 2.
                        short tempshow = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        // The DecSetPlace box is parsed here without a range check of its own;
                        // non-numeric text there ends in the outer catch, which restores only the
                        // shown box.
                        short tempset = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Set 1 and show 2 give (1 << 8) + 2 = 258, which is 0x0102.
                        long temp = (Convert.ToInt16(tempset << 8) + Convert.ToInt16(tempshow));
                        SetValue(temp, decplaces1);
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        String sMessage = "Only number (0 -> 2)";
                        String sCaption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(sMessage, sCaption, buttons);
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }

            }
            catch (Exception)
            {
                // A parse failure in either decimal box lands here and restores the shown box from
                // lastvalue.
                String sMessage = "Only number (0 -> 2)";
                String sCaption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(sMessage, sCaption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }
        #endregion
        #endregion
    }
}
