/*
 * Fills the controller settings tab from device values, and writes the temperature correction and
 * the heating and cooling setpoints that the user types back to the device. regulatorsett runs two
 * rounds. In each round it registers a block of variables, updates the driver, then decodes bit
 * flags and scaled integers into radio buttons, check boxes and text boxes. The tab change
 * handlers clear allowwrite, run the loader for the selected tab, then set allowwrite again. Each
 * edit box saves its text in the shared lastvalue field when it gets focus. Its KeyDown (Enter
 * key) and Leave handlers validate and scale the text, write it while holding a Monitor lock on
 * the form, and put lastvalue back when the input is rejected.
 */
using System;
using System.Threading;
using System.Windows.Forms;

//
// FILE NAME : Form_id_0301_fw_0201.cs
// DESCRIPTION : c# class to handle SCADA application id 0301 running on firmware 0201
//

namespace Caldelio
{
    public partial class Form_id_0301_fw_0201 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the controller settings tab in two rounds. Each round calls
        /// CreateAndRegisterVariables100 with a start and a count, then
        /// mDriver.UpdateItem(mStatusItem), then reads m100Variables by index with both the screen
        /// and the Modbus transformation. The first round, started with (25, 4), reads indices 0 to
        /// 3. The second, started with (36, 8), reads indices up to 7. Both rounds keep the order
        /// register, update, read.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            // Shared by every GetInt64 call below, and each call overwrites it. Its quality is
            // tested once, right after the first read.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            // If the first word has a transmission error, a message is shown and the method
            // returns before any control changes, so the tab keeps what it showed before.
            if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.TransmissionError) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.TransmissionError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // The first word is a set of flags, and each bit picks one button of a pair. For
            // example, 0x13 has bits 0, 1 and 4 set, so it selects residential presence mode,
            // absolute correction and valve exercise on.
            if ((value & 0x1) > 0)
            {
                // Setting Checked on one radio button of a group clears the others in that group,
                // so only the chosen button needs to be set.
                RbPmResidential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            // Bit 1 (0x2) set selects absolute temperature correction; clear selects RbTcRelative.
            if ((value & 0x2) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                RbTcRelative.Checked = true;
            }

          
            // Bit 4 (0x10) set turns valve exercise on; clear selects RbValveExcerciseOff. Bits 2
            // and 3 are not read here.
            if ((value & 0x10) > 0)
            {
                Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
            }
            else
            {
                RbValveExcerciseOff.Checked = true;
            }

            // The check box follows bit 5.
            if ((value & 32) > 0)
            {
                // The box is set in both branches, so it always shows the current state of bit 5
                // and never keeps an old tick.
                Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            }

            // Bit 6 (64) chooses between the enable and disable buttons for resetting the
            // temperature correction.
            if ((value & 64) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                ResetTempCorrectionDisable.Checked = true;
            }

            // Bit 7 (128) set checks Chb_ControllerSettings_RegulationType_PI; clear checks
            // RegulationTypePI instead.
            if ((value & 128) > 0)
            {
                Chb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            else
            {
                RegulationTypePI.Checked = true;
            }

            // The second word is in tenths and is shown with one decimal. For example, 235 becomes
            // 23.5 and 40 becomes 4.0.
            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            double dvalue = Convert.ToDouble(value) / 10;
            Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", dvalue);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            // The third word is shown as a whole number with no scaling. F0 on an Int64 prints it
            // without decimals.
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", value);

            // The fourth word holds more flags. Bit 4 (0x10) picks heat only enable or disable,
            // bit 5 (0x20) picks cool only enable or disable, and bit 7 (0x80) picks external or
            // internal regulation temperature. For example, 0x90 selects heat only enable, cool
            // only disable and external.
            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            if ((value & 0x10) > 0)
            {
                Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
            }

            if ((value & 0x20) > 0)
            {
                Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
            }
             
            if ((value & 0x80) > 0)
            {
                Chb_ControllerSettings_regulationtemp_External.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
            }

            // Second round: the list is built again for a new start and count, so index 0 below is
            // a different value from the one in the first round. The quality of this round is not
            // tested.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            // The cast to Int16 keeps the low 16 bits and reads them as signed, so a negative
            // correction comes out negative. For example, 65486 (0xFFCE) becomes -50 and is shown
            // as -0.50.
            Int64 parvalue = (Int16)value;
            double fvalue = Convert.ToDouble(parvalue) / 100;
            Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", fvalue);

            // Index 2 packs two bytes: the low byte is in hundredths and the high byte is a whole
            // number. For example, 0x1E32 gives a low byte of 0x32 = 50, shown as 0.50, and a high
            // byte of 0x1E = 30, shown as 30.
            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            
            int parsv = (Byte)(value & 0xff);
            Double tempvard = Convert.ToDouble(parsv) / 100;
            Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tempvard);

            // The mask and the shift take bits 8 to 15 before the byte cast, so the result always
            // lies from 0 to 255.
            int parstv = (Byte)((value & 0xff00) >> 8);
            Double tempvart = Convert.ToDouble(parstv);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", tempvart);

            // Index 4 is a display mask. All four check boxes are cleared first, so a bit that is
            // now zero also unchecks its box; then bits 0 to 3 check the Temp, OutTemp, Time and
            // Rh boxes.
            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));

            Chb_ControllerSettings_Showmode_Temp.Checked = false;
            Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
            Chb_ControllerSettings_Showmode_Time.Checked = false;
            Chb_ControllerSettings_Showmode_Rh.Checked = false;
            // The four tests are independent, so any combination can be shown. For example, 0x5
            // checks Temp and Time only.
            if ((value & 0x1) > 0)
            {
                Chb_ControllerSettings_Showmode_Temp.Checked = true;
            }
            if ((value & 0x2) > 0)
            {
                Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
            }
            if ((value & 0x4) > 0)
            {
                Chb_ControllerSettings_Showmode_Time.Checked = true;
            }
            if ((value & 0x8) > 0)
            {
                Chb_ControllerSettings_Showmode_Rh.Checked = true;
            }



            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));

            // The low byte is in tenths and is shown with one decimal. For example, 25 becomes
            // 2.5.
            int parsh = (Byte)(value & 0xff);
            Double tempvarsh = Convert.ToDouble(parsh) / 10;
            Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", tempvarsh);

            // The high byte of the same word is shown unscaled. For example, 0x1E19 shows 2.5 for
            // the low byte and 30 for the high byte.
            int parprt = (Byte)((value & 0xff00) >> 8);
            Double tempvarprt = Convert.ToDouble(parprt);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", tempvarprt);

            // Only the low byte is tested: 0 shows None and 1 shows Presence. Any other value
            // leaves the combo box text as it was.
            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            if ((value & 0xff) == 0)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((value & 0xff) == 1)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }

            // Index 7 packs two times in tenths, the low byte for the long push and the high byte
            // for the super long push. For example, 0x3214 gives 20, shown as 2.0, and 50, shown
            // as 5.0.
            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));

            int lpl = (Byte)(value & 0xff);
            Double l_pl = Convert.ToDouble(lpl) / 10;
            Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", l_pl);

            int spl = (Byte)((value & 0xff00) >> 8);
            Double s_pl = Convert.ToDouble(spl) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", s_pl);
        }

        /// <summary>
        /// Refreshes the newly selected tab from the device. allowwrite is false for the whole
        /// refresh and becomes true only after the loader returns. Each index is tested separately,
        /// and index 0 runs presencemode, allowedmodes and setmodes in that order. An index with no
        /// branch only toggles the flag.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            allowwrite = false;
            if (tabControl1.SelectedIndex == 3)
            {
                temperature();
            }
            if (tabControl1.SelectedIndex == 5)
            {
                outputs();
            }
            if (tabControl1.SelectedIndex == 0)
            {
                presencemode();
                allowedmodes();
                setmodes();
            }
            if (tabControl1.SelectedIndex == 2)
            {
                regulatorsett();
            }
            if (tabControl1.SelectedIndex == 6)
            {
                serialport();
            }
            if (tabControl1.SelectedIndex == 4)
            {
                inputss();
            }
            if (tabControl1.SelectedIndex == 1)
            {
                allowedoperationsmodes();
            }
            allowwrite = true;
        }

        /// <summary>
        /// Same pattern for the inner tab control: index 0 reloads allowedmodes and index 1 reloads
        /// setmodes, each with allowwrite cleared around the call. Any other index does nothing and
        /// leaves allowwrite unchanged.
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
        /// The five output buttons pass the single bits 1, 2, 4, 8 and 16 to SetRelayValue, so each
        /// button has its own bit with no overlap.
        /// </summary>
        private void btoutheat_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(1);
        }
        private void btoutcool_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(2);
        }

        private void btoutfan1_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(4);
        }

        private void btoutfan2_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(8);
        }

        private void btoutfan3_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(16);
        }


        /// <summary>
        /// Saves the text when the box gets focus, so a rejected entry can be put back. lastvalue
        /// is one field shared by all the edit boxes, so it holds the text of whichever box was
        /// entered last.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }
        /// <summary>
        /// Acts only on the Enter key; other keys fall through the try without effect. The text is
        /// parsed, compared with valueminreltempcorr and valuemaxreltempcorr (both converted to
        /// double), and on success is scaled by 100 and written to 11 through SetValue.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {

                    // The single & evaluates both comparisons. Parsing uses the current culture,
                    // so the decimal separator follows the system settings. Text that is not a
                    // number throws FormatException and lands in the catch.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        // The write and the lastvalue update run while holding a lock on the form
                        // object, the same lock that every setpoint handler here takes.
                        Monitor.Enter(this);
                        // Scaling by 100 turns -1.25 into -125. Convert.ToInt16 rounds to the
                        // nearest integer and throws OverflowException outside -32768 to 32767,
                        // which the catch handles the same way as bad text.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                        SetValue(shortvalue, 11);
                        // lastvalue is updated after the write, so a later rejection puts back the
                        // value just sent rather than the one from before.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // Out of range: the message shows the allowed limits, and the box goes
                        // back to the text saved when it got focus.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from parsing, conversion or the write, gives the same
                // message and the same restore.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Same validation and write as the KeyDown handler, but it runs every time focus leaves
        /// the box. Pressing Enter and then leaving therefore sends the same value twice.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {


                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr) & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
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
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    // Putting lastvalue back here means the next focus loss revalidates the old
                    // text rather than the rejected one.
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Writes the day heating setpoint when Enter is pressed. The text is scaled by 100 to a
        /// long and written to 14 through SetMaskValue with the mask 0xffff.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        // For example, 21.5 becomes 2150 and -5.25 becomes -525. Convert.ToInt64
                        // rounds any remaining fraction to the nearest integer, with ties going to
                        // the even one.
                        long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, longvalue, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // The message and the caption hold the same text. After the box is closed,
                        // the setpoint box goes back to lastvalue.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // A parse or conversion failure gives the same message as an out-of-range value.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }

        }
        /// <summary>
        /// Same steps as the KeyDown handler for the day heating box, but it runs on every focus
        /// loss, not just after Enter.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {


                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, longvalue, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }

            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating text so that rejected input can be replaced with it.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating setpoint: the same parse, scale by 100 and masked write as the day box,
        /// with 15 as the last SetMaskValue argument. For example, 18 becomes 1800.
        /// </summary>
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, longvalue, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }

        }
        /// <summary>
        /// Focus-loss version of the night heating write. On success it also updates lastvalue, so
        /// a later Enter that fails goes back to this value.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {


                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, longvalue, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating text for the restore paths of the two handlers above.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating setpoint, written to 16. Otherwise it follows the same steps as the
        /// other heating boxes, including the restore on error.
        /// </summary>
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, longvalue, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }

        }
        /// <summary>
        /// Focus-loss version of the depression heating write, using the same target, 16.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {


                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, longvalue, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text when the box gets focus.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Day cooling setpoint, written to 17 with the same scaling and mask. For example, 26
        /// becomes 2600.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        SetMaskValue(0xffff, longvalue, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }

        }
        /// <summary>
        /// Focus-loss version of the day cooling write, also sent to 17.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {


                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, longvalue, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text when the box gets focus.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling setpoint, written to 18 with the same scaling, mask and error handling as
        /// the other setpoints.
        /// </summary>
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                    {
                        Monitor.Enter(this);
                        long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        SetMaskValue(0xffff, longvalue, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }

        }
        /// <summary>
        /// Focus-loss version of the night cooling write, sent to 18.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {


                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200)
                {
                    Monitor.Enter(this);
                    long longvalue = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, longvalue, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text so that a rejected entry can be put back.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }



    }

}
