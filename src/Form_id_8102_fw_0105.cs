/*
 * Shows the settings and live state of one I/O module on a channel, at the address taken from
 * FormTransferChannel when the window loads. Settings are read through the m100Variables driver
 * items and decoded bit field by bit field into combo boxes and labels. A timer polls input,
 * relay, analog, uptime and status registers through Register objects, colours the indicator
 * buttons, and passes 15 signal values to Popis under the indices laid out by createresumedata.
 * Writes go through SetMaskValue: the address box sends a new module address, and the EEPROM save
 * pauses the timer and polls a completion bit. Each tick scales the analog values by the range
 * text that readnastaveni leaves in CbAOChangeRange1-4, and closing stops the timer before the
 * module's entries are removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_8102_fw_0105 : Form
    {
        /// <summary>
        /// Reads seven driver variables and turns their bit fields into the configuration controls,
        /// holding the form's monitor from the first line to the last. Variable 0 holds the analog
        /// ranges, 1 and 3 hold enable bits with states, 2 holds offline relays and the wait time,
        /// 4 holds the logic-input enables, and 5 and 6 hold the analog outputs. Several blocks
        /// overwrite text set by earlier ones, so their order decides what is shown.
        /// </summary>
        void readnastaveni()
        {

            Monitor.Enter(this);

            // The reads below use m100Variables[0] through [6], so this call must leave seven
            // entries in place, and UpdateItem must refresh the status item before any GetInt64
            // read.
            CreateAndRegisterVariables100(4, 7);

            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long longvalue = 0;


            // Each nibble of variable 0 is one analog input's range code: bits 0-3 for input 1,
            // 4-7 for input 2, 8-11 for input 3 and 12-15 for input 4. Inputs 1 and 2 accept codes
            // 1-5, while inputs 3 and 4 accept only 1, 3 and 5. Any other code leaves that combo
            // and unit label unchanged. Example: 0x5321 gives Pt1000/3850, 0-10V, 0-1600Ohm and
            // 0-5000Ohm for inputs 1 to 4.
            longvalue = m100Variables[0].GetInt64(ValueSelection.Primary, out attributes);

            
            //rozsahy analogovych vstupu
            if ((longvalue & 0xf) == 0x1)
            {
                CbAOChangeRange1.Text = "Pt1000/3850";
                LbAIRange1.Text = "°C";
            }
            if ((longvalue & 0xf) == 0x2)
            {
                CbAOChangeRange1.Text = "0-10V";
                LbAIRange1.Text = "V";
            }
            if ((longvalue & 0xf) == 0x3)
            {
                CbAOChangeRange1.Text = "0-1600Ohm";
                LbAIRange1.Text = "Ohm";
            }
            if ((longvalue & 0xf) == 0x4)
            {
                CbAOChangeRange1.Text = "0-20mA";
                LbAIRange1.Text = "mA";
            }
            if ((longvalue & 0xf) == 0x5)
            {
                CbAOChangeRange1.Text = "0-5000Ohm";
                LbAIRange1.Text = "Ohm";
            }
            // The second nibble is not shifted down, so its masked value is compared with the code
            // times 16 (0x10 to 0x50).
            if ((longvalue & 0xf0) == 0x10)
            {
                CbAOChangeRange2.Text = "Pt1000/3850";
                LbAIRange2.Text = "°C";
            }
            if ((longvalue & 0xf0) == 0x20)
            {
                CbAOChangeRange2.Text = "0-10V";
                LbAIRange2.Text = "V";
            }
            if ((longvalue & 0xf0) == 0x30)
            {
                CbAOChangeRange2.Text = "0-1600Ohm";
                LbAIRange2.Text = "Ohm";
            }
            if ((longvalue & 0xf0) == 0x40)
            {
                CbAOChangeRange2.Text = "0-20mA";
                LbAIRange2.Text = "mA";
            }
            if ((longvalue & 0xf0) == 0x50)
            {
                CbAOChangeRange2.Text = "0-5000Ohm";
                LbAIRange2.Text = "Ohm";
            }
            // Input 3 has no 0-10V or 0-20mA case, so codes 2 and 4 in this nibble leave its
            // controls as they were. Input 4 below works the same way.
            if ((longvalue & 0xf00) == 0x100)
            {
                CbAOChangeRange3.Text = "Pt1000/3850";
                LbAIRange3.Text = "°C";
            }
            if ((longvalue & 0xf00) == 0x300)
            {
                CbAOChangeRange3.Text = "0-1600Ohm";
                LbAIRange3.Text = "Ohm";
            }

            if ((longvalue & 0xf00) == 0x500)
            {
                CbAOChangeRange3.Text = "0-5000Ohm";
                LbAIRange3.Text = "Ohm";
            }

            if ((longvalue & 0xf000) == 0x1000)
            {
                CbAOChangeRange4.Text = "Pt1000/3850";
                LbAIRange4.Text = "°C";
            }
            if ((longvalue & 0xf000) == 0x3000)
            {
                CbAOChangeRange4.Text = "0-1600Ohm";
                LbAIRange4.Text = "Ohm";
            }

            if ((longvalue & 0xf000) == 0x5000)
            {
                CbAOChangeRange4.Text = "0-5000Ohm";
                LbAIRange4.Text = "Ohm";
            }

            //stav modulu pri off-line
            longvalue = m100Variables[2].GetInt64(ValueSelection.Primary, out attributes);
            // Variable 2 carries the offline action of relays DO1-DO7 in bits 0-6: a set bit means
            // Relay On and a clear bit means Relay Off. The two tests for each output exclude each
            // other, so all seven combos get written here.
            if ((longvalue & 0x1) > 0)
            {
                CbOffllineActDO1.Text = "Relay On";
            }
            if ((longvalue & 0x2) > 0)
            {
                CbOffllineActDO2.Text = "Relay On";
            }
            if ((longvalue & 0x4) > 0)
            {
                CbOffllineActDO3.Text = "Relay On";
            }
            if ((longvalue & 0x8) > 0)
            {
                CbOffllineActDO4.Text = "Relay On";
            }
            if ((longvalue & 0x10) > 0)
            {
                CbOffllineActDO5.Text = "Relay On";
            }
            if ((longvalue & 0x20) > 0)
            {
                CbOffllineActDO6.Text = "Relay On";
            }
            if ((longvalue & 0x40) > 0)
            {
                CbOffllineActDO7.Text = "Relay On";
            }
            if ((longvalue & 0x1) == 0)
            {
                CbOffllineActDO1.Text = "Relay Off";
            }
            if ((longvalue & 0x2) == 0)
            {
                CbOffllineActDO2.Text = "Relay Off";
            }
            if ((longvalue & 0x4) == 0)
            {
                CbOffllineActDO3.Text = "Relay Off";
            }
            if ((longvalue & 0x8) == 0)
            {
                CbOffllineActDO4.Text = "Relay Off";
            }
            if ((longvalue & 0x10) == 0)
            {
                CbOffllineActDO5.Text = "Relay Off";
            }
            if ((longvalue & 0x20) == 0)
            {
                CbOffllineActDO6.Text = "Relay Off";
            }
            if ((longvalue & 0x40) == 0)
            {
                CbOffllineActDO7.Text = "Relay Off";
            }


            // The bits above bit 7 of variable 2 are the wait time, and bit 7 is dropped by the
            // shift. Example: 0x0A05 gives DO1 and DO3 on, the rest off, and a wait time of 10.
            CbWaitTime.Text = Convert.ToString(longvalue >> 8);



            // This read must follow the offline relay block: a clear bit in bits 8-14 of variable
            // 1 replaces that text with None for DO1-DO7. Running it first would let the Relay
            // On/Off text win.
            longvalue = m100Variables[1].GetInt64(ValueSelection.Primary, out attributes);

            if ((longvalue & 0x100) == 0)   //stav DO
            { CbOffllineActDO1.Text = "None"; }

            if ((longvalue & 0x200) == 0)   //stav DO
            { CbOffllineActDO2.Text = "None"; }

            if ((longvalue & 0x400) == 0)   //stav DO
            { CbOffllineActDO3.Text = "None"; }

            if ((longvalue & 0x800) == 0)   //stav DO
            { CbOffllineActDO4.Text = "None"; }

            if ((longvalue & 0x1000) == 0)   //stav DO
            { CbOffllineActDO5.Text = "None"; }

            if ((longvalue & 0x2000) == 0)   //stav DO
            { CbOffllineActDO6.Text = "None"; }

            if ((longvalue & 0x4000) == 0)   //stav DO
            { CbOffllineActDO7.Text = "None"; }

            // Bits 0-3 of variable 1 give logic inputs 1-4 as Log(0) or Log(1). The Disable test
            // on variable 4 further down can still overwrite these.
            if ((longvalue & 0x1) == 0)
            {
                CbLDIState1.Text = "Log(0)";
            }

            if ((longvalue & 0x2) == 0)
            {
                CbLDIState2.Text = "Log(0)";
            }

            if ((longvalue & 0x4) == 0)
            {
                CbLDIState3.Text = "Log(0)";
            }

            if ((longvalue & 0x8) == 0)
            {
                CbLDIState4.Text = "Log(0)";
            }

            if ((longvalue & 0x1) > 0)
            {
                CbLDIState1.Text = "Log(1)";
            }

            if ((longvalue & 0x2) > 0)
            {
                CbLDIState2.Text = "Log(1)";
            }

            if ((longvalue & 0x4) > 0)
            {
                CbLDIState3.Text = "Log(1)";
            }

            if ((longvalue & 0x8) > 0)
            {
                CbLDIState4.Text = "Log(1)";
            }



            ///STARTUP

            longvalue = m100Variables[3].GetInt64(ValueSelection.Primary, out attributes);

            // Variable 3 is packed the other way round from variables 1 and 2: bits 8-14 choose
            // Relay On or Off for DO1-DO7, and bits 0-6 are the enable bits. Example: 0x0301 gives
            // DO1 Relay On and DO2-DO7 None, because only the low bit for DO1 is set.
            if ((longvalue & 0x100) > 0)
            {
                CbStartActDO1.Text = "Relay On";
            }
            if ((longvalue & 0x200) > 0)
            {
                CbStartActDO2.Text = "Relay On";
            }
            if ((longvalue & 0x400) > 0)
            {
                CbStartActDO3.Text = "Relay On";
            }
            if ((longvalue & 0x800) > 0)
            {
                CbStartActDO4.Text = "Relay On";
            }
            if ((longvalue & 0x1000) > 0)
            {
                CbStartActDO5.Text = "Relay On";
            }
            if ((longvalue & 0x2000) > 0)
            {
                CbStartActDO6.Text = "Relay On";
            }
            if ((longvalue & 0x4000) > 0)
            {
                CbStartActDO7.Text = "Relay On";
            }
            if ((longvalue & 0x100) == 0)
            {
                CbStartActDO1.Text = "Relay Off";
            }
            if ((longvalue & 0x200) == 0)
            {
                CbStartActDO2.Text = "Relay Off";
            }
            if ((longvalue & 0x400) == 0)
            {
                CbStartActDO3.Text = "Relay Off";
            }
            if ((longvalue & 0x800) == 0)
            {
                CbStartActDO4.Text = "Relay Off";
            }
            if ((longvalue & 0x1000) == 0)
            {
                CbStartActDO5.Text = "Relay Off";
            }
            if ((longvalue & 0x2000) == 0)
            {
                CbStartActDO6.Text = "Relay Off";
            }
            if ((longvalue & 0x4000) == 0)
            {
                CbStartActDO7.Text = "Relay Off";
            }

            // This None pass has to stay after the On/Off pass. Reversing them would show a relay
            // state for disabled startup outputs.
            if ((longvalue & 0x1) == 0)   //stav DO
            {
                CbStartActDO1.Text = "None";
            }

            if ((longvalue & 0x2) == 0)   //stav DO
            {
                CbStartActDO2.Text = "None";
            }

            if ((longvalue & 0x4) == 0)   //stav DO
            {
                CbStartActDO3.Text = "None";
            }

            if ((longvalue & 0x8) == 0)   //stav DO
            {
                CbStartActDO4.Text = "None";
            }
            if ((longvalue & 0x10) == 0)   //stav DO
            {
                CbStartActDO5.Text = "None";
            }
            if ((longvalue & 0x20) == 0)   //stav DO
            {
                CbStartActDO6.Text = "None";
            }
            if ((longvalue & 0x40) == 0)   //stav DO
            {
                CbStartActDO7.Text = "None";
            }


            /////////NASTAVENI-DIGITAL INPUT///////////////////////////////
            longvalue = m100Variables[4].GetInt64(ValueSelection.Primary, out attributes);
            // Bits 8-11 of variable 4 enable logic inputs 1-4. A disabled input shows Disable,
            // which overrides the Log text from variable 1, and its zero button is turned off. An
            // enabled input only turns the button back on and keeps its Log text.
            if ((longvalue & 0x100) == 0)                   //stav DI
            {
                CbLDIState1.Text = "Disable";
                BtZeroLDI1.Enabled = false;
            }
            else
            {
                BtZeroLDI1.Enabled = true;
            }

            if ((longvalue & 0x200) == 0)                   //stav DI
            {
                CbLDIState2.Text = "Disable";
                BtZeroLDI2.Enabled = false;
            }
            else
            {
                BtZeroLDI2.Enabled = true;
            }
            if ((longvalue & 0x400) == 0)                   //stav DI
            {
                CbLDIState3.Text = "Disable";
                BtZeroLDI3.Enabled = false;
            }
            else
            {
                BtZeroLDI3.Enabled = true;
            }
            if ((longvalue & 0x800) == 0)                   //stav DI
            {
                CbLDIState4.Text = "Disable";
                BtZeroLDI4.Enabled = false;


            }
            else
            {
                BtZeroLDI4.Enabled = true;
            }

            longvalue = m100Variables[5].GetInt64(ValueSelection.Primary, out attributes);
            // The analog output is the raw value times 0.002442002442002442, which is 10/4095,
            // shown to two decimals. Raw 2048 gives 5.00 and raw 4095 gives 10.00.
            CbAO1.Text = string.Format("{0:F2}", longvalue * 0.002442002442002442);

            longvalue = m100Variables[6].GetInt64(ValueSelection.Primary, out attributes);
            CbAO2.Text = string.Format("{0:F2}", longvalue * 0.002442002442002442);
            // Releases the lock taken at the top of the method; the Enter and Exit calls must stay
            // paired.
            Monitor.Exit(this);
        }

        /// <summary>
        /// Stops the polling timer, issues SetMaskValue(1, 1, 2) and waits 500 ms. It then makes up
        /// to three attempts, each re-reading one driver variable and testing bit 0x200 as the
        /// completion flag. It runs on the UI thread, so the window does not respond during the
        /// waits or while either message box is open.
        /// </summary>
        void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            Thread.Sleep(500);

            bool written = false;
            for (int pokus = 0; pokus < 3; pokus++)
            {
                // The variable is registered again on each attempt and read from m100Variables[0].
                // longvalue and attributes here are members of the form, not the locals of
                // readnastaveni.
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Primary, out attributes);

                // Once bit 0x200 is set, SetMaskValue(0, 0, 3) is issued before the message and
                // the loop ends. If the bit is still clear after the third try, written stays
                // false and the error message follows.
                if ((longvalue & 0x200) > 0)
                {
                    SetMaskValue(0, 0, 3);
                    var message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    var caption = "Writing to EEPROM finished";
                    var buttons = MessageBoxButtons.OK;
                    var result = MessageBox.Show(message, caption, buttons);
                    written = true;
                    break;
                }
                // The pause also follows the third failed attempt, so a failed save waits 500 +
                // 300 ms on top of the driver time.
                Thread.Sleep(100);
            }
            if (!written)
            {
                var message = "Cannot write to EEPROM!";
                var caption = "Writing to EEPROM finished";
                var buttons = MessageBoxButtons.OK;
                var result = MessageBox.Show(message, caption, buttons);
            }
            // Polling resumes on both the success and failure paths, after the message box is
            // closed.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// realadresamodulu is assigned first because createresumedata stores it and every timer
        /// tick addresses registers with it. The timer is enabled last.
        /// </summary>
        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Function keys mirror menu actions: F5 rereads settings, F8 saves to EEPROM, F9 resets,
        /// and F1 opens help topic 400 of modcomtool.chm in the startup folder. Only one key code
        /// arrives per event, so at most one branch runs.
        /// </summary>
        private void FormMiniMulti_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// The timer is stopped before the module's block and its Popis entry are removed, so no
        /// later tick writes to Popis for this address.
        /// </summary>
        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);
            Popis newpopis = new Popis();
            newpopis.Remove(channel, realadresamodulu);
        }

        /// <summary>
        /// Accepts a module address of 1 to 255 and sends it with SetMaskValue(0xff, address, 3).
        /// The two range tests cannot both be true, so the XOR rejects whenever either one is: 0
        /// and 256 go back to lastvalue, while 17 is sent and becomes the new lastvalue. Empty or
        /// non-numeric text, or a number beyond the Int16 range, makes Convert.ToInt16 throw and is
        /// reverted the same way.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // The cast to ushort cannot lose anything, because the value was just checked
                    // to lie between 1 and 255.
                    ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, newadress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Keeps the text the box had when it got focus, so a rejected edit reverts to it, or to
        /// the address last accepted after that.
        /// </summary>
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Same check and write as the selection handler, run only when Enter is pressed.
        /// </summary>
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xff, newadress, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving runs the check again, so an address accepted with Enter is sent a second time
        /// when focus moves away. An unchanged valid value is resent as well.
        /// </summary>
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, newadress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Adds this module to FormMain.FormResume as a 3 x 15 string table. Row 0 holds the
        /// channel, address, window caption and signal count. Row 1 names the signals in the order
        /// of the index that ReadingTimer_Tick passes to Popis.Update: 0-3 are DI1-DI4, 4-10 are
        /// DO1-DO7 and 11-14 are AI1-AI4. Reordering either side breaks that mapping.
        /// </summary>
        private void createresumedata()
        {
            string[,] resume = new string[3, 15]; //adresa kanalu, adresa modulu, NAME, pocet registru
            resume[0, 0] = channel.ToString();
            resume[0, 1] = realadresamodulu.ToString();
            resume[0, 2] = this.Text;
            // This count has to match the 15 names in row 1 and the 15 indices used with
            // Popis.Update.
            resume[0, 3] = "15";
            resume[1, 0] = "DI1";
            resume[1, 1] = "DI2";
            resume[1, 2] = "DI3";
            resume[1, 3] = "DI4";
            resume[1, 4] = "DO1";
            resume[1, 5] = "DO2";
            resume[1, 6] = "DO3";
            resume[1, 7] = "DO4";
            resume[1, 8] = "DO5";
            resume[1, 9] = "DO6";
            resume[1, 10] = "DO7";
            resume[1, 11] = "AI1";
            resume[1, 12] = "AI2";
            resume[1, 13] = "AI3";
            resume[1, 14] = "AI4";
            FormMain.FormResume.Add(resume);
        }


        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click creates a new graph window; none is reused.
            graph_demo.FormGraph grafform = new graph_demo.FormGraph();
            grafform.Show();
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
            // This entry and the setting-file entry below differ only in the last constructor
            // argument, false here and true there.
            FormRegisterList frmRegisterRec = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            frmRegisterRec.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmRegisterRec = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            frmRegisterRec.Show();
        }

        /// <summary>
        /// Widens the form to 630 x 490 and swaps which size button is visible. For the service
        /// user a second ChangeFormSize raises the height to 620 and shows the initialization
        /// group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(630, 490);
            PbMinSize.Visible = true;
            PbMaxSize.Visible = false;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(630, 620);
                GbInitialization.Visible = true;
            }
        }
        /// <summary>
        /// Returns to the narrow 310 x 490 layout and hides the initialization group for every
        /// user, so the service-only controls never stay visible in the small form.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 490);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Polls the module once per tick. newregister is first built on register 3 only so its
        /// ErrorValue can show the link state, then Update reuses it for each register read below.
        /// init reads register 2 for the INIT indicator.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Register newregister = new Register(channel, realadresamodulu, 3);
            Register init = new Register(channel, realadresamodulu, 2);
            Popis newpopis = new Popis();
            // ErrorValue 1 marks the module as disconnected and any other value shows Connected.
            // Nothing returns early here, so the reads below run in both cases.
            if (newregister.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // Bit 8 of register 2 shows the INIT status indicator.
            if ((init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }


            /////////   READ INPUTS    /////////////////////
            newregister.Update(channel, realadresamodulu, (ushort)12);
            // Register 12 bits 0-3 are inputs DI1-DI4. A set bit paints the button light green and
            // sends 1 to Popis indices 0-3; a clear bit resets the colour and sends 0.
            if ((newregister.LongValue & 0x1) > 0)
            {
                BtDI1.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                BtDI1.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 0);
            }
            if ((newregister.LongValue & 0x2) > 0)
            {
                BtDI2.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                BtDI2.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 1);
            }
            if ((newregister.LongValue & 0x4) > 0)
            {
                BtDI3.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                BtDI3.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 2);
            }
            if ((newregister.LongValue & 0x8) > 0)
            {
                BtDI4.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                BtDI4.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 3);
            }


            newregister.Update(channel, realadresamodulu, (ushort)9);
            // Register 9 bits 0-6 are relays DO1-DO7, shown and sent to Popis indices 4-10 in the
            // same way.
            if ((newregister.LongValue & 0x1) > 0)
            {
                BtRelay1.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                BtRelay1.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 4);
            }
            if ((newregister.LongValue & 0x2) > 0)
            {
                BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                BtRelay2.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 5);
            }
            if ((newregister.LongValue & 0x4) > 0)
            {
                BtRelay3.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                BtRelay3.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 6);
            }
            if ((newregister.LongValue & 0x8) > 0)
            {
                BtRelay4.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {
                BtRelay4.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 7);
            }
            if ((newregister.LongValue & 0x10) > 0)
            {
                BtRelay5.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 8);
            }
            else
            {
                BtRelay5.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 8);
            }
            if ((newregister.LongValue & 0x20) > 0)
            {
                BtRelay6.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 9);
            }
            else
            {
                BtRelay6.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 9);
            }
            if ((newregister.LongValue & 0x40) > 0)
            {
                BtRelay7.BackColor = System.Drawing.Color.LightGreen;
                newpopis.Update(channel, realadresamodulu, "1", 10);
            }
            else
            {
                BtRelay7.BackColor = System.Drawing.Color.Empty;
                newpopis.Update(channel, realadresamodulu, "0", 10);
            }



            //Hodnoty analogových vstupů
            newregister.Update(channel, realadresamodulu, (ushort)13);
            // Register 13 is scaled according to the range text in CbAOChangeRange1. 0-10V and
            // 0-20mA divide by 1000, Pt1000/3850 divides by 100 and subtracts 50, and both ohm
            // ranges divide by 10. Example: raw 7550 on Pt1000/3850 shows 25.50, and raw 4250 on
            // 0-10V shows 4.250, since only the voltage range uses three decimals.
            if (CbAOChangeRange1.Text == "0-10V")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai1 = result / 1000;
                LbAIvalue1.Text = string.Format("{0:F3}", ai1);
                LbAOvalueHexa1.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange1.Text == "Pt1000/3850")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai1 = result / 100 - 50;
                LbAIvalue1.Text = string.Format("{0:F2}", ai1);
                LbAOvalueHexa1.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-20mA")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai1 = result / 1000;
                LbAIvalue1.Text = string.Format("{0:F2}", ai1);
                LbAOvalueHexa1.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-1600Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai1 = result / 10;
                LbAIvalue1.Text = string.Format("{0:F2}", ai1);
                LbAOvalueHexa1.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-5000Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai1 = result / 10;
                LbAIvalue1.Text = string.Format("{0:F2}", ai1);
                LbAOvalueHexa1.Text = string.Format("{0:X}", newregister.LongValue);
            }
            // If the range text matches none of the cases, the label keeps its previous text and
            // that text is still sent to Popis index 11.
            newpopis.Update(channel, realadresamodulu, LbAIvalue1.Text, 11);


            newregister.Update(channel, realadresamodulu, (ushort)14);
            // Register 14 is analog input 2, scaled by the same rules and sent to Popis index 12.
            if (CbAOChangeRange2.Text == "0-10V")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai2 = result / 1000;
                LbAIValue2.Text = string.Format("{0:F3}", ai2);
                LbAOvalueHexa2.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange2.Text == "Pt1000/3850")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai2 = result / 100 - 50;
                LbAIValue2.Text = string.Format("{0:F2}", ai2);
                LbAOvalueHexa2.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-20mA")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai2 = result / 1000;
                LbAIValue2.Text = string.Format("{0:F2}", ai2);
                LbAOvalueHexa2.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-1600Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai2 = result / 10;
                LbAIValue2.Text = string.Format("{0:F2}", ai2);
                LbAOvalueHexa2.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-5000Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai2 = result / 10;
                LbAIValue2.Text = string.Format("{0:F2}", ai2);
                LbAOvalueHexa2.Text = string.Format("{0:X}", newregister.LongValue);
            }
            newpopis.Update(channel, realadresamodulu, LbAIValue2.Text, 12);



            newregister.Update(channel, realadresamodulu, (ushort)15);
            // Registers 15 and 16 serve inputs 3 and 4, which only have the Pt1000 and two
            // resistance cases. These match the only codes readnastaveni accepts for those inputs.
            if (CbAOChangeRange3.Text == "Pt1000/3850")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai3 = result / 100 - 50;
                LbAIValue3.Text = string.Format("{0:F2}", ai3);
                LbAOvalueHexa3.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-1600Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai3 = result / 10;
                LbAIValue3.Text = string.Format("{0:F2}", ai3);
                LbAOvalueHexa3.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-5000Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai3 = result / 10;
                LbAIValue3.Text = string.Format("{0:F2}", ai3);
                LbAOvalueHexa3.Text = string.Format("{0:X}", newregister.LongValue);
            }
            newpopis.Update(channel, realadresamodulu, LbAIValue3.Text, 13);


            newregister.Update(channel, realadresamodulu, (ushort)16);
            if (CbAOChangeRange4.Text == "Pt1000/3850")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai4 = result / 100 - 50;
                LbAIValue4.Text = string.Format("{0:F2}", ai4);
                LbAOvalueHexa4.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-1600Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai4 = result / 10;
                LbAIValue4.Text = string.Format("{0:F2}", ai4);
                LbAOvalueHexa4.Text = string.Format("{0:X}", newregister.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-5000Ohm")
            {
                double result = Convert.ToDouble(newregister.LongValue);
                double ai4 = result / 10;
                LbAIValue4.Text = string.Format("{0:F2}", ai4);
                LbAOvalueHexa4.Text = string.Format("{0:X}", newregister.LongValue);
            }
            newpopis.Update(channel, realadresamodulu, LbAIValue4.Text, 14);

            //// stav LDx
            newregister.Update(channel, realadresamodulu, (ushort)12);
            // Register 12 is read again for bits 8-11, the logic-input states LDI1-LDI4. These
            // only colour the buttons and are not sent to Popis.
            if ((newregister.LongValue & 0x100) > 0)
            {
                BtLDI1.BackColor = System.Drawing.Color.LightGreen;

            }
            else
            {
                BtLDI1.BackColor = System.Drawing.Color.Empty;
            }
            if ((newregister.LongValue & 0x200) > 0)
            {
                BtLDI2.BackColor = System.Drawing.Color.LightGreen;

            }
            else
            {
                BtLDI2.BackColor = System.Drawing.Color.Empty;
            }
            if ((newregister.LongValue & 0x400) > 0)
            {
                BtLDI3.BackColor = System.Drawing.Color.LightGreen;

            }
            else
            {
                BtLDI3.BackColor = System.Drawing.Color.Empty;
            }
            if ((newregister.LongValue & 0x800) > 0)
            {
                BtLDI4.BackColor = System.Drawing.Color.LightGreen;

            }
            else
            {
                BtLDI4.BackColor = System.Drawing.Color.Empty;
            }


            // Uptime is assembled from two registers: 1000 is the low part and 1001, shifted left
            // by 16, is the high part. Example: 5 and 2 give 2 * 65536 + 5 = 131077. uptime is a
            // form member, not a local.
            newregister.Update(channel, realadresamodulu, (ushort)1000);
            uptime = Convert.ToInt64(newregister.LongValue);
            newregister.Update(channel, realadresamodulu, (ushort)1001);
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(newregister.LongValue << 16));

            // Register 20 is shown unscaled in the EEPROM write field of the status bar.
            newregister.Update(channel, realadresamodulu, (ushort)20);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(newregister.LongValue);

        }

        /// <summary>
        /// Setting the minimum, maximum and current size to the same value fixes the window at that
        /// size. FormMain.BorderWidth is added to the width only; the height is used exactly as
        /// given.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
    }
}
