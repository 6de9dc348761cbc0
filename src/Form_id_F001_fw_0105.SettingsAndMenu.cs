/*
 * Backs the settings panel, menu commands and window handling of a Modbus module form. The
 * settings read locks the form, registers a block of eight items from 0x44E and updates the
 * driver, then turns bit fields into combo box texts, then does the same for a second block at
 * 0x03. The EEPROM write pauses ReadingTimer, triggers the write and polls a status bit before it
 * turns the timer back on. Address edits are checked as 1–255 and sent with SetMaskValue, with
 * lastvalue as the value to go back to. Load, close, keyboard and menu handlers tie these
 * together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_F001_fw_0105 : Form
    {

        /// <summary>
        /// Fills the settings controls from the module. The Monitor lock on the form object is held
        /// from the first register read to the last control update.
        /// </summary>
        private void readnastaveni()
        {
            System.Threading.Monitor.Enter(this);
            // All reads from here to the second registration use indices into this block of eight
            // items.
            CreateAndRegisterVariables100(0x44E, 8);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            // ANALOG INPUT settings
            long value = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.None);
            // Each nibble of item 1 selects one channel's range (low nibble for channel 1, up to
            // bits 12–15 for channel 4). For example 0x3521 gives channel 1 "Pt1000/3850", channel
            // 2 "0-10V", channel 3 "0-5000Ohm" and channel 4 "0-1600Ohm". A nibble with no
            // matching branch, such as 0 or 6, leaves that channel's texts as they were.
            if ((value & 0xF) == 0x0001)
            {
                CbAOChangeRange1.Text = "Pt1000/3850";
                LbAIRange1.Text = "°C";
            }
            else if ((value & 0xF) == 0x0002)
            {
                CbAOChangeRange1.Text = "0-10V";
                LbAIRange1.Text = "V";
            }
            else if ((value & 0xF) == 0x0003)
            {
                CbAOChangeRange1.Text = "0-1600Ohm";
                LbAIRange1.Text = "Ohm";
            }
            else if ((value & 0xF) == 0x0004)
            {
                CbAOChangeRange1.Text = "0-20mA";
                LbAIRange1.Text = "mA";
            }
            else if ((value & 0xF) == 0x0005)
            {
                CbAOChangeRange1.Text = "0-5000Ohm";
                LbAIRange1.Text = "Ohm";
            }
            if ((value & 0xF0) == 0x0010)
            {
                CbAOChangeRange2.Text = "Pt1000/3850";
                LbAIRange2.Text = "°C";
            }
            else if ((value & 0xF0) == 0x0020)
            {
                CbAOChangeRange2.Text = "0-10V";
                LbAIRange2.Text = "V";
            }
            else if ((value & 0xF0) == 0x0030)
            {
                CbAOChangeRange2.Text = "0-1600Ohm";
                LbAIRange2.Text = "Ohm";
            }
            else if ((value & 0xF0) == 0x0040)
            {
                CbAOChangeRange2.Text = "0-20mA";
                LbAIRange2.Text = "mA";
            }
            else if ((value & 0xF0) == 0x0050)
            {
                CbAOChangeRange2.Text = "0-5000Ohm";
                LbAIRange2.Text = "Ohm";
            }
            // Channels 3 and 4 only match codes 1, 3 and 5, so voltage and current codes leave
            // their texts unchanged.
            if ((value & 0xF00) == 0x0100)
            {
                CbAOChangeRange3.Text = "Pt1000/3850";
                LbAIRange3.Text = "°C";
            }
            else if ((value & 0xF00) == 0x0300)
            {
                CbAOChangeRange3.Text = "0-1600Ohm";
                LbAIRange3.Text = "Ohm";
            }
            else if ((value & 0xF00) == 0x0500)
            {
                CbAOChangeRange3.Text = "0-5000Ohm";
                LbAIRange3.Text = "Ohm";
            }
            if ((value & 0xF000) == 0x1000)
            {
                CbAOChangeRange4.Text = "Pt1000/3850";
                LbAIRange4.Text = "°C";
            }
            else if ((value & 0xF000) == 0x3000)
            {
                CbAOChangeRange4.Text = "0-1600Ohm";
                LbAIRange4.Text = "Ohm";
            }
            else if ((value & 0xF000) == 0x5000)
            {
                CbAOChangeRange4.Text = "0-5000Ohm";
                LbAIRange4.Text = "Ohm";
            }
            // Bits 0–6 of item 4 give the offline state of outputs 1–7: a set bit gives "Relay On"
            // and a clear bit gives "Relay Off".
            value = m100Variables[4].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) > 0)
                CbOffllineActDO1.Text = "Relay On";
            if ((value & 0x0002) > 0)
                CbOffllineActDO2.Text = "Relay On";
            if ((value & 0x0004) > 0)
                CbOffllineActDO3.Text = "Relay On";
            if ((value & 0x0008) > 0)
                CbOffllineActDO4.Text = "Relay On";
            if ((value & 0x0010) > 0)
                CbOffllineActDO5.Text = "Relay On";
            if ((value & 0x0020) > 0)
                CbOffllineActDO6.Text = "Relay On";
            if ((value & 0x0040) > 0)
                CbOffllineActDO7.Text = "Relay On";

            if ((value & 0x0001) == 0)
                CbOffllineActDO1.Text = "Relay Off";
            if ((value & 0x0002) == 0)
                CbOffllineActDO2.Text = "Relay Off";
            if ((value & 0x0004) == 0)
                CbOffllineActDO3.Text = "Relay Off";
            if ((value & 0x0008) == 0)
                CbOffllineActDO4.Text = "Relay Off";
            if ((value & 0x0010) == 0)
                CbOffllineActDO5.Text = "Relay Off";
            if ((value & 0x0020) == 0)
                CbOffllineActDO6.Text = "Relay Off";
            if ((value & 0x0040) == 0)
                CbOffllineActDO7.Text = "Relay Off";

            // Bits in item 3 are applied after item 4. Any clear bit here replaces that output's
            // On/Off text with "None", so this pass must stay after the item 4 pass.
            value = m100Variables[3].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
                CbOffllineActDO1.Text = "None";
            if ((value & 0x0002) == 0)
                CbOffllineActDO2.Text = "None";
            if ((value & 0x0004) == 0)
                CbOffllineActDO3.Text = "None";
            if ((value & 0x0008) == 0)
                CbOffllineActDO4.Text = "None";
            if ((value & 0x0010) == 0)
                CbOffllineActDO5.Text = "None";
            if ((value & 0x0020) == 0)
                CbOffllineActDO6.Text = "None";
            if ((value & 0x0040) == 0)
                CbOffllineActDO7.Text = "None";


            // Bits 0–5 of item 0 give the logic state of inputs 1–6. Every bit is set to either
            // Log(0) or Log(1), and the later "Disable" pass may overwrite it.
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
                CbLDIState1.Text = "Log(0)";
            if ((value & 0x0002) == 0)
                CbLDIState2.Text = "Log(0)";
            if ((value & 0x0004) == 0)
                CbLDIState3.Text = "Log(0)";
            if ((value & 0x0008) == 0)
                CbLDIState4.Text = "Log(0)";
            if ((value & 0x0010) == 0)
                CbLDIState5.Text = "Log(0)";
            if ((value & 0x0020) == 0)
                CbLDIState6.Text = "Log(0)";

            if ((value & 0x0001) > 0)
                CbLDIState1.Text = "Log(1)";
            if ((value & 0x0002) > 0)
                CbLDIState2.Text = "Log(1)";
            if ((value & 0x0004) > 0)
                CbLDIState3.Text = "Log(1)";
            if ((value & 0x0008) > 0)
                CbLDIState4.Text = "Log(1)";
            if ((value & 0x0010) > 0)
                CbLDIState5.Text = "Log(1)";
            if ((value & 0x0020) > 0)
                CbLDIState6.Text = "Log(1)";


            // Item 6 holds the start state of outputs 1–7 in the same bit layout as the offline
            // block, and item 7 below replaces texts with "None" the same way item 3 does.
            value = m100Variables[6].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) > 0)
                CbStartActDO1.Text = "Relay On";
            if ((value & 0x0002) > 0)
                CbStartActDO2.Text = "Relay On";
            if ((value & 0x0004) > 0)
                CbStartActDO3.Text = "Relay On";
            if ((value & 0x0008) > 0)
                CbStartActDO4.Text = "Relay On";
            if ((value & 0x0010) > 0)
                CbStartActDO5.Text = "Relay On";
            if ((value & 0x0020) > 0)
                CbStartActDO6.Text = "Relay On";
            if ((value & 0x0040) > 0)
                CbStartActDO7.Text = "Relay On";

            if ((value & 0x0001) == 0)
                CbStartActDO1.Text = "Relay Off";
            if ((value & 0x0002) == 0)
                CbStartActDO2.Text = "Relay Off";
            if ((value & 0x0004) == 0)
                CbStartActDO3.Text = "Relay Off";
            if ((value & 0x0008) == 0)
                CbStartActDO4.Text = "Relay Off";
            if ((value & 0x0010) == 0)
                CbStartActDO5.Text = "Relay Off";
            if ((value & 0x0020) == 0)
                CbStartActDO6.Text = "Relay Off";
            if ((value & 0x0040) == 0)
                CbStartActDO7.Text = "Relay Off";


            value = m100Variables[7].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
                CbStartActDO1.Text = "None";
            if ((value & 0x0002) == 0)
                CbStartActDO2.Text = "None";
            if ((value & 0x0004) == 0)
                CbStartActDO3.Text = "None";
            if ((value & 0x0008) == 0)
                CbStartActDO4.Text = "None";
            if ((value & 0x0010) == 0)
                CbStartActDO5.Text = "None";
            if ((value & 0x0020) == 0)
                CbStartActDO6.Text = "None";
            if ((value & 0x0040) == 0)
                CbStartActDO7.Text = "None";

            // The raw value is shown as a plain decimal number, with no scaling.
            value = m100Variables[5].GetInt64(0, out attributes, ValueTransformation.None);
            CbWaitTime.Text = Convert.ToString(value);

            // Registers a second block of eight items from 0x03. The indices below then belong to
            // this block, not to the one at 0x44E.
            CreateAndRegisterVariables100(0x03, 8);
            mDriver.UpdateItem(mStatusItem);
            // A clear bit in bits 0–5 sets that input to "Disable", overwriting the Log text set
            // earlier, and disables its zero button. A set bit enables the button and keeps the
            // Log text.
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);
            if ((value & 0x0001) == 0)
            {
                CbLDIState1.Text = "Disable";
                BtZeroLDI1.Enabled = false;
            }
            else
                BtZeroLDI1.Enabled = true;
            if ((value & 0x0002) == 0)
            {
                CbLDIState2.Text = "Disable";
                BtZeroLDI2.Enabled = false;
            }
            else
                BtZeroLDI2.Enabled = true;
            if ((value & 0x0004) == 0)
            {
                CbLDIState3.Text = "Disable";
                BtZeroLDI3.Enabled = false;
            }
            else
                BtZeroLDI3.Enabled = true;
            if ((value & 0x0008) == 0)
            {
                CbLDIState4.Text = "Disable";
                BtZeroLDI4.Enabled = false;
            }
            else
                BtZeroLDI4.Enabled = true;
            if ((value & 0x0010) == 0)
            {
                CbLDIState5.Text = "Disable";
                BtZeroLDI5.Enabled = false;
            }
            else
                BtZeroLDI5.Enabled = true;
            if ((value & 0x0020) == 0)
            {
                CbLDIState6.Text = "Disable";
                BtZeroLDI6.Enabled = false;
            }
            else
                BtZeroLDI6.Enabled = true;

            // Raw values are scaled by a fixed factor and shown with two decimals. For example a
            // raw 1000 shows as "2.44".
            value = m100Variables[6].GetInt64(0, out attributes, ValueTransformation.None);
            CbAO1.Text = string.Format("{0:F2}", value *0.002442002442002442);
            value = m100Variables[7].GetInt64(0, out attributes, ValueTransformation.None);
            CbAO2.Text = string.Format("{0:F2}", value * 0.002442002442002442);
            // Releases the lock taken at the start. This is reached only if none of the calls
            // above throws.
            System.Threading.Monitor.Exit(this);

        }


        /// <summary>
        /// Stops ReadingTimer so that periodic reads do not run during the write, then sends the
        /// write request with SetMaskValue. It waits 500 ms and then checks the status register at
        /// 0x2 up to three times, 100 ms apart. ReadingTimer is turned back on whether or not the
        /// write is confirmed.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x01, 1, 2);
            System.Threading.Thread.Sleep(500);
            bool finished = false;
            // At most three checks, so about 200 ms of extra waiting after the first 500 ms before
            // it reports failure.
            for (int i=0; i<3; i++)
            {
                CreateAndRegisterVariables100(0x2, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.None);
                if ((longvalue & 0x200) > 0)       //test, zda je operace ukoncena - v tomto pripade OK 
                {
                    // Once completion is seen, this SetMaskValue call is made before the
                    // confirmation box is shown.
                    SetMaskValue(0x00, 0, 3);
                    string sMessageBoxText = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
                    string sCaption = "Writing to EEPROM finished";

                    MessageBoxButtons btnMessageBox = MessageBoxButtons.OK;

                    DialogResult dsrMessageBox = MessageBox.Show(sMessageBoxText, sCaption,
                        btnMessageBox);
                    finished = true;
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
            }
            // finished stays false only if bit 0x200 was never seen in the three checks.
            if (!finished)
            {
                string sErrorText = "Cannot write to EEPROM!";
                string sErrorCaption = "Writing to EEPROM finished";
                MessageBox.Show(sErrorText, sErrorCaption, MessageBoxButtons.OK);
            }
            ReadingTimer.Enabled = true;
        }
            




        /// <summary>
        /// Takes the module address from FormTransferChannel.adress before readsettings, because
        /// the later steps use realadresamodulu. Periodic reading starts only after settings and
        /// summary data are in place.
        /// </summary>
        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            realadresamodulu = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// F5 rereads settings, F8 writes to EEPROM, F9 calls reset, and F1 opens help topic ID 400
        /// in modcomtool.chm from the application's startup folder.
        /// </summary>
        private void FormMiniMulti_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) readsettings();
            if (e.KeyCode == Keys.F8) writealltoeeprom();
            if (e.KeyCode == Keys.F9) reset();
            if (e.KeyCode == Keys.F1)
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");

        }

        /// <summary>
        /// Stops the timer first so that no read runs after the block is removed. The removal calls
        /// use the same channel and realadresamodulu pair that createresumedata sent in row 0.
        /// </summary>
        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu);
            Popis popis = new Popis();
            popis.Remove(channel,realadresamodulu);
        }

        /// <summary>
        /// Selection change, Return key and Leave all run the same check. Convert.ToInt16 throws
        /// for text that is not a number or is out of short range, and the catch puts back
        /// lastvalue. For example "300" and "0" are rejected by the range test, "abc" ends in the
        /// catch, and "17" is sent with SetMaskValue(0x0ff, 17, 3) and becomes the new lastvalue.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <=0))
                {
                    CbNewAddress.Text = lastvalue;
                    return;
                }
                else
                {
                    // The range test above keeps the value between 1 and 255, so the cast to
                    // ushort cannot wrap.
                    ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x0ff, newadress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so that a rejected edit can go back to the value shown when the
        /// box was entered.
        /// </summary>
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Only the Return key sends the address. Other keys leave the text for the Leave or
        /// selection handlers to check.
        /// </summary>
        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                        return;
                    }
                    else
                    {
                        ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x0ff, newadress, 3);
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
        /// Runs the check again when focus leaves, so a value already accepted by Return or a
        /// selection is sent a second time.
        /// </summary>
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) || (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                    return;
                }
                else
                {
                    ushort newadress = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x0ff, newadress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }



        /// <summary>
        /// Builds a 3×17 table for FormMain.FormResume. Row 0 holds channel, address, form title
        /// and the count "17", which matches the 17 signal names in row 1 (six DI, seven DO, four
        /// AI). Row 2 is not filled here and stays null.
        /// </summary>
        private void createresumedata()
        {
            string[,] resumedata = new string[3,17];
            resumedata[0,0]=channel.ToString();
            resumedata[0,1]=realadresamodulu.ToString();
            resumedata[0,2] = this.Text;
            resumedata[0,3] = "17";
            resumedata[1,0] = "DI1";
            resumedata[1,1] = "DI2";
            resumedata[1,2] = "DI3";
            resumedata[1,3] = "DI4";
            resumedata[1,4] = "DI5";
            resumedata[1,5] = "DI6";
            resumedata[1,6] = "DO1";
            resumedata[1,7] = "DO2";
            resumedata[1,8] = "DO3";
            resumedata[1,9] = "DO4";
            resumedata[1,10] = "DO5";
            resumedata[1,11] = "DO6";
            resumedata[1,12] = "DO7";
            resumedata[1,13] = "AI1";
            resumedata[1,14] = "AI2";
            resumedata[1,15] = "AI3";
            resumedata[1,16] = "AI4";
            FormMain.FormResume.Add(resumedata);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens a new, non-modal graph window on each click, so repeated clicks give several
        /// windows.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph FormGraph = new graph_demo.FormGraph();
            FormGraph.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Create and open use the same FormRegisterList constructor and differ only in the last
        /// argument, false here and true for opening a settings file.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList formRegisterList = new FormRegisterList(frmTransfer, LbModul.Text,realadresamodulu, channel, false);
            formRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList formRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            formRegisterList.Show();
        }

        /// <summary>
        /// Grows the form to 630×490. For the "service" user it grows it again to 630×620 to fit
        /// the initialization group, which only that user sees.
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
        /// Shrinks to 310×490 and always hides the initialization group, so the service-only panel
        /// is shown only while the form is enlarged.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 490);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }
    }
}
