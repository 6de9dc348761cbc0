/*
 * Shows one device module in a Windows Forms view, keyed by a channel and the module address that
 * load copies from FormTransferChannel. Settings words are decoded into combo boxes and labels,
 * using 4-bit range codes and single-bit flags. A timer then polls registers for digital inputs,
 * relays, four analog inputs, latched inputs, uptime and a write counter. Each poll colours
 * buttons and sends the values to Popis at column indices 0-14, which match the column names given
 * to FormMain.FormResume. Analog scaling in the tick depends on the range text in
 * CbAOChangeRange1-4, which readnastaveni fills. Address edits are range-checked before
 * SetMaskValue, and the EEPROM write pauses the timer while it polls for a completion bit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_8102_fw_0106 : Form
    {
        /// <summary>
        /// Fills the settings controls from the seven values in m100Variables, indices 0 to 6.
        /// Several blocks write the same controls, so the order of the blocks decides the final
        /// text. A later block overrides an earlier one, for example "None" from Settings #3
        /// replaces "Relay On/Off" from Settings #2.
        /// </summary>
        private void readnastaveni()
        {
            // Holds the monitor on this form for the whole read, so two calls that lock the same
            // object cannot interleave their updates. The finally block releases it even when a
            // read throws.
            Monitor.Enter(this);
            try
            {

            RuntimeValueAttributes attributes;

            // 100uint32_t Settings #1
            CreateAndRegisterVariables100(4, 7);
            // The values below are read from m100Variables only after this update call.
            mDriver.UpdateItem(mStatusItem);

            long longValue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // Each nibble of the low 16 bits holds one channel's range code. For example, 0x1324
            // gives channel 1 code 4 (0-20mA), channel 2 code 2 (0-10V), channel 3 code 3
            // (0-1600Ohm) and channel 4 code 1 (Pt1000). A code that matches no branch leaves that
            // channel's text unchanged.
            if ((longValue & 0x000f) == 0x01)
            {
                CbAOChangeRange1.Text = "Pt1000/3850";
                LbAIRange1.Text = "°C";
            }
            else if ((longValue & 0x000f) == 0x02)
            {
                CbAOChangeRange1.Text = "0-10V";
                LbAIRange1.Text = "V";
            }
            else if ((longValue & 0x000f) == 0x03)
            {
                CbAOChangeRange1.Text = "0-1600Ohm";
                LbAIRange1.Text = "Ohm";
            }
            else if ((longValue & 0x000f) == 0x04)
            {
                CbAOChangeRange1.Text = "0-20mA";
                LbAIRange1.Text = "mA";
            }
            else if ((longValue & 0x000f) == 0x05)
            {
                CbAOChangeRange1.Text = "0-5000Ohm";
                LbAIRange1.Text = "Ohm";
            }
            if ((longValue & 0x00f0) == 0x10)
            {
                CbAOChangeRange2.Text = "Pt1000/3850";
                LbAIRange2.Text = "°C";
            }
            else if ((longValue & 0x00f0) == 0x20)
            {
                CbAOChangeRange2.Text = "0-10V";
                LbAIRange2.Text = "V";
            }
            else if ((longValue & 0x00f0) == 0x30)
            {
                CbAOChangeRange2.Text = "0-1600Ohm";
                LbAIRange2.Text = "Ohm";
            }
            else if ((longValue & 0x00f0) == 0x40)
            {
                CbAOChangeRange2.Text = "0-20mA";
                LbAIRange2.Text = "mA";
            }
            else if ((longValue & 0x00f0) == 0x50)
            {
                CbAOChangeRange2.Text = "0-5000Ohm";
                LbAIRange2.Text = "Ohm";
            }

            // Channels 3 and 4 decode only codes 1, 3 and 5. Codes 2 and 4 fall through and keep
            // the previous text.
            if ((longValue & 0x0f00) == 0x0100)
            {
                CbAOChangeRange3.Text = "Pt1000/3850";
                LbAIRange3.Text = "°C";
            }
            else if ((longValue & 0x0f00) == 0x0300)
            {
                CbAOChangeRange3.Text = "0-1600Ohm";
                LbAIRange3.Text = "Ohm";
            }
            else if ((longValue & 0x0f00) == 0x0500)
            {
                CbAOChangeRange3.Text = "0-5000Ohm";
                LbAIRange3.Text = "Ohm";
            }

            if ((longValue & 0xf000) == 0x1000)
            {
                CbAOChangeRange4.Text = "Pt1000/3850";
                LbAIRange4.Text = "°C";
            }
            else if ((longValue & 0xf000) == 0x3000)
            {
                CbAOChangeRange4.Text = "0-1600Ohm";
                LbAIRange4.Text = "Ohm";
            }
            else if ((longValue & 0xf000) == 0x5000)
            {
                CbAOChangeRange4.Text = "0-5000Ohm";
                LbAIRange4.Text = "Ohm";
            }

            // 101uint32_t Settings #2
            longValue = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // Bits 0x01-0x40 pick Relay On or Off for DO1-DO7. The "None" checks in the next block
            // can still overwrite this.
            if ((longValue & 0x01) > 0) CbOffllineActDO1.Text = "Relay On";
            if ((longValue & 0x02) > 0) CbOffllineActDO2.Text = "Relay On";
            if ((longValue & 0x04) > 0) CbOffllineActDO3.Text = "Relay On";
            if ((longValue & 0x08) > 0) CbOffllineActDO4.Text = "Relay On";
            if ((longValue & 0x10) > 0) CbOffllineActDO5.Text = "Relay On";
            if ((longValue & 0x20) > 0) CbOffllineActDO6.Text = "Relay On";
            if ((longValue & 0x40) > 0) CbOffllineActDO7.Text = "Relay On";
            if ((longValue & 0x01) == 0) CbOffllineActDO1.Text = "Relay Off";
            if ((longValue & 0x02) == 0) CbOffllineActDO2.Text = "Relay Off";
            if ((longValue & 0x04) == 0) CbOffllineActDO3.Text = "Relay Off";
            if ((longValue & 0x08) == 0) CbOffllineActDO4.Text = "Relay Off";
            if ((longValue & 0x10) == 0) CbOffllineActDO5.Text = "Relay Off";
            if ((longValue & 0x20) == 0) CbOffllineActDO6.Text = "Relay Off";
            if ((longValue & 0x40) == 0) CbOffllineActDO7.Text = "Relay Off";
            // The bits above the low byte give the wait time. For example, 0x0A7F shifted right by
            // 8 gives 10.
            CbWaitTime.Text = Convert.ToString(longValue >> 8);

            // 102uint32_t Settings #3
            longValue = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // A clear bit in 0x0100-0x4000 replaces the relay state just set for that output with
            // "None". For this to work, the block must run after Settings #2.
            if ((longValue & 0x0100) == 0x0000) CbOffllineActDO1.Text = "None";
            if ((longValue & 0x0200) == 0x0000) CbOffllineActDO2.Text = "None";
            if ((longValue & 0x0400) == 0x0000) CbOffllineActDO3.Text = "None";
            if ((longValue & 0x0800) == 0x0000) CbOffllineActDO4.Text = "None";
            if ((longValue & 0x1000) == 0x0000) CbOffllineActDO5.Text = "None";
            if ((longValue & 0x2000) == 0x0000) CbOffllineActDO6.Text = "None";
            if ((longValue & 0x4000) == 0x0000) CbOffllineActDO7.Text = "None";
            // Bits 0x01-0x08 set Log(0) or Log(1) for the four latched inputs. Settings #5 can
            // later replace that text with "Disable".
            if ((longValue & 0x01) == 0x0000) CbLDIState1.Text = "Log(0)";
            if ((longValue & 0x02) == 0x0000) CbLDIState2.Text = "Log(0)";
            if ((longValue & 0x04) == 0x0000) CbLDIState3.Text = "Log(0)";
            if ((longValue & 0x08) == 0x0000) CbLDIState4.Text = "Log(0)";
            if ((longValue & 0x01) > 0) CbLDIState1.Text = "Log(1)";
            if ((longValue & 0x02) > 0) CbLDIState2.Text = "Log(1)";
            if ((longValue & 0x04) > 0) CbLDIState3.Text = "Log(1)";
            if ((longValue & 0x08) > 0) CbLDIState4.Text = "Log(1)";

            // 103uint32_t Settings #4
            longValue = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // The high byte gives On or Off, and a clear bit in the low byte then overrides it
            // with "None". For example, 0x0102 gives DO1 "None" (0x0100 set, 0x01 clear) and DO2
            // "Relay Off" (0x0200 clear, 0x02 set).
            if ((longValue & 0x0100) > 0) CbStartActDO1.Text = "Relay On";
            if ((longValue & 0x0200) > 0) CbStartActDO2.Text = "Relay On";
            if ((longValue & 0x0400) > 0) CbStartActDO3.Text = "Relay On";
            if ((longValue & 0x0800) > 0) CbStartActDO4.Text = "Relay On";
            if ((longValue & 0x1000) > 0) CbStartActDO5.Text = "Relay On";
            if ((longValue & 0x2000) > 0) CbStartActDO6.Text = "Relay On";
            if ((longValue & 0x4000) > 0) CbStartActDO7.Text = "Relay On";
            if ((longValue & 0x0100) == 0) CbStartActDO1.Text = "Relay Off";
            if ((longValue & 0x0200) == 0) CbStartActDO2.Text = "Relay Off";
            if ((longValue & 0x0400) == 0) CbStartActDO3.Text = "Relay Off";
            if ((longValue & 0x0800) == 0) CbStartActDO4.Text = "Relay Off";
            if ((longValue & 0x1000) == 0) CbStartActDO5.Text = "Relay Off";
            if ((longValue & 0x2000) == 0) CbStartActDO6.Text = "Relay Off";
            if ((longValue & 0x4000) == 0) CbStartActDO7.Text = "Relay Off";
            if ((longValue & 0x01) == 0) CbStartActDO1.Text = "None";
            if ((longValue & 0x02) == 0) CbStartActDO2.Text = "None";
            if ((longValue & 0x04) == 0) CbStartActDO3.Text = "None";
            if ((longValue & 0x08) == 0) CbStartActDO4.Text = "None";
            if ((longValue & 0x10) == 0) CbStartActDO5.Text = "None";
            if ((longValue & 0x20) == 0) CbStartActDO6.Text = "None";
            if ((longValue & 0x40) == 0) CbStartActDO7.Text = "None";

            // 104/105/106/107/108/109/uint32_t Settings #5
            longValue = ((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // A clear enable bit shows "Disable" and turns off the zero button for that input. A
            // set bit leaves the Log text from Settings #3 and turns the button on.
            if ((longValue & 0x0100) == 0x0000) { CbLDIState1.Text = "Disable"; BtZeroLDI1.Enabled = false; }
            else BtZeroLDI1.Enabled = true;
            if ((longValue & 0x0200) == 0x0000) { CbLDIState2.Text = "Disable"; BtZeroLDI2.Enabled = false; }
            else BtZeroLDI2.Enabled = true;
            if ((longValue & 0x0400) == 0x0000) { CbLDIState3.Text = "Disable"; BtZeroLDI3.Enabled = false; }
            else BtZeroLDI3.Enabled = true;
            if ((longValue & 0x0800) == 0x0000) { CbLDIState4.Text = "Disable"; BtZeroLDI4.Enabled = false; }
            else BtZeroLDI4.Enabled = true;

            // 201//202/uint32_t AO #1 / AO #2
            longValue = ((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            // Multiplies the raw value by a fixed factor and shows two decimals. For example, a
            // raw 2048 gives 5.0012, shown as "5.00".
            CbAO1.Text = String.Format("{0:F2}", ((double)longValue * 0.002442002442002442));
            longValue = ((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
            CbAO2.Text = String.Format("{0:F2}", ((double)longValue * 0.002442002442002442));
            }
            finally
            {
                Monitor.Exit(this);
            }

        }

        /// <summary>
        /// Starts the EEPROM write with SetMaskValue(1, 1, 2), waits 500 ms, then polls the first
        /// variable up to three times for bit 0x200. Each failed poll waits 100 ms. On success it
        /// sends SetMaskValue(0, 0, 3) and reports success, and otherwise it reports a failure.
        /// </summary>
        private void writealltoeeprom()
        {

            // The timer stays off until the sequence ends. MessageBox.Show runs its own message
            // loop, so an enabled timer could tick while a dialog is open.
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            System.Threading.Thread.Sleep(500);

            int _retry;
            for (_retry = 0; _retry < 3; _retry++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Scaled);
                if ((longvalue & 0x200) > 0)
                {
                    SetMaskValue(0, 0, 3);

                    string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string caption = "Writing to EEPROM finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
                    // Setting 5 before the break marks success. A loop that runs out ends with
                    // _retry at 3, which the check below reads as failure.
                    _retry = 5;
                    break;
                }
                else System.Threading.Thread.Sleep(100);
            }
            if (_retry < 5) {
                
                string message = "Cannot write to EEPROM!";
                string caption = "Writing to EEPROM finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
            
            }

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// The address must be set before readsettings and createresumedata, since both use the
        /// module identity. The timer starts last, after these have run.
        /// </summary>
        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }
        private void FormMiniMulti_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) { readsettings(); }
            if (e.KeyCode == Keys.F8) { writealltoeeprom(); }
            if (e.KeyCode == Keys.F9) { reset(); }
            // Opens help topic "400" from modcomtool.chm in the application's startup folder.
            if (e.KeyCode == Keys.F1) { System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400"); }

        }
        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling first, so no tick runs against the module while its registrations are
            // being removed.
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);
            Popis popisek = new Popis();
            popisek.Remove(channel, realadresamodulu);
        }
        
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both comparisons cannot be true at once, so the XOR acts as an OR and accepts
                // only 1 to 255. Text that Convert.ToInt16 cannot parse, such as "" or "abc", or
                // that exceeds Int16, throws and is restored in the catch.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    // "300" fails the range check, so the text goes back to the last accepted
                    // value.
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 mask = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    // Sends the address with the low-byte mask 0xFF. It updates lastvalue only
                    // after the send, so later rejections restore the value just sent.
                    SetMaskValue(0x000000ff, mask, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Saves the text on entry so an invalid edit can be undone.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) 
            {
                try
                {
                    // Uses the same 1-255 check and send as the selection handler, but only when
                    // Return is pressed.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 mask = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x000000ff, mask, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box runs the same check and send, so a value typed without Return is
                // still applied or rolled back.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 mask = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x000000ff, mask, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, address, form title and column count, and row 1 holds the
            // 15 column names. Row 2 is left unset here. Column order DI1-DI4, DO1-DO7 and AI1-AI4
            // matches the Popis.Update indices 0-14 used in the tick.
            string[,] data = new string[3, 15];

            // FromTransfer ID
            data[0, 0] = channel.ToString();
            // Device order
            data[0, 1] = realadresamodulu.ToString();
            // Form Id
            data[0, 2] = this.Text;
            // Numeber of columns
            data[0, 3] = "15";

            // Columns
            data[1, 0] = "DI1";
            data[1, 1] = "DI2";
            data[1, 2] = "DI3";
            data[1, 3] = "DI4";
            data[1, 4] = "DO1";
            data[1, 5] = "DO2";
            data[1, 6] = "DO3";
            data[1, 7] = "DO4";
            data[1, 8] = "DO5";
            data[1, 9] = "DO6";
            data[1, 10] = "DO7";
            data[1, 11] = "AI1";
            data[1, 12] = "AI2";
            data[1, 13] = "AI3";
            data[1, 14] = "AI4";

            FormMain.FormResume.Add(data);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph HistForm = new graph_demo.FormGraph();
            HistForm.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList regissters = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            regissters.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList regissters = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            regissters.Show();
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // The wide layout is 630x490. The "service" user gets a taller 630x620 layout with the
            // initialization group shown.
            ChangeFormSize(630, 490);
            PbMinSize.Visible = true;
            PbMaxSize.Visible = false;

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(630, 620);
                GbInitialization.Visible = true;
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapsing also hides the initialization group, so it reappears only through
            // PbMaxSize for the service user.
            ChangeFormSize(310, 490);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Reading register 3 doubles as a connection check through ErrorValue. The same
            // Register object is then reused through Update for every later read.
            Register read1 = new Register(channel, realadresamodulu, 3);
            Register initRegister = new Register(channel, realadresamodulu, 2);
            Popis Popis = new Popis();

            if (read1.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 0x100 of register 2 shows or hides the init indicator.
            if ((initRegister.LongValue & 0x100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;

            // Register 12's low four bits drive DI1-DI4. Each state is also sent to Popis as "1"
            // or "0" at column 0-3.
            read1.Update(channel, realadresamodulu, 12);   // DI
            if ((read1.LongValue & 0x01) > 0) { BtDI1.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 0); }
            else { BtDI1.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 0); }
            if ((read1.LongValue & 0x02) > 0) { BtDI2.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 1); }
            else { BtDI2.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 1); }
            if ((read1.LongValue & 0x04) > 0) { BtDI3.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 2); }
            else { BtDI3.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 2); }
            if ((read1.LongValue & 0x08) > 0) { BtDI4.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 3); }
            else { BtDI4.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 3); }
            // Register 9's bits 0x01-0x40 drive relays 1-7 at columns 4-10.
            read1.Update(channel, realadresamodulu, 9);   // Relay
            if ((read1.LongValue & 0x01) > 0) { BtRelay1.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 4); }
            else { BtRelay1.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 4); }
            if ((read1.LongValue & 0x02) > 0) { BtRelay2.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 5); }
            else { BtRelay2.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 5); }
            if ((read1.LongValue & 0x04) > 0) { BtRelay3.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 6); }
            else { BtRelay3.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 6); }
            if ((read1.LongValue & 0x08) > 0) { BtRelay4.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 7); }
            else { BtRelay4.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 7); }
            if ((read1.LongValue & 0x10) > 0) { BtRelay5.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 8); }
            else { BtRelay5.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 8); }
            if ((read1.LongValue & 0x20) > 0) { BtRelay6.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 9); }
            else { BtRelay6.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 9); }
            if ((read1.LongValue & 0x40) > 0) { BtRelay7.BackColor = Color.LightGreen; Popis.Update(channel, realadresamodulu, "1", 10); }
            else { BtRelay7.BackColor = Color.Empty; Popis.Update(channel, realadresamodulu, "0", 10); }
            read1.Update(channel, realadresamodulu, 13);   // AI timer ch1
            // Scaling follows the range text chosen in CbAOChangeRange1. For example, a raw 7534
            // at 0-10V shows "7.534", and a raw 7350 at Pt1000 shows 73.50 - 50 = "23.50". If the
            // text matches no branch, both labels keep their old text and that stale value is
            // still sent to Popis.
            if (CbAOChangeRange1.Text == "0-10V")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 1000;
                LbAIvalue1.Text = String.Format("{0:F3}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = (helpvalue / 100) - 50;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-20mA")
            {
                // The 0-20mA range uses the same divisor as the volts range but two decimals. For
                // example, 12340 shows "12.34".
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 1000;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                // The ohm ranges divide by 10. For example, 10385 shows "1038.50".
                double value = helpvalue / 10;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIvalue1.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa1.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIvalue1.Text, 11);
            read1.Update(channel, realadresamodulu, 14);   // AI timer ch2
            if (CbAOChangeRange2.Text == "0-10V")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 1000;
                LbAIValue2.Text = String.Format("{0:F3}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = (helpvalue / 100) - 50;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-20mA")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 1000;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue2.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa2.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIValue2.Text, 12);
            read1.Update(channel, realadresamodulu, 15);   // AI timer ch3 
            // Channels 3 and 4 scale only the Pt1000 and ohm ranges, matching the codes
            // readnastaveni decodes for them.
            if (CbAOChangeRange3.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = (helpvalue / 100) - 50;
                LbAIValue3.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa3.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue3.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa3.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue3.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa3.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIValue3.Text, 13);
            read1.Update(channel, realadresamodulu, 16);   // AI timer ch4 
            if (CbAOChangeRange4.Text == "Pt1000/3850")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = (helpvalue / 100) - 50;
                LbAIValue4.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa4.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-1600Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue4.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa4.Text = String.Format("{0:X}", read1.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-5000Ohm")
            {
                double helpvalue = Convert.ToDouble(read1.LongValue);
                double value = helpvalue / 10;
                LbAIValue4.Text = String.Format("{0:F2}", value);
                LbAOvalueHexa4.Text = String.Format("{0:X}", read1.LongValue);
            }
            Popis.Update(channel, realadresamodulu, LbAIValue4.Text, 14);
            // Register 12 is read again, and its high-byte bits 0x0100-0x0800 light the
            // latched-input buttons. Those states are not sent to Popis.
            read1.Update(channel, realadresamodulu, 12);   // LDI
            if ((read1.LongValue & 0x0100) > 0) { BtLDI1.BackColor = Color.LightGreen; }
            else { BtLDI1.BackColor = Color.Empty; }
            if ((read1.LongValue & 0x0200) > 0) { BtLDI2.BackColor = Color.LightGreen; }
            else { BtLDI2.BackColor = Color.Empty; }
            if ((read1.LongValue & 0x0400) > 0) { BtLDI3.BackColor = Color.LightGreen; }
            else { BtLDI3.BackColor = Color.Empty; }
            if ((read1.LongValue & 0x0800) > 0) { BtLDI4.BackColor = Color.LightGreen; }
            else { BtLDI4.BackColor = Color.Empty; }

            // uptime
            read1.Update(channel, realadresamodulu, 1000);
            // Register 1000 is the low word and register 1001 the high word. For example, 16 and 2
            // give 16 + (2 << 16) = 131088.
            uptime = Convert.ToInt64(read1.LongValue);
            read1.Update(channel, realadresamodulu, 1001);

            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(read1.LongValue << 16));

            // počet zapisů do eeprom
            read1.Update(channel, realadresamodulu, 20);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(read1.LongValue);
        }

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum, maximum and current size to one value fixes the window at that
            // size. The width includes FormMain.BorderWidth and the height is used as given.
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
    }
}
