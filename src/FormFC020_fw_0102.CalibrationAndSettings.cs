/*
 * Runs a bench calibration of four analog inputs through a serial-port calibrator, and maps form
 * controls onto masked writes to numbered device settings. The calibration routine prompts the
 * operator and opens the calibrator port. For each checked range it selects the input type in
 * target 52, steps the calibrator through a low and a high point while writing commands into
 * target 2, then applies a midpoint, reads the status variable back and grades it OK or BAD. The
 * other handlers share the allowwrite gate and the value and lastvalue fields. Check boxes, radio
 * buttons and combo boxes write bit fields, while text boxes validate a number, scale it and write
 * it, restoring lastvalue on bad input.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormFC020_fw_0102 : Form
    {
        /// <summary>
        /// Runs the whole calibration on the calling thread, blocking it with Thread.Sleep for
        /// about 15 to 16 seconds per checked range, plus the operator dialogs. Ranges run in a
        /// fixed order: 1600 Ohm, 5000 Ohm, 20 mA, then 10 V. With none checked, only the connect,
        /// disconnect and end-setting steps run. Any exception skips everything still pending in
        /// the try block, is logged and shown, and ReadingTimer is re-enabled.
        /// </summary>
        private void kalibrujCalys10()
        {
            // Lets pending window messages run once before the long blocking sequence starts.
            Application.DoEvents();
            try
            {
                // deviation is the absolute error in raw counts and is used for the pass test.
                // devises keeps the sign and is rescaled to the unit printed in the log.
                double deviation;
                double devises;
                ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes runtimeValueAttributes;

                // The operator confirms the wiring before the port is opened; any way of closing
                // this box continues the routine.
                string messageBoxText = "Connect calibrator on clips AI1 - AGND";
                string caption = "Connect calibrator";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                // The half-second pause after opening comes before the first command is written.
                // REM is sent ahead of any range or output command, and LOC is written only on the
                // normal exit path.
                CalibratorSerialPort.Open();
                Thread.Sleep(500);
                CalibratorSerialPort.Write("REM\n");
                TbInitialization.AppendText("Calibrator connected\r\n");
                TbInitialization.AppendText("Calibrating...\r\n");

                // 1600 Ohm block: the reading is compared with 8000 counts at an 800 Ohm output,
                // and the signed error is divided by 10 for the Ohm column. Example: a reading of
                // 8013 gives deviation 13, which is under 20, so it logs OK with 1.3 Ohm. A
                // reading of 7975 gives 25 and logs BAD with -2.5.
                if (Chb1600Ohm.Checked)
                {
                    // picture and message are assigned on the class, not on the instance, just
                    // before ShowDialog. The modal dialog holds execution until the operator
                    // closes it, and Refresh then repaints this form.
                    FormMMIOChangeinputs form = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 1;
                    FormMMIOChangeinputs.message = "Set resistance range";
                    form.ShowDialog();
                    this.Refresh();

                    // Writes 3 into every nibble of target 52. This uses the same nibble layout as
                    // the CbAIxRange handlers and equals index 2 in all four range combo boxes.
                    SetMaskValue(0xFFFF, 0x3333, 52);
                    // The calibrator output is set to zero on the chosen range and left to settle
                    // for 2 s before the first command pair goes to target 2.
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    // The first masked write touches only bit 7. The second writes 0x20 into the
                    // 0xF0 field. The same pair is repeated with 64 (0x40) after the full-scale
                    // point.
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 32, 2);
                    Thread.Sleep(4000);
                    // Full-scale point for this range. It is held 2 s before the second command
                    // pair, where the other ranges wait 3 s.
                    CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                    Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 64, 2);
                    Thread.Sleep(4000);
                    // The check point is half of full scale, with 3 s of settling before the read.
                    CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                    Thread.Sleep(3000);

                    // The read depends on this order: variables for 145 are created and
                    // registered, the driver refreshes mStatusItem, and only then is mStatus read
                    // as a 64-bit value.
                    this.CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    // The cast to short keeps the low 16 bits, so a reading above 32767 would come
                    // back negative. Every expected value used here (8000, 25000, 10000, 5000)
                    // fits.
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out runtimeValueAttributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Normal);
                    deviation = Math.Abs(value - 8000);
                    devises = value - 8000;
                    devises /= 10.0;
                    string deviationFormated = String.Format("{0:F1}", devises);
                    // The pass band is strictly under 20 counts on either side of the expected
                    // value; an error of exactly 20 logs BAD.
                    if (deviation < 20)
                    { TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " Ohm" + "\t" + "|OK|\r\n"); }
                    else { TbInitialization.AppendText("AI1-AI4 (0-1600 Ohm)" + "\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " Ohm" + "\t" + "|BAD|\r\n"); }
                    // When the 5000 Ohm block follows, the calibrator stays on its resistance
                    // range and the resistance prompt is not shown again. Otherwise the calibrator
                    // is returned to V5 at 0 before the next range.
                    if (Chb5000Ohm.Checked == false)
                    {
                        CalibratorSerialPort.Write("RANGE_OUT V5\n");
                        CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    }
                }
                // 5000 Ohm block: expects 25000 counts at 2500 Ohm, and the error is again divided
                // by 10. A reading of 25018 passes with 1.8 Ohm; a reading of 24970 fails with
                // -3.0.
                if (Chb5000Ohm.Checked)
                {
                    // Prompts for the resistance wiring only when the 1600 Ohm block has not
                    // already done so.
                    if (Chb1600Ohm.Checked == false)
                    {
                        FormMMIOChangeinputs form = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 1;
                        FormMMIOChangeinputs.message = "Set resistance range";
                        form.ShowDialog();
                        this.Refresh();
                    }

                    // Writes 5 into every nibble of target 52, which matches index 4 in the range
                    // combo boxes.
                    SetMaskValue(0xFFFF, 0x5555, 52);
                    CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 32, 2);
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                    Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 64, 2);
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                    Thread.Sleep(3000);

                    this.CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out runtimeValueAttributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Normal);
                    deviation = Math.Abs(value - 25000);
                    devises = value - 25000;
                    devises /= 10.0;
                    string deviationFormated = String.Format("{0:F1}", devises);
                    if (deviation < 20)
                    { TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " Ohm" + "\t" + "|OK|\r\n"); }
                    else { TbInitialization.AppendText("AI1-AI4 (0-5000 Ohm)" + "\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " Ohm" + "\t" + "|BAD|\r\n"); }
                    // Leaves the calibrator on V5 at 0 for whichever block runs next.
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }
                // 20 mA block, driven on the calibrator's V5 voltage range: 2.5 as the high point,
                // then 1.25 as the check point, with picture 0 prompting the current wiring. The
                // reading is compared with 10000 counts, and the error is divided by 1000 and
                // printed to three decimals. So 10012 logs deviation 12, OK, 0.012 mA.
                if (Chb20mA.Checked)
                {
                    FormMMIOChangeinputs form = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 0;
                    FormMMIOChangeinputs.message = "Set current range";
                    form.ShowDialog();
                    this.Refresh();

                    // Writes 4 into every nibble of target 52, which is index 3 in the range combo
                    // boxes.
                    SetMaskValue(0xFFFF, 0x4444, 52);
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 32, 2);
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +2.5000e+0000\n");
                    Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 64, 2);
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.2500e+0000\n");
                    Thread.Sleep(3000);

                    this.CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out runtimeValueAttributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Normal);
                    deviation = Math.Abs(value - 10000);
                    devises = value - 10000;
                    devises /= 1000.0;
                    string deviationFormated = String.Format("{0:F3}", devises);
                    if (deviation < 20)
                    { TbInitialization.AppendText("AI1-AI4 (0-20 mA)   \t\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " mA" + "\t" + "|OK|\r\n"); }
                    else { TbInitialization.AppendText("AI1-AI4 (0-20 mA)   \t\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " mA" + "\t" + "|BAD|\r\n"); }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }
                // 10 V block on the V50 range, with a 10 V high point and a 5 V check point. The
                // expected value is 5000 counts and the error is divided by 1000. So 5025 logs
                // deviation 25, BAD, 0.025 V.
                if (Chb10V.Checked)
                {
                    FormMMIOChangeinputs form = new FormMMIOChangeinputs();
                    FormMMIOChangeinputs.picture = 2;
                    FormMMIOChangeinputs.message = "Set voltage range";
                    form.ShowDialog();
                    this.Refresh();

                    // Writes 2 into every nibble of target 52, which is index 1 in the range combo
                    // boxes.
                    SetMaskValue(0xFFFF, 0x2222, 52);
                    CalibratorSerialPort.Write("RANGE_OUT V50\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                    Thread.Sleep(2000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 32, 2);
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                    Thread.Sleep(3000);
                    SetMaskValue(128, 128, 2);
                    SetMaskValue(0xF0, 64, 2);
                    Thread.Sleep(4000);
                    CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                    Thread.Sleep(3000);

                    this.CreateAndRegisterVariables(145);
                    mDriver.UpdateItem(mStatusItem);
                    value = (short) ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable) mStatus).GetInt64((ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out runtimeValueAttributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation) ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Normal);
                    deviation = Math.Abs(value - 5000);
                    devises = value - 5000;
                    devises /= 1000.0;
                    string deviationFormated = String.Format("{0:F3}", devises);
                    if (deviation < 20)
                    { TbInitialization.AppendText("AI1-AI4 (0-10 V)   \t\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " V" + "\t" + "|OK|\r\n"); }
                    else { TbInitialization.AppendText("AI1-AI4 (0-10 V)   \t\t" + "Dev. pieces: " + deviation + "\t" + "Devi. range: " + deviationFormated + " V" + "\t" + "|BAD|\r\n"); }
                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                }
                // Disconnect phase. The operator is told to disconnect first. Then the calibrator
                // output is forced to 0 on V50, the calibrator is returned to local with LOC, and
                // the port is closed.
                string messageBoxText2 = "Disconnect calibrator!";
                string caption2 = "Disconnect calibrator";
                MessageBoxButtons button2 = MessageBoxButtons.OK;
                DialogResult result2 = MessageBox.Show(messageBoxText2, caption2, button2);
                this.Refresh();
                TbInitialization.AppendText("Calibrator disconnected!\r\n");
                // Periodic reading resumes while the calibrator is parked. It is switched off
                // again around the final settings writes below.
                ReadingTimer.Enabled = true;
                TbInitialization.AppendText("Protection calibrator ...set 0 V\r\n");
                Thread.Sleep(1000);
                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                CalibratorSerialPort.Write("OUT +0.0000e+0000\n");
                Thread.Sleep(1000);
                CalibratorSerialPort.Write("LOC\n");
                CalibratorSerialPort.Close();
                // Final input selection: the AI1 and AI4 nibbles get 1 and the AI2 and AI3 nibbles
                // get 3, which are combo indexes 0 and 2.
                SetMaskValue(0xFFFF, 0x1331, 52);
                ReadingTimer.Enabled = false;
                // Sets bit 0 of target 2 while ReadingTimer is off. The end-range prompt (picture
                // 15) follows, and the timer is re-enabled only after the operator closes it.
                SetMaskValue(1, 1, 2);
                FormMMIOChangeinputs form1 = new FormMMIOChangeinputs();
                FormMMIOChangeinputs.picture = 15;
                FormMMIOChangeinputs.message = "Set end range";
                form1.ShowDialog();
                this.Refresh();
                ReadingTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                // Logs the exception text and shows it. The remaining ranges and end steps are
                // skipped, but ReadingTimer is turned back on so polling resumes.
                TbInitialization.AppendText(ex.Message + "\r\n");
                string messageBoxText = ex.Message;
                string caption = "Exception!";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                ReadingTimer.Enabled = true;
            }
            // Runs after both paths, so the port is also closed when an exception left it open.
            CalibratorSerialPort.Close();
        }

        /// <summary>
        /// DO4 is bit 3 (value 8) of target 9: checking sets it and unchecking clears it. While
        /// allowwrite is false, changing the box calls nothing.
        /// </summary>
        private void ChbOutputsManualDO4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualDO4.Checked) { SetMaskValue(8, 8, 9); }
                else { SetMaskValue(8, 0, 9); }
            }
        }

        /// <summary>
        /// DO5 is bit 4 (value 16) of target 9 and follows the same pattern as DO4.
        /// </summary>
        private void ChbOutputsManualDO5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualDO5.Checked) { SetMaskValue(16, 16, 9); }
                else { SetMaskValue(16, 0, 9); }
            }
        }

        /// <summary>
        /// SWCO is bit 5 (value 32) of target 9 and follows the same pattern.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked) { SetMaskValue(32, 32, 9); }
                else { SetMaskValue(32, 0, 9); }
            }
        }

        /// <summary>
        /// Presence modes write target 22 under mask 0xF0FF. The whole low byte is replaced, so
        /// exactly one mode bit remains: 0x01 comfort day, 0x02 depress night, 0x04 economy, 0x08
        /// auto or 0x10 party. Bit 15 is set every time, and bits 8 to 11 lie outside the mask.
        /// Example: party writes 0x8010.
        /// </summary>
        private void RbPresenceModeComfortDay_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // Only the button becoming checked writes, because the button being unchecked in
                // the same group also raises CheckedChanged.
                if (RbPresenceModeComfortDay.Checked) { SetMaskValue(0xF0FF, 0x8001, 22); }
            }
        }

        private void RbPresenceModeDepressNight_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeDepressNight.Checked) { SetMaskValue(0xF0FF, 0x8002, 22);}
            }
        }

        private void RbPresenceModeEconomyDepression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeEconomyDepression.Checked) { SetMaskValue(0xF0FF, 0x8004, 22);}
            }
        }

        private void RbPresenceModeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeAuto.Checked) { SetMaskValue(0xF0FF, 0x8008, 22);}
            }
        }

        private void RbPresenceModeParty_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPresenceModeParty.Checked) { SetMaskValue(0xF0FF, 0x8010, 22);}
            }
        }

        /// <summary>
        /// The range selectors pack one nibble each into target 52: AI1 in bits 0-3, AI2 in 4-7,
        /// AI3 in 8-11 and AI4 in 12-15. The stored code is SelectedIndex + 1, so index 0 writes 1
        /// and no selection (-1) writes 0.
        /// </summary>
        private void CbAI1Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xF, CbAI1Range.SelectedIndex + 1, 52);
            }
        }

        private void CbAI2Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // For example, index 2 on AI2 writes 3 << 4 = 0x30 under mask 0xF0.
                SetMaskValue(0xF0, (CbAI2Range.SelectedIndex + 1)<<4, 52);
            }
        }

        private void CbAI3Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                SetMaskValue(0xF00, (CbAI3Range.SelectedIndex + 1)<<8, 52);
            }
        }

        private void CbAI4Range_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                // For example, index 3 on AI4 writes 4 << 12 = 0x4000 under mask 0xF000.
                SetMaskValue(0xF000, (CbAI4Range.SelectedIndex + 1)<<12, 52);
            }
        }

        /// <summary>
        /// Expands the form to 720x510. For the "service" program user it then resizes again to
        /// 720x630 and shows the initialization group box, which only that user gets here.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(720, 510);

            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(720, 630);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Shrinks the form to 310x510 and hides the initialization group box for every user. The
        /// box comes back only through the service path of PbMaxSize_Click.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 510);

            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// This controller setting is bit 0 of target 25, and it is inverted: choosing Hotel clears
        /// the bit and the unchecked state sets it. It writes on both check and uncheck, unlike the
        /// fan-stage and limitation buttons.
        /// </summary>
        private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_PresenceMode_Hotel.Checked)
                {
                    SetMaskValue(0x1, 0x0, 25);
                }
                else
                {
                    SetMaskValue(0x1, 0x1, 25);
                }
            }
        }

        /// <summary>
        /// Bit 1 of target 25 follows the Absolute button: set when checked, cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_TemperatureCorrection_Absolute_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_TemperatureCorrection_Absolute.Checked)
                {
                    SetMaskValue(0x2, 0x2, 25);
                }
                else
                {
                    SetMaskValue(0x2, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 2 of target 25 follows the heating fan-stop button.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
                {
                    SetMaskValue(0x4, 0x4, 25);
                }
                else
                {
                    SetMaskValue(0x4, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 3 of target 25 follows the cooling fan-stop button.
        /// </summary>
        private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
                {
                    SetMaskValue(0x8, 0x8, 25);
                }
                else
                {
                    SetMaskValue(0x8, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// The fan stage count is a two-bit field in bits 4 and 5 of target 25, written with two
        /// single-bit calls. One stage sets only 0x20, two stages set only 0x10, and three stages
        /// clear both. Only the checked button writes.
        /// </summary>
        private void Rb_ControllerSettings_NumberOfFanStage_1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberOfFanStage_1.Checked)
                {
                    SetMaskValue(0x10, 0x0, 25);
                    SetMaskValue(0x20, 0x20, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberOfFanStage_2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberOfFanStage_2.Checked)
                {
                    SetMaskValue(0x10, 0x10, 25);
                    SetMaskValue(0x20, 0x0, 25);
                }
            }
        }

        private void Rb_ControllerSettings_NumberOfFanStage_3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_NumberOfFanStage_3.Checked)
                {
                    SetMaskValue(0x10, 0x0, 25);
                    SetMaskValue(0x20, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 6 (0x40) of target 25 is set when valve exercise is on and cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValveExcercise_On_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValveExcercise_On.Checked)
                {
                    SetMaskValue(0x40, 0x40, 25);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// Bit 7 (0x80) of target 25 is set for the NO polarity button and cleared otherwise.
        /// </summary>
        private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_ValvePolarity_NO.Checked)
                {
                    SetMaskValue(0x80, 0x80, 25);
                }
                else
                {
                    SetMaskValue(0x80, 0x0, 25);
                }
            }
        }

        /// <summary>
        /// The limitation source is a field in bits 4 and 5 of target 28: 0 for Limitation, 0x10
        /// for AI1 and 0x20 for Average. Only the checked button writes.
        /// </summary>
        private void Rb_ControllerSettings_Limitation_Limitation_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Limitation_Limitation.Checked)
                {
                    SetMaskValue(0x30, 0x0, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Limitation_AI1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Limitation_AI1.Checked)
                {
                    SetMaskValue(0x30, 0x10, 28);
                }
            }
        }

        private void Rb_ControllerSettings_Limitation_Average_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_Limitation_Average.Checked)
                {
                    SetMaskValue(0x30, 0x20, 28);
                }
            }
        }

        /// <summary>
        /// The room unit is bit 6 (0x40) of target 28: set when UC010 is checked and cleared
        /// otherwise.
        /// </summary>
        private void Rb_ControllerSettings_RoomUnit_UC010_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerSettings_RoomUnit_UC010.Checked)
                {
                    SetMaskValue(0x40, 0x40, 28);
                }
                else
                {
                    SetMaskValue(0x40, 0x0, 28);
                }
            }
        }

        /// <summary>
        /// The Enter handlers store the text a box had on focus into the single lastvalue field
        /// shared by all setting boxes. Invalid input restores that text.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Pband.Text;
        }

        /// <summary>
        /// Applies the P band only on Return. The text is parsed as a double in the current
        /// culture, must lie in 0 to 6553.5, and is sent times ten, rounded by Convert.ToInt64. For
        /// example, 12.3 gives 123 and 6553.5 gives 65535. Out-of-range input shows a message.
        /// Empty or unparsable text throws and is caught. Both cases restore lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_Pband_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)))
                    {
                        // The lock on the form guards the shared value field during scaling and
                        // the write. lastvalue is updated here, so a later bad entry falls back to
                        // this accepted text.
                        Monitor.Enter(this);
                        value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10));
                        SetMaskValue(0xFFFF, value, 26);
                        lastvalue = Tb_ControllerSettings_Pband.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 6553,5)";
                        string caption = "P band";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_Pband.Text = lastvalue;
                    }
                }
            }
            catch (Exception init)
            {
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        /// <summary>
        /// Repeats the same check and write when focus leaves, so a value typed without pressing
        /// Return is still sent. After a Return, the same value is written a second time.
        /// </summary>
        private void Tb_ControllerSettings_Pband_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_Pband.Text) <= 6553.5) & (Convert.ToDouble(Tb_ControllerSettings_Pband.Text) >= 0.0)))
                {
                    Monitor.Enter(this);
                    value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Pband.Text) * 10));
                    SetMaskValue(0xFFFF, value, 26);
                    lastvalue = Tb_ControllerSettings_Pband.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 6553,5)";
                    string caption = "P band";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_Pband.Text = lastvalue;
                }
            }
            catch (Exception init)
            {
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "P band";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Pband.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_Iconst_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_Iconst.Text;
        }

        private void Tb_ControllerSettings_Iconst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)))
                    {
                        Monitor.Enter(this);
                        value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                        SetMaskValue(0xFFFF, value, 27);
                        lastvalue = Tb_ControllerSettings_Iconst.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (0 -> 65535)";
                        string caption = "I const";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_Iconst.Text = lastvalue;
                    }
                }
            }
            catch (Exception init)
            {
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return path when focus leaves.
        /// </summary>
        private void Tb_ControllerSettings_Iconst_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) <= 65535) & (Convert.ToDouble(Tb_ControllerSettings_Iconst.Text) >= 0.0)))
                {
                    Monitor.Enter(this);
                    value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_Iconst.Text)));
                    SetMaskValue(0xFFFF, value, 27);
                    lastvalue = Tb_ControllerSettings_Iconst.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (0 -> 65535)";
                    string caption = "I const";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_Iconst.Text = lastvalue;
                }
            }
            catch (Exception init)
            {
                string messageBoxText = "Only number (0 -> 65535)";
                string caption = "I const";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_Iconst.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_TempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
        }

        /// <summary>
        /// The sensor correction goes to target 36 in hundredths. The XOR test passes when exactly
        /// one comparison holds, which accepts values above -200 and up to 199.99. For example, 300
        /// fails both comparisons and -250 passes both, so both are rejected. An accepted -1.25
        /// becomes -125 and is passed with mask 0xFFFF.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)))
                    {
                        Monitor.Enter(this);
                        value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
                        SetMaskValue(0xFFFF, value, 36);
                        lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Temp sensor corr.";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception init)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range test and hundredths scaling as the Return path when focus leaves.
        /// </summary>
        private void Tb_ControllerSettings_TempSensorCorr_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) <= -200.0)))
                {
                    Monitor.Enter(this);
                    value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_TempSensorCorr.Text) * 100));
                    SetMaskValue(0xFFFF, value, 36);
                    lastvalue = Tb_ControllerSettings_TempSensorCorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string messageBoxText = "Only number (-199,99 -> +199,99)";
                    string caption = "Temp sensor corr.";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                    Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
                }
            }
            catch (Exception init)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Temp sensor corr.";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_TempSensorCorr.Text = lastvalue;
            }
        }

        private void Tb_ControllerSettings_OutTempSensorCorr_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
        }

        /// <summary>
        /// The outdoor sensor correction uses the same above -200, up to 199.99 test and hundredths
        /// scaling as the room sensor box, but writes target 37; 0.5 is sent as 50.
        /// </summary>
        private void Tb_ControllerSettings_OutTempSensorCorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (((Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= 199.99) ^ (Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) <= -200.0)))
                    {
                        Monitor.Enter(this);
                        value = (Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_OutTempSensorCorr.Text) * 100));
                        SetMaskValue(0xFFFF, value, 37);
                        lastvalue = Tb_ControllerSettings_OutTempSensorCorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string messageBoxText = "Only number (-199,99 -> +199,99)";
                        string caption = "Out temp sensor corr";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                        Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
                    }
                }
            }
            catch (Exception init)
            {
                string messageBoxText = "Only number (-199,99 -> +199,99)";
                string caption = "Out temp sensor corr";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(messageBoxText, caption, button);
                Tb_ControllerSettings_OutTempSensorCorr.Text = lastvalue;
            }
        }
    }
}
