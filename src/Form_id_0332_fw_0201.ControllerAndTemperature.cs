/*
 * Fills the controls of a controller-settings form from Modbus-backed register variables, sends
 * user edits back as scaled setpoint writes, and picks which reader runs when the user switches
 * tabs. Packed registers are split with bit tests and byte masks, and each part is scaled by a
 * fixed factor for display. Typed setpoints take the reverse path: the text is parsed,
 * range-checked, multiplied by 100 and passed to SetValue or SetMaskValue while the form's monitor
 * is held. The edit handlers share the lastvalue field, which each box's Enter handler fills so
 * that a rejected entry can be put back. The tab handlers hold allowwrite false while their
 * readers fill controls.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using ESG.Graphs.Implementation;
using Display_V2;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
    public partial class Form_id_0332_fw_0201 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads two blocks of variables. The first is four variables starting at 25 and the second
        /// is eight starting at 36. After each block is registered, mDriver.UpdateItem(mStatusItem)
        /// is called before any value is read with ValueSelection.DriverUpdate. An m100Variables
        /// index counts from the block's start, so index 5 of the 36 block is register 41. Only the
        /// quality of the first value of the first block is tested.
        /// </summary>
        private void regulatorsett()
        {
            CreateAndRegisterVariables100(25, 4);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            Int64 regconfig = m100Variables[0].GetInt64(ValueSelection.DriverUpdate, out attributes);
            // Bad is tested as a flag inside Quality, so any quality that has the Bad bits set
            // stops the method. The return leaves every control on the tab with its previous
            // content, and that includes the fields from the second block.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Register 25 is a bit field, and each bit chooses one of two controls. For example,
            // 0x33 sets bits 0x01, 0x02, 0x10 and 0x20 and clears 0x40 and 0x80. That gives
            // RbPmResidential, TempCorr_Absolute, ValveExcercise_ON, polarity NO checked,
            // ResetTempCorrectionDisable and RegulationTypePI. Bits 0x04 and 0x08 are not read
            // here.
            if ((regconfig & 0x01) > 0) RbPmResidential.Checked = true; else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            if ((regconfig & 0x02) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true; else RbTcRelative.Checked = true;
            if ((regconfig & 0x10) > 0) Rb_ControllerSettings_ValveExcercise_ON.Checked = true; else RbValveExcerciseOff.Checked = true;
            // Bit 0x20 drives one check box directly, so this line checks or unchecks it to follow
            // the register.
            if ((regconfig & 0x20) > 0) Chb_ControllerSettings_Valvepolarity_NO.Checked = true; else Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            if ((regconfig & 0x40) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; else ResetTempCorrectionDisable.Checked = true;
            // Bit 0x80 checks Chb_ControllerSettings_RegulationType_PI when it is set and
            // RegulationTypePI when it is clear.
            if ((regconfig & 0x80) > 0) Chb_ControllerSettings_RegulationType_PI.Checked = true; else RegulationTypePI.Checked = true;
            Int64 p_ide = m100Variables[1].GetInt64(ValueSelection.DriverUpdate, out attributes);
            // Register 26 is held in tenths. A raw 25 becomes 2.5 and is shown with one decimal,
            // and the separator follows the current culture.
            Double regpband = Convert.ToDouble(p_ide) / 10;
            this.Tb_ControllerSettings_Pband.Text = String.Format("{0:F1}", regpband);
            p_ide = m100Variables[2].GetInt64(ValueSelection.DriverUpdate, out attributes);
            // Register 27 is shown as a whole number with no scaling.
            this.Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", p_ide);
            // regconfig is reused for register 28. Only bits 0x10, 0x20 and 0x80 are read, and
            // each chooses between an Enable/Disable or External/Internal pair.
            regconfig = m100Variables[3].GetInt64(ValueSelection.DriverUpdate, out attributes);
            if ((regconfig & 0x10) > 0) Chb_ControllerSettings_HeatOnly_Enable.Checked = true; else Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
            if ((regconfig & 0x20) > 0) Chb_ControllerSettings_CoolOnly_Enable.Checked = true; else Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
            if ((regconfig & 0x80) > 0) Chb_ControllerSettings_regulationtemp_External.Checked = true; else Chb_ControllerSettings_regulationtemp_Internal.Checked = true;



            // The second block covers registers 36 to 43, which are indexes 0 to 7. Indexes 1 and
            // 3 are not read below.
            CreateAndRegisterVariables100(36,8);
            this.mDriver.UpdateItem(this.mStatusItem);
            p_ide = m100Variables[0].GetInt64(ValueSelection.DriverUpdate, out attributes);
            // The value goes through UInt64 and then Int16, which keeps only the low 16 bits and
            // reads them as signed. A raw 0xFF9C (65436) becomes -100 and is shown as -1.00,
            // because the register is in hundredths.
            UInt64 tcorr = (UInt64)p_ide;
            Double regtcorr = Convert.ToDouble(regtcorr = (Int16)tcorr) / 100;
            this.Tb_ControllerSettings_TempSensCorr.Text = String.Format("{0:F2}", regtcorr);
            // Register 38 packs two bytes. The low byte is a step in hundredths and the high byte
            // is a count used without scaling. For example, 0x0532 has low byte 0x32 = 50, which
            // shows as 0.50, and high byte 0x05, which shows as 5.
            p_ide = m100Variables[2].GetInt64(ValueSelection.DriverUpdate, out attributes);
            UInt64 tstep = (UInt64)p_ide;
            Double regtstep = Convert.ToDouble((tstep & 0x00FF)) / 100;
            this.Tb_ControllerSettings_TempStep.Text = String.Format("{0:F2}", regtstep);
            UInt64 tstep2 = (UInt64)p_ide;
            Double regtstep2 = Convert.ToDouble(((tstep2 & 0xFF00) >> 8));
            this.Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", regtstep2);
            p_ide = m100Variables[4].GetInt64(ValueSelection.DriverUpdate, out attributes);
            // All four show-mode boxes are cleared first, so the bit tests below only ever set. A
            // zero bit leaves its box unchecked, and for example 0x05 checks only Temp and Time.
            Chb_ControllerSettings_Showmode_Temp.Checked = false;
            Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
            Chb_ControllerSettings_Showmode_Time.Checked = false;
            Chb_ControllerSettings_Showmode_Rh.Checked = false;
            if ((p_ide & 0x01) > 0) Chb_ControllerSettings_Showmode_Temp.Checked = true;
            if ((p_ide & 0x02) > 0) Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
            if ((p_ide & 0x04) > 0) Chb_ControllerSettings_Showmode_Time.Checked = true;
            if ((p_ide & 0x08) > 0) Chb_ControllerSettings_Showmode_Rh.Checked = true;
            p_ide = m100Variables[5].GetInt64(ValueSelection.DriverUpdate, out attributes);
            UInt64 tshowtime1 = (UInt64)p_ide;
            // Register 41 also packs two fields. The low byte is divided by 10 and shown with one
            // decimal. The high byte is the edit return time, used as is.
            Double regshowtime1 = Convert.ToDouble((tshowtime1 & 0x00FF)) / 10;
            this.Tb_ControllerSettings_Showtime.Text = String.Format("{0:F1}", regshowtime1);
            UInt64 tshowtime2 = (UInt64)p_ide;
            Double regshowtime2 = Convert.ToDouble(((tshowtime2 & 0xFF00) >> 8));
            this.Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", regshowtime2);
            // Only the low byte of register 42 is tested. A 0 shows None and a 1 shows Presence.
            // Any other value leaves the control's text as it was.
            p_ide = m100Variables[6].GetInt64(ValueSelection.DriverUpdate, out attributes);
            if ((p_ide & 0x00FF) == 0x00) this.Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((p_ide & 0x00FF) == 0x01) this.Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            // Register 43 packs two times in tenths, one per byte. For example, 0x1E0A gives low
            // byte 10, shown as 1.0 for the long push, and high byte 30, shown as 3.0 for the
            // super long push.
            p_ide = m100Variables[7].GetInt64(ValueSelection.DriverUpdate, out attributes);
            UInt64 pushtime1 = (UInt64)p_ide;
            Double regpushtime1 = Convert.ToDouble(pushtime1 & 0x00FF) / 10;
            this.Tb_ControllerSettings_TbLongPushTime.Text = String.Format("{0:F1}", regpushtime1);
            UInt64 pushtime2 = (UInt64)p_ide;
            Double regpushtime2 = Convert.ToDouble((pushtime2 & 0xFF00) >> 8) / 10;
            this.Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", regpushtime2);
        }



        /// <summary>
        /// Refreshes the tab that was just selected by calling its reader. Index 0 reads the mode
        /// groups, 1 calls allowedoperationsmodes, 2 regulatorsett, 3 temperature, 4 inputss, 5
        /// outputs, 6 serialport and 7 readBacklight. Any other index reads nothing. allowwrite
        /// stays false while a reader runs and is set true at the end, including after
        /// regulatorsett returns early on a read error.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            allowwrite = false;
            if (this.tabControl1.SelectedIndex == 3)
            {
                temperature();
                
            }
            if (this.tabControl1.SelectedIndex == 5)
            {
                outputs();
            }
            if (this.tabControl1.SelectedIndex == 0)
            {
                // Tab 0 reads three groups in this order. tabControl2's handler below re-reads
                // only allowedmodes or setmodes when its own sub-tab changes.
                presencemode();
                allowedmodes();
                setmodes();


            }
            if (this.tabControl1.SelectedIndex == 2)
            {
                regulatorsett();
            }
            if (this.tabControl1.SelectedIndex == 6)
            {
                serialport();
            }
            if (this.tabControl1.SelectedIndex == 4)
            {
                inputss();
            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                allowedoperationsmodes();
            }
            if(this.tabControl1.SelectedIndex == 7)
            {
                readBacklight();
            }
            allowwrite = true;
        }

        /// <summary>
        /// Re-reads only the sub-tab now shown: index 0 through allowedmodes and index 1 through
        /// setmodes. allowwrite is cleared around each call. Any other index does nothing and
        /// leaves allowwrite as it is.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();

                allowwrite = true;
            }
            if (this.tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();

                allowwrite = true;
            }
            

        }

        /// <summary>
        /// Each output button passes a different single-bit value to SetRelayValue: heat 1, cool 2,
        /// fan1 4, fan2 8 and fan3 16.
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
        /// Saves the box's text in lastvalue when the box gets focus. The field is shared by every
        /// setpoint box in this file, so each Enter handler overwrites it for the box being edited.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetTempCorrection.Text;
        }

        /// <summary>
        /// Acts only on Return. Parsing uses the current culture's decimal separator, and the value
        /// must lie within valueminreltempcorr to valuemaxreltempcorr inclusive. With a
        /// non-short-circuit &amp;, both comparisons are always evaluated. An accepted value is
        /// multiplied by 100 and converted to Int16, so 1.25 becomes 125 and is sent with SetValue
        /// to 11.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) <= Convert.ToDouble(valuemaxreltempcorr) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        // SetValue and the lastvalue update run while holding the monitor on this
                        // form. The other setpoint writes below do the same.
                        Monitor.Enter(this);
                        shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                        SetValue(shortvalue, 11);
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        String caption = "Value out of range";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        // Putting lastvalue back restores the text from when the box got focus, or
                        // from the last accepted write.
                        this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                String caption = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same range test and write to 11 when focus leaves, without comparing against
        /// lastvalue. An accepted Return followed by leaving the box therefore sends the value a
        /// second time.
        /// </summary>
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) <= Convert.ToDouble(valuemaxreltempcorr) & (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) >= Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16((Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text)) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    String caption = "Value out of range";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                String messageBoxText = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                String caption = "Value out of range";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }
        /// <summary>
        /// Day heating setpoint, handled on Return. The XOR test accepts a value x when x &lt;=
        /// 199.99 and x &gt; -200, that is the range (-200, 199.99]. For example, 21.5 gives true ^
        /// false and passes, -250 gives true ^ true and fails, and 250 gives false ^ false and
        /// fails.
        /// </summary>
        private void TbSetDayHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= -200)
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds to the nearest integer, so 21.5 becomes 2150 and
                        // 21.504 also becomes 2150. The scaled value is passed to SetMaskValue
                        // with mask 0xFFFF and target 14.
                        Int64 valuedayheatingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                        SetMaskValue(0xFFFF,valuedayheatingtemp,14);
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Applies the same XOR range test and the same write to 14 when focus leaves the day
        /// heating box.
        /// </summary>
        private void TbSetDayHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 valuedayheatingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text)) * 100);
                    SetMaskValue(0xFFFF, valuedayheatingtemp, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day heating text on focus so that a rejected entry can restore it.
        /// </summary>
        private void TbSetDayHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        /// <summary>
        /// Night heating setpoint, handled on Return with the same (-200, 199.99] test. An accepted
        /// 18.0 becomes 1800 and is written with mask 0xFFFF to 15.
        /// </summary>
        private void TbSetNightHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 valuenightheatingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                        SetMaskValue(0xFFFF, valuenightheatingtemp, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
                }
               }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same test and write to 15 when focus leaves. An entry of exactly -200 fails, because
        /// both comparisons are true and XOR gives false.
        /// </summary>
        private void TbSetNightHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 valuenightheatingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text)) * 100);
                        SetMaskValue(0xFFFF, valuenightheatingtemp, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                    }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night heating text on focus for restoring after a rejected entry.
        /// </summary>
        private void TbSetNightHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        /// <summary>
        /// Depression heating setpoint, handled on Return, with target 16. Negative values inside
        /// the range pass, so -5.5 becomes -550 and is handed to SetMaskValue with mask 0xFFFF.
        /// </summary>
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 depressionheatingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);
                        SetMaskValue(0xFFFF, depressionheatingtemp, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same test and write to 16 when focus leaves. At the upper bound, 199.99 passes (true ^
        /// false) and 199.991 fails (false ^ false).
        /// </summary>
        private void TbSetDepressionHeatingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 depressionheatingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text)) * 100);
                    SetMaskValue(0xFFFF, depressionheatingtemp, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the depression heating text on focus for restoring after a rejected entry.
        /// </summary>
        private void TbSetDepressionHeatingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        /// <summary>
        /// Day cooling setpoint, handled on Return, with target 17. An accepted 24 becomes 2400 and
        /// is written with mask 0xFFFF.
        /// </summary>
        private void SetDayCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 daycoolingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100);
                        SetMaskValue(0xFFFF, daycoolingtemp, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same range test and write to 17 when the day cooling box loses focus.
        /// </summary>
        private void SetDayCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 daycoolingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text)) * 100);
                    SetMaskValue(0xFFFF, daycoolingtemp, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the day cooling text on focus for restoring after a rejected entry.
        /// </summary>
        private void SetDayCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        /// <summary>
        /// Night cooling setpoint, handled on Return, with target 18. An accepted 26.5 becomes
        /// 2650. A rejected or unparsable entry shows the range message and restores lastvalue.
        /// </summary>
        private void TbSetNightCoolingTemp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) <= -200)
                    {
                        Monitor.Enter(this);
                        Int64 nightcoolingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100);
                        SetMaskValue(0xFFFF, nightcoolingtemp, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {

                        String messageBoxText = "Only number (-199,99 -> +199,99)";
                        String caption = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons button = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                        this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Same range test and write to 18 when the night cooling box loses focus.
        /// </summary>
        private void TbSetNightCoolingTemp_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) <= 199.99 ^ (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) <= -200)
                {
                    Monitor.Enter(this);
                    Int64 nightcoolingtemp = Convert.ToInt64((Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text)) * 100);
                    SetMaskValue(0xFFFF, nightcoolingtemp, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    String messageBoxText = "Only number (-199,99 -> +199,99)";
                    String caption = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons button = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                    this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception)
            {

                String messageBoxText = "Only number (-199,99 -> +199,99)";
                String caption = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons button = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(messageBoxText, caption, button);
                this.Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the night cooling text on focus for restoring after a rejected entry.
        /// </summary>
        private void TbSetNightCoolingTemp_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

    }
}
