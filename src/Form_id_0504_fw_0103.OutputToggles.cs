/*
 * Handlers on this form turn operator entries and button clicks into masked register writes
 * through SetMaskValue. Text boxes are parsed, range-checked and scaled before being written. On
 * bad input they are reset to the shared lastvalue field. The heat and cool buttons first refresh
 * a status item through mDriver, then toggle one output bit based on the bit they read back. The
 * lastvalue, value, attributes and shortvalue fields are shared between handlers, so each handler
 * relies on whatever the previous one left in them.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0504_fw_0103 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stores the text as it was on entry, so a rejected edit can be put back.
        /// </summary>
        private void TbCO2sensorcorr_Enter(object sender, System.EventArgs e)
        {
            this.lastvalue = this.TbCO2sensorcorr.Text;
        }

        private void TbCO2sensorcorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if ((System.Convert.ToDouble(this.TbCO2sensorcorr.Text) <= 5000 && System.Convert.ToDouble(this.TbCO2sensorcorr.Text) >= -5000))
                    {
                        Monitor.Enter(this);
                        // Convert.ToInt64 rounds the double to the nearest integer, so "12.6" is
                        // written as 13. Halfway values go to the even neighbour, so "12.5"
                        // becomes 12.
                        Int64 value = (System.Convert.ToInt64(System.Convert.ToDouble((this.TbCO2sensorcorr.Text))));
                        // The full 16-bit mask 65535 is passed together with register argument 39.
                        SetMaskValue(65535, value, 39);
                        // Only a value that passed the range check becomes the new fallback text.
                        this.lastvalue = this.TbCO2sensorcorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        var result = System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                        this.TbCO2sensorcorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                var result = System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                this.TbCO2sensorcorr.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Repeats the Return-key logic when focus leaves the box. Tabbing away after pressing
        /// Return therefore sends the same value a second time.
        /// </summary>
        private void TbCO2sensorcorr_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if ((System.Convert.ToDouble(this.TbCO2sensorcorr.Text) <= 5000 && System.Convert.ToDouble(this.TbCO2sensorcorr.Text) >= -5000))
                {
                    Monitor.Enter(this);
                    Int64 value = (System.Convert.ToInt64(System.Convert.ToDouble((this.TbCO2sensorcorr.Text))));
                    SetMaskValue(65535, value, 39);
                    this.lastvalue = this.TbCO2sensorcorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.TbCO2sensorcorr.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = System.Windows.Forms.MessageBox.Show("Only number (-5000 -> +5000)", "Only number (-5000 -> +5000)", System.Windows.Forms.MessageBoxButtons.OK);
                this.TbCO2sensorcorr.Text = this.lastvalue;
            }
        }
        private void btoutheat_Click(object sender, System.EventArgs e)
        {
            // Refreshes mStatusItem before reading mStatus, so the toggle decision uses the latest
            // polled status rather than a stale one.
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastUpdatedValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Status bit 0 is set: zero is passed under mask 8, clearing that bit. Otherwise 8 is
            // passed, setting it. Each click therefore flips the heat output.
            if ((value & 1) > 0)
                SetMaskValue(8, 0, 9); 
            else
                SetMaskValue(8, 8, 9); 
        }

        private void btoutcool_Click(object sender, System.EventArgs e)
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            value = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.LastUpdatedValue, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
            // Same toggle as the heat button, but it reads status bit 1 and drives mask 16.
            if ((value & 2) > 0)
                SetMaskValue(16, 0, 9);
            else
                SetMaskValue(16, 16, 9);
        }

        /// <summary>
        /// Shared validation and write for text boxes whose value occupies a whole 16-bit register
        /// or one of its bytes. The value is range-checked against min and max before it is divided
        /// by koef. The reg argument is reduced by one before being passed on.
        /// </summary>
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
        {
            try
            {
                double number = System.Convert.ToDouble(control.Text);

                if (number >= min && number <= max)
                {
                    if (pos == "MSB")
                    {
                        // Example: 30 with koef 0.5 gives 60, which is shifted to 15360 (0x3C00)
                        // and written under the 0xFF00 mask.
                        shortvalue = (ushort)(System.Convert.ToInt64(number/koef) << 8);
                        SetMaskValue(0xFF00, shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        shortvalue = (ushort)System.Convert.ToInt64(number / koef);
                        SetMaskValue(0x00FF, shortvalue, reg - 1);
                    }
                    else
                    {
                        // Any pos other than "MSB" or "LSB" writes the whole 16-bit word.
                        shortvalue = (ushort)System.Convert.ToInt64(number / koef);
                        SetMaskValue(0xFFFF, shortvalue, reg - 1);
                    }
                    lastvalue = control.Text;
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show("Only number (" + Convert.ToString(min) + " -> " + Convert.ToString(max) + ")", "Only number (" + Convert.ToString(min) + " -> " + Convert.ToString(max) + ")", System.Windows.Forms.MessageBoxButtons.OK);
                    // The fallback is the shared lastvalue, which may have been set by a different
                    // text box.
                    control.Text = lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = System.Windows.Forms.MessageBox.Show("Only number (" + Convert.ToString(min) + " -> " + Convert.ToString(max) + ")", "Only number (" + Convert.ToString(min) + " -> " + Convert.ToString(max) + ")", System.Windows.Forms.MessageBoxButtons.OK);
                control.Text = lastvalue;
            }
        }

        private void TbTimedelayswitch_Leave(object sender, EventArgs e)
        {
            try
            {
                if (System.Convert.ToDouble(this.TbTimedelayswitch.Text) <= 255 && System.Convert.ToDouble(this.TbTimedelayswitch.Text) >= 0)
                {
                    Monitor.Enter(this);
                    // Example: 200 is shifted to 51200 (0xC800), placing the byte in the high half
                    // that mask 0xFF00 selects.
                    UInt16 value = (UInt16)(System.Convert.ToInt64(System.Convert.ToDouble(this.TbTimedelayswitch.Text)) << 8);
                    SetMaskValue(0xFF00, value, 42);
                    this.lastvalue = this.TbTimedelayswitch.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    var result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                    this.TbTimedelayswitch.Text = this.lastvalue;
                }
            }
            catch (Exception ex)
            {
                var result = System.Windows.Forms.MessageBox.Show("Only number (0 -> 255)", "Only number (0 -> 255)", System.Windows.Forms.MessageBoxButtons.OK);
                this.TbTimedelayswitch.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Follows the standard Windows Forms designer pattern: managed components are disposed
        /// only when disposing is true, then the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
