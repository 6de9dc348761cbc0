/*
 * Monitors and configures an eight-input analog module in a WinForms window. On load it reads the
 * settings, registers the module in the shared summary and starts ReadingTimer. Each tick then
 * polls the module and turns raw 16-bit counts into engineering values, using a per-channel span
 * rN and offset dN. Those spans and offsets, and the range combo texts, are decoded from range
 * nibbles by readnastaveni. Address and baudrate edits go to register 3 through SetMaskValue, and
 * an EEPROM commit is triggered by writealltoeeprom. Closing the window stops the timer and
 * removes the module's entries from frmTransfer and Popis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System.Threading;

namespace Caldelio
{
    public partial class FormM500_fw_0005 : Form
    {
        #region READ ADRESS SPACE 100  ---------------------------------------
        /// <summary>
        /// Decodes the module's range configuration into the span/offset pairs r1..r8 and d1..d8
        /// and the range combo texts, then blanks channels whose status bit is clear. Channels
        /// whose nibble matches no listed code keep their earlier values.
        /// </summary>
        private void readnastaveni()
        {
            CreateAndRegisterVariables100(4, 2); // Start address in master controller + start address in remote controller
            mDriver.UpdateItem(mStatusItem);

            long inic = 0;

            // Each 4-bit nibble of the first word holds the range code of one input: bits 0-3 for
            // AI1, 4-7 for AI2, 8-11 for AI3, 12-15 for AI4. For example, 0xFEDA gives AI1 code
            // 0xA (±10 V), AI2 0xD (±0.5 V), AI3 0xE (±0.15 V) and AI4 0xF (±20 mA).
            inic = m100Variables[0].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Unsigned);

            if ((inic & 0xf) == 10)
            {
                // rN is the full span and dN is half of it. ReadingTimer_Tick computes rN / 65535
                // * raw - dN, so raw 0 maps to -dN and raw 65535 maps to +dN.
                r1 = 20;
                d1 = 10;
                CbRangeAI1.Text = "-10+10V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((inic & 0xf) == 11)
            {
                r1 = 10;
                d1 = 5;
                CbRangeAI1.Text = "-5+5V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((inic & 0xf) == 12)
            {
                r1 = 2;
                d1 = 1;
                CbRangeAI1.Text = "-1+1V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((inic & 0xf) == 13)
            {
                r1 = 1;
                d1 = 0.5;
                CbRangeAI1.Text = "-0.5+0.5V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((inic & 0xf) == 14)
            {
                r1 = 0.3;
                d1 = 0.15;
                CbRangeAI1.Text = "-0.15+0.15V";
                AnalogInputsUnit1.Text = "V";
            }
            if ((inic & 0xf) == 15)
            {
                // Code 15 (current range) is decoded only for AI1..AI4. The second word below has
                // no such case for AI5..AI8.
                r1 = 40;
                d1 = 20;
                CbRangeAI1.Text = "-20+20mA";
                AnalogInputsUnit1.Text = "mA";
            }
            if ((inic & 0xf0) == 0xa0)
            {
                r2 = 20;
                d2 = 10;
                CbRangeAI2.Text = "-10+10V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((inic & 0xf0) == 0xb0)
            {
                r2 = 10;
                d2 = 5;
                CbRangeAI2.Text = "-5+5V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((inic & 0xf0) == 0xc0)
            {
                r2 = 2;
                d2 = 1;
                CbRangeAI2.Text = "-1+1V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((inic & 0xf0) == 0xd0)
            {
                r2 = 1;
                d2 = 0.5;
                CbRangeAI2.Text = "-0.5+0.5V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((inic & 0xf0) == 0xe0)
            {
                r2 = 0.3;
                d2 = 0.15;
                CbRangeAI2.Text = "-0.15+0.15V";
                AnalogInputsUnit2.Text = "V";
            }
            if ((inic & 0xf0) == 0xf0)
            {
                r2 = 40;
                d2 = 20;
                CbRangeAI2.Text = "-20+20mA";
                AnalogInputsUnit2.Text = "mA";
            }
            if ((inic & 0xf00) == 0xa00)
            {
                r3 = 20;
                d3 = 10;
                CbRangeAI3.Text = "-10+10V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((inic & 0xf00) == 0xb00)
            {
                r3 = 10;
                d3 = 5;
                CbRangeAI3.Text = "-5+5V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((inic & 0xf00) == 0xc00)
            {
                r3 = 2;
                d3 = 1;
                CbRangeAI3.Text = "-1+1V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((inic & 0xf00) == 0xd00)
            {
                r3 = 1;
                d3 = 0.5;
                CbRangeAI3.Text = "-0.5+0.5V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((inic & 0xf00) == 0xe00)
            {
                r3 = 0.3;
                d3 = 0.15;
                CbRangeAI3.Text = "-0.15+0.15V";
                AnalogInputsUnit3.Text = "V";
            }
            if ((inic & 0xf00) == 0xf00)
            {
                r3 = 40;
                d3 = 20;
                CbRangeAI3.Text = "-20+20mA";
                AnalogInputsUnit3.Text = "mA";
            }
            if ((inic & 0xf000) == 0xa000)
            {
                r4 = 20;
                d4 = 10;
                CbRangeAI4.Text = "-10+10V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((inic & 0xf000) == 0xb000)
            {
                r4 = 10;
                d4 = 5;
                CbRangeAI4.Text = "-5+5V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((inic & 0xf000) == 0xc000)
            {
                r4 = 2;
                d4 = 1;
                CbRangeAI4.Text = "-1+1V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((inic & 0xf000) == 0xd000)
            {
                r4 = 1;
                d4 = 0.5;
                CbRangeAI4.Text = "-0.5+0.5V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((inic & 0xf000) == 0xe000)
            {
                r4 = 0.3;
                d4 = 0.15;
                CbRangeAI4.Text = "-0.15+0.15V";
                AnalogInputsUnit4.Text = "V";
            }
            if ((inic & 0xf000) == 0xf000)
            {
                r4 = 40;
                d4 = 20;
                CbRangeAI4.Text = "-20+20mA";
                AnalogInputsUnit4.Text = "mA";
            }

            // The second word uses the same nibble layout for AI5..AI8 but accepts only codes
            // 10..14. The unit labels of these channels are not set here.
            inic = m100Variables[1].GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Unsigned);

            if ((inic & 0xf) == 10)
            {
                r5 = 20;
                d5 = 10;
                CbRangeAI5.Text = "-10+10V";
            }
            if ((inic & 0xf) == 11)
            {
                r5 = 10;
                d5 = 5;
                CbRangeAI5.Text = "-5+5V";
            }
            if ((inic & 0xf) == 12)
            {
                r5 = 2;
                d5 = 1;
                CbRangeAI5.Text = "-1+1V";
            }
            if ((inic & 0xf) == 13)
            {
                r5 = 1;
                d5 = 0.5;
                CbRangeAI5.Text = "-0.5+0.5V";
            }
            if ((inic & 0xf) == 14)
            {
                r5 = 0.3;
                d5 = 0.15;
                CbRangeAI5.Text = "-0.15+0.15V";
            }
            if ((inic & 0xf0) == 0xa0)
            {
                r6 = 20;
                d6 = 10;
                CbRangeAI6.Text = "-10+10V";
            }
            if ((inic & 0xf0) == 0xb0)
            {
                r6 = 10;
                d6 = 5;
                CbRangeAI6.Text = "-5+5V";
            }
            if ((inic & 0xf0) == 0xc0)
            {
                r6 = 2;
                d6 = 1;
                CbRangeAI6.Text = "-1+1V";
            }
            if ((inic & 0xf0) == 0xd0)
            {
                r6 = 1;
                d6 = 0.5;
                CbRangeAI6.Text = "-0.5+0.5V";
            }
            if ((inic & 0xf0) == 0xe0)
            {
                r6 = 0.3;
                d6 = 0.15;
                CbRangeAI6.Text = "-0.15+0.15V";
            }
            if ((inic & 0xf00) == 0xa00)
            {
                r7 = 20;
                d7 = 10;
                CbRangeAI7.Text = "-10+10V";
            }
            if ((inic & 0xf00) == 0xb00)
            {
                r7 = 10;
                d7 = 5;
                CbRangeAI7.Text = "-5+5V";
            }
            if ((inic & 0xf00) == 0xc00)
            {
                r7 = 2;
                d7 = 1;
                CbRangeAI7.Text = "-1+1V";
            }
            if ((inic & 0xf00) == 0xd00)
            {
                r7 = 1;
                d7 = 0.5;
                CbRangeAI7.Text = "-0.5+0.5V";
            }
            if ((inic & 0xf00) == 0xe00)
            {
                r7 = 0.3;
                d7 = 0.15;
                CbRangeAI7.Text = "-0.15+0.15V";
            }
            if ((inic & 0xf000) == 0xa000)
            {
                r8 = 20;
                d8 = 10;
                CbRangeAI8.Text = "-10+10V";
            }
            if ((inic & 0xf000) == 0xb000)
            {
                r8 = 10;
                d8 = 5;
                CbRangeAI8.Text = "-5+5V";
            }
            if ((inic & 0xf000) == 0xc000)
            {
                r8 = 2;
                d8 = 1;
                CbRangeAI8.Text = "-1+1V";
            }
            if ((inic & 0xf000) == 0xd000)
            {
                r8 = 1;
                d8 = 0.5;
                CbRangeAI8.Text = "-0.5+0.5V";
            }
            if ((inic & 0xf000) == 0xe000)
            {
                r8 = 0.3;
                d8 = 0.15;
                CbRangeAI8.Text = "-0.15+0.15V";
            }
            #endregion

            // Registers the status variables and refreshes them, so mStatus holds a current value
            // before its channel bits are tested.
            CreateAndRegisterVariables(14);
            mDriver.UpdateItem(mStatusItem);

            // Bits 0..7 of the status word each belong to one channel, AI1 to AI8. A cleared bit
            // blanks that channel, so a status of 0x0F keeps AI1..AI4 and blanks AI5..AI8.
            inic = mStatus.GetInt64(ValueSelection.Value, out attributes, ValueTransformation.Unsigned);
            if ((inic & 0x1) == 0)
            {
                // AI1..AI4 use combo index 6 and AI5..AI8 use index 5. These are the same indices
                // ReadingTimer_Tick tests to show "x" and send 0 for the channel.
                CbRangeAI1.SelectedIndex = 6;
                AnalogInputsUnit1.Text = "x";
                AnalogInputsValue1.Text = "x";
            }
            if ((inic & 0x2) == 0)
            {
                CbRangeAI2.SelectedIndex = 6;
                AnalogInputsUnit2.Text = "x";
                AnalogInputsValue2.Text = "x";
            }
            if ((inic & 0x4) == 0)
            {
                CbRangeAI3.SelectedIndex = 6;
                AnalogInputsUnit3.Text = "x";
                AnalogInputsValue3.Text = "x";
            }
            if ((inic & 0x8) == 0)
            {
                CbRangeAI4.SelectedIndex = 6;
                AnalogInputsUnit4.Text = "x";
                AnalogInputsValue4.Text = "x";
            }
            if ((inic & 0x10) == 0)
            {
                CbRangeAI5.SelectedIndex = 5;
                AnalogInputsUnit5.Text = "x";
                AnalogInputsValue5.Text = "x";
            }
            if ((inic & 0x20) == 0)
            {
                CbRangeAI6.SelectedIndex = 5;
                AnalogInputsUnit6.Text = "x";
                AnalogInputsValue6.Text = "x";
            }
            if ((inic & 0x40) == 0)
            {
                CbRangeAI7.SelectedIndex = 5;
                AnalogInputsUnit7.Text = "x";
                AnalogInputsValue7.Text = "x";
            }
            if ((inic & 0x80) == 0)
            {
                CbRangeAI8.SelectedIndex = 5;
                AnalogInputsUnit8.Text = "x";
                AnalogInputsValue8.Text = "x";
            }
        }

        #region WRITE ADRESS SPACE 100  --------------------------------------
        /// <summary>
        /// Commits the settings by two SetMaskValue calls. Polling is paused meanwhile, so no tick
        /// reads the module during the writes or while the modal message box is open.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;

            // write data
            SetMaskValue(1, 1, 2);
            // In this file SetMaskValue takes (mask, value, register), as the address handler
            // (0xff) and the baudrate handler (0xff00) show. Here register 2 gets 1 under mask 1,
            // then register 3 gets a call with mask 0.
            SetMaskValue(0, 0, 3);

            String Zprava = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            String Titulek = "Writing to EEPROM finished";
            MessageBoxButtons Tlacitka = MessageBoxButtons.OK;

            // MessageBox.Show is modal, so the timer is re-enabled only after the user confirms
            // the message.
            DialogResult Odpoved = MessageBox.Show(Zprava, Titulek, Tlacitka);

            ReadingTimer.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Startup order matters. Settings are read before the summary entry is built and before
        /// the timer starts, so the first tick already works with loaded values.
        /// </summary>
        private void Form500_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            // FormTransferChannel.adress is read into realadresamodulu500. Every register access,
            // summary entry and removal in this form uses that field.
            realadresamodulu500 = FormTransferChannel.adress;

            readsettings();     // read configuration
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// The timer is stopped first, so no tick runs against the block and Popis entries removed
        /// by the next two calls.
        /// </summary>
        private void Form500_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu500);
            Popis P = new Popis();
            P.Remove(channel, realadresamodulu500);
        }

        /// <summary>
        /// F5 reloads the settings, F8 commits to EEPROM and F1 opens help topic 400. These are the
        /// same actions as the menu items and buttons.
        /// </summary>
        private void Form500_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        // New modul address

        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The address is accepted only in the range 1..255. Text that Convert.ToInt16
                // cannot parse ("abc", an empty string, or a number beyond the Int16 range)
                // throws, and the catch restores lastvalue. "300" is restored by the range test,
                // while "17" is written.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 napsat = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    // The address goes into the low byte of register 3 under mask 0xff, leaving
                    // the high byte (the baudrate code) untouched.
                    SetMaskValue(0xff, napsat, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        /// <summary>
        /// Remembers the text at focus time, so the validation in the other CbNewAddress handlers
        /// can revert an invalid entry to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Pressing Enter runs the same validation and write as a selection change, so a typed
        /// address can be sent without leaving the box.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 napsat = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, napsat, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }

        /// <summary>
        /// Leaving the box runs the validation and write a third time. A valid address may
        /// therefore be written more than once when the user both presses Enter and leaves the
        /// field.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 napsat = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, napsat, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        /// <summary>
        /// Builds a 3x8 string table for FormMain.FormResume and adds it. Row 0 holds channel,
        /// module address, window title and the input count; row 1 holds the input labels. Row 2 is
        /// left null here.
        /// </summary>
        private void createresumedata()
        {
            String[,] source = new String[3, 8];
            source[0, 0] = channel.ToString();
            source[0, 1] = realadresamodulu500.ToString();
            source[0, 2] = this.Text;
            // "8" matches the eight labels AI1..AI8 in row 1 and the eight Popis indices 0..7 that
            // ReadingTimer_Tick updates.
            source[0, 3] = "8";
            source[1, 0] = "AI1";
            source[1, 1] = "AI2";
            source[1, 2] = "AI3";
            source[1, 3] = "AI4";
            source[1, 4] = "AI5";
            source[1, 5] = "AI6";
            source[1, 6] = "AI7";
            source[1, 7] = "AI8";

            FormMain.FormResume.Add(source);
        }

        /// <summary>
        /// Each click opens a new, non-modal graph window; windows opened earlier are not reused.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph nforming = new graph_demo.FormGraph();
            nforming.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The register list window gets the transfer form, module label, address and channel.
            // The last argument is false here and true for the settings-file menu item below; that
            // is the only difference between the two.
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu500, channel, false);
            frmRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu500, channel, true);
            frmRegisterList.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// The compact layout is 310x300 plus border and hides the initialization group.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;

            GbInitialization.Visible = false;
        }

        /// <summary>
        /// The wide layout is 625x300. Only a "service" user gets the taller 455 height with the
        /// initialization group visible.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(625, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(625, 455);
                GbInitialization.Visible = true;
            }
        }

        #region Timers
        /// <summary>
        /// Polls the module once per tick. Register 3 gives the connection state and register 2 the
        /// INIT flag. Registers 7..14 are AI1..AI8, registers 16/17 are uptime, and registers 18/19
        /// are EEPROM write counters.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register Reg = new Register(channel, realadresamodulu500, 3);
            Register Init = new Register(channel, realadresamodulu500, 2);
            Popis P = new Popis();

            // ErrorValue 1 on register 3 marks the module as disconnected. Polling of the
            // remaining registers still goes on in this tick.
            if (Reg.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 8 of register 2 drives the INIT indicator.
            if ((Init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;

            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // The form's monitor is held while Reg is reused for registers 7..19.
            Monitor.Enter(this);


            Reg.Update(channel, realadresamodulu500, 7);
            // Worked example for the ±10 V range (r1 = 20, d1 = 10). Raw 0 gives -10, raw 65535
            // gives +10, and raw 32768 gives 20 * 32768 / 65535 - 10 ≈ 0.00015, shown as "0.000".
            q1 = (r1 / 65535 * Reg.LongValue) - d1;
            AnalogInputsValue1.Text = String.Format("{0:F3}", q1);
            LbAnalogInputsHexAI1.Text = String.Format("{0:X}", Reg.LongValue);
            // Popis index 0..7 equals register number minus 7. The displayed text is sent first
            // and may be overwritten by one of the branches below for the same index.
            P.Update(channel, realadresamodulu500, AnalogInputsValue1.Text, 0);
            // For the ±0.5 V and ±0.15 V ranges, Popis gets q1 / 1000 with six decimals instead of
            // the 3-decimal display text. The form label keeps q1.
            if (CbRangeAI1.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q1 / 1000), 0);
            }
            else if (CbRangeAI1.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q1 / 1000), 0);
            }
            else if (CbRangeAI1.SelectedIndex == 6)
            {
                // This branch runs only when the range text matched neither branch above. Index 6
                // is the value readnastaveni sets for a channel with a cleared status bit.
                AnalogInputsValue1.Text = "x";
                LbAnalogInputsHexAI1.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 0);
            }

            Reg.Update(channel, realadresamodulu500, 8);
            q2 = (r2 / 65535 * Reg.LongValue) - d2;
            AnalogInputsValue2.Text = String.Format("{0:F3}", q2);
            LbAnalogInputsHexAI2.Text = String.Format("{0:X}", Reg.LongValue);
            P.Update(channel, realadresamodulu500, AnalogInputsValue2.Text, 1);
            if (CbRangeAI2.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q2 / 1000), 1);
            }
            else if (CbRangeAI2.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q2 / 1000), 1);
            }
            else if (CbRangeAI2.SelectedIndex == 6)
            {
                AnalogInputsValue2.Text = "x";
                LbAnalogInputsHexAI2.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 1);
            }

            Reg.Update(channel, realadresamodulu500, 9);
            q3 = (r3 / 65535 * Reg.LongValue) - d3;
            AnalogInputsValue3.Text = String.Format("{0:F3}", q3);
            LbAnalogInputsHexAI3.Text = String.Format("{0:X}", Reg.LongValue);
            P.Update(channel, realadresamodulu500, AnalogInputsValue3.Text, 2);
            if (CbRangeAI3.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q3 / 1000), 2);
            }
            else if (CbRangeAI3.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q3 / 1000), 2);
            }
            else if (CbRangeAI3.SelectedIndex == 6)
            {
                AnalogInputsValue3.Text = "x";
                LbAnalogInputsHexAI3.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 2);
            }

            Reg.Update(channel, realadresamodulu500, 10);
            q4 = (r4 / 65535 * Reg.LongValue) - d4;
            AnalogInputsValue4.Text = String.Format("{0:F3}", q4);
            LbAnalogInputsHexAI4.Text = String.Format("{0:X}", Reg.LongValue);
            P.Update(channel, realadresamodulu500, AnalogInputsValue4.Text, 3);
            if (CbRangeAI4.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q4 / 1000), 3);
            }
            else if (CbRangeAI4.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q4 / 1000), 3);
            }
            else if (CbRangeAI4.SelectedIndex == 6)
            {
                AnalogInputsValue4.Text = "x";
                LbAnalogInputsHexAI4.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 3);
            }

            Reg.Update(channel, realadresamodulu500, 11);
            q5 = (r5 / 65535 * Reg.LongValue) - d5;
            AnalogInputsValue5.Text = String.Format("{0:F3}", q5);
            LbAnalogInputsHexAI5.Text = String.Format("{0:X}", Reg.LongValue);
            P.Update(channel, realadresamodulu500, AnalogInputsValue5.Text, 4);
            if (CbRangeAI5.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q5 / 1000), 4);
            }
            else if (CbRangeAI5.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q5 / 1000), 4);
            }
            else if (CbRangeAI5.SelectedIndex == 5)
            {
                // AI5..AI8 test index 5 instead of 6, matching the index readnastaveni assigns to
                // these four channels.
                AnalogInputsValue5.Text = "x";
                LbAnalogInputsHexAI5.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 4);
            }

            Reg.Update(channel, realadresamodulu500, 12);
            q6 = (r6 / 65535 * Reg.LongValue) - d6;
            AnalogInputsValue6.Text = String.Format("{0:F3}", q6);
            LbAnalogInputsHexAI6.Text = String.Format("{0:X}", Reg.LongValue);
            P.Update(channel, realadresamodulu500, AnalogInputsValue6.Text, 5);
            if (CbRangeAI6.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q6 / 1000), 5);
            }
            else if (CbRangeAI6.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q6 / 1000), 5);
            }
            else if (CbRangeAI6.SelectedIndex == 5)
            {
                AnalogInputsValue6.Text = "x";
                LbAnalogInputsHexAI6.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 5);
            }

            Reg.Update(channel, realadresamodulu500, 13);
            q7 = (r7 / 65535 * Reg.LongValue) - d7;
            AnalogInputsValue7.Text = String.Format("{0:F3}", q7);
            LbAnalogInputsHexAI7.Text = String.Format("{0:X}", Reg.LongValue);
            P.Update(channel, realadresamodulu500, AnalogInputsValue7.Text, 6);
            if (CbRangeAI7.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q7 / 1000), 6);
            }
            else if (CbRangeAI7.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q7 / 1000), 6);
            }
            else if (CbRangeAI7.SelectedIndex == 5)
            {
                AnalogInputsValue7.Text = "x";
                LbAnalogInputsHexAI7.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 6);
            }

            Reg.Update(channel, realadresamodulu500, 14);
            q8 = (r8 / 65535 * Reg.LongValue) - d8;
            AnalogInputsValue8.Text = String.Format("{0:F3}", q8);
            LbAnalogInputsHexAI8.Text = String.Format("{0:X}", Reg.LongValue);
            P.Update(channel, realadresamodulu500, AnalogInputsValue8.Text, 7);
            if (CbRangeAI8.Text == "-0.5+0.5V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q8 / 1000), 7);
            }
            else if (CbRangeAI8.Text == "-0.15+0.15V")
            {
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", q8 / 1000), 7);
            }
            else if (CbRangeAI8.SelectedIndex == 5)
            {
                AnalogInputsValue8.Text = "x";
                LbAnalogInputsHexAI8.Text = "x";
                P.Update(channel, realadresamodulu500, String.Format("{0:F6}", 0), 7);
            }

            // uptime is used as a scratch field for the low word. Register 16 is the low 16 bits
            // and register 17 the high bits.
            Reg.Update(channel, realadresamodulu500, 16);
            uptime = Convert.ToInt64(Reg.LongValue);
            Reg.Update(channel, realadresamodulu500, 17);
            // Combines the two words as low + (high << 16). For example, low 16 and high 2 give 2
            // * 65536 + 16 = 131088.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(Reg.LongValue << 16));


            // uptime is reused as scratch for register 18. The status text shows register 18 and
            // register 19 joined as "a/b".
            Reg.Update(channel, realadresamodulu500, 18);
            uptime = Convert.ToInt64(Reg.LongValue);
            Reg.Update(channel, realadresamodulu500, 19);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(uptime) + "/" + Convert.ToString(Reg.LongValue);

            // Releases the monitor taken before register 7 was read.
            Monitor.Exit(this);
        }
        #endregion

        /// <summary>
        /// Maps the selected baudrate to a code from 0x0a (1200) to 0x0e (19200) and writes it.
        /// Nothing is sent while allowwrite is false.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Text matching none of the five rates leaves br at its previous value, so that
                // value is written again.
                if (CbBaudrate.Text == "1200")
                {
                    br = 0x0a;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 0x0b;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 0x0c;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 0x0d;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 0x0e;
                }
                // The code is shifted into the high byte and written under mask 0xff00 to register
                // 3. For example, 9600 gives 0x0d << 8 = 0x0D00, which leaves the address byte in
                // the low half untouched.
                UInt16 napsat = (UInt16)(br << 8);
                SetMaskValue(0xff00, napsat, 3);
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }

        /// <summary>
        /// Locks the window to one size by giving minimum, maximum and current size the same value.
        /// FormMain.BorderWidth is added to the requested width.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        // Initialization Eeprom

        #region New Initialization Procedure
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Clears the info box and pauses polling before the initialization runs. This method
            // itself does not set ReadingTimer back to enabled.
            TbInfo.Text = "";
            ReadingTimer.Enabled = false;

            iniceprom();

            // The read-back after iniceprom fills vysledek, whose bit 10 (0x400) is tested as the
            // success flag.
            readiniceprom(); // test save to eeprom

            // Example: vysledek 0x0400 or 0x0C01 takes the OK path, while 0x03FF takes the ERROR
            // path.
            if ((Convert.ToInt32(vysledek) & 0x400) > 0)
            {
                readsettings();
                // Refresh repaints the form right away, so the reloaded settings are visible
                // before the result line is added.
                Refresh();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");


                // Calibration via kalibrujnove runs only after a successful initialization, and
                // only when at least one range checkbox is ticked.
                if (ChBRange10_10V.Checked || ChBRange5_5V.Checked || ChBRange1_1V.Checked || ChBRange05_05V.Checked ||
                    ChBRange015_015V.Checked || ChBRange20_20mA.Checked)
                {
                    kalibrujnove();
                }
            }
            else
            {
                Refresh();
                TbInfo.AppendText("Initialization eeprom: ERROR!\r\n");
            }
        }
        #endregion

        /// <summary>
        /// Same commit as the menu item and the F8 key.
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
    }
}
