/*
 * Handles a settings form's controls by passing masks, values and item numbers to SetMaskValue,
 * and reads from or edits shared tables kept by FormMain through two small helper classes.
 * Selection and check box handlers send only while allowwrite is true. The numeric boxes check
 * their text on Return or when focus leaves, turn it into one byte of a 16-bit value, and on bad
 * input show a message and restore the text saved in lastvalue. Several flags share one item, such
 * as items 9 and 10, so each call names its mask. The reset path stops ReadingTimer, polls a
 * status bit through mDriver up to three times, and on success writes through SetValue, which
 * checks an item's quality before writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;



using System.Windows.Forms;

using ESG.Graphs;

using ESG.RcWare;
using ESG.RcWare.SCADA;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Channels;


namespace Caldelio
{
    public partial class FormFC010 : Form
    {
        /// <summary>
        /// Static, so one array of 138 longs, all zero at start, is shared by every instance of the
        /// form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Takes one register's values from FormMain.Blocks. Each block is a long[,] whose row 0
        /// holds the address, the first register, the register count and an error code. Row 1 holds
        /// a value per register, and row 2 a second value per register that is exposed as text. If
        /// no block matches, the fields keep their defaults of 0, null and 0.
        /// </summary>
        private class Register
        {
            /// <summary>
            /// The constructor sets every field. Update refreshes all of them except channel, which
            /// keeps its constructor value even though Update searches the channel it is given.
            /// </summary>
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;

            /// <summary>
            /// Scans the channel's blocks in order and takes the first one whose address matches
            /// and whose range holds the register. For example, a block with start 10 and count 5
            /// covers registers 10 to 14, and register 12 reads column 12 - 10 = 2.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // The lookup by channel runs before any match test, so the channel must be a valid
                // index or key for FormMain.Blocks.
                foreach (long[,] matrix in FormMain.Blocks[channel])
                {
                    if (matrix[0, 0] == Convert.ToInt64(adress))
                    {
                        // The range check excludes the upper end (start + count), so every
                        // accepted register has a column index below the count.
                        if (matrix[0, 1] <= register & register < matrix[0, 2] + matrix[0, 1])
                        {
                            // The error code comes from the block header, so every register in one
                            // block reports the same ErrorValue.
                            this.longvalue = matrix[1, register - matrix[0, 1]];
                            this.stringvalue = Convert.ToString(matrix[2, register - matrix[0, 1]]);
                            this.errorvalue = Convert.ToInt32(matrix[0, 3]);
                            // Stops at the first matching block; later blocks that also cover the
                            // register are never read.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup so one instance can be reused. When nothing
            /// matches, the values from the previous lookup stay in place and are not cleared.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] matrix in FormMain.Blocks[channel])
                {
                    if (matrix[0, 0] == Convert.ToInt64(adress))
                    {
                        if (matrix[0, 1] <= register & register < matrix[0, 2] + matrix[0, 1])
                        {
                            this.longvalue = matrix[1, register - matrix[0, 1]];
                            this.stringvalue = Convert.ToString(matrix[2, register - matrix[0, 1]]);
                            this.errorvalue = Convert.ToInt32(matrix[0, 3]);
                            break;
                        }
                    }
                }
            }

            public long LongValue
            {
                get
                {
                    return this.longvalue;
                }
            }

            public string StringValue
            {
                get
                {
                    return this.stringvalue;
                }
            }

            public int ErrorValue
            {
                get
                {
                    return this.errorvalue;
                }
            }
        }

        /// <summary>
        /// Writes a status string into, or removes an entry from, FormMain.FormResume. Each entry
        /// is a string[,] whose row 0 holds the channel and address as text and whose row 2 holds
        /// status strings indexed by statusindex.
        /// </summary>
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Matches on the plain decimal text of channel and address, so an entry stored as "01"
            /// does not match address 1. Only the first matching entry changes. If none matches,
            /// the table is left as it is, though the fields still record the arguments.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] matrix in FormMain.FormResume)
                {
                    if (matrix[0, 0] == channel.ToString())
                    {
                        if (matrix[0, 1] == adress.ToString())
                        {
                            // statusindex must be below the entry's column count, or the array
                            // access throws.
                            matrix[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] matrix in FormMain.FormResume)
                {
                    if (matrix[0, 0] == channel.ToString())
                    {
                        if (matrix[0, 1] == adress.ToString())
                        {
                            // Leaving the loop right after Remove keeps the foreach from moving on
                            // over a collection that has just changed, and at most one entry is
                            // removed per call.
                            FormMain.FormResume.Remove(matrix);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last status string passed to Update, or null before Update has run.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return this.statusvalue;
                }
            }
        }

        /// <summary>
        /// While allowwrite is false, a new selection only changes the control. Normally close
        /// passes 0x0000 and Normally open passes 0x0400 under mask 0x0400 for item 25, and any
        /// other text sends nothing.
        /// </summary>
        private void Cb_Inputs_DI1_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI1_NormalState.Text == "Normally close") { SetMaskValue(0x0400, 0x0000, 25); }
                if (Cb_Inputs_DI1_NormalState.Text == "Normally open") { SetMaskValue(0x0400, 0x0400, 25); }
            }
        }

        /// <summary>
        /// Same pattern as DI1, using mask 0x0800 of item 25, so each input's setting is sent with
        /// its own mask.
        /// </summary>
        private void Cb_Inputs_DI2_NormalState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Inputs_DI2_NormalState.Text == "Normally close") { SetMaskValue(0x0800, 0x0000, 25); }
                if (Cb_Inputs_DI2_NormalState.Text == "Normally open") { SetMaskValue(0x0800, 0x0800, 25); }
            }
        }

        /// <summary>
        /// Item 9 receives several masks from this form: 0x0001 here, 0x0002 and 0x0004 for the
        /// heat and cool overrides, 0x0020 for the SWCO check box, and 0xFF00 for the fan stage.
        /// </summary>
        private void Chb_Outputs_ManualOverFan_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverFan.Checked)
                {
                    SetMaskValue(0x0001, 0x0001, 9);
                    // Setting the combo box text to one of its listed items can select that item
                    // and run the stage handler, which passes 0x0100 under 0xFF00 for item 9.
                    // Unchecking does not touch the stage.
                    Cb_Outputs_ManualOverFan_Stage.Text = "Stage 1";
                }
                else
                {
                    SetMaskValue(0x0001, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// When checked, it passes the flag first, then forces the value to 100 and sends it in the
        /// low byte of item 10, so 100 becomes 0x0064 under mask 0x00FF.
        /// </summary>
        private void Chb_Outputs_ManualOverHeat_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverHeat.Checked)
                {
                    SetMaskValue(0x0002, 0x0002, 9);
                    Cb_Outputs_ManualOverHeat_Value.Text = "100";
                    // Locks the form's monitor around the write and the lastvalue update, so other
                    // code that locks on this form cannot interleave with them.
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0x00FF, value, 10);
                    // Recording the forced text means a later rejected edit restores 100.
                    this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0002, 0x0000, 9);
                }
            }
        }

        private void Chb_Outputs_ManualOverCool_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_Outputs_ManualOverCool.Checked)
                {
                    SetMaskValue(0x0004, 0x0004, 9);
                    Cb_Outputs_ManualOverCool_Value.Text = "100";
                    Monitor.Enter(this);
                    // Shifted into the high byte: 100 << 8 = 25600 = 0x6400 under mask 0xFF00.
                    // Heat uses mask 0x00FF, so the two values take separate bytes of item 10.
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    SetMaskValue(0x0004, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// The stage number goes into the high byte of item 9 under mask 0xFF00: Off is 0x0000,
        /// Stage 1 is 0x0100, Stage 2 is 0x0200 and Stage 3 is 0x0300.
        /// </summary>
        private void Cb_Outputs_ManualOverFan_Stage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Off") { SetMaskValue(0xFF00, 0x0000, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 1") { SetMaskValue(0xFF00, 0x0100, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 2") { SetMaskValue(0xFF00, 0x0200, 9); }
                if (Cb_Outputs_ManualOverFan_Stage.Text == "Stage 3") { SetMaskValue(0xFF00, 0x0300, 9); }
            }
        }

        /// <summary>
        /// Saves the text when the box gets focus, so a rejected edit can be put back. lastvalue is
        /// one field shared by the heat, cool and fan start delay boxes, and it holds the text of
        /// whichever box was entered or accepted last.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
        }

        /// <summary>
        /// Acts only on Return, and unlike the check box handlers it does not test allowwrite. The
        /// accepted range is above -0.1 and at most 100, so -0.05 passes. Convert.ToInt64 rounds to
        /// the nearest integer with halves going to even, so 55.5 sends 56 (0x38), 100 sends 0x64
        /// and -0.05 sends 0.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) & (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                        SetMaskValue(0x00FF, value, 10);
                        this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        // Puts back the text saved on Enter or after the last accepted value.
                        Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the try, including a parse failure, shows the same message and
                // restores lastvalue.
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Runs the same check and write as the Return key whenever focus leaves the box. A value
        /// is therefore sent even without Return, and sent again on leaving after Return.
        /// </summary>
        private void Cb_Outputs_ManualOverHeat_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) <= 100) & (Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text) > -0.1))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverHeat_Value.Text)));
                    SetMaskValue(0x00FF, value, 10);
                    this.lastvalue = Cb_Outputs_ManualOverHeat_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverHeat_Value.Text = lastvalue;
            }
        }

        private void Cb_Outputs_ManualOverCool_Value_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
        }

        /// <summary>
        /// Same as the heat box but shifted into the high byte: 55.5 rounds to 56, and 56 &lt;&lt;
        /// 8 = 0x3800 under mask 0xFF00 for item 10.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) & (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                        SetMaskValue(0xFF00, value, 10);
                        this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 100)";
                        string caption = "Only number (0 -> 100)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving focus repeats the Return check and write for the cool value.
        /// </summary>
        private void Cb_Outputs_ManualOverCool_Value_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) <= 100) & (Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text) > -0.1))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Cb_Outputs_ManualOverCool_Value.Text)) << 8);
                    SetMaskValue(0xFF00, value, 10);
                    this.lastvalue = Cb_Outputs_ManualOverCool_Value.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 100)";
                    string caption = "Only number (0 -> 100)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 100)";
                string caption = "Only number (0 -> 100)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Cb_Outputs_ManualOverCool_Value.Text = lastvalue;
            }
        }

        /// <summary>
        /// Checked passes 0x0000 and unchecked passes 0x0080 under mask 0x0080 for item 28. The
        /// event fires on both transitions, so the flag follows this one button whichever other
        /// option the user picks.
        /// </summary>
        private void Rb_ControllerType_FancoilType_2pipe_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_ControllerType_FancoilType_2pipe.Checked)
                {
                    SetMaskValue(0x0080, 0x0000, 28);
                }
                else
                {
                    SetMaskValue(0x0080, 0x0080, 28);
                }
            }
        }

        /// <summary>
        /// Passes 0x0020 or 0 under mask 0x0020 for item 9, following the check box state.
        /// </summary>
        private void ChbOutputsManualSWCO_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (ChbOutputsManualSWCO.Checked)
                {
                    SetMaskValue(0x0020, 0x0020, 9);
                }
                else
                {
                    SetMaskValue(0x0020, 0x0000, 9);
                }
            }
        }

        /// <summary>
        /// Passes 0 and then 1 for mask 0x0001 of item 31, in that order, so the flag ends set
        /// after passing through 0. This handler does not check allowwrite.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x0001, 0x0000, 31);
            this.SetMaskValue(0x0001, 0x0001, 31);
        }

        /// <summary>
        /// Here item 31 mask 0x0001 serves as the DI1 enable and item 30 mask 0x0001 as the level.
        /// Log(1) sets both, Log(0) sets 31 and clears 30, and Disabled clears 31 and leaves 30
        /// unchanged.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled") { this.SetMaskValue(0x0001, 0x0000, 31); }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0001, 0x0001, 31);
                    this.SetMaskValue(0x0001, 0x0001, 30);
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x0001, 0x0001, 31);
                    this.SetMaskValue(0x0001, 0x0000, 30);
                }
            }
        }

        /// <summary>
        /// Same scheme as DI1, using mask 0x0002 of items 31 and 30.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled") { this.SetMaskValue(0x0002, 0x0000, 31); }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 31);
                    this.SetMaskValue(0x0002, 0x0002, 30);
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 31);
                    this.SetMaskValue(0x0002, 0x0000, 30);
                }
            }
        }

        /// <summary>
        /// In this variant item 30 is the enable and item 37 the level, and the clear button is
        /// enabled only while Log(1) or Log(0) is selected.
        /// </summary>
        private void Cb_Digital_LatchStateDI1Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(0x0001, 0x0000, 30);
                    Bt_Digital_LatchDI1Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0001, 0x0001, 30);
                    this.SetMaskValue(0x0001, 0x0001, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI1Enabled.Text == "Log(0)")
                {
                    // This branch sets mask 0x0001 in register 30, as the other branches for
                    // DI1 do.
                    this.SetMaskValue(0x0001, 0x0001, 30);
                    this.SetMaskValue(0x0001, 0x0000, 37);
                    Bt_Digital_LatchDI1Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same as the DI1 variant with mask 0x0002 of items 30 and 37, and it switches
        /// Bt_Digital_LatchDI2Clear on or off.
        /// </summary>
        private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled")
                {
                    this.SetMaskValue(0x0002, 0x0000, 30);
                    Bt_Digital_LatchDI2Clear.Enabled = false;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 30);
                    this.SetMaskValue(0x0002, 0x0002, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
                if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)")
                {
                    this.SetMaskValue(0x0002, 0x0002, 30);
                    this.SetMaskValue(0x0002, 0x0000, 37);
                    Bt_Digital_LatchDI2Clear.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Passes 0 and then 1 for mask 0x0001 of item 30, the same mask the _1 handlers set for an
        /// active latch, so the flag ends set.
        /// </summary>
        private void Bt_Digital_LatchDI1Clear_Click_1(object sender, EventArgs e)
        {
            this.SetMaskValue(0x0001, 0x0000, 30);
            this.SetMaskValue(0x0001, 0x0001, 30);
        }

        /// <summary>
        /// Same two-step sequence for mask 0x0002 of item 30.
        /// </summary>
        private void Bt_Digital_DI2Clear_Click(object sender, EventArgs e)
        {
            this.SetMaskValue(0x0002, 0x0000, 30);
            this.SetMaskValue(0x0002, 0x0002, 30);
        }

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.reset();
        }

        /// <summary>
        /// Requests a reset, then polls for confirmation before writing 1 to address 1001 and
        /// showing the outcome.
        /// </summary>
        private void reset()
        {
            // Stops ReadingTimer so its ticks do not run between the request and the status reads.
            // The timer is turned back on at the end whether or not the reset was confirmed.
            ReadingTimer.Enabled = false;
            // Passes 0x0002 under mask 0x0002 for item 2 before polling starts.
            this.SetMaskValue(0x0002, 0x0002, 2);
            bool resetDone = false;
            // Up to three polls, 100 ms apart. The sleeps run inside the menu click handler, so
            // the form does not repaint while they last.
            for (int i = 0; i < 3; i++)
            {
                // Each attempt registers the variables again, refreshes mStatusItem through the
                // driver, and reads the first variable raw into the attributes field.
                this.CreateAndRegisterVariables100(0x02, 0x01);
                mDriver.UpdateItem(mStatusItem);
                long data = this.m100Variables[0].GetInt64(ValueSelection.ValuePreUpdateModified, out attributes, ValueTransformation.Raw);
                // Bit 0x2000 confirms the reset: 0x2001 & 0x2000 = 0x2000 succeeds, while 0x1FFF &
                // 0x2000 = 0 sleeps and retries.
                if ((data & 0x2000) > 0)
                {
                    // SetValue reads address 1001 and writes 1 to it only if the read's quality
                    // passes its check.
                    this.SetValue(0x01, 1001);
                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    resetDone = true;
                    break;
                }
                Thread.Sleep(100);
            }

            // resetDone stays false only when none of the three reads had bit 0x2000.
            if (!resetDone)
            {
                string message = "Reset error!";
                string caption = "Reset error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Registers the variable for adresa, refreshes it and reads it back before any write. If
        /// the quality shows BadNotSelected, it shows Set error! and writes nothing. Otherwise it
        /// writes setvalue raw, reusing the attributes just read, and sends the item through
        /// WriteItem.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attribute;
            long data = this.mStatus.GetInt64(ValueSelection.ValuePreUpdateModified, out attribute, ValueTransformation.Raw);
            // A quality counts as an error only when every bit of BadNotSelected is present in it.
            bool error = ((attribute.Quality & ValueQuality.BadNotSelected) == ValueQuality.BadNotSelected);

            if (error)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.mStatus.SetInt64Value(ValueSelection.ValueWrite, setvalue, attribute, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Accepts 0 to 255, divides by 10, rounds to the nearest integer with halves going to
        /// even, and sends the result in the high byte of item 40 under mask 0xFF00. For example,
        /// 125 gives 12.5, which rounds to 12, and 12 &lt;&lt; 8 = 0x0C00, while 255 gives 25.5,
        /// which rounds to 26, and becomes 0x1A00.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Unlike the heat and cool boxes, the lower bound is 0 inclusive, so any
                    // negative input is rejected.
                    if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) >= 0))
                    {
                        Monitor.Enter(this);
                        ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10) << 8);
                        SetMaskValue(0xFF00, value, 40);
                        this.lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (0 -> 255)";
                        string caption = "Edit return time";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
                    }
                }
            }
            catch (Exception)
            {
                // Parse failures land here and put back the text saved in lastvalue.
                string message = "Only number (0 -> 255)";
                string caption = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so a rejected delay can be restored from lastvalue.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Enter(object sender, EventArgs e)
        {
            this.lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
        }

        /// <summary>
        /// Repeats the Return check and write when focus leaves, so leaving after Return sends the
        /// same value twice.
        /// </summary>
        private void Tb_ControllerSettings_FanStartDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) <= 255) & (Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text) >= 0))
                {
                    Monitor.Enter(this);
                    ushort value = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_ControllerSettings_FanStartDelay.Text)/10) << 8);
                    SetMaskValue(0xFF00, value, 40);
                    this.lastvalue = Tb_ControllerSettings_FanStartDelay.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (0 -> 255)";
                    string caption = "Edit return time";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
                }
            }
            catch (Exception)
            {
                string message = "Only number (0 -> 255)";
                string caption = "Fan start delay";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                Tb_ControllerSettings_FanStartDelay.Text = this.lastvalue;
            }
        }
    }//end class
}//end namespace
