/*
 * Reads and writes a room controller's settings through the Modbus driver for the
 * controller-settings and temperature tabs of this form. regulatorsett loads values into
 * m100Variables after calling CreateAndRegisterVariables100 and mDriver.UpdateItem. It then
 * decodes bit flags, scaled numbers and byte pairs packed into one word, and puts the results into
 * the form's controls. The tab-change handlers choose a refresh method by tab index and keep
 * allowwrite false while it runs. The temperature text boxes share one pattern: Enter saves the
 * text in lastvalue; Return in KeyDown, or Leave, parses and range-checks the text, scales it by
 * 100 and writes it while locking the form; a rejected value or a parse failure shows a message
 * and restores lastvalue.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_0325_fw_0201 : Form
    {
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);
            // Declared once and refilled through the out parameter of every GetInt64 call below.
            var valueAttributes = default(RuntimeValueAttributes);
            // With the native transformation, GetInt64 returns the raw integer, which the code
            // below masks and scales itself.
            long i = ((CommunicationVariable)m100Variables[0]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //wrote CO - 0
            // Tests the Bad bit of the quality flags. On a bad read the method shows a message and
            // returns before any control is changed.
            if ((valueAttributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Each tested bit of this word checks one of two controls. For example, raw 0x31 sets
            // bits 0x01, 0x10 and 0x20, so it selects Residential, valve exercise ON and polarity
            // NO, and the other pairs take their second choice. Bits 0x04 and 0x08 are not
            // examined.
            if ((i & 0x01L) > 0)
                RbPmResidential.Checked = true;
            else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            if ((i & 0x02L) > 0)
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            else RbTcRelative.Checked = true;
            if ((i & 0x10L) > 0)
                Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
            else RbValveExcerciseOff.Checked = true;
            // The check box is set in both branches, so a state left over from an earlier read is
            // cleared when the bit is 0.
            if ((i & 0x20L) > 0)
                Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
            else Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            if ((i & 0x40L) > 0)
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            else ResetTempCorrectionDisable.Checked = true;
            // Bit 0x80 chooses which of these two named controls gets checked.
            if ((i & 0x80L) > 0)
                Chb_ControllerSettings_RegulationType_PI.Checked = true;
            else RegulationTypePI.Checked = true;

            // Entry 1 is held in tenths: raw 25 becomes 2.5 and is shown with one decimal.
            i = ((CommunicationVariable)m100Variables[1]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //LCO - 1
            var pband = Convert.ToDouble(i)/10;
            Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", pband);
            // Entry 2 is shown as a whole number with no scaling.
            i = ((CommunicationVariable)m100Variables[2]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE);
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", i);

            // Only bits 0x10, 0x20 and 0x80 of entry 3 are decoded; the lower bits have no effect
            // on the form.
            i = ((CommunicationVariable)m100Variables[3]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE);
            if ((i & 0x10L) > 0)
                Chb_ControllerSettings_HeatOnly_Enable.Checked = true;

            else Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
            if ((i & 0x20L) > 0)
                Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
            else Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
            if ((i & 0x80L) > 0)
                Chb_ControllerSettings_regulationtemp_External.Checked = true;
            else Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
            // Second read. From here on, the m100Variables indexes are read after this call, not
            // after the first one.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            i = ((CommunicationVariable)m100Variables[0]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //LCO

            // The cast keeps the low 16 bits as a signed value. Raw 65486 (0xFFCE) becomes -50 and
            // is shown as -0.50; without the cast it would show as 654.86.
            long stepsens = (Int16) i;
            double ssens = Convert.ToDouble(stepsens)/100;
            Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", ssens);

            i = ((CommunicationVariable)m100Variables[2]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //LCO

            // Mask for the low byte; it is reused below for the Showtime value.
            int stepmask = 255;
            long tempstep = i;
            // Entry 2 packs two values. The low byte is in hundredths: raw 0x0A32 has low byte 50,
            // which shows as 0.50.
            double tstep = Convert.ToDouble(tempstep & stepmask)/100;
            Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tstep);
            long timeschedstep = i;
            // The high byte is shown unscaled: for raw 0x0A32, (0x0A32 & 0xFF00) >> 8 is 10.
            double tschedstep = Convert.ToDouble((timeschedstep & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", tschedstep);

            i = ((CommunicationVariable)m100Variables[4]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //LCO
            // All four boxes are cleared first, because the tests below only ever check a box, so
            // a bit that is 0 must leave its box unchecked.
            Chb_ControllerSettings_Showmode_Temp.Checked = false;
            Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
            Chb_ControllerSettings_Showmode_Time.Checked = false;
            Chb_ControllerSettings_Showmode_Rh.Checked = false;
            // The low four bits each map to one display check box. For example, raw 0x05 checks
            // Temp and Time only.
            if ((i & 0x01) > 0)
                Chb_ControllerSettings_Showmode_Temp.Checked = true;
            if ((i & 0x02) > 0)
                Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
            if ((i & 0x04) > 0)
                Chb_ControllerSettings_Showmode_Time.Checked = true;
            if ((i & 0x08) > 0)
                Chb_ControllerSettings_Showmode_Rh.Checked = true;

            i = ((CommunicationVariable)m100Variables[5]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //LCO
            long showtime = i;
            // The low byte is in tenths and is formatted with one decimal. A raw low byte of 25
            // gives 2.5.
            double shtime = Convert.ToDouble(showtime & stepmask)/10;
            Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", shtime);
            // The high byte of the same word is shown unscaled. Raw 0x1E19 gives a Showtime of 2.5
            // and an EditReturnTime of 30.
            long editreturntime = i;
            double edrettime = Convert.ToDouble((editreturntime & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", edrettime);

            i = ((CommunicationVariable)m100Variables[6]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //LCO
            // Only low-byte values 0 and 1 map to a text. Any other value leaves the combo box
            // text as it was.
            if ((i & 0xFF) == 0)
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((i & 0xFF) == 1)
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            i = ((CommunicationVariable)m100Variables[7]).GetInt64
                (ValueSelection.VS_VALUE_OR_VALUEDESCRIPTION_ENUM, out valueAttributes,
                 ValueTransformation.VS_TYPE_NATIVE); //LCO
            // Both bytes of entry 7 are in tenths. Raw 0x1E0F gives a long push of 1.5 from its
            // low byte 15, and a super-long push of 3.0 from its high byte 30.
            long tlongpushtime = i;
            double tlongpush = Convert.ToDouble(tlongpushtime & 0xFF)/10;
            Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", tlongpush);
            long tsuperlongpushtime = i;
            double tsuplongpush = Convert.ToDouble((tsuperlongpushtime & 0xFF00) >> 8)/10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", tsuplongpush);
        }

        /// <summary>
        /// Refreshes the tab that was just selected; index 3 is Temperature, 5 Outputs, 0 Function,
        /// 2 controller settings, 6 serial port, 4 Inputs and 1 Operation. Each test compares
        /// against a different index, so at most one branch runs. The Function tab runs
        /// presencemode, allowedmodes and setmodes in that order.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // allowwrite stays false for the whole refresh and is set back to true once the chosen
            // method returns.
            allowwrite = false;
            if (tabControl1.SelectedIndex == 3 /*Temperature*/)
                temperature();
            if (tabControl1.SelectedIndex == 5 /*Outputs*/)
                outputs();
            if (tabControl1.SelectedIndex == 0 /* Function */)
            {
                presencemode();
                allowedmodes();
                setmodes();
            }
            if (tabControl1.SelectedIndex == 2)
                regulatorsett();
            if (tabControl1.SelectedIndex == 6)
                serialport();
            if (tabControl1.SelectedIndex == 4 /*Inputs*/)
                inputss();
            if (tabControl1.SelectedIndex == 1 /*Operation*/)
                allowedoperationsmodes();
            allowwrite = true;
        }

        /// <summary>
        /// Refreshes the nested tab control: index 0 calls allowedmodes and index 1 calls setmodes.
        /// Each call is wrapped in its own allowwrite false/true pair, and any other index does
        /// nothing.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0 /*Allowed*/)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1 /*Set*/)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Each output button passes a single distinct bit to SetRelayValue: 0x01 here, then 0x02,
        /// 0x04, 0x08 and 0x10 for the cool button and the three fan buttons below.
        /// </summary>
        private void btoutheat_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x01);
        }

        /// <summary>
        /// Cool output: bit 0x02.
        /// </summary>
        private void btoutcool_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x02);
        }

        /// <summary>
        /// Fan outputs use bits 0x04, 0x08 and 0x10, one per button.
        /// </summary>
        private void btoutfan1_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x04);
        }

        private void btoutfan2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x08);
        }

        private void btoutfan3_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x10);
        }

        /// <summary>
        /// lastvalue is a single field shared by every temperature box, and each Enter handler
        /// overwrites it. After a rejection, a box is restored to the text it had when it got
        /// focus, or to its last accepted value.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation and a write; every other key is ignored here.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) &
                        (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                    {
                        // The write and the update of lastvalue run while the form instance is
                        // locked. The finally block releases the lock even if SetValue throws, and
                        // that exception then reaches the outer catch.
                        Monitor.Enter(this);
                        try
                        {
                        // The value is sent in hundredths as a 16-bit integer: "1.25" becomes 125
                        // and "-0.5" becomes -50. Convert.ToInt16 rounds to the nearest integer,
                        // with ties going to the even value, and throws OverflowException outside
                        // -32768 to 32767.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
                        // The scaled value is passed to SetValue with 11 as its second argument.
                        SetValue(shortvalue, 11);
                        // lastvalue is updated only after SetValue returns, so a later rejection
                        // restores this accepted text.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // The message is built from the current limits, so it follows any change
                        // to valueminreltempcorr or valuemaxreltempcorr.
                        string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string caption = "Value out of range";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception eError)
            {
                // Any exception (a parse failure, an overflow or one thrown by SetValue) shows the
                // same range message and puts the saved text back.
                string message = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string caption = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write as the Return key, but with no key test. A value
        /// confirmed with Return is therefore written again when focus leaves the box.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)) &
                    (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr)))
                {
                    Monitor.Enter(this);
                    try
                    {
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)*100);
                    SetValue(shortvalue, 11);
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
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception eError)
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
        /// Day heating setpoint, sent with index 14. Leave repeats this logic without the key test.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The XOR is true only when exactly one side holds, so it accepts -200 < x <=
                    // 199.99. For example, 21.5 passes (true ^ false), 250 fails (false ^ false)
                    // and -200 fails (true ^ true).
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The value is scaled to hundredths as a 64-bit integer: 21.5 becomes 2150
                        // and -5 becomes -500. Convert.ToInt64 rounds ties to even. It is passed
                        // to SetMaskValue with mask 0xFFFF and index 14.
                        var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100.0);
                        SetMaskValue(0xFFFF, dbv1, 14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Message and caption use the same text; the box then goes back to
                        // lastvalue.
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception eError)
            {
                // A parse failure or any exception from SetMaskValue shows the same message and
                // restores the previous text.
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same check and write as the Return path, run each time focus leaves the box.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)*100.0);
                    SetMaskValue(0xFFFF, dbv1, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text that a rejected edit will restore.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating setpoint: same range test and scaling as day heating, sent with index 15.
        /// </summary>
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // For example, 18 becomes 1800 and is sent with mask 0xFFFF and index 15.
                        var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100.0);
                        SetMaskValue(0xFFFF, dbv1, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the night heating box. It writes again even if Return already sent
        /// the same value.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)*100.0);
                    SetMaskValue(0xFFFF, dbv1, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Overwrites the shared lastvalue with this box's text.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating setpoint: values with -200 &lt; x &lt;= 199.99 are scaled by 100 and
        /// sent with index 16.
        /// </summary>
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // For example, 12.25 becomes 1225 before SetMaskValue is called.
                        var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100.0);
                        SetMaskValue(0xFFFF, dbv1, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the depression heating box, sending index 16.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)*100.0);
                    SetMaskValue(0xFFFF, dbv1, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves this box's text for restoring after a rejected edit.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Day cooling setpoint: the same XOR range test, with the value sent as hundredths with
        /// index 17.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // For example, 24.5 becomes 2450; text that does not parse throws here and
                        // ends in the catch.
                        var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100.0);
                        SetMaskValue(0xFFFF, dbv1, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the day cooling box, sending index 17.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)*100.0);
                    SetMaskValue(0xFFFF, dbv1, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves this box's text as the value to restore.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling setpoint: the same pattern, sent with index 18.
        /// </summary>
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^
                        (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // For example, 26 becomes 2600, written with mask 0xFFFF and index 18.
                        var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100.0);
                        SetMaskValue(0xFFFF, dbv1, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        }
                        finally
                        {
                            Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        string message = "Only number (-199,99 -> +199,99)";
                        string caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Focus-loss path for the night cooling box. It checks and writes whatever text the box
        /// holds.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99) ^
                    (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.0))
                {
                    Monitor.Enter(this);
                    try
                    {
                    var dbv1 = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)*100.0);
                    SetMaskValue(0xFFFF, dbv1, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    }
                    finally
                    {
                        Monitor.Exit(this);
                    }
                }
                else
                {
                    string message = "Only number (-199,99 -> +199,99)";
                    string caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception eError)
            {
                string message = "Only number (-199,99 -> +199,99)";
                string caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves this box's text in the shared lastvalue.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }
    }
}
