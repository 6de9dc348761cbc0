/*
 * Provides the settings and live-status screen for an eight-channel SSR controller, reached by
 * address on a channel. Load takes the address from FormTransferChannel, reads the settings,
 * registers a summary row with FormMain and starts ReadingTimer. Each tick polls the link, the
 * initialization flag and the eight output bits, then colours the SSR buttons and passes each bit
 * to Popis. Edits in the combo boxes and radio buttons go out at once through SetMaskValue as
 * masked register writes, mostly only while allowwrite is set. Saving to EEPROM, from the F8 key,
 * the menu or the button, stops the timer for the duration. The fields lastvalue, br and
 * attributes are shared by many handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Channels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;


namespace Caldelio
{
    public partial class Form312 : Form
    {
        /*
         * F5: read controller settings
         * F8: write settings to EEPROM
         * 
         *  BaudRate: <1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200>
         *      applied after reboot of the controller
         *  New Comm. Address: <1-255>
         *      applied after reboot of the controller
         *  OFFLINE Test Time: <0-255>
         *  PWM Frequency time: <0.1s - 6553.5s> 
         *  SSR1-SSR8 ON time: <0 - 100 %>
         *  Write all to EEPROM
         *      After writing, it's needed to reboot the controller
         * 
         *   */ 


        private void readnastaveni()
        {
            System.Threading.Monitor.Enter(this); 
            long val;
            // Loads the settings block into m100Variables and fills the controls from indices 0 to
            // 11. Several controls are set from more than one word, so the order of the blocks
            // below decides which text wins.
            CreateAndRegisterVariables100(5, 12);
            mDriver.UpdateItem(mStatusItem);

            // Word 0 holds the offline behaviour: bit 8+n gives "OC On" or "OC Off" for SSR n+1,
            // and bit n, tested afterwards, overrides it with "None" when clear. For example,
            // 0x0100 gives SSR1 "OC On" and then "None" because bit 0 is clear, while 0x0101
            // leaves "OC On".
            val = m100Variables[0].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);

            if ((val & 0x00000100) > 0) CbOfflineSSR1.Text = "OC On";
            if ((val & 0x00000200) > 0) CbOfflineSSR2.Text = "OC On";
            if ((val & 0x00000400) > 0) CbOfflineSSR3.Text = "OC On";
            if ((val & 0x00000800) > 0) CbOfflineSSR4.Text = "OC On";
            if ((val & 0x00001000) > 0) CbOfflineSSR5.Text = "OC On";
            if ((val & 0x00002000) > 0) CbOfflineSSR6.Text = "OC On";
            if ((val & 0x00004000) > 0) CbOfflineSSR7.Text = "OC On";
            if ((val & 0x00008000) > 0) CbOfflineSSR8.Text = "OC On";

            if ((val & 0x00000100) == 0) CbOfflineSSR1.Text = "OC Off";
            if ((val & 0x00000200) == 0) CbOfflineSSR2.Text = "OC Off";
            if ((val & 0x00000400) == 0) CbOfflineSSR3.Text = "OC Off";
            if ((val & 0x00000800) == 0) CbOfflineSSR4.Text = "OC Off";
            if ((val & 0x00001000) == 0) CbOfflineSSR5.Text = "OC Off";
            if ((val & 0x00002000) == 0) CbOfflineSSR6.Text = "OC Off";
            if ((val & 0x00004000) == 0) CbOfflineSSR7.Text = "OC Off";
            if ((val & 0x00008000) == 0) CbOfflineSSR8.Text = "OC Off";

            if ((val & 0x00000001) == 0) CbOfflineSSR1.Text = "None";
            if ((val & 0x00000002) == 0) CbOfflineSSR2.Text = "None";
            if ((val & 0x00000004) == 0) CbOfflineSSR3.Text = "None";
            if ((val & 0x00000008) == 0) CbOfflineSSR4.Text = "None";
            if ((val & 0x00000010) == 0) CbOfflineSSR5.Text = "None";
            if ((val & 0x00000020) == 0) CbOfflineSSR6.Text = "None";
            if ((val & 0x00000040) == 0) CbOfflineSSR7.Text = "None";
            if ((val & 0x00000080) == 0) CbOfflineSSR8.Text = "None";

            // In word 2 the low byte gives the start state of each SSR, and the high byte picks
            // PWM (bit set) or SSR (bit clear) mode in the radio pairs. The radio handlers further
            // down write these same high-byte bits to target 7.
            val = m100Variables[2].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);

            if ((val & 0x00000001) > 0) CbStartSSR1.Text = "OC On";
            if ((val & 0x00000002) > 0) CbStartSSR2.Text = "OC On";
            if ((val & 0x00000004) > 0) CbStartSSR3.Text = "OC On";
            if ((val & 0x00000008) > 0) CbStartSSR4.Text = "OC On";
            if ((val & 0x00000010) > 0) CbStartSSR5.Text = "OC On";
            if ((val & 0x00000020) > 0) CbStartSSR6.Text = "OC On";
            if ((val & 0x00000040) > 0) CbStartSSR7.Text = "OC On";
            if ((val & 0x00000080) > 0) CbStartSSR8.Text = "OC On";

            if ((val & 0x00000001) == 0) CbStartSSR1.Text = "OC Off";
            if ((val & 0x00000002) == 0) CbStartSSR2.Text = "OC Off";
            if ((val & 0x00000004) == 0) CbStartSSR3.Text = "OC Off";
            if ((val & 0x00000008) == 0) CbStartSSR4.Text = "OC Off";
            if ((val & 0x00000010) == 0) CbStartSSR5.Text = "OC Off";
            if ((val & 0x00000020) == 0) CbStartSSR6.Text = "OC Off";
            if ((val & 0x00000040) == 0) CbStartSSR7.Text = "OC Off";
            if ((val & 0x00000080) == 0) CbStartSSR8.Text = "OC Off";

            if ((val & 0x00000100) > 0) RbPWMRelay1.Checked = true;
            else RbSSRRelay1.Checked = true;
            if ((val & 0x00000200) > 0) RbPWMRelay2.Checked = true;
            else RbSSRRelay2.Checked = true;
            if ((val & 0x00000400) > 0) RbPWMRelay3.Checked = true;
            else RbSSRRelay3.Checked = true;
            if ((val & 0x00000800) > 0) RbPWMRelay4.Checked = true;
            else RbSSRRelay4.Checked = true;
            if ((val & 0x00001000) > 0) RbPWMRelay5.Checked = true;
            else RbSSRRelay5.Checked = true;
            if ((val & 0x00002000) > 0) RbPWMRelay6.Checked = true;
            else RbSSRRelay6.Checked = true;
            if ((val & 0x00004000) > 0) RbPWMRelay7.Checked = true;
            else RbSSRRelay7.Checked = true;
            if ((val & 0x00008000) > 0) RbPWMRelay8.Checked = true;
            else RbSSRRelay8.Checked = true;

            // Word 1 is read after word 2 on purpose: its high byte can replace the start state
            // just set with "None". Its low byte is the offline test time, 0 to 255.
            val = m100Variables[1].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);

            // With val 0x0305, for example, the time shows "5", SSR1 and SSR2 keep their start
            // state, and SSR3 to SSR8 become "None".
            CbOfflineTime.Text = Convert.ToString(val & 0x000000FF);

            if ((val & 0x00000100) == 0) CbStartSSR1.Text = "None";
            if ((val & 0x00000200) == 0) CbStartSSR2.Text = "None";
            if ((val & 0x00000400) == 0) CbStartSSR3.Text = "None";
            if ((val & 0x00000800) == 0) CbStartSSR4.Text = "None";
            if ((val & 0x00001000) == 0) CbStartSSR5.Text = "None";
            if ((val & 0x00002000) == 0) CbStartSSR6.Text = "None";
            if ((val & 0x00004000) == 0) CbStartSSR7.Text = "None";
            if ((val & 0x00008000) == 0) CbStartSSR8.Text = "None";

            // Words 3 to 11 are stored in tenths. A stored 123 displays as "12.3" s of PWM time,
            // and an on-time word of 1000 displays as "100.0" %. F1 formats with the current
            // culture, so the decimal separator may be a comma, matching the parse in the Leave
            // and KeyDown handlers.
            val = m100Variables[3].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            double dd = val;
            CbPWMTime.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[4].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime1.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[5].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime2.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[6].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime3.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[7].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime4.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[8].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime5.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[9].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime6.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[10].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime7.Text = String.Format("{0:F1}", dd / 10);
            val = m100Variables[11].GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            dd = val;
            CbSSROnTime8.Text = String.Format("{0:F1}", dd / 10);
        }

        /// <summary>
        /// Saves the settings to EEPROM by setting bit 0 of target 2. The timer is stopped first so
        /// that no tick reads registers during the write. MessageBox.Show blocks until OK is
        /// pressed, and only then does polling resume.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x0001, 1, 2);
            SetMaskValue(0x0000, 0, 3);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// The address must be stored before readsettings and createresumedata run, because both
        /// use realadresamodulu312. The timer is enabled last, so the first tick finds both already
        /// done.
        /// </summary>
        private void Form300_Load(object sender, EventArgs e)
        {
            realadresamodulu312 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Stops the timer before the teardown, so that no tick updates Popis entries that are
        /// being removed. It then frees the transfer block and the Popis entries for this address
        /// and lowers FormMain.reading.
        /// </summary>
        private void Form300_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu312);
            Form312.Popis popis = new Form312.Popis();
            popis.Remove(channel, realadresamodulu312);
            FormMain.reading--;
        }

        /// <summary>
        /// F5 reads the settings again, F8 saves them to EEPROM, and F1 opens the help file beside
        /// the executable at topic id "400".
        /// </summary>
        private void Form300_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) readsettings();               //read settings
            if (e.KeyCode == Keys.F8) writealltoeeprom();
            if (e.KeyCode == Keys.F1) Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
        }

        /// <summary>
        /// Row 0 of the summary holds the channel, the address, the form title and the output count
        /// "8". Row 1 names the eight outputs, and row 2 is left unset here. The array is appended
        /// to FormMain.FormResume.
        /// </summary>
        private void createresumedata()
        {
            string[,] HelpResume = new string[3, 8];
            HelpResume[0, 0] = channel.ToString();
            HelpResume[0, 1] = realadresamodulu312.ToString();
            HelpResume[0, 2] = Text;
            HelpResume[0, 3] = "8";
            HelpResume[1, 0] = "SSR1";
            HelpResume[1, 1] = "SSR2";
            HelpResume[1, 2] = "SSR3";
            HelpResume[1, 3] = "SSR4";
            HelpResume[1, 4] = "SSR5";
            HelpResume[1, 5] = "SSR6";
            HelpResume[1, 6] = "SSR7";
            HelpResume[1, 7] = "SSR8";
            FormMain.FormResume.Add(HelpResume);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a separate graph window that is not given any data from this form.
            graph_demo.FormGraph fg = new graph_demo.FormGraph();
            fg.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument, true, opens an existing register file, and
            // createRegisterFileToolStripMenuItem_Click passes false to create one. Both pass the
            // module label, address and channel.
            FormRegisterList reg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu312, channel, true);
            reg.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList reg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu312, channel, false);
            reg.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Enlarges the form to 470x520 with the initialization group hidden. A "service" user gets
        /// 470x650 instead, with the group shown.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            GbInitialization.Visible = false;
            ChangeFormSize(470, 520);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(470, 650);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Shrinks the form back to 310x520 and always hides the initialization group, whoever the
        /// user is.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 520);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Runs on every timer tick. The link state comes from the ErrorValue of target 3, read
        /// before the Register object is reused for target 5. Bit 0x100 of target 2 shows the INIT
        /// indicator.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            Form312.Register Register = new Form312.Register(channel, realadresamodulu312, 3);
            Form312.Register init = new Form312.Register(channel, realadresamodulu312, 2);
            Form312.Popis popis = new Form312.Popis();

            //error 
            if (Register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            //initializing
            if ((init.LongValue & 0x100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;
            //main reading register for the status
            Register.Update(channel, realadresamodulu312, 5);
            // Bits 0 to 7 of target 5 drive SSR1 to SSR8. A set bit turns the button green and
            // sends "1" to Popis at index 0 to 7, and a clear bit sends "0". For example, a value
            // of 0x05 lights SSR1 and SSR3 only.
            if ((Register.LongValue & 0x1) > 0)
            {
                BtSSR1.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 0);
            }
            else
            {
                BtSSR1.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 0);
            }
            if ((Register.LongValue & 0x2) > 0)
            {
                BtSSR2.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 1);
            }
            else
            {
                BtSSR2.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 1);
            }
            if ((Register.LongValue & 0x4) > 0)
            {
                BtSSR3.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 2);
            }
            else
            {
                BtSSR3.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 2);
            }
            if ((Register.LongValue & 0x8) > 0)
            {
                BtSSR4.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 3);
            }
            else
            {
                BtSSR4.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 3);
            }
            if ((Register.LongValue & 0x10) > 0)
            {
                BtSSR5.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 4);
            }
            else
            {
                BtSSR5.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 4);
            }
            if ((Register.LongValue & 0x20) > 0)
            {
                BtSSR6.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 5);
            }
            else
            {
                BtSSR6.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 5);
            }
            if ((Register.LongValue & 0x40) > 0)
            {
                BtSSR7.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 6);
            }
            else
            {
                BtSSR7.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 6);
            }
            if ((Register.LongValue & 0x80) > 0)
            {
                BtSSR8.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamodulu312, "1", 7);
            }
            else
            {
                BtSSR8.BackColor = Color.Empty;
                popis.Update(channel, realadresamodulu312, "0", 7);
            }

        }

        /// <summary>
        /// Maps the chosen baud rate to a code, from 1200 as 0x0A up to 115200 as 0x11, and writes
        /// it into the high byte of target 3. The mask 0xFF00 goes with the value shifted left by
        /// 8, so 9600 is written as 0x0D00. The low byte of target 3 holds the new address. Text
        /// that matches no entry leaves br at its earlier value, and that value is written again.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200") br = 0x0A;
                if (CbBaudrate.Text == "2400") br = 0x0B;
                if (CbBaudrate.Text == "4800") br = 0x0C;
                if (CbBaudrate.Text == "9600") br = 0x0D;
                if (CbBaudrate.Text == "19200") br = 0x0E;
                if (CbBaudrate.Text == "38400") br = 0x0F;
                if (CbBaudrate.Text == "57600") br = 0x10;
                if (CbBaudrate.Text == "115200") br = 0x11;

                UInt16 br16 = (UInt16)(br << 8);

                SetMaskValue(0x00FF00, br16, 3);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Writes 0x10 to target 2, then registers the variable again and reads it back. The
        /// success flag is bit 0x400, and only on success are the settings read again.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.Text = "";
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            Int64 regVal = 0x10;

            CreateAndRegisterVariables(0x2);

            // This read is replaced on the next line, but its out parameter fills attributes,
            // which the write then uses.
            Int64 Value = mStatus.GetInt64(ValueSelection.RealtimeOrDefault, out attributes, ValueTransformation.DriverToDisplay);
            Value = regVal;
            mStatus.SetInt64Value(ValueSelection.WriteValue, Value, attributes, ValueTransformation.DriverToDisplay);

            mDriver.WriteItem(mStatusItem);
            CreateAndRegisterVariables(0x2);
            mDriver.UpdateItem(mStatusItem);

            string value = mStatus.GetInt64(ValueSelection.RealtimeOrDefault, out attributes,
            ValueTransformation.DisplayToDriver).ToString();

            if ((Convert.ToInt32(value) & 0x400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");

        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The two tests cannot both be true, so the XOR works as an OR: it rejects 0,
                // negative values and anything above 255. Text that is not a number, or is outside
                // the Int16 range, throws, and the catch restores lastvalue.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 Address = (UInt16)(Convert.ToInt16(CbNewAddress.Text));
                    // A valid address goes into the low byte of target 3, leaving the baud code in
                    // the high byte untouched. It then becomes the new lastvalue.
                    SetMaskValue(0x00FF, Address, 0x3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Saves the text on focus so that a rejected entry can be undone. lastvalue is shared with
        /// CbOfflineTime and CbPWMTime, so each Enter replaces the value the others would restore.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Pressing Return applies the same check and write as on selection change and on leaving
        /// the box.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 Address = (UInt16)(Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0x00FF, Address, 0x3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 Address = (UInt16)(Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0x00FF, Address, 0x3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// A value that fails Convert.ToUInt16 clears the box instead of restoring lastvalue. The
        /// value goes into the low byte of target 6.
        /// </summary>
        private void CbOfflineTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    SetMaskValue(0x00FF, Convert.ToUInt16(CbOfflineTime.Text), 0x6);
                }
                catch (Exception)
                {
                    CbOfflineTime.Text = "";
                }
            }
        }

        private void CbOfflineTime_Enter(object sender, EventArgs e)
        {
            lastvalue = CbOfflineTime.Text;
        }

        /// <summary>
        /// On Return, the value is checked with Int64 to be below 256 and then converted to UInt16.
        /// A negative entry such as "-1" passes the first test, fails the conversion with an
        /// overflow, and falls to the catch, which restores lastvalue.
        /// </summary>
        private void CbOfflineTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (Convert.ToInt64(CbOfflineTime.Text) < 256)
                    {
                        SetMaskValue(0x00FF, Convert.ToUInt16(CbOfflineTime.Text), 0x6);
                        lastvalue = CbOfflineTime.Text;
                    }
                    else CbOfflineTime.Text = lastvalue;
                }
                catch (Exception)
                {
                    CbOfflineTime.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Leaving the box repeats the Return check, so a value typed without pressing Return is
        /// still checked and written.
        /// </summary>
        private void CbOfflineTime_Leave(object sender, EventArgs e)
        {
            try
            {

                if (Convert.ToInt64(CbOfflineTime.Text) < 256)
                {
                    SetMaskValue(0x00FF, Convert.ToUInt16(CbOfflineTime.Text), 0x6);
                    lastvalue = CbOfflineTime.Text;
                }
                else CbOfflineTime.Text = lastvalue;
            }
            catch (Exception)
            {
                CbOfflineTime.Text = lastvalue;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so this handler runs whichever
        /// button of pair 1 the user clicks. A checked PWM button sets bit 0x100 of target 7, and a
        /// checked SSR button clears it. Pairs 2 to 8 use bits 0x200 to 0x8000 in the same way.
        /// </summary>
        private void RbSSRRelay1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay1.Checked) SetMaskValue(0x00000100, 0x00000100, 0x7);
                if (RbSSRRelay1.Checked) SetMaskValue(0x00000100, 0x00000000, 0x7);
            }
        }

        private void RbSSRRelay2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay2.Checked) SetMaskValue(0x00000200, 0x00000200, 0x7);
                if (RbSSRRelay2.Checked) SetMaskValue(0x00000200, 0x00000000, 0x7);
            }
        }

        private void RbSSRRelay3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay3.Checked) SetMaskValue(0x00000400, 0x00000400, 0x7);
                if (RbSSRRelay3.Checked) SetMaskValue(0x00000400, 0x00000000, 0x7);
            }
        }

        private void RbSSRRelay4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay4.Checked) SetMaskValue(0x00000800, 0x00000800, 0x7);
                if (RbSSRRelay4.Checked) SetMaskValue(0x00000800, 0x00000000, 0x7);
            }
        }

        private void RbSSRRelay5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay5.Checked) SetMaskValue(0x00001000, 0x00001000, 0x7);
                if (RbSSRRelay5.Checked) SetMaskValue(0x00001000, 0x00000000, 0x7);
            }
        }

        private void RbSSRRelay6_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay6.Checked) SetMaskValue(0x00002000, 0x00002000, 0x7);
                if (RbSSRRelay6.Checked) SetMaskValue(0x00002000, 0x00000000, 0x7);
            }
        }

        private void RbSSRRelay7_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay7.Checked) SetMaskValue(0x00004000, 0x00004000, 0x7);
                if (RbSSRRelay7.Checked) SetMaskValue(0x00004000, 0x00000000, 0x7);
            }
        }

        private void RbSSRRelay8_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (RbPWMRelay8.Checked) SetMaskValue(0x00008000, 0x00008000, 0x7);
                if (RbSSRRelay8.Checked) SetMaskValue(0x00008000, 0x00000000, 0x7);
            }
        }

        /// <summary>
        /// Accepts 0.1 to 6553.5 seconds and stores it in tenths, so 12.3 becomes 123 and the upper
        /// limit 6553.5 becomes exactly 65535, the largest UInt16. Convert.ToUInt16 rounds to the
        /// nearest integer, so 12.34 is stored as 123.
        /// </summary>
        private void CbPWMTime_Leave(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(CbPWMTime.Text) > 6553.5) ^ (Convert.ToDouble(CbPWMTime.Text) < 0.1))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        CbPWMTime.Text = lastvalue;
                    }
                    else
                    {
                        double dd;
                        dd = Convert.ToDouble(CbPWMTime.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(dd), 0x8);
                    }
                }
                catch (Exception)
                {
                    if (CbPWMTime.Text == "") { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                        CbPWMTime.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// On Return the same range check and scaling are applied, but a parse failure restores
        /// lastvalue without showing the warning.
        /// </summary>
        private void CbPWMTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (allowwrite)
            {
                if (e.KeyCode == Keys.Return)
                {
                    try
                    {
                        if ((Convert.ToDouble(CbPWMTime.Text) > 6553.5) ^ (Convert.ToDouble(CbPWMTime.Text) < 0.1))
                        {
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = MessageBox.Show("Only number <0,1 - 6553,5>", "Warning", buttons);
                            CbPWMTime.Text = lastvalue;
                        }
                        else
                        {
                            double dd;
                            dd = Convert.ToDouble(CbPWMTime.Text) * 10;
                            SetMaskValue(0xFFFF, Convert.ToUInt16(dd), 0x8);
                        }
                    }
                    catch (Exception)
                    {
                        CbPWMTime.Text = lastvalue;
                    }
                }
            }
        }

        private void CbPWMTime_Enter(object sender, EventArgs e)
        {
            lastvalue = CbPWMTime.Text;
        }


        /// <summary>
        /// Accepts 0 to 100 percent and stores it in tenths at target 9, so 55.5 becomes 555 and
        /// 100 becomes 1000. An empty box is ignored, and other bad text shows the warning and
        /// restores lastvalue.
        /// </summary>
        private void CbSSROnTime1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(CbSSROnTime1.Text) > 100) ^ (Convert.ToDouble(CbSSROnTime1.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                    else
                    {
                        double dd;
                        dd = Convert.ToDouble(CbSSROnTime1.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(dd), 0x9);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime1.Text == "") { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                }
            }
        }
        /// <summary>
        /// Handles SSR2 the same way, writing to target 0xA.
        /// </summary>
        private void CbSSROnTime2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if ((Convert.ToDouble(CbSSROnTime2.Text) > 100) ^ (Convert.ToDouble(CbSSROnTime2.Text) < 0))
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                    else
                    {
                        double dd;
                        dd = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                        SetMaskValue(0xFFFF, Convert.ToUInt16(dd), 0xA);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime2.Text == "") { }
                    else
                    {
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = MessageBox.Show("Only number <0 - 100>", "Warning", buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                }
            }
        }


    }
}
