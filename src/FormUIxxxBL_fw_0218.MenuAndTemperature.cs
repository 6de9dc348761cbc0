/*
 * Event handlers of a device settings form: they run a check of analog input AI1 against a
 * calibrator, turn the baud-rate choice and typed setpoints into register writes, reload the
 * values of the selected tab, copy symbol registers between the device and display controls, and
 * handle menu and resize commands. Writes go through SetValue and SetMaskValue. Each read points
 * the shared mStatus variable at an address with CreateAndRegisterVariables, refreshes it through
 * mDriver.UpdateItem(mStatusItem) and then reads the raw value, so those three calls must keep
 * that order. The allowwrite flag is false while a tab is being read, so control changes made
 * during the read are not written back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0218 : Form
    {
        /// <summary>
        /// Guides an AI1 check: the user is asked to wire the calibrator, then the calibrator
        /// resistance and two mask writes are stepped in turn, and the resulting reading is graded.
        /// Thread.Sleep blocks the calling thread, and the sleeps add up to 23 seconds, so the form
        /// does not respond until this returns.
        /// </summary>
        private void kalibruj()
        {
            // A new calibrator object replaces whatever the field held before, on every run.
            kalibrator = new ModComTool.Calib();
            string message = "Connect calibrator on clips AI1 - AGND!";
            string caption = "Connect calibrator";

            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            // MessageBox.Show is modal, so no calibrator command is sent until the user presses
            // OK.
            result = MessageBox.Show(message, caption, buttons);
            TbInitialization.AppendText("Calibrating...test\r\n");
            // First step: 0 ohm on the calibrator, a wait so the value can settle, then the two
            // writes with 0x80 and 0x08 to the register given as 2.
            kalibrator.SET("R", 0.0);
            Thread.Sleep(3000);
            SetMaskValue(0x80, 0x80, 2);
            Thread.Sleep(4000);
            SetMaskValue(0xffff, 0x08, 2);
            Thread.Sleep(3000);
            // Second step: 1600 ohm, then the same 0x80 write followed by 0x40.
            kalibrator.SET("R", 1600.0);
            Thread.Sleep(3000);
            SetMaskValue(0x80, 0x80, 2);
            Thread.Sleep(4000);
            SetMaskValue(0xffff, 0x40, 2);
            Thread.Sleep(3000);
            // Final step: 975.6 ohm, the value that is then read back and graded.
            kalibrator.SET("R", 975.6);
            Thread.Sleep(3000);
            // Point the shared status variable at address 216 and refresh it before reading;
            // reading without the update would return a stale value. attributes is not declared in
            // this method, so it refers to a member of the class.
            CreateAndRegisterVariables(216);
            mDriver.UpdateItem(mStatusItem);
            // The cast to short reads the raw value as a signed 16-bit number, so a raw 0xFD93
            // (65427) becomes -621.
            double temp = (short)((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
            // Deviation in raw units from the expected -621. A reading of -600 gives devi 21 and,
            // after the two lines below, temp 0.21. A reading of -660 gives devi 39 and temp
            // -0.39.
            double devi = Math.Abs(temp + 621);
            temp += 621;
            temp = temp / 100;
            // F2 formats with the current culture's decimal separator, for example "0,21" or
            // "0.21".
            string number1 = String.Format("{0:F2}", temp);
            // Accepts a deviation below 30 raw units, which is 0.30 in the scaled value. A devi of
            // 21 prints |OK| and 39 prints |BAD|.
            if (devi < 30)
            {
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + devi.ToString() + "\tDevi. range: " + number1 + "°C\t|OK|\r\n");
            }
            else
            {
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + devi.ToString() + "\tDevi. range: " + number1 + "°C\t|BAD|\r\n");
            }
        }

        /// <summary>
        /// Maps the selected rate to a code from 10 (1200) to 17 (115200) and writes it into the
        /// high byte of the register given as 3.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing while a tab is being loaded (allowwrite false), so a combo value set
            // during a read is not written back.
            if (allowwrite)
            {
                // If the text matches none of these rates, br keeps its previous value and that
                // value is written again.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }

                // The code goes into the high byte, and mask 0xff00 leaves the low byte alone.
                // 9600 gives 13 << 8 = 0x0D00 = 3328.
                ushort temp = (ushort)(br << 8);
                SetMaskValue(0xff00,temp,3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Checks and writes the remote 2 maximum when the box loses focus.
        /// </summary>
        private void TbRemote2Max_Leave(object sender, EventArgs e)
        {
            try
            {
                // The XOR is true only when the value is at most 199.99 and above -200. 50 passes
                // (true ^ false). -200 fails because both sides are true, and 200 fails because
                // both are false.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99)
                    ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                {
                    // The lock on the form instance covers both the write and the lastvalue
                    // update.
                    System.Threading.Monitor.Enter(this);
                    // The device stores hundredths: 12.5 becomes 1250. Convert.ToInt64 rounds to
                    // the nearest whole number.
                    long temp = Convert.ToInt64((Convert.ToDouble(Tb_Rem2_Max.Text) * 100));
                    SetValue(temp, maxremote2);
                    lastvalue = Tb_Rem2_Max.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    // lastvalue is one field shared by every box, so this restores whatever text
                    // was saved last.
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Rem2_Max.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same range check and scaling as the remote 2 maximum, written to minremote4. This
        /// handler neither records lastvalue nor resets the text, so rejected text stays in the
        /// box.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99)
                   ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long temp = Convert.ToInt64((Convert.ToDouble(Tb_Rem4_Min.Text) * 100));
                    SetValue(temp, minremote4);
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }

        /// <summary>
        /// Loads the values for whichever tab is now selected. The match is on the tab page Name,
        /// so a renamed or unlisted page loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared for the length of the read, so handlers guarded by allowwrite (such as the
            // baud-rate combo) ignore the control changes the readers make.
            allowwrite = false;
            
            if (tabControl1.SelectedTab.Name == "TPTemperature") readTPTemperature();
            if (tabControl1.SelectedTab.Name == "TPHumidity") readTPHumidity();
            if (tabControl1.SelectedTab.Name == "TPDigital") readTPDigital();
            if (tabControl1.SelectedTab.Name == "TPSettings") readTPSettings();
            if (tabControl1.SelectedTab.Name == "TPModes") readTPModes();
            if (tabControl1.SelectedTab.Name == "TPSymbolControl") readTPSymbolControl();
            if (tabControl1.SelectedTab.Name == "TPUserPattern") readTPUserPattern();
            if (tabControl1.SelectedTab.Name == "TPRemote0") readTPRemote0();
            if (tabControl1.SelectedTab.Name == "TPRemote1") readTPRemote1();
            if (tabControl1.SelectedTab.Name == "TPRemote2") readTPRemote2();
            if (tabControl1.SelectedTab.Name == "TPRemote3") readTPRemote3();
            if (tabControl1.SelectedTab.Name == "TPRemote4") readTPRemote4();
            if (tabControl1.SelectedTab.Name == "TPCO2") readTPCO2();
            if (tabControl1.SelectedTab.Name == "TPBL") readBacklight();
            if (tabControl1.SelectedTab.Name == "TPTPG") readTPG();
            if (tabControl1.SelectedTab.Name == "TPAI") readTPAI();


            // Writes are allowed again only after the reader for the new tab has returned.
            allowwrite = true;
        }

        /// <summary>
        /// Reloads all six symbol registers into the two display controls when the inner tab
        /// changes to index 0 or 1. Other indices load nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                // Each of the six reads below uses the same steps: point the shared variable at
                // the address, update it, then read the raw Int64.
                RuntimeValueAttributes attributes;
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                long temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                // A remote-local register value serves two uses: it is the allow mask of
                // Display_Display and the value of Display_Remote, whose own allow mask is set to
                // 0xffff so every bit is allowed.
                Display_Display.SymbolRegisterAllow0 = temp;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = temp;
                
                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegisterAllow1 = temp;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = temp;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegisterAllow2 = temp;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = temp;

                // The display registers set only the values of Display_Display; their allow masks
                // came from the remote-local reads above.
                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegister0 = temp;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegister1 = temp;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegister2 = temp;
                // Only the index 1 branch repaints the two controls. The index 0 branch below
                // loads the same data without calling Refresh.
                Display_Display.Refresh();
                Display_Remote.Refresh();

            }

            // Same six reads and assignments as the index 1 branch.
            if (tabControl2.SelectedIndex == 0)
            {
                RuntimeValueAttributes attributes;
                CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                long temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegisterAllow0 = temp;
                Display_Remote.SymbolRegisterAllow0 = 0xffff;
                Display_Remote.SymbolRegister0 = temp;

                CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegisterAllow1 = temp;
                Display_Remote.SymbolRegisterAllow1 = 0xffff;
                Display_Remote.SymbolRegister1 = temp;

                CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegisterAllow2 = temp;
                Display_Remote.SymbolRegisterAllow2 = 0xffff;
                Display_Remote.SymbolRegister2 = temp;

                CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegister0 = temp;

                CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegister1 = temp;

                CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                temp = ((CommunicationVariable)mStatus).GetInt64(ValueSelection.Actual, out attributes, ValueTransformation.Raw);
                Display_Display.SymbolRegister2 = temp;
            }
        }

        /// <summary>
        /// Writes the three symbol registers of Display_Display back to the display symbol
        /// addresses, in order 0, 1, 2.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Display.SymbolRegister0, displaysymbols0);
            SetValue(Display_Display.SymbolRegister1, displaysymbols1);
            SetValue(Display_Display.SymbolRegister2, displaysymbols2);
        }

        /// <summary>
        /// Writes the three registers of Display_Remote back to the remote-local addresses, the
        /// same addresses that tabControl2 reads into the allow masks of Display_Display.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, EventArgs e)
        {
            SetValue(Display_Remote.SymbolRegister0, remotelocalsymbols0);
            SetValue(Display_Remote.SymbolRegister1, remotelocalsymbols1);
            SetValue(Display_Remote.SymbolRegister2, remotelocalsymbols2);
        }

        /// <summary>
        /// Each remote display handler writes its control's three registers to that remote's three
        /// symbol addresses.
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

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the register list form with false as its last argument. The open-setting-file item
        /// below passes true to the same constructor.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList lform = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            lform.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph gform = new graph_demo.FormGraph();
            gform.Show();
        }

        /// <summary>
        /// Writes every setting to EEPROM through writealltoeeprom.
        /// </summary>
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaximumSize is set before Size because WinForms limits Size to MaximumSize, so
            // growing to a height of 578 would otherwise be capped by the old limit.
            this.MaximumSize = new Size(780, 578);
            this.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shrinks back to a height of 465. The maximum is lowered first, which also clamps the
            // current size.
            this.MaximumSize = new Size(780, 465);
            this.Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList mform = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            mform.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The second column of the COMCHANNEL row for this channel is used as the host, and
            // the URL is opened through the shell.
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        /// <summary>
        /// Reads the settings again, then reruns the tab handler so the visible tab shows the new
        /// values. allowwrite is cleared during that read as well.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Widens the form to 760 and swaps the size buttons. Only the "service" user gets the
        /// taller 590 form with the initialization group shown.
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

        /// <summary>
        /// Shrinks the form to a width of 310 and always hides the initialization group.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 465);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }

        private void BTRelay1_Click(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        /// <summary>
        /// Saves the text when the box gets focus so a rejected entry can be put back. This
        /// overwrites the single shared lastvalue.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Writes the setpoint on Return. Other keys pass through with no effect. Pressing Return
        /// and then leaving the box writes the value a second time through the Leave handler.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
           
                try
                {
                   

                    if (e.KeyCode == Keys.Return)
                    {
                        // Accepts values above -200 up to 199.99, for the same XOR reason as the
                        // remote 2 maximum.
                        if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99)
                       ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200))
                        {
                            System.Threading.Monitor.Enter(this);
                            // Scaled to hundredths: 21.5 is sent as 2150.
                            long temp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));
                            SetValue(temp, settemp);
                            lastvalue = Tb_Temperature_SetTemp.Text;
                            System.Threading.Monitor.Exit(this);
                        }
                        else
                        {
                            string message = "Only number (-199,99 -> +199,99)";
                            string caption = "Only number (-199,99 -> +199,99)";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result;
                            result = MessageBox.Show(message, caption, buttons);
                            // Puts the text back to the value saved on Enter or after the last
                            // accepted write.
                            Tb_Temperature_SetTemp.Text = lastvalue;
                        }
                    }
                }
                catch (Exception Ex)
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
           
        }

        /// <summary>
        /// Checks and writes the setpoint on loss of focus, using the same range and scaling as the
        /// Return handler.
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99)
                    ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long temp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));
                    SetValue(temp, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTemp.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the day setpoint text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        /// <summary>
        /// Writes the day setpoint on Return, using the same range check and ×100 scaling as the
        /// setpoint box.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99)
                   ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        long temp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                        SetValue(temp, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the day setpoint on loss of focus. Each accepted value also becomes the new
        /// restore value.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99)
                    ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long temp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                    SetValue(temp, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayTemp.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }
        /// <summary>
        /// Saves the night setpoint text for restoring after a rejected entry.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        /// <summary>
        /// Writes the night setpoint on Return, using the same checks and scaling as the day
        /// setpoint.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99)
                   ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200))
                    {
                        System.Threading.Monitor.Enter(this);
                        long temp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                        SetValue(temp, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        System.Threading.Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the night setpoint on loss of focus.
        /// </summary>
        private void Tb_Temperature_SetNightTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99)
                    ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200))
                {
                    System.Threading.Monitor.Enter(this);
                    long temp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                    SetValue(temp, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    System.Threading.Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightTemp.Text = lastvalue;
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the shown-decimals text so a rejected entry can be put back.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        /// <summary>
        /// On Return, packs the shown-decimals and set-decimals values into one register. Only the
        /// shown value is range-checked here.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Both bounds, 0 and 2, are checked here. A fraction such as 1.6 passes and
                    // is rounded to 2 below.
                    if ((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0))
                    {
                        // Here the lock is released in finally, so a failure while parsing the
                        // set-decimals box still frees it before the outer catch runs.
                        System.Threading.Monitor.Enter(this);
                        try
                        {
                        // Convert.ToInt64 rounds halves to even, so 0.5 becomes 0 and 1.5 becomes
                        // 2.
                        short dshowplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecShowPlace.Text)));
                        // The set-decimals value is read from the other box as it stands. Text
                        // there that does not parse throws, and the outer catch then resets this
                        // box.
                        short dsetplace = (short)Convert.ToInt64((Convert.ToDouble(Tb_Temperature_DecSetPlace.Text)));

                        // The set places go in the high byte and the shown places in the low byte.
                        // Set 1 with shown 2 gives 0x0102 = 258.
                        long i = ((Convert.ToInt16((dsetplace) << 8) + (Convert.ToInt16(dshowplace))));
                        SetValue(i, decplaces1);

                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (0 -> 2)";
                        string caption = "Only number (0 -> 2)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_DecShowPlace.Text = lastvalue;
                    }
                }
            }
            catch (Exception Ex)
            {
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }
        
    }
}
