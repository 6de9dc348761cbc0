/*
 * Handles the menu, tabs, buttons and text boxes of a device settings form, plus a guided
 * calibration of the AI1 input, and turns user input into register writes through SetValue and
 * SetMaskValue. Register reads follow one sequence: CreateAndRegisterVariables selects an address,
 * mDriver.UpdateItem(mStatusItem) fetches it, and mStatus is then read as an Int64. The allowwrite
 * field is cleared while tabControl1 reloads a tab, so change handlers such as the baud rate combo
 * do not write the values being loaded. Temperature text boxes share the lastvalue field, which is
 * stored on Enter or after a successful write and restored when input is rejected.
 */
using System;
using System.Drawing;
using System.Threading;



using System.Windows.Forms;
using System.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Diagnostics;
using ModComTool;


namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0217 : System.Windows.Forms.Form
    {
        #region Calibration

        /// <summary>
        /// Runs a three-step calibration of AI1 against an external calibrator, blocking the UI
        /// thread with fixed sleeps between steps. At 0.0 and 1600.0 it sets the calibrator, starts
        /// calibration with bit 7 of register 2, then writes a further command value. At 975.6 it
        /// only reads back a measurement and reports whether the deviation is within tolerance.
        /// </summary>
        private void kalibruj()
        {
            // A new calibrator object is created on every run and stored in the kalibrator field,
            // so later steps use this instance.
            kalibrator = new ModComTool.Calib();

            // je spravne pripojen kalibrator

            string message = "Connect calibrator on clips AI1 - AGND!";
            string caption = "Connect calibrator";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            // The operator must confirm the wiring first, because the modal box blocks until OK is
            // pressed and only then does the calibrator start driving the input.
            result = MessageBox.Show(message, caption, buttons);

            TbInitialization.AppendText("Calibrating...test\r\n");
            // First point at 0.0; the 3 s sleep gives the calibrator output time to settle before
            // the device samples it.
            kalibrator.SET("R", 0.0);
            Thread.Sleep(3000);
            // Mask 128 with value 128 touches only bit 7 of register 2; the 4 s sleep that follows
            // lets the device finish sampling before the next command.
            this.SetMaskValue(128, 128, 2);//spusteni kalibrace bitem 7 nyz 2 registr. spusti se kalibrace signalu AI1-AGND

            Thread.Sleep(4000);
            // Mask 65535 lets the value 8 replace the whole register; per the existing comment
            // this stores the offset in EEPROM, and it must come after the sampling step above.
            this.SetMaskValue(65535, 8, 2);//spusteni nastaveni offsetu a zapsani do eeprom
            Thread.Sleep(3000);

            // Second calibration point; the same sample-then-store pair follows, this time with
            // command value 64 instead of 8.
            kalibrator.SET("R", 1600.0);
            Thread.Sleep(3000);

            this.SetMaskValue(128, 128, 2);//spusteni kalibrace bitem 7 nyz 2 registr. spusti se kalibrace signalu AI1-AGND
            Thread.Sleep(4000);

            this.SetMaskValue(65535, 64, 2);//spusteni nastaveni offsetu a zapsani do eeprom
            Thread.Sleep(3000);

            // Check point: no calibration command is sent here, the device reading at this
            // resistance is only compared against the expected value.
            kalibrator.SET("R", 975.6);
            Thread.Sleep(3000);

            // Reads register 0x00d8 by the usual register, update, read sequence; the value is
            // cast to short so a 16-bit reading above 32767 becomes negative.
            this.CreateAndRegisterVariables(0x00d8);
            mDriver.UpdateItem(mStatusItem);
            short im = (short)((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);

            // i1 is the signed offset of the reading from the expected point; for example, im =
            // -600 gives i1 = 21 and i2 = 21.
            double i1 = (im) + 621.0;//rozdil namerene hodnoty od ocekavane v bodech => PT1000
            double i2 = Math.Abs(i1);//vypocitani devitace v bodech
            // Same sum as i1, divided by 100 below to express it in degrees. For example, 21
            // points becomes 0.21, and t1 is "0.21" with two decimals; the decimal separator
            // follows the current culture.
            double i3 = (im) + 621.0;//vypocitani devitace v celsiech
            i3 = i3 / 100; //delani z bodu na celsia
            String t1 = String.Format("{0:F2}", i3);//seriovani 2 desetina mista pro pohled v listboxu

            // The pass test uses the absolute deviation i2, so readings above or below the
            // expected value are treated alike. For example, i2 = 29 is OK and i2 = 30 is BAD.
            if (i2 < 30)
            { //maximalni mozna devitace je 30 bodu
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + i2.ToString() + "\tDevi. range: " + t1 + "°C\t|OK|\r\n");
            }
            else
            {
                TbInitialization.AppendText("AI1 (PT1000 -6,25°C)\tDev. pieces: " + i2.ToString() + "\tDevi. range: " + t1 + "°C\t|BAD|\r\n");
            }
        }

        #endregion Calibration
        #region UI

        /// <summary>
        /// Converts the chosen baud rate into a code from 10 (1200) to 17 (115200) and writes it
        /// into the high byte of register 3. Nothing is written while allowwrite is false, so
        /// setting the combo during a tab reload does not echo back to the device.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (allowwrite == true)
            {
                // If the text matches none of the eight strings, br keeps whatever value it held
                // before.
                if (CbBaudrate.Text == "1200") { br = 10; }
                if (CbBaudrate.Text == "2400") { br = 11; }
                if (CbBaudrate.Text == "4800") { br = 12; }
                if (CbBaudrate.Text == "9600") { br = 13; }
                if (CbBaudrate.Text == "19200") { br = 14; }
                if (CbBaudrate.Text == "38400") { br = 15; }
                if (CbBaudrate.Text == "57600") { br = 16; }
                if (CbBaudrate.Text == "115200") { br = 17; }

                // ustaveni baudrate do bitu 15-8 maskou cely byte *256
                ushort brint = (ushort)(br << 8);
                // Example: 9600 gives br = 13, and 13 << 8 = 0x0D00. Mask 0xFF00 limits the write
                // to bits 15-8, leaving the low byte of register 3 to the device.
                SetMaskValue(0xFF00, brint, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }


        /// <summary>
        /// Writes the Remote 2 maximum as hundredths when the text box loses focus; invalid text
        /// shows a message and restores lastvalue.
        /// </summary>
        private void TbRemote2Max_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The XOR is true only when the first test is true and the second is false, so the
                // accepted range is -200 < x <= 199.99. For example, 50 passes (true ^ false),
                // -250 fails (true ^ true) and 300 fails (false ^ false). Text that does not parse
                // throws and lands in the catch.
                if ((Convert.ToDouble(Tb_Rem2_Max.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem2_Max.Text) <= -200))
                {
                    // Holds the form's monitor only around the write and the lastvalue update.
                    Monitor.Enter(this);
                    // Scales to hundredths: 21.5 becomes 2150. Convert.ToInt64 rounds the double
                    // rather than truncating it.
                    long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Rem2_Max.Text) * 100));
                    SetValue(valuetowrite, maxremote2);
                    // Only a successful write updates lastvalue, so a later rejection reverts to
                    // this value.
                    lastvalue = Tb_Rem2_Max.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Rem2_Max.Text = lastvalue;
                }
            }
            catch (Exception)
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
        /// Writes the Remote 4 minimum with the same range test and scaling as the Remote 2
        /// maximum.
        /// </summary>
        private void TbRemote4Min_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Rem4_Min.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Rem4_Min.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Rem4_Min.Text) * 100));
                    SetValue(valuetowrite, minremote4);
                    Monitor.Exit(this);
                }
                else
                {
                    // On rejection here the text box keeps the rejected text and lastvalue is left
                    // unchanged.
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
        }



        /// <summary>
        /// Reloads the controls of the newly selected tab from the device. The name checks are
        /// independent ifs, so a tab whose name matches none of them loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so that change handlers fired while the read methods fill controls do
            // not write those values back to the device.
            allowwrite = false;

            if (tabControl1.SelectedTab.Name == "TPTemperature")
            {
                readTPTemperature();
            }

            if (tabControl1.SelectedTab.Name == "TPHumidity")
            {
                readTPHumidity();
            }

            if (tabControl1.SelectedTab.Name == "TPDigital")
            {
                readTPDigital();
            }

            if (tabControl1.SelectedTab.Name == "TPSettings")
            {
                readTPSettings();
            }

            if (tabControl1.SelectedTab.Name == "TPModes")
            {
                readTPModes();
            }

            if (tabControl1.SelectedTab.Name == "TPSymbolControl")
            {
                readTPSymbolControl();
            }

            if (tabControl1.SelectedTab.Name == "TPUserPattern")
            {
                readTPUserPattern();
            }

            if (tabControl1.SelectedTab.Name == "TPRemote0")
            {
                readTPRemote0();
            }

            if (tabControl1.SelectedTab.Name == "TPRemote1")
            {
                readTPRemote1();
            }

            if (tabControl1.SelectedTab.Name == "TPRemote2")
            {
                readTPRemote2();
            }

            if (tabControl1.SelectedTab.Name == "TPRemote3")
            {
                readTPRemote3();
            }

            if (tabControl1.SelectedTab.Name == "TPRemote4")
            {
                readTPRemote4();
            }

            if (tabControl1.SelectedTab.Name == "TPCO2")
            {
                readTPCO2();
            }

            if (tabControl1.SelectedTab.Name == "TPBL")
            {
                readBacklight();
            }

            if (tabControl1.SelectedTab.Name == "TPTPG")
            {
                readTPG();
            }

            if (tabControl1.SelectedTab.Name == "TPAI")
            {
                readTPAI();
            }

            // Write-back is enabled again only after the tab's read has finished.
            allowwrite = true;
        }

        #endregion UI

        /// <summary>
        /// Loads the symbol registers into both symbol display controls whenever inner tab 0 or 1
        /// is selected; any other index does nothing. Each of the six reads follows the register,
        /// update, read order, and tempid must be read straight after each UpdateItem because the
        /// next CreateAndRegisterVariables changes which register mStatus holds.
        /// </summary>
        private void tabControl2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 1)
            {
                // Each remotelocalsymbols value is used twice: as the allow mask of
                // Display_Display and as the symbol register of Display_Remote.
                this.CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegisterAllow0 = tempid;
                // Display_Remote gets an all-ones allow mask (0xFFFF), so every one of its 16
                // symbol bits is enabled.
                Display_Remote.SymbolRegisterAllow0 = 0xFFFF;
                Display_Remote.SymbolRegister0 = tempid;

                this.CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegisterAllow1 = tempid;
                Display_Remote.SymbolRegisterAllow1 = 0xFFFF;
                Display_Remote.SymbolRegister1 = tempid;

                this.CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegisterAllow2 = tempid;
                Display_Remote.SymbolRegisterAllow2 = 0xFFFF;
                Display_Remote.SymbolRegister2 = tempid;

                // The display symbol registers only set Display_Display's symbols, which are then
                // filtered by the allow masks loaded above.
                this.CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegister0 = tempid;

                this.CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegister1 = tempid;

                this.CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegister2 = tempid;


                // Only the index 1 branch forces a repaint of both controls; the index 0 branch
                // sets the same properties without calling Refresh.
                Display_Display.Refresh();
                Display_Remote.Refresh();
            }

            if (tabControl2.SelectedIndex == 0)
            {
                this.CreateAndRegisterVariables(remotelocalsymbols0);
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes attributes;
                long tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegisterAllow0 = tempid;
                Display_Remote.SymbolRegisterAllow0 = 0xFFFF;
                Display_Remote.SymbolRegister0 = tempid;

                this.CreateAndRegisterVariables(remotelocalsymbols1);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegisterAllow1 = tempid;
                Display_Remote.SymbolRegisterAllow1 = 0xFFFF;
                Display_Remote.SymbolRegister1 = tempid;

                this.CreateAndRegisterVariables(remotelocalsymbols2);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegisterAllow2 = tempid;
                Display_Remote.SymbolRegisterAllow2 = 0xFFFF;
                Display_Remote.SymbolRegister2 = tempid;

                this.CreateAndRegisterVariables(displaysymbols0);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegister0 = tempid;

                this.CreateAndRegisterVariables(displaysymbols1);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegister1 = tempid;

                this.CreateAndRegisterVariables(displaysymbols2);
                mDriver.UpdateItem(mStatusItem);
                tempid = ((CommunicationVariable)mStatus).GetInt64(0, out attributes, ValueTransformation.Scaling);
                Display_Display.SymbolRegister2 = tempid;
            }
        }


        /// <summary>
        /// When symbols change on Display_Display, writes all three of its symbol registers through
        /// SetValue to the fixed targets 73, 74 and 75, even if only one register changed.
        /// </summary>
        private void display_V22_SymbolRegisterChange(object sender, System.EventArgs e)
        {

            SetValue(Display_Display.SymbolRegister0, 73);
            SetValue(Display_Display.SymbolRegister1, 74);
            SetValue(Display_Display.SymbolRegister2, 75);
        }

        /// <summary>
        /// Same write-back for Display_Remote, to the fixed targets 70, 71 and 72.
        /// </summary>
        private void display_V21_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(Display_Remote.SymbolRegister0, 70);
            SetValue(Display_Remote.SymbolRegister1, 71);
            SetValue(Display_Remote.SymbolRegister2, 72);
        }

        /// <summary>
        /// The Remote0 to Remote4 handlers below follow one pattern: each control's three registers
        /// go to its own remoteNsymbols0-2 targets.
        /// </summary>
        private void display_Remote0_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote0.SymbolRegister0, remote0symbols0);
            SetValue(display_Remote0.SymbolRegister1, remote0symbols1);
            SetValue(display_Remote0.SymbolRegister2, remote0symbols2);
        }

        private void display_Remote1_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote1.SymbolRegister0, remote1symbols0);
            SetValue(display_Remote1.SymbolRegister1, remote1symbols1);
            SetValue(display_Remote1.SymbolRegister2, remote1symbols2);
        }

        private void display_Remote2_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote2.SymbolRegister0, remote2symbols0);
            SetValue(display_Remote2.SymbolRegister1, remote2symbols1);
            SetValue(display_Remote2.SymbolRegister2, remote2symbols2);
        }

        private void display_Remote3_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote3.SymbolRegister0, remote3symbols0);
            SetValue(display_Remote3.SymbolRegister1, remote3symbols1);
            SetValue(display_Remote3.SymbolRegister2, remote3symbols2);
        }

        private void display_Remote4_SymbolRegisterChange(object sender, System.EventArgs e)
        {
            SetValue(display_Remote4.SymbolRegister0, remote4symbols0);
            SetValue(display_Remote4.SymbolRegister1, remote4symbols1);
            SetValue(display_Remote4.SymbolRegister2, remote4symbols2);
        }


        #region MenuStrip

        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The false flag and the true flag in openSettingFileToolStripMenuItem_Click are the
            // only difference between the two ways this menu opens FormRegisterList.
            FormRegisterList frm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, false);
            frm.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frm = new graph_demo.FormGraph();
            frm.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // MaximumSize is set before Size so the new height is not clipped by an older, smaller
            // maximum.
            this.MaximumSize = new Size(780, 578);
            this.Size = new Size(780, 578);
        }

        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MaximumSize = new Size(780, 465);
            this.Size = new Size(780, 465);
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frm = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluUI, channel, true);
            frm.Show();
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rereads the settings, then reruns the tab handler so the current tab is reloaded
            // with allowwrite suppressed during the reload.
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
        }

        #endregion MenuStrip

        #region Buttons

        /// <summary>
        /// Widens the form to 760. Only the "service" user gets the taller 590 layout with the
        /// initialization group; everyone else gets 465 with the group hidden.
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
        /// Shrinks to the narrow 310 layout and swaps which resize button is shown.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 465);
            GbInitialization.Visible = false;
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
        }


        /// <summary>
        /// Both relay buttons pass their relay number (1 or 2) to SetRelayValue.
        /// </summary>
        private void BTRelay1_Click(object sender, EventArgs e)
        {
            SetRelayValue(1);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        #endregion Buttons
        #region TextBox

        /// <summary>
        /// Remembers the text on focus so a rejected entry can be reverted; lastvalue is shared
        /// with the other text boxes.
        /// </summary>
        private void Tb_Temperature_SetTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTemp.Text;
        }

        /// <summary>
        /// Commits the setpoint on Return; the Leave handler runs the same check and write, so a
        /// value confirmed with Return is written again when focus leaves.
        /// </summary>
        private void Tb_Temperature_SetTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys fall through without any parsing, so typing is never interrupted by a
                // message.
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));
                        SetValue(valuetowrite, settemp);
                        lastvalue = Tb_Temperature_SetTemp.Text;
                        Monitor.Exit(this);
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
            }
            catch (Exception)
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
        /// Writes the setpoint when focus leaves, with the same range test -200 &lt; x &lt;= 199.99
        /// and hundredths scaling (for example, 21.5 gives 2150).
        /// </summary>
        private void Tb_Temperature_SetTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetTemp.Text) * 100));
                    SetValue(valuetowrite, settemp);
                    lastvalue = Tb_Temperature_SetTemp.Text;
                    Monitor.Exit(this);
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
            catch (Exception)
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
        /// The day and night temperature handlers below repeat the setpoint pattern: Enter saves
        /// lastvalue, while Return and Leave each validate, scale by 100 and write to their own
        /// target.
        /// </summary>
        private void Tb_Temperature_SetDayTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayTemp.Text;
        }

        private void Tb_Temperature_SetDayTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                        SetValue(valuetowrite, setdaytemp);
                        lastvalue = Tb_Temperature_SetDayTemp.Text;
                        Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetDayTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayTemp.Text) * 100));
                    SetValue(valuetowrite, setdaytemp);
                    lastvalue = Tb_Temperature_SetDayTemp.Text;
                    Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayTemp.Text = lastvalue;
            }
        }


        private void Tb_Temperature_SetNightTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightTemp.Text;
        }

        private void Tb_Temperature_SetNightTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200))
                    {
                        Monitor.Enter(this);
                        long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                        SetValue(valuetowrite, setnighttemp);
                        lastvalue = Tb_Temperature_SetNightTemp.Text;
                        Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }

        private void Tb_Temperature_SetNightTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= 199.99) ^ (Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) <= -200))
                {
                    Monitor.Enter(this);
                    long valuetowrite = (Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightTemp.Text) * 100));
                    SetValue(valuetowrite, setnighttemp);
                    lastvalue = Tb_Temperature_SetNightTemp.Text;
                    Monitor.Exit(this);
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
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightTemp.Text = lastvalue;
            }
        }


        private void Tb_Temperature_DecShowPlace_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_DecShowPlace.Text;
        }

        /// <summary>
        /// Writes the decimal places on Return, packing the "set" places into the high byte and the
        /// "show" places into the low byte of one value.
        /// </summary>
        private void Tb_Temperature_DecShowPlace_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only 0 to 2 is accepted for the shown places; a fraction such as 1.5 passes
                    // this test and is then rounded by Convert.ToInt64.
                    if (Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) <= 2 && Convert.ToDouble(Tb_Temperature_DecShowPlace.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        // The inner try/finally releases the monitor even when parsing
                        // Tb_Temperature_DecSetPlace throws.
                        try
                        {
                        short DecSP = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecShowPlace.Text));
                        short DecSPa = (short)Convert.ToInt64(Convert.ToDouble(Tb_Temperature_DecSetPlace.Text));
                        // Example: set places 1 and show places 2 give (1 << 8) + 2 = 258.
                        long valuetowrite = (Convert.ToInt16((DecSPa << 8)) + Convert.ToInt16(DecSP));
                        SetValue(valuetowrite, decplaces1);
                        lastvalue = Tb_Temperature_DecShowPlace.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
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
            catch (Exception)
            {
                // This catch also handles a Tb_Temperature_DecSetPlace value that fails to parse,
                // but the message and the revert apply to Tb_Temperature_DecShowPlace.
                string message = "Only number (0 -> 2)";
                string caption = "Only number (0 -> 2)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_DecShowPlace.Text = lastvalue;
            }
        }
        #endregion
    }
}
