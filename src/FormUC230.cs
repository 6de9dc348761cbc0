/*
 * Part of a Windows Forms window that reads and writes a device's settings through the SCADA
 * runtime's communication variables. When a tab is chosen, the tab handler calls one or more
 * loaders. For most tabs it first clears allowwrite and sets it again afterwards. A loader such as
 * regulatorsett registers a block of variables, refreshes the driver and decodes packed bits,
 * bytes and scaled integers into radio buttons, check boxes and text boxes. In the other
 * direction, the relay buttons pass single-bit values to SetRelayValue, and the temperature boxes
 * parse their text, check a range, scale it by 100 and write it through SetValue or SetMaskValue
 * while holding a Monitor lock on the form. Each edit box copies its text into the shared
 * lastvalue field on Enter and puts it back when an entry is rejected, so restoring relies on that
 * box's Enter handler having run before its KeyDown or Leave handler.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Resources;
using System.Data;

namespace Caldelio
{
    public partial class FormUC230 : Form
    {

        /// <summary>
        /// Fills the controller settings tab from two blocks of communication variables. Each block
        /// is requested with CreateAndRegisterVariables100 and then refreshed with
        /// mDriver.UpdateItem, and indices of m100Variables are read right after. Every value of
        /// the first block is therefore used before the second pair of calls runs. The words hold
        /// bit fields, scaled integers, or two bytes packed into one word.
        /// </summary>
        private void regulatorsett()
        {
            // The arguments 25 and 4 request the first block; indices 0 to 3 of m100Variables are
            // read from it below.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            Int64 iTemp;
            RuntimeValueAttributes iAttr;
            // GetInt64 with ValueSelection.Last returns the latest value and fills iAttr with its
            // attributes; only this first read's quality is tested in the method.
            iTemp = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Last, out iAttr));
            // Quality is a flag set, so the TransmissionError bit is masked out rather than
            // compared whole. If it is set, the method shows a message and returns before any
            // control is touched, so the tab keeps what it showed before.
            if ((iAttr.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Word 0 is a bit field read one bit at a time: bits 0, 1, 4, 5, 6 and 7 (1, 2, 16,
            // 32, 64, 128) each choose between two controls, and bits 2 and 3 are not read.
            // Example: 49 = 32 + 16 + 1 checks residential, relative correction, valve exercise
            // on, polarity NO, reset correction disabled and RegulationTypePI.
            if ((iTemp & 1) > 0)
            {

                RbPmResidential.Checked = true;
            }
            else
            {

                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;

            }


            if ((iTemp & 2) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;

            }
            else
            {
                RbTcRelative.Checked = true;

            }

            if ((iTemp & 16) > 0)
            {
                Rb_ControllerSettings_ValveExcercise_ON.Checked = true;

            }
            else
            {

                RbValveExcerciseOff.Checked = true;

            }

            // The polarity check box is set in both branches, so it mirrors bit 5 whatever it
            // showed before.
            if ((iTemp & 32) > 0)
            {
                Chb_ControllerSettings_Valvepolarity_NO.Checked = true;

            }
            else
            {
                Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            }

            if ((iTemp & 64) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;

            }
            else
            {

                ResetTempCorrectionDisable.Checked = true;

            }

            // Bit 7 chooses between Chb_ControllerSettings_RegulationType_PI and RegulationTypePI;
            // each branch sets one of them true and does not clear the other.
            if ((iTemp & 128) > 0)
            {
                Chb_ControllerSettings_RegulationType_PI.Checked = true;


            }
            else
            {
                RegulationTypePI.Checked = true;

            }



            // Word 1 is held in tenths: 135 becomes 13.5 and the F1 format shows "13.5".
            iTemp = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Last, out iAttr);
            double pband = Convert.ToDouble(iTemp) / 10;
            Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", pband);

            // Word 2 is shown as a whole number with no scaling.
            iTemp = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Last, out iAttr);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", iTemp);

            iTemp = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Last, out iAttr);
            // The low two bits of word 3 pick one of three configuration buttons: 0 internal, 1
            // external, 2 average. A value of 3 matches none of them, so the button checked before
            // stays checked. Example: 6 (binary 110) gives 2, average, and also sets bit 2 tested
            // below.
            if ((iTemp & 3) == 0)
            {
                Rb_ControllerSettings_RegulationConfig_Internal.Checked = true;


            }
            else if ((iTemp & 3) == 1)
            {
                Rb_ControllerSettings_RegulationConfig_External.Checked = true;


            }
            else if ((iTemp & 3) == 2)
            {
                Rb_ControllerSettings_RegulationConfig_Average.Checked = true;


            }



            // Bit 2 (4) of the same word is tested on its own, independent of the two low bits.
            if ((iTemp & 4) > 0)
            {
                Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Enable.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationConfig_IgnoreFunction_Disable.Checked = true;

            }

            // Second block, requested with 36 and 8. Indices 0, 1, 2, 4, 5, 6 and 7 are read from
            // it; index 3 is not used, and iAttr is not checked for these reads.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            iTemp = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Last, out iAttr);
            // The cast to short turns a 16-bit two's-complement word into a signed value before
            // scaling by hundredths: 65486 becomes -50 and shows as "-0.50", while 120 shows as
            // "1.20".
            Int64 tempSensCorrRaw = (short)iTemp;
            double tempSensCorr = Convert.ToDouble(tempSensCorrRaw) / 100;
            Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", tempSensCorr);


            iTemp = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Last, out iAttr);
            // The external sensor correction uses the same signed hundredths encoding as the line
            // above.
            Int64 extSensCorrRaw = (short)iTemp;
            double extSensCorr = Convert.ToDouble(extSensCorrRaw) / 100;
            Tb_ControllerSettings_ExtSensCorr.Text = string.Format("{0:F2}", extSensCorr);


            iTemp = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Last, out iAttr);
            Int64 tempStepRaw = (iTemp);

            // Word 2 packs two bytes. The low byte is in hundredths and is not sign-extended, so
            // it spans 0.00 to 2.55. Example: 0x0F32 has low byte 0x32 = 50, which shows "0.50".
            double tempStep = Convert.ToDouble(tempStepRaw & (0xFF)) / 100;
            Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tempStep);

            Int64 timeSchedStepRaw = (iTemp);
            // Masking with 0xFF00 and shifting right by 8 brings the high byte down as a whole
            // count from 0 to 255: the same 0x0F32 gives 15.
            double timeSchedStep = Convert.ToDouble((timeSchedStepRaw & (0xFF00)) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", timeSchedStep);

            // Word 4 is a bit field whose bits 0 to 3 (1, 2, 4, 8) drive four show-mode check
            // boxes.
            iTemp = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Last, out iAttr);

            // Three of the boxes are cleared first, but each test below also sets its box in both
            // branches, so the outcome depends only on the bits. Example: 5 checks Temp and Time
            // and unchecks OutTemp and RegTemp.
            Chb_ControllerSettings_Showmode_Temp.Checked = false;
            Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
            Chb_ControllerSettings_Showmode_Time.Checked = false;


            if ((iTemp & 1) > 0)
            {
                Chb_ControllerSettings_Showmode_Temp.Checked = true;

            }
            else
            {
                Chb_ControllerSettings_Showmode_Temp.Checked = false;

            }
            if ((iTemp & 2) > 0)
            {
                Chb_ControllerSettings_Showmode_OutTemp.Checked = true;

            }
            else
            {
                Chb_ControllerSettings_Showmode_OutTemp.Checked = false;

            }

            if ((iTemp & 4) > 0)
            {
                Chb_ControllerSettings_Showmode_Time.Checked = true;

            }
            else
            {
                Chb_ControllerSettings_Showmode_Time.Checked = false;

            }
            // The RegTemp box is not among those cleared above, so this pair of branches alone
            // decides its state.
            if ((iTemp & 8) > 0)
            {
                Chb_ControllerSettings_Showmode_RegTemp.Checked = true;

            }
            else
            {
                Chb_ControllerSettings_Showmode_RegTemp.Checked = false;

            }


            // Word 5 packs two times: the low byte is handled by the existing tenths rule below,
            // and the high byte is an unscaled count.
            iTemp = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Last, out iAttr);
            Int64 showtimeRaw = (iTemp);

            // The low byte is divided by 10 and shown with one decimal, so 25 shows as "2.5".
            double showtime = Convert.ToDouble(showtimeRaw & (0xFF)) / 10;
            Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", showtime);

            Int64 editReturnTimeRaw = (iTemp);

            // The high byte is shown without scaling: 0x1E19 gives 30 here, and its low byte 25
            // gives "2.5" above.
            double editReturnTime = Convert.ToDouble((editReturnTimeRaw & (0xFF00)) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", editReturnTime);

            // Only the low byte of word 6 is looked at, and only 0 and 1 have a text. Any other
            // value leaves the combo box text as it was.
            iTemp = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Last, out iAttr);
            if ((iTemp & 0xff) == 0)
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((iTemp & 0xff) == 1)
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";


            // Word 7 packs two push times, both in tenths: the low byte is the long push and the
            // high byte the super-long push.
            iTemp = ((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Last, out iAttr);
            Int64 iTemp7Temp = (iTemp);

            // Low byte example: 0x1E0A keeps 0x0A = 10, shown as "1.0".
            double dTemperature7Temp = Convert.ToDouble(iTemp7Temp & (0xFF)) / 10;
            Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", dTemperature7Temp);

            Int64 iTemp9Temp = (iTemp);

            // High byte of the same example: 0x1E0A shifted gives 30, shown as "3.0".
            double dTemperature9Temp = Convert.ToDouble((iTemp9Temp & (0xFF00)) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", dTemperature9Temp);

        }

        /// <summary>
        /// Sends each tab of tabControl1 to its loader by index, with a separate if per index, so
        /// one branch runs per event and indexes outside 0 to 6 do nothing. Index 3 calls
        /// temperature() without touching allowwrite. The other indexes set allowwrite to false for
        /// as long as their loaders run and back to true after they return.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControl1.SelectedIndex == 3)
            {

                temperature();

            }



            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;

            }
            if (tabControl1.SelectedIndex == 0)
            {
                // Tab 0 runs three loaders in order, presencemode, allowedmodes and setmodes, all
                // under the same cleared allowwrite.
                allowwrite = false;
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;

            }

            // Tab 2 loads the controller settings through regulatorsett, which can return early on
            // a read error; allowwrite is set true again in either case.
            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;

            }

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;

            }

            if (tabControl1.SelectedIndex == 4)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;

            }

            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }



        }




        /// <summary>
        /// The inner tab control loads allowed modes on tab 0 and set modes on tab 1. These are the
        /// same loaders that tab 0 of tabControl1 runs together.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }

            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }

        }

        /// <summary>
        /// Each relay button passes one distinct bit to SetRelayValue: 1 heat, 2 cool, 4, 8 and 16
        /// for fans 1 to 3. No two buttons share a bit.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            SetRelayValue(1);

        }

        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(2);
        }

        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(4);
        }

        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(8);
        }

        private void btoutfan3_Click(object sender, EventArgs e)
        {

            SetRelayValue(16);
        }






        /// <summary>
        /// Saves the text on entry so a rejected edit can be put back. lastvalue is one field
        /// shared by every edit box, so it holds whatever the most recent Enter handler stored.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {


                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                    {
                        // The write and the lastvalue update run under a lock on the form, and
                        // finally releases it even if SetValue throws.
                        Monitor.Enter(this);
                        try
                        {
                        // The value is scaled to hundredths as Int16 and sent to SetValue with 11:
                        // "-1.25" becomes -125. If the hundredfold value falls outside the Int16
                        // range (-327.68 to 327.67), Convert throws OverflowException and the
                        // catch below handles it.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetValue(shortvalue, 11);
                        // lastvalue is updated only after a successful write, so a later rejection
                        // restores the last accepted text.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // A rejected entry is replaced by the text saved on Enter or by the last
                        // accepted write.
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;

                    }




                }
            }
            catch (Exception)
            {
                // Any exception shows the same out-of-range message and restores the saved text.
                // This includes non-numeric text (FormatException) and scaling overflow.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the same correction when focus leaves the box, using the same range and scaling
        /// as the KeyDown handler. Pressing Return and then leaving therefore writes the value
        /// twice.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                {
                    // Enter and Exit bracket the scaling, write and lastvalue update.
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string caption = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;

                }

            }
            catch (Exception)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Commits the day heating setpoint on Return. The test x &lt;= 199.99 ^ x &lt;= -200 is
        /// true only when exactly one side holds: -150 gives true ^ false and is accepted, -250
        /// gives true ^ true and is rejected, and 250 gives false ^ false and is rejected. Accepted
        /// values therefore lie above -200 and at most 199.99.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Scaled to hundredths as Int64, 21.5 becomes 2150. It is passed to
                        // SetMaskValue with mask 0xffff and argument 14.
                        Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, Mask, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message doubles as the caption. The text box is then reset from
                        // lastvalue.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Displays the MessageBox.
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception)
            {
                // Parse failures end here and get the same message and restore as an out-of-range
                // entry.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Displays the MessageBox.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same commit as the day heating KeyDown handler, run whenever focus leaves the box: same
        /// XOR range test, hundredths scaling and argument 14.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, Mask, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Displays the MessageBox.
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Displays the MessageBox.
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating text so a rejected edit can be restored.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating setpoint on Return, following the day heating pattern with argument 15.
        /// Example: 18.25 becomes 1825.
        /// </summary>
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, Mask, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Displays the MessageBox.
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;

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
                // Displays the MessageBox.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart of the night heating handler: the same test, scaling and argument 15.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, Mask, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Displays the MessageBox.
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Displays the MessageBox.
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating text on entry for later restore.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating setpoint on Return, written through SetMaskValue with mask 0xffff and
        /// argument 16 after the same XOR range test.
        /// </summary>
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // Hundredths scaling as in the other setpoints: -5 becomes -500 before it
                        // is passed with the mask.
                        Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, Mask, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Displays the MessageBox.
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;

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
                // Displays the MessageBox.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for the depression heating box, with argument 16.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, Mask, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Displays the MessageBox.
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Displays the MessageBox.
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text on entry.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        SetMaskValue(0xffff, Mask, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Displays the MessageBox.
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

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
                // Displays the MessageBox.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for day cooling. The lock covers the scaling, the write with argument
        /// 17 and the lastvalue update.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, Mask, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Displays the MessageBox.
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Displays the MessageBox.
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text on entry.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }



        /// <summary>
        /// Night cooling setpoint on Return, with argument 18 and the same acceptance range: above
        /// -200 and at most 199.99.
        /// </summary>
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        SetMaskValue(0xffff, Mask, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;

                        result = MessageBox.Show(message, caption, buttons);
                        // Displays the MessageBox.
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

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
                // Displays the MessageBox.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leave counterpart for night cooling, with argument 18. lastvalue changes only after
        /// SetMaskValue returns.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 Mask = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, Mask, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    result = MessageBox.Show(message, caption, buttons);
                    // Displays the MessageBox.
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;

                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(message, caption, buttons);
                // Displays the MessageBox.
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text on entry so the KeyDown and Leave handlers can restore it.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
    }




}
