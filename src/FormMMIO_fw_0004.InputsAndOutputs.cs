/*
 * Event handlers on the module configuration form turn combo-box choices, typed numbers and button
 * clicks into SetMaskValue calls. Each call passes a bit mask, the value for those bits and a
 * small index from 2 to 10 that groups related settings. Most handlers act only while allowwrite
 * is true; the Enter, Leave and KeyDown handlers, the wait-time selection handler and the buttons
 * skip that check. The analog-output and wait-time boxes share the lastvalue field: Enter stores
 * the text, a successful analog write updates it, and any rejected or unparsable entry restores
 * it. The initialization button runs a fixed sequence that pauses ReadingTimer, checks a status
 * bit and only then reads settings and calibrates.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormMMIO_fw_0004 : Form
    {
        /// <summary>
        /// Applies the range chosen for analog input 2 in three steps: a prompt dialog, then the
        /// range code into the 0xF0 nibble of index 4, then the unit label. The codes are
        /// Pt1000/3850 0x10, 0-10V 0x20, 0-1600Ohm 0x30, 0-20mA 0x40 and 0-5000Ohm 0x50. Text that
        /// matches none of the five exact strings writes nothing and leaves the label unchanged.
        /// </summary>
        private void CbAOChangeRange2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                // Each comparison is an exact, case-sensitive match on the combo text, so the
                // listed item strings must stay identical to these literals.
                if (this.CbAOChangeRange2.Text == "0-10V")
                {
                    // Firmware below 4 selects picture 3, 4 or 5; firmware 4 and above selects the
                    // same kind six higher (9, 10, 11). The two branches differ only in that
                    // number.
                    if (this.firmware < 4)
                    {
                        FormMMIOChangeinputs inputs = new FormMMIOChangeinputs();
                        // picture and message are static, so they are shared by every
                        // FormMMIOChangeinputs instance and are set here just before the dialog is
                        // shown.
                        FormMMIOChangeinputs.picture = 5;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        // ShowDialog blocks until the dialog closes, so SetMaskValue below runs
                        // only after the user dismisses the prompt.
                        inputs.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs inputs2 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 11;
                        FormMMIOChangeinputs.message = "Set voltage range!";
                        inputs2.ShowDialog();
                    }
                    // Mask 0xF0 confines the write to bits 4–7 of index 4, and 0x20 lies inside
                    // that nibble. The other channels' nibbles in index 4 are not touched.
                    this.SetMaskValue(240L, 0x20, 4);
                    this.LbAIRange2.Text = "V";
                }
                else if (this.CbAOChangeRange2.Text == "Pt1000/3850")
                {
                    if (this.firmware < 4)
                    {
                        FormMMIOChangeinputs inputs3 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        inputs3.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs inputs4 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        inputs4.ShowDialog();
                    }
                    // 0x10 in the same nibble is the Pt1000/3850 code; the label switches to
                    // degrees Celsius.
                    this.SetMaskValue(240L, 0x10, 4);
                    this.LbAIRange2.Text = "°C";
                }
                else if (this.CbAOChangeRange2.Text == "0-1600Ohm")
                {
                    if (this.firmware < 4)
                    {
                        FormMMIOChangeinputs inputs5 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        inputs5.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs inputs6 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        inputs6.ShowDialog();
                    }
                    // 0x30 marks the 0-1600Ohm range. It uses the same resistance prompt as
                    // Pt1000.
                    this.SetMaskValue(240L, 0x30, 4);
                    this.LbAIRange2.Text = "Ohm";
                }
                else if (this.CbAOChangeRange2.Text == "0-20mA")
                {
                    if (this.firmware < 4)
                    {
                        FormMMIOChangeinputs inputs7 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 3;
                        FormMMIOChangeinputs.message = "Set current range!";
                        inputs7.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs inputs8 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 9;
                        FormMMIOChangeinputs.message = "Set current range!";
                        inputs8.ShowDialog();
                    }
                    // 0x40 marks the 0-20mA range, the only current option, with its own prompt
                    // picture.
                    this.SetMaskValue(240L, 0x40, 4);
                    this.LbAIRange2.Text = "mA";
                }
                else if (this.CbAOChangeRange2.Text == "0-5000Ohm")
                {
                    if (this.firmware < 4)
                    {
                        FormMMIOChangeinputs inputs9 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 4;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        inputs9.ShowDialog();
                    }
                    else
                    {
                        FormMMIOChangeinputs inputs10 = new FormMMIOChangeinputs();
                        FormMMIOChangeinputs.picture = 10;
                        FormMMIOChangeinputs.message = "Set resistance range!";
                        inputs10.ShowDialog();
                    }
                    // 80 is 0x50, the 0-5000Ohm code, still inside mask 0xF0.
                    this.SetMaskValue(240L, 80, 4);
                    this.LbAIRange2.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// Channel 3 offers only resistance ranges and shows no dialog. Its codes are channel 2's
        /// shifted one nibble left, for example Pt1000 0x10 &lt;&lt; 4 = 0x100 under mask 0xF00,
        /// still at index 4.
        /// </summary>
        private void CbAOChangeRange3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbAOChangeRange3.Text == "Pt1000/3850")
                {
                    this.SetMaskValue(0xf00L, 0x100, 4);
                    this.LbAIRange3.Text = "°C";
                }
                else if (this.CbAOChangeRange3.Text == "0-1600Ohm")
                {
                    this.SetMaskValue(0xf00L, 0x300, 4);
                    this.LbAIRange3.Text = "Ohm";
                }
                else if (this.CbAOChangeRange3.Text == "0-5000Ohm")
                {
                    this.SetMaskValue(0xf00L, 0x500, 4);
                    this.LbAIRange3.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// Channel 4 repeats channel 3 one nibble higher, for example 0x5000 for 0-5000Ohm under
        /// mask 0xF000. All four channel nibbles of index 4 are then in use.
        /// </summary>
        private void CbAOChangeRange4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbAOChangeRange4.Text == "Pt1000/3850")
                {
                    this.SetMaskValue(0xf000L, 0x1000, 4);
                    this.LbAIRange4.Text = "°C";
                }
                else if (this.CbAOChangeRange4.Text == "0-1600Ohm")
                {
                    this.SetMaskValue(0xf000L, 0x3000, 4);
                    this.LbAIRange4.Text = "Ohm";
                }
                else if (this.CbAOChangeRange4.Text == "0-5000Ohm")
                {
                    this.SetMaskValue(0xf000L, 0x5000, 4);
                    this.LbAIRange4.Text = "Ohm";
                }
            }
        }

        /// <summary>
        /// For input 1, bit 0x100 of index 8 is set for either choice, and bit 0x1 of index 5
        /// carries the level: 1 for Log(1), 0 for Log(0). Inputs 2–4 use the pairs 0x200/0x2,
        /// 0x400/0x4 and 0x800/0x8. The low bits of index 5 share that word with the offline-action
        /// enable bits in its high byte.
        /// </summary>
        private void CbLDIState1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbLDIState1.Text == "Log(1)")
                {
                    // Index 8 is written before index 5 in both branches, so both choices leave
                    // this bit set.
                    this.SetMaskValue(0x100L, 0x100, 8);
                    this.SetMaskValue(1L, 1, 5);
                }
                if (this.CbLDIState1.Text == "Log(0)")
                {
                    this.SetMaskValue(0x100L, 0x100, 8);
                    this.SetMaskValue(1L, 0, 5);
                }
            }
        }

        private void CbLDIState2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbLDIState2.Text == "Log(1)")
                {
                    this.SetMaskValue(0x200L, 0x200, 8);
                    this.SetMaskValue(2L, 2, 5);
                }
                if (this.CbLDIState2.Text == "Log(0)")
                {
                    this.SetMaskValue(0x200L, 0x200, 8);
                    this.SetMaskValue(2L, 0, 5);
                }
            }
        }

        private void CbLDIState3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbLDIState3.Text == "Log(1)")
                {
                    this.SetMaskValue(0x400L, 0x400, 8);
                    this.SetMaskValue(4L, 4, 5);
                }
                if (this.CbLDIState3.Text == "Log(0)")
                {
                    this.SetMaskValue(0x400L, 0x400, 8);
                    this.SetMaskValue(4L, 0, 5);
                }
            }
        }

        private void CbLDIState4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbLDIState4.Text == "Log(1)")
                {
                    this.SetMaskValue(0x800L, 0x800, 8);
                    this.SetMaskValue(8L, 8, 5);
                }
                if (this.CbLDIState4.Text == "Log(0)")
                {
                    this.SetMaskValue(0x800L, 0x800, 8);
                    this.SetMaskValue(8L, 0, 5);
                }
            }
        }

        /// <summary>
        /// Bit 0x100 of index 8 is first cleared and then set, so it passes through 0 before ending
        /// at 1. Swapping the two calls would leave it cleared. The buttons for inputs 2–4 do the
        /// same with 0x200, 0x400 and 0x800.
        /// </summary>
        private void BtZeroLDI1_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x100L, 0, 8);
            this.SetMaskValue(0x100L, 0x100, 8);
        }

        private void BtZeroLDI2_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x200L, 0, 8);
            this.SetMaskValue(0x200L, 0x200, 8);
        }

        private void BtZeroLDI3_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x400L, 0, 8);
            this.SetMaskValue(0x400L, 0x400, 8);
        }

        private void BtZeroLDI4_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x800L, 0, 8);
            this.SetMaskValue(0x800L, 0x800, 8);
        }

        /// <summary>
        /// Only the Return key commits analog output 1; other keys fall through without a write.
        /// The conversion matches the Leave and selection handlers, and allowwrite is not checked.
        /// </summary>
        private void CbAO1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Only the upper bound of 10 is tested. A negative entry such as -1 scales to
                    // -409, which Convert.ToUInt16 rejects with OverflowException; that lands in
                    // the catch below and restores the old text.
                    if (Convert.ToDouble(this.CbAO1.Text) <= 10.0)
                    {
                        // The lock keeps the computation of longvalue, the write and the update of
                        // lastvalue together against any other code that locks the same form
                        // instance.
                        lock (this)
                        {
                        // Dividing by 2.442002442002442E-08 multiplies by 40,950,000, and the
                        // integer division by 100,000 (0x186A0) truncates, giving 409.5 counts per
                        // unit. For example 10 → 409,500,000 → 4095, 5 → 204,750,000 → 2047, and 0
                        // → 0, so 0–10 spans 0–4095.
                        this.longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO1.Text) / 2.442002442002442E-08) / 0x186a0L;
                        // The full 16-bit mask replaces the whole word at index 9. For inputs from
                        // 0 to 10 the value is at most 4095, so the ushort conversion succeeds.
                        this.SetMaskValue(0xffffL, Convert.ToUInt16(this.longvalue), 9);
                        // lastvalue is updated only after a successful write, so the next rejected
                        // entry falls back to this accepted text.
                        this.lastvalue = this.CbAO1.Text;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        // Values above 10 are rejected with a message, and the box reverts to the
                        // last accepted or entered text.
                        this.CbAO1.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                this.CbAO1.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Leave repeats the Return-key logic without the key test, so tabbing or clicking away
        /// from the box also commits the value.
        /// </summary>
        private void CbAO1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.CbAO1.Text) <= 10.0)
                {
                    lock (this)
                    {
                    this.longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO1.Text) / 2.442002442002442E-08) / 0x186a0L;
                    this.SetMaskValue(0xffffL, Convert.ToUInt16(this.longvalue), 9);
                    this.lastvalue = this.CbAO1.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    this.CbAO1.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                this.CbAO1.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// A selection from the drop-down list takes the same path as typing, but only while
        /// allowwrite is true.
        /// </summary>
        private void CbAO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(this.CbAO1.Text) <= 10.0)
                    {
                        lock (this)
                        {
                        this.longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO1.Text) / 2.442002442002442E-08) / 0x186a0L;
                        this.SetMaskValue(0xffffL, Convert.ToUInt16(this.longvalue), 9);
                        this.lastvalue = this.CbAO1.Text;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        this.CbAO1.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    this.CbAO1.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Analog output 2 mirrors output 1 but writes index 10. For example 2.5 → 102,375,000 →
        /// 1023 after truncation.
        /// </summary>
        private void CbAO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                try
                {
                    if (Convert.ToDouble(this.CbAO2.Text) <= 10.0)
                    {
                        lock (this)
                        {
                        this.longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO2.Text) / 2.442002442002442E-08) / 0x186a0L;
                        this.SetMaskValue(0xffffL, Convert.ToUInt16(this.longvalue), 10);
                        this.lastvalue = this.CbAO2.Text;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        this.CbAO2.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    this.CbAO2.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the output 2 box commits its text to index 10 exactly as Leave does for output
        /// 1.
        /// </summary>
        private void CbAO2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.CbAO2.Text) <= 10.0)
                {
                    lock (this)
                    {
                    this.longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO2.Text) / 2.442002442002442E-08) / 0x186a0L;
                    this.SetMaskValue(0xffffL, Convert.ToUInt16(this.longvalue), 10);
                    this.lastvalue = this.CbAO2.Text;
                    }
                }
                else
                {
                    MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                    this.CbAO2.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                this.CbAO2.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Return in the output 2 box commits to index 10 with the same bounds and fallback as
        /// output 1.
        /// </summary>
        private void CbAO2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Convert.ToDouble(this.CbAO2.Text) <= 10.0)
                    {
                        lock (this)
                        {
                        this.longvalue = Convert.ToInt64(Convert.ToDouble(this.CbAO2.Text) / 2.442002442002442E-08) / 0x186a0L;
                        this.SetMaskValue(0xffffL, Convert.ToUInt16(this.longvalue), 10);
                        this.lastvalue = this.CbAO2.Text;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                        this.CbAO2.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Only number (0-10)", "Only number (0-10)", MessageBoxButtons.OK);
                this.CbAO2.Text = this.lastvalue;
            }
        }

        private void BtWritealleeprom_Click(object sender, EventArgs e)
        {
            this.writealltoeeprom();
        }

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // ReadingTimer stays off through the sequence. It is re-enabled before the final
            // readsettings on both paths, so periodic reading resumes even when the status check
            // fails.
            this.ReadingTimer.Enabled = false;
            // Hiding the button prevents a second click until the sequence has finished.
            this.BtInitialization.Visible = false;
            this.TbInfo.Text = "";
            // Bit 0x10 of index 2 is written first; the status is read only after this write and
            // the variable setup that follows.
            this.SetMaskValue(0x10L, 0x10, 2);
            this.CreateAndRegisterVariables(2);
            // The status item is updated through the driver before mStatus is read below.
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attributes;
            // The raw, untransformed status value is read and kept in doublevalue.
            this.doublevalue = this.mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Raw);
            // Bit 0x400 of the status chooses the branch. For example, status 0x0410 & 0x400 =
            // 0x400 > 0 runs readsettings, reports success and calls kalibrujnew; a clear bit only
            // appends two lines saying calibration stopped.
            if ((Convert.ToInt32(this.doublevalue) & 0x400) > 0)
            {
                this.readsettings();
                this.TbInfo.AppendText("Initialization eeprom: OK!\r\n");
                this.kalibrujnew();
            }
            else
            {
                this.TbInfo.AppendText("Must set init mode!\r\n");
                this.TbInfo.AppendText("Calibration break!\r\n");
            }
            this.ReadingTimer.Enabled = true;
            // readsettings runs again after the timer restart on both paths, so settings are read
            // once more after any calibration.
            this.readsettings();
            // DoEvents lets pending window messages, such as repaints of TbInfo, run before
            // "Finish!" is appended and the button reappears.
            Application.DoEvents();
            this.TbInfo.AppendText("Finish!\r\n");
            this.BtInitialization.Visible = true;
        }

        /// <summary>
        /// Each baud text maps to a consecutive code in list order, from 10 for 1200 to 0x11 for
        /// 115200. The code is shifted into the high byte and written under mask 0xFF00 at index 3,
        /// for example 9600 → 13 &lt;&lt; 8 = 0x0D00.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbBaudrate.Text == "1200")
                {
                    this.br = 10;
                }
                if (this.CbBaudrate.Text == "2400")
                {
                    this.br = 11;
                }
                if (this.CbBaudrate.Text == "4800")
                {
                    this.br = 12;
                }
                if (this.CbBaudrate.Text == "9600")
                {
                    this.br = 13;
                }
                if (this.CbBaudrate.Text == "19200")
                {
                    this.br = 14;
                }
                if (this.CbBaudrate.Text == "38400")
                {
                    this.br = 15;
                }
                if (this.CbBaudrate.Text == "57600")
                {
                    this.br = 0x10;
                }
                if (this.CbBaudrate.Text == "115200")
                {
                    this.br = 0x11;
                }
                // If the text matches none of the eight strings, br keeps its earlier value and
                // that code is written again.
                ushort num = (ushort) (this.br << 8);
                this.SetMaskValue(0xff00L, num, 3);
                // After the write the box returns to the default window colour.
                this.CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// For output 1, bit 0x100 of index 5 is set for Relay On and Relay Off and cleared for
        /// None. Bit 0x1 of index 6 holds 1 for On and 0 for Off. None leaves that state bit as it
        /// was. Outputs 2–7 use 0x200/0x2 up to 0x4000/0x40.
        /// </summary>
        private void CbOffllineActDO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbOffllineActDO1.Text == "None")
                {
                    this.SetMaskValue(0x100L, 0, 5);
                }
                if (this.CbOffllineActDO1.Text == "Relay On")
                {
                    this.SetMaskValue(0x100L, 0x100, 5);
                    this.SetMaskValue(1L, 1, 6);
                }
                if (this.CbOffllineActDO1.Text == "Relay Off")
                {
                    this.SetMaskValue(0x100L, 0x100, 5);
                    this.SetMaskValue(1L, 0, 6);
                }
            }
        }

        private void CbOffllineActDO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbOffllineActDO2.Text == "None")
                {
                    this.SetMaskValue(0x200L, 0, 5);
                }
                if (this.CbOffllineActDO2.Text == "Relay On")
                {
                    this.SetMaskValue(0x200L, 0x200, 5);
                    this.SetMaskValue(2L, 2, 6);
                }
                if (this.CbOffllineActDO2.Text == "Relay Off")
                {
                    this.SetMaskValue(0x200L, 0x200, 5);
                    this.SetMaskValue(2L, 0, 6);
                }
            }
        }

        private void CbOffllineActDO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbOffllineActDO3.Text == "None")
                {
                    this.SetMaskValue(0x400L, 0, 5);
                }
                if (this.CbOffllineActDO3.Text == "Relay On")
                {
                    this.SetMaskValue(0x400L, 0x400, 5);
                    this.SetMaskValue(4L, 4, 6);
                }
                if (this.CbOffllineActDO3.Text == "Relay Off")
                {
                    this.SetMaskValue(0x400L, 0x400, 5);
                    this.SetMaskValue(4L, 0, 6);
                }
            }
        }

        private void CbOffllineActDO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbOffllineActDO4.Text == "None")
                {
                    this.SetMaskValue(0x800L, 0, 5);
                }
                if (this.CbOffllineActDO4.Text == "Relay On")
                {
                    this.SetMaskValue(0x800L, 0x800, 5);
                    this.SetMaskValue(8L, 8, 6);
                }
                if (this.CbOffllineActDO4.Text == "Relay Off")
                {
                    this.SetMaskValue(0x800L, 0x800, 5);
                    this.SetMaskValue(8L, 0, 6);
                }
            }
        }

        private void CbOffllineActDO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbOffllineActDO5.Text == "None")
                {
                    this.SetMaskValue(0x1000L, 0, 5);
                }
                if (this.CbOffllineActDO5.Text == "Relay On")
                {
                    this.SetMaskValue(0x1000L, 0x1000, 5);
                    this.SetMaskValue(0x10L, 0x10, 6);
                }
                if (this.CbOffllineActDO5.Text == "Relay Off")
                {
                    this.SetMaskValue(0x1000L, 0x1000, 5);
                    this.SetMaskValue(0x10L, 0, 6);
                }
            }
        }

        private void CbOffllineActDO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbOffllineActDO6.Text == "None")
                {
                    this.SetMaskValue(0x2000L, 0, 5);
                }
                if (this.CbOffllineActDO6.Text == "Relay On")
                {
                    this.SetMaskValue(0x2000L, 0x2000, 5);
                    this.SetMaskValue(0x20L, 0x20, 6);
                }
                if (this.CbOffllineActDO6.Text == "Relay Off")
                {
                    this.SetMaskValue(0x2000L, 0x2000, 5);
                    this.SetMaskValue(0x20L, 0, 6);
                }
            }
        }

        private void CbOffllineActDO7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbOffllineActDO7.Text == "None")
                {
                    this.SetMaskValue(0x4000L, 0, 5);
                }
                if (this.CbOffllineActDO7.Text == "Relay On")
                {
                    this.SetMaskValue(0x4000L, 0x4000, 5);
                    this.SetMaskValue(0x40L, 0x40, 6);
                }
                if (this.CbOffllineActDO7.Text == "Relay Off")
                {
                    this.SetMaskValue(0x4000L, 0x4000, 5);
                    this.SetMaskValue(0x40L, 0, 6);
                }
            }
        }

        /// <summary>
        /// Start actions use the reverse layout within the single index 7. The low bit (0x1 for
        /// output 1) is set for Relay On and Relay Off and cleared for None, while the high bit
        /// (0x100) holds on or off. None leaves the high bit unchanged. Outputs 2–7 step both bits
        /// left by one.
        /// </summary>
        private void CbStartActDO1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbStartActDO1.Text == "None")
                {
                    this.SetMaskValue(1L, 0, 7);
                }
                if (this.CbStartActDO1.Text == "Relay On")
                {
                    this.SetMaskValue(1L, 1, 7);
                    this.SetMaskValue(0x100L, 0x100, 7);
                }
                if (this.CbStartActDO1.Text == "Relay Off")
                {
                    this.SetMaskValue(1L, 1, 7);
                    this.SetMaskValue(0x100L, 0, 7);
                }
            }
        }

        private void CbStartActDO2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbStartActDO2.Text == "None")
                {
                    this.SetMaskValue(2L, 0, 7);
                }
                if (this.CbStartActDO2.Text == "Relay On")
                {
                    this.SetMaskValue(2L, 2, 7);
                    this.SetMaskValue(0x200L, 0x200, 7);
                }
                if (this.CbStartActDO2.Text == "Relay Off")
                {
                    this.SetMaskValue(2L, 2, 7);
                    this.SetMaskValue(0x200L, 0, 7);
                }
            }
        }

        private void CbStartActDO3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbStartActDO3.Text == "None")
                {
                    this.SetMaskValue(4L, 0, 7);
                }
                if (this.CbStartActDO3.Text == "Relay On")
                {
                    this.SetMaskValue(4L, 4, 7);
                    this.SetMaskValue(0x400L, 0x400, 7);
                }
                if (this.CbStartActDO3.Text == "Relay Off")
                {
                    this.SetMaskValue(4L, 4, 7);
                    this.SetMaskValue(0x400L, 0, 7);
                }
            }
        }

        private void CbStartActDO4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbStartActDO4.Text == "None")
                {
                    this.SetMaskValue(8L, 0, 7);
                }
                if (this.CbStartActDO4.Text == "Relay On")
                {
                    this.SetMaskValue(8L, 8, 7);
                    this.SetMaskValue(0x800L, 0x800, 7);
                }
                if (this.CbStartActDO4.Text == "Relay Off")
                {
                    this.SetMaskValue(8L, 8, 7);
                    this.SetMaskValue(0x800L, 0, 7);
                }
            }
        }

        private void CbStartActDO5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbStartActDO5.Text == "None")
                {
                    this.SetMaskValue(0x10L, 0, 7);
                }
                if (this.CbStartActDO5.Text == "Relay On")
                {
                    this.SetMaskValue(0x10L, 0x10, 7);
                    this.SetMaskValue(0x1000L, 0x1000, 7);
                }
                if (this.CbStartActDO5.Text == "Relay Off")
                {
                    this.SetMaskValue(0x10L, 0x10, 7);
                    this.SetMaskValue(0x1000L, 0, 7);
                }
            }
        }

        private void CbStartActDO6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbStartActDO6.Text == "None")
                {
                    this.SetMaskValue(0x20L, 0, 7);
                }
                if (this.CbStartActDO6.Text == "Relay On")
                {
                    this.SetMaskValue(0x20L, 0x20, 7);
                    this.SetMaskValue(0x2000L, 0x2000, 7);
                }
                if (this.CbStartActDO6.Text == "Relay Off")
                {
                    this.SetMaskValue(0x20L, 0x20, 7);
                    this.SetMaskValue(0x2000L, 0, 7);
                }
            }
        }

        private void CbStartActDO7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.allowwrite)
            {
                if (this.CbStartActDO7.Text == "None")
                {
                    this.SetMaskValue(0x40L, 0, 7);
                }
                if (this.CbStartActDO7.Text == "Relay On")
                {
                    this.SetMaskValue(0x40L, 0x40, 7);
                    this.SetMaskValue(0x4000L, 0x4000, 7);
                }
                if (this.CbStartActDO7.Text == "Relay Off")
                {
                    this.SetMaskValue(0x40L, 0x40, 7);
                    this.SetMaskValue(0x4000L, 0, 7);
                }
            }
        }

        /// <summary>
        /// Saves the text on focus for reverting. lastvalue is shared with both analog-output
        /// boxes, so whichever box was entered last sets it.
        /// </summary>
        private void CbWaitTime_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.CbWaitTime.Text;
        }

        /// <summary>
        /// The wait time, 0–255, goes into the high byte of index 6 under mask 0xFF00, beside the
        /// offline relay state bits in the low byte. For example 30 → 30 &lt;&lt; 8 = 7680
        /// (0x1E00), and 255 → 0xFF00. Rejected entries revert silently, without a message.
        /// </summary>
        private void CbWaitTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToDouble(this.CbWaitTime.Text) <= 255.0)
                    {
                        long num = Convert.ToInt64(this.CbWaitTime.Text) << 8;
                        this.SetMaskValue(0xff00L, Convert.ToUInt16(num), 6);
                    }
                    else
                    {
                        this.CbWaitTime.Text = this.lastvalue;
                    }
                }
                catch (Exception)
                {
                    this.CbWaitTime.Text = this.lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box commits the wait time the same way as pressing Return.
        /// </summary>
        private void CbWaitTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.CbWaitTime.Text) <= 255.0)
                {
                    long num = Convert.ToInt64(this.CbWaitTime.Text) << 8;
                    this.SetMaskValue(0xff00L, Convert.ToUInt16(num), 6);
                }
                else
                {
                    this.CbWaitTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                this.CbWaitTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Selecting a wait time from the list writes immediately, without the allowwrite check
        /// that the other selection handlers use.
        /// </summary>
        private void CbWaitTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(this.CbWaitTime.Text) <= 255.0)
                {
                    long num = Convert.ToInt64(this.CbWaitTime.Text) << 8;
                    this.SetMaskValue(0xff00L, Convert.ToUInt16(num), 6);
                }
                else
                {
                    this.CbWaitTime.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                this.CbWaitTime.Text = this.lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus, so a rejected entry in analog output 1 can revert to it.
        /// </summary>
        private void CbAO1_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.CbAO1.Text;
        }

        /// <summary>
        /// Saves the text on focus, so a rejected entry in analog output 2 can revert to it.
        /// </summary>
        private void CbAO2_Enter(object sender, EventArgs e)
        {
            this.lastvalue = this.CbAO2.Text;
        }

        private void kalibrujnove()
        {
        }

        /// <summary>
        /// The designer's components container is disposed only when disposing is true, meaning an
        /// explicit Dispose rather than finalization. Base disposal then follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
