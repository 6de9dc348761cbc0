/*
 * Lets a form edit analog-output minimums and maximums, a time-delay setting and a CO2 sensor
 * correction, and switch two output control bits, writing each accepted value into a device
 * register through SetMaskValue. When a text box gains focus it saves its text in the shared
 * lastvalue field. On Return or on losing focus the text is parsed, range-checked, scaled and
 * written under a mask. A rejected or unparsable entry shows a message box and puts lastvalue
 * back. The AO boxes share SetValueFromControl, which packs a value into the low or high byte of a
 * register, while the time-delay and CO2 handlers repeat the same steps inline.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form_id_F04F_fw_0106 : Form
    {
        /// <summary>
        /// Each Enter handler saves the box's text in lastvalue so a rejected entry in that box can
        /// be undone; lastvalue is a single field, so it holds the text of whichever box was
        /// entered most recently.
        /// </summary>
        private void TbAO2OutputsMin_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbAO2OutputsMin.Text;
        }

        private void TbAO2OutputsMax_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbAO2OutputsMax.Text;
        }

        private void TbAO3OutputsMin_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbAO3OutputsMin.Text;
        }

        private void TbAO3OutputsMax_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbAO3OutputsMax.Text;
        }
        //________________________________________________________________________________________________AO1OutputsMinMax_____________________________ 
        private void TbAO1OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers a write; other keys pass through, so typing itself is
            // unaffected.
            if (e.KeyCode == Keys.Return)
            {
                // The minimum and maximum of one output share a register: 0x9e with "LSB" puts the
                // minimum in the low byte, and the matching Max handler puts the maximum in the
                // high byte of the same register.
                this.SetValueFromControl(this.TbAO1OutputsMin, 0x9e, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO1OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SetValueFromControl(this.TbAO1OutputsMax, 0x9e, "MSB", 0, 10, 0.1);
            }
        }

        private void TbAO2OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SetValueFromControl(this.TbAO2OutputsMin, 0x9f, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO2OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SetValueFromControl(this.TbAO2OutputsMax, 0x9f, "MSB", 0, 10, 0.1);
            }
        }

        private void TbAO3OutputsMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // 160 is written in decimal and follows 0x9f (159), so AO3 uses the register after
                // AO2.
                this.SetValueFromControl(this.TbAO3OutputsMin, 160, "LSB", 0, 10, 0.1);
            }
        }

        private void TbAO3OutputsMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SetValueFromControl(this.TbAO3OutputsMax, 160, "MSB", 0, 10, 0.1);
            }
        }

        /// <summary>
        /// Leaving the box also writes the value, so a value confirmed with Return is written a
        /// second time when focus moves on.
        /// </summary>
        private void TbAO1OutputsMin_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbAO1OutputsMin, 0x9e, "LSB", 0, 10, 0.1);
        }

        private void TbAO1OutputsMax_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbAO1OutputsMax, 0x9e, "MSB", 0, 10, 0.1);

        }

        private void TbAO2OutputsMin_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbAO2OutputsMin, 0x9f, "LSB", 0, 10, 0.1);
        }

        private void TbAO2OutputsMax_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbAO2OutputsMax, 0x9f, "MSB", 0, 10, 0.1);
        }

        private void TbAO3OutputsMin_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbAO3OutputsMin, 160, "LSB", 0, 10, 0.1);
        }

        private void TbAO3OutputsMax_Leave(object sender, EventArgs e)
        {
            this.SetValueFromControl(this.TbAO3OutputsMax, 160, "MSB", 0, 10, 0.1);
        }
        //…………………………………………………………………………………………_______________________________________42________________________________
        private void TbTimedelayswitch_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbTimedelayswitch.Text;
        }

        private void TbTimedelayswitch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Accepts 0 to 255 inclusive, the range of one byte; the non-short-circuit &
                    // runs both conversions, and a non-numeric text throws in the first one and
                    // lands in the catch block.
                    if ((Convert.ToDouble(this.TbTimedelayswitch.Text) <= 255.0) & (Convert.ToDouble(this.TbTimedelayswitch.Text) >= 0.0))
                    {
                        // Holds a lock on the form object during the register write and the
                        // lastvalue update.
                        Monitor.Enter(this);
                        // Example: "30" gives 30, shifted left by 8 to 7680 (0x1E00), so the delay
                        // lands in the high byte, and mask 0xff00 leaves the low byte of register
                        // 0x2a untouched; unlike SetValueFromControl, the register number is
                        // passed without subtracting 1.
                        ushort setvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbTimedelayswitch.Text)) << 8);
                        this.SetMaskValue(0xff00L, setvalue, 0x2a);
                        // The accepted text becomes the new restore point for later rejected
                        // entries.
                        this.lastvalue = this.TbTimedelayswitch.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (0 -> 255)";
                        string caption = "Only number (0 -> 255)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        // Puts back the text saved at Enter or the last accepted value.
                        this.TbTimedelayswitch.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(text, caption, buttons);
                this.TbTimedelayswitch.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Runs the same validation and write as the Return path whenever focus leaves the box,
        /// whichever key or click moved it.
        /// </summary>
        private void TbTimedelayswitch_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(this.TbTimedelayswitch.Text) <= 255.0) & (Convert.ToDouble(this.TbTimedelayswitch.Text) >= 0.0))
                {
                    Monitor.Enter(this);
                    ushort setvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(this.TbTimedelayswitch.Text)) << 8);
                    this.SetMaskValue(0xff00L, setvalue, 0x2a);
                    this.lastvalue = this.TbTimedelayswitch.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (0 -> 255)";
                    string caption = "Only number (0 -> 255)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    this.TbTimedelayswitch.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (0 -> 255)";
                string caption = "Only number (0 -> 255)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(text, caption, buttons);
                this.TbTimedelayswitch.Text = this.lastvalue;
            }
        }
        //…………………………………………………………………Controls_____________________________________________39___________________
        private void TbCO2sensorcorr_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.TbCO2sensorcorr.Text;
        }

        private void TbCO2sensorcorr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The exclusive-or is true only when the first test holds and the second does
                    // not, which accepts values above -5000 up to and including 5000: 0 gives
                    // true^false and is accepted, -5000 gives true^true and is rejected, and 6000
                    // gives false^false and is rejected.
                    if ((Convert.ToDouble(this.TbCO2sensorcorr.Text) <= 5000.0) ^ (Convert.ToDouble(this.TbCO2sensorcorr.Text) <= -5000.0))
                    {
                        Monitor.Enter(this);
                        // The value is rounded to a whole number (12.7 becomes 13) and written
                        // over all 16 bits of register 0x27 with mask 0xffff.
                        long setvalue = Convert.ToInt64(Convert.ToDouble(this.TbCO2sensorcorr.Text));
                        this.SetMaskValue(0xffffL, setvalue, 0x27);
                        this.lastvalue = this.TbCO2sensorcorr.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-5000 -> +5000)";
                        string caption = "Only number (-5000 -> +5000)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(text, caption, buttons);
                        this.TbCO2sensorcorr.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string text = "Only number (-5000 -> +5000)";
                string caption = "Only number (-5000 -> +5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(text, caption, buttons);
                this.TbCO2sensorcorr.Text = this.lastvalue;
            }
        }

        private void TbCO2sensorcorr_Leave(object sender, EventArgs e)
        {
            try
            {
                // Same range test, rounding and write as the Return handler, applied when focus
                // leaves the box.
                if ((Convert.ToDouble(this.TbCO2sensorcorr.Text) <= 5000.0) ^ (Convert.ToDouble(this.TbCO2sensorcorr.Text) <= -5000.0))
                {
                    Monitor.Enter(this);
                    long setvalue = Convert.ToInt64(Convert.ToDouble(this.TbCO2sensorcorr.Text));
                    this.SetMaskValue(0xffffL, setvalue, 0x27);
                    this.lastvalue = this.TbCO2sensorcorr.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-5000 -> +5000)";
                    string caption = "Only number (-5000 -> +5000)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    this.TbCO2sensorcorr.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string text = "Only number (-5000 -> +5000)";
                string caption = "Only number (-5000 -> +5000)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(text, caption, buttons);
                this.TbCO2sensorcorr.Text = this.lastvalue;
            }
        }
        //…………………………………………………………………Control bit_____________________________________6___________________
        private void btoutheat_Click(object sender, EventArgs e)
        {
            // CreateAndRegisterVariables(6) runs first; then the status item is refreshed from the
            // driver and read as a raw 64-bit integer into value, which the bit test below uses.
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.value = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Raw);
            // Bit 0 of the status decides the action: when it is set, bit 3 (mask 8) of register 9
            // is cleared, otherwise it is set, so each click writes the opposite of the reported
            // state.
            if ((this.value & 1L) > 0L)
            {
                this.SetMaskValue(8L, 0L, 9);
            }
            else
            {
                this.SetMaskValue(8L, 8L, 9);
            }
        }

        private void btoutcool_Click(object sender, EventArgs e)
        {
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.value = ((CommunicationVariable)this.mStatus).GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Raw);

            // Same toggle, driven by status bit 1 and writing bit 4 (mask 0x10) of register 9.
            if ((this.value & 2L) > 0L)
            {
                this.SetMaskValue(0x10L, 0L, 9);
            }
            else
            {
                this.SetMaskValue(0x10L, 0x10L, 9);
            }
        }
        //…………………………………………………_SETVALUE______________________________________
        private void SetValueFromControl(TextBox control, int reg, string pos, int min, int max, double koef)
        {
            try
            {
                double result = Convert.ToDouble(control.Text);
                // min and max are checked against the number as typed, before scaling, so 0 to 10
                // with koef 0.1 becomes a raw count of 0 to 100.
                if ((result >= min) && (result <= max))
                {
                    if (pos == "MSB")
                    {
                        // Example: "5" gives 5 / 0.1 = 50, shifted by 8 to 12800 (0x3200), and is
                        // written under mask 0xff00 to register 0x9e - 1 = 157.
                        this.shortvalue = (ushort)((Convert.ToInt64((double)(result / koef)) << 8));
                        this.SetMaskValue(0xff00L, this.shortvalue, reg - 1);
                    }
                    else if (pos == "LSB")
                    {
                        // Example: "2.5" gives a count of 25, written into the low byte with mask
                        // 0xff.
                        this.shortvalue = (ushort)Convert.ToInt64((double)(result / koef));
                        this.SetMaskValue(0xffL, this.shortvalue, reg - 1);
                    }
                    else
                    {
                        this.shortvalue = (ushort)Convert.ToInt64((double)(result / koef));
                        this.SetMaskValue(0xffffL, this.shortvalue, reg - 1);
                    }
                    // On success the typed text becomes the value restored after a later
                    // rejection.
                    this.lastvalue = control.Text;
                }
                else
                {
                    // The message text is built from the same min and max that were checked.
                    string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(text, caption, buttons);
                    control.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                // A parse failure gets the same message and restore as an out-of-range value.
                string text = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                string caption = "Only number (" + min.ToString() + " -> " + max.ToString() + ")";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(text, caption, buttons);
                control.Text = this.lastvalue;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only when disposing managed resources,
            // then lets the base Form dispose itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
