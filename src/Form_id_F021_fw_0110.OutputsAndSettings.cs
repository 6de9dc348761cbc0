/*
 * Turns operator edits on the settings and outputs controls into masked writes. Each text box is
 * handled the same way. Enter copies its text into the single shared lastvalue field. Return in
 * KeyDown, or losing focus in Leave, parses the text, checks the range, scales it, places it in
 * the low byte, the high byte or the whole word, and passes it to SetMaskValue with a target
 * number (9, 10, 28, 29, 37, 39 or 40). Any failure shows a message box and restores lastvalue.
 * The check boxes write only while allowwrite is true: they set or clear one bit of target 9, and
 * when switched on they also force their paired value to 100. SetValue is separate: it refreshes a
 * driver item, checks its quality and writes a new value.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;



namespace Caldelio
{
    public partial class Form_id_F021_fw_0110 : Form
    {

        #region UpdateDriver

        /// <summary>
        /// Writes only after a fresh read shows the item's quality is not Bad. adresa reaches only
        /// CreateAndRegisterVariables, and everything after that works on the mStatus and
        /// mStatusItem fields.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            
            CreateAndRegisterVariables(adresa);


            // Refreshing first makes the quality and the attributes read below describe the item's
            // current state rather than an older read.
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes att;
            // att is needed twice: for the quality test below and as the attribute argument when
            // the new value is staged.
            Int64 value = mStatus.GetInt64(ValueSelection.Raw, out att, ValueTransformation.User);
            // Quality is a flags value, so masking with Bad and comparing for equality tests that
            // the Bad bits are set, whatever other quality bits are present.
            bool broken = (att.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.Quality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.Quality.Bad;
            //object broken is calculated from quality. if quality is bad, broken=true. 

            if (broken)

            {
                // On bad quality nothing is staged or written; the user only sees this message.
                var result = MessageBox.Show("Set error!", "Set error!",  MessageBoxButtons.OK);
            }

            else
            {

                //you put new value to propriate variable by function SetInt64Value in like this: version takes exactly param, new value, and atribute. you can take atribute from params of 
                mStatus.SetInt64Value(ValueSelection.New, (int)setvalue, att, ValueTransformation.User);
                // SetInt64Value only stages the value in the New selection; WriteItem is the call
                // that sends mStatusItem through the driver.
                mDriver.WriteItem(mStatusItem);




            }



        }
        #endregion UpdateDriver




        /// <summary>
        /// On focus loss, checks the ManualOverHeat text and writes it into the low byte (mask 255)
        /// of target 10, the same path the Return key takes in the DO1 value handler.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try {
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (-0.1))
                {
                    // Locks on the form instance so the masked write and the lastvalue update
                    // happen as one step with respect to any other holder of the same lock; the
                    // finally block releases it even if the write throws.
                    Monitor.Enter(this);
                    try
                    {
                    // Convert.ToInt64 rounds to the nearest whole number with halves going to even
                    // (42.5 gives 42, 43.5 gives 44, -0.05 gives 0). The accepted range keeps the
                    // result between 0 and 100, inside the 255 mask.
                    SetMaskValue(255, (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)), 10);
                    // The accepted text becomes the value that later rejections restore.
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text; 
                    }
                    finally
                    {
                    Monitor.Exit(this);
                    }
                }
                else
                {
                    // On an out-of-range value, the box reverts to the text captured at Enter or
                    // at the last accepted write.
                    var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception f) {
                // Any exception, whether from empty or non-numeric text or from the write, gets
                // the same message and revert as a range failure.
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
 
            }
        }

        /// <summary>
        /// The snapshot lets a rejected edit be undone. lastvalue is one field shared by every box,
        /// so it always holds whichever box was entered or accepted most recently.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Only Return triggers parsing; other keys fall through untouched, so half-typed text
        /// never raises the error box.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Same XOR range as the other 0 to 100 boxes: above -0.1 and at most 100.
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // The rounded value is shifted into the upper byte and masked with 65280
                        // (0xFF00). For example, 75 becomes 75 << 8 = 19200 and 100 becomes 25600.
                        // Target 10 is the same one whose low byte the ManualOverHeat handlers
                        // write.
                        SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8), 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Runs the same check and write as KeyDown, so an edit left without pressing Return is
        /// still written when focus moves on.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8), 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text; 
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Toggling this box writes nothing; the ManualOverHeat value is written from the DO1 check
        /// box and the value box handlers.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggling this box writes nothing; the ManualOverCool value is written from the DO2 check
        /// box and the value box handlers.
        /// </summary>
        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only while allowwrite is true. Checking sets bit mask 2 of target 9, then forces
        /// ManualOverHeat to 100 and writes that into the low byte of target 10. Unchecking clears
        /// the bit only and does not write the value byte.
        /// </summary>
        private void Chb_Outputs_Manual_DO1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_Manual_DO1.Checked)
                {
                    // Mask 2 with value 2 sets that single bit; the same mask with value 0 in the
                    // else branch clears it.
                    SetMaskValue(2, 2, 9);
                    // The text is assigned before it is parsed, so the byte written and the value
                    // displayed are both 100.
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    SetMaskValue(255, (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)), 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(2, 0, 9);
                }
            }
        }

        /// <summary>
        /// Mirrors DO1 with bit mask 4 of target 9. When checked, ManualOverCool is forced to 100
        /// and written into the high byte of target 10, as 100 &lt;&lt; 8 = 25600.
        /// </summary>
        private void Chb_Outputs_Manual_DO2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_Manual_DO2.Checked)
                {
                    SetMaskValue(4, 4, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8), 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(4, 0, 9);
                }
            }
        }

        /// <summary>
        /// Accepts values above -0.1 up to 2550, divides by 10, rounds and stores the result in the
        /// high byte of target 40, so the stored step is 10 units. For example, 1234 gives 123.4,
        /// then 123, then 123 &lt;&lt; 8 = 31488. 1235 gives 123.5, which rounds to even as 124.
        /// 2550 gives 255 &lt;&lt; 8 = 65280, the top of the byte.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= (-0.1))
                    {
                        Monitor.Enter(this);
                        try
                        {
                        SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8), 40);
                        lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        // Range failures and parse failures show the same text with different
                        // captions; both restore lastvalue.
                        var result = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                        Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;

            }
        }

        /// <summary>
        /// Captures the delay text on focus so KeyDown and Leave can restore it after a rejection.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Runs the same check and division by 10 as the Return path, so an edit is committed on
        /// focus loss too.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 2550 ^ Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) / 10) << 8), 40);
                    lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 2550)", "Edit return time", MessageBoxButtons.OK);
                    Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 2550)", "Fan start delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;

            }
        }

        /// <summary>
        /// Uses &amp; with &gt;= 0 instead of the XOR form, so 0 to 255 inclusive passes. The
        /// rounded value goes into the high byte of target 37; for example, 30 gives 30 &lt;&lt; 8
        /// = 7680 and 255 gives 65280.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The non-short-circuit & evaluates both conversions; non-numeric text throws
                    // on the first one either way.
                    if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                    {
                        Monitor.Enter(this);
                        SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8), 37);
                        lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                        Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;

            }
        }

        /// <summary>
        /// Same range and high-byte write as the Return path, applied when focus leaves the box.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) <= 255 & Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text) >= 0)
                {
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Tb_ControllerSettings_PresenceOffDelay.Text)) << 8), 37);
                    lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                    Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 255)", "Presence off delay", MessageBoxButtons.OK);
                Tb_ControllerSettings_PresenceOffDelay.Text = lastvalue;

            }
        }

        /// <summary>
        /// Captures the delay text on focus for the revert paths above.
        /// </summary>
        private void Tb_ControllerSettings_PresenceOffDelay_Enter(object sender, EventArgs e)
        {
            lastvalue = Tb_ControllerSettings_PresenceOffDelay.Text;
        }



        /// <summary>
        /// CheckedChanged fires both when this radio button becomes checked and when another
        /// selection unchecks it, so every change writes. Checked clears bit mask 64 of target 28,
        /// and unchecked sets it. Nothing is written while allowwrite is false.
        /// </summary>
        private void Rb_SettingsStates_InputLevel_Logical_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_SettingsStates_InputLevel_Logical.Checked)
                {
                    SetMaskValue(64, 0, 28);
                }
                else
                {
                    SetMaskValue(64, 64, 28);
                }
            }
        }

        /// <summary>
        /// Captures the ManualOverHeat box's text, the box that the DO1 value KeyDown and Leave
        /// handlers check and write.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Return-key path for the ManualOverHeat box: values above -0.1 up to 100 are rounded into
        /// the low byte (mask 255) of target 10.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (-0.1))
                    {
                        Monitor.Enter(this);
                        SetMaskValue(255, (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)), 10);
                        lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-loss path for the ManualOverHeat box, with the same range, rounding and low-byte
        /// write of target 10.
        /// </summary>
        private void Cb_Outputs_Manual_DO1_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    SetMaskValue(255, (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)), 10);
                    lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Captures the ManualOverCool box's text, the box that the DO2 value handlers work on.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Return-key path for ManualOverCool: the rounded value is shifted left 8 into the high
        /// byte of target 10, so 40 gives 10240.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))
                    {
                        Monitor.Enter(this);
                        SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8), 10);
                        lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-loss path for ManualOverCool, with the same range and high-byte write as the
        /// Return path.
        /// </summary>
        private void Cb_Outputs_Manual_DO2_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8), 10);
                    lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Captures TbFanMinimum's text for the revert paths.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Enter(object sender, EventArgs e)
        {
            lastvalue = TbFanMinimum.Text;
        }

        /// <summary>
        /// Accepts values on Return and writes them scaled by 100 as a whole 16-bit word (mask
        /// 65535) of target 39.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Here the XOR runs against 0, so only values greater than 0 and at most 10
                    // pass. For 5, true ^ false gives true. For 0, true ^ true gives false. For
                    // 12, false ^ false gives false.
                    if (Convert.ToDouble(TbFanMinimum.Text) <= 10 ^ Convert.ToDouble(TbFanMinimum.Text) <= 0)
                    {
                        Monitor.Enter(this);
                        try
                        {
                        // Multiplying by 100 keeps two decimal places: 2.5 gives 250 and 10 gives
                        // 1000. 0.125 gives 12.5, which rounds to even as 12. The maximum of 1000
                        // fits easily in UInt16.
                        long val = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100);
                        SetMaskValue(65535, (UInt16)val, 39);
                        lastvalue = TbFanMinimum.Text;
                        }
                        finally
                        {
                        Monitor.Exit(this);
                        }
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                        TbFanMinimum.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                TbFanMinimum.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-loss path with the same range, scaling by 100 and whole-word write to target 39.
        /// </summary>
        private void Tb_ControllerSettings_FanMinimum_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(TbFanMinimum.Text) <= 10 ^ Convert.ToDouble(TbFanMinimum.Text) <= 0)
                {
                    Monitor.Enter(this);
                    long val = Convert.ToInt64(Convert.ToDouble(TbFanMinimum.Text) * 100);
                    SetMaskValue(65535, (UInt16)val, 39);
                    lastvalue = TbFanMinimum.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                    TbFanMinimum.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 10)", "Only number (0 -> 10)", MessageBoxButtons.OK);
                TbFanMinimum.Text = lastvalue;

            }
        }

        /// <summary>
        /// Focus-loss path for the DigitalHeat value: values above -0.1 up to 100 are rounded into
        /// the low byte (mask 255) of target 29.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= (-0.1))
                {
                    Monitor.Enter(this);
                    SetMaskValue(255, (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)), 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;

            }
        }

        /// <summary>
        /// Captures the DigitalHeat text so a rejected edit can be reverted.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
        }

        /// <summary>
        /// While allowwrite is true, checking sets bit mask 8 of target 9 and forces DigitalHeat to
        /// 100 in the low byte of target 29. Unchecking clears the bit only.
        /// </summary>
        private void Chb_Outputs_ManualHeatDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualHeatDigitalOutput.Checked)
                {
                    SetMaskValue(8, 8, 9);
                    Cb_Outputs_ManualDigitalHeat_Value.Text = "100";
                    Monitor.Enter(this);
                    // Converts the string straight to Int64 without going through double; this
                    // works because the text was just set to "100".
                    SetMaskValue(255, (UInt16)Convert.ToInt64(Cb_Outputs_ManualDigitalHeat_Value.Text), 29);
                    lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(8, 0, 9);
                }
            }
        }

        /// <summary>
        /// While allowwrite is true, checking sets bit mask 16 of target 9 and writes 100 into the
        /// high byte of target 29 (100 &lt;&lt; 8 = 25600), beside the DigitalHeat low byte.
        /// Unchecking clears the bit only.
        /// </summary>
        private void Chb_Outputs_ManualCoolDigitalOutput_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualCoolDigitalOutput.Checked)
                {
                    SetMaskValue(16, 16, 9);
                    Cb_Outputs_ManualDigitalCool_Value.Text = "100";
                    Monitor.Enter(this);
                    SetMaskValue(65280, (UInt16)(Convert.ToInt16(Convert.ToDouble(Cb_Outputs_ManualDigitalCool_Value.Text)) << 8), 29);
                    lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(16, 0, 9);
                }
            }

        }

        /// <summary>
        /// Return-key path for DigitalHeat, with the same range and low-byte write of target 29 as
        /// its Leave handler.
        /// </summary>
        private void Cb_Outputs_ManualDigitalHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= 100 ^ Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text) <= (-0.1))
                    {
                        Monitor.Enter(this);
                        SetMaskValue(255, (UInt16)Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualDigitalHeat_Value.Text)), 29);
                        lastvalue = Cb_Outputs_ManualDigitalHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                        Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;
                    }
                }

            }
            catch (Exception f)
            {
                var result = MessageBox.Show("Only number (0 -> 100)", "Only number (0 -> 100)", MessageBoxButtons.OK);
                Cb_Outputs_ManualDigitalHeat_Value.Text = lastvalue;

            }

        }

        /// <summary>
        /// Captures the DigitalCool text on focus, so the shared lastvalue now refers to this box.
        /// </summary>
        private void Cb_Outputs_ManualDigitalCool_Value_Enter(object sender, EventArgs e)
        {
            lastvalue = Cb_Outputs_ManualDigitalCool_Value.Text;
        }
    }
}
