/*
 * Drives a Windows Forms panel for one Modbus I/O module, identified by a channel and the address
 * held in realadresamoduluMiniIO. readnastaveni unpacks driver words into the range, relay-action,
 * wait-time, logic-state and analog-output boxes, and ReadingTimer_Tick polls registers each tick
 * to colour the input and relay buttons, scale the analog inputs and copy every value into a Popis
 * row. The range texts that readnastaveni writes are the exact strings the tick compares to pick a
 * scaling, so the two methods must use identical spellings. The timer starts on load once the
 * address is known, and stops during an EEPROM write and on close. Address edits go through one
 * validation path that falls back to lastvalue.
 */
namespace Caldelio {
    using System;
    using System.Windows.Forms;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    
    
    public partial class FormMMIO_fw_0004 : System.Windows.Forms.Form {

        /// <summary>
        /// Each GetInt64 below reads a packed word: m100Variables[0] holds four 4-bit range codes,
        /// [2] and [1] together give the CbOffllineActDO texts and the wait time, [1] also gives
        /// the CbLDIState texts, [3] gives the CbStartActDO texts, and [5] and [6] give CbAO1 and
        /// CbAO2.
        /// </summary>
        private void readnastaveni() {
            System.Threading.Monitor.Enter(this); 
            // Every read below indexes m100Variables, so this registration and the UpdateItem
            // refresh must come first.
            CreateAndRegisterVariables100(4, 7);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes rattributes;
            long rvalue = m100Variables[0].GetInt64(ValueSelection.Default, out rattributes, ValueTransformation.Full);
            // Bits 0-3 select channel 1's range. For example, rvalue 0x1231 has low nibble 1,
            // giving "Pt1000/3850" and °C. A code outside 1-5 matches no branch, so the box keeps
            // its previous text.
            if ((rvalue & 15) == 1) {
                CbAOChangeRange1.Text = "Pt1000/3850";
                LbAIRange1.Text = "°C";   
            }
            else if ((rvalue & 15) == 2) {
                CbAOChangeRange1.Text = "0-10V";
                LbAIRange1.Text = "V";
            }
            else if ((rvalue & 15) == 3) {
                CbAOChangeRange1.Text = "0-1600Ohm";
                LbAIRange1.Text = "Ohm";
            }
            else if ((rvalue & 15) == 4) {
                CbAOChangeRange1.Text = "0-20mA";
                LbAIRange1.Text = "mA";
            }
            else if ((rvalue & 15) == 5) {
                CbAOChangeRange1.Text = "0-5000Ohm";
                LbAIRange1.Text = "Ohm";
            }
            // Channel 2 uses bits 4-7, compared in place rather than shifted down, so code 3 shows
            // up as 48. With 0x1231 that nibble is 3, which selects "0-1600Ohm".
            if ((rvalue & 240) == 16) {
                CbAOChangeRange2.Text = "Pt1000/3850";
                LbAIRange2.Text = "°C";
            }
            else if ((rvalue & 240) == 32) {
                CbAOChangeRange2.Text = "0-10V";
                LbAIRange2.Text = "V";
            }
            else if ((rvalue & 240) == 48) {
                CbAOChangeRange2.Text = "0-1600Ohm";
                LbAIRange2.Text = "Ohm";
            }
            else if ((rvalue & 240) == 64) {
                CbAOChangeRange2.Text = "0-20mA";
                LbAIRange2.Text = "mA";
            }
            else if ((rvalue & 240) == 80) {
                CbAOChangeRange2.Text = "0-5000Ohm";
                LbAIRange2.Text = "Ohm";
            }
            // Channel 3 (bits 8-11) accepts only codes 1, 3 and 5, seen here as 256, 768 and 1280.
            // With 0x1231 the nibble is 2, or 512, which matches none of them, so CbAOChangeRange3
            // and LbAIRange3 keep their old text.
            if ((rvalue & 3840) == 256) {
                CbAOChangeRange3.Text = "Pt1000/3850";
                LbAIRange3.Text = "°C";
            }
            else if ((rvalue & 3840) == 768) {
                CbAOChangeRange3.Text = "0-1600Ohm";
                LbAIRange3.Text = "Ohm";
            }
            else if ((rvalue & 3840) == 1280) {
                CbAOChangeRange3.Text = "0-5000Ohm";
                LbAIRange3.Text = "Ohm";
            }
            // Channel 4 uses bits 12-15 with the same three codes. With 0x1231 the nibble is 1
            // (4096), which selects "Pt1000/3850".
            if ((rvalue & 61440) == 4096) {
                CbAOChangeRange4.Text = "Pt1000/3850";
                LbAIRange4.Text = "°C";
            }
            else if ((rvalue & 61440) == 12288) {
                CbAOChangeRange4.Text = "0-1600Ohm";
                LbAIRange4.Text = "Ohm";
            }
            else if ((rvalue & 61440) == 20480) {
                CbAOChangeRange4.Text = "0-5000Ohm";
                LbAIRange4.Text = "Ohm";
            }
            rvalue = m100Variables[2].GetInt64(ValueSelection.Default, out rattributes, ValueTransformation.Full);        
            // Bits 0-6 of word [2] set the offline action of relays DO1-DO7: a set bit gives
            // "Relay On".
            if ((rvalue & 1) > 0) {
                CbOffllineActDO1.Text = "Relay On";
            }
            if ((rvalue & 2) > 0) {
                CbOffllineActDO2.Text = "Relay On";
            }
            if ((rvalue & 4) > 0) {
                CbOffllineActDO3.Text = "Relay On";
            }
            if ((rvalue & 8) > 0) {
                CbOffllineActDO4.Text = "Relay On";
            }
            if ((rvalue & 16) > 0) {
                CbOffllineActDO5.Text = "Relay On";
            }
            if ((rvalue & 32) > 0) {
                CbOffllineActDO6.Text = "Relay On";
            }
            if ((rvalue & 64) > 0) {
                CbOffllineActDO7.Text = "Relay On";
            }
            // Each bit is tested both ways, so every offline box gets exactly one of the On/Off
            // texts before the "None" pass below can overwrite it.
            if ((rvalue & 1) == 0) {
                CbOffllineActDO1.Text = "Relay Off";
            }
            if ((rvalue & 2) == 0) {
                CbOffllineActDO2.Text = "Relay Off";
            }
            if ((rvalue & 4) == 0) {
                CbOffllineActDO3.Text = "Relay Off";
            }
            if ((rvalue & 8) == 0) {
                CbOffllineActDO4.Text = "Relay Off";
            }
            if ((rvalue & 16) == 0) {
                CbOffllineActDO5.Text = "Relay Off";
            }
            if ((rvalue & 32) == 0) {
                CbOffllineActDO6.Text = "Relay Off";
            }
            if ((rvalue & 64) == 0) {
                CbOffllineActDO7.Text = "Relay Off";
            }
            // The bits above bit 7 of the same word are the wait time. This must run before rvalue
            // is reassigned. For example, 0x0A05 turns DO1 and DO3 "Relay On", leaves the others
            // "Relay Off", and shows a wait time of 10.
            CbWaitTime.Text = Convert.ToString(rvalue >> 8);  
            // In word [1], bits 8-14 enable the offline action for DO1-DO7; a clear bit writes
            // "None". These checks run after the On/Off pass so that "None" wins. For example,
            // 0x0103 keeps DO1's On/Off text, sets DO2-DO7 to "None", and gives LDI1 and LDI2
            // "Log(1)".
            rvalue = m100Variables[1].GetInt64(ValueSelection.Default, out rattributes, ValueTransformation.Full);
            if ((rvalue & 256) == 0) {
                CbOffllineActDO1.Text = "None";
            }
            if ((rvalue & 512) == 0) {
                CbOffllineActDO2.Text = "None";
            }
            if ((rvalue & 1024) == 0) {
                CbOffllineActDO3.Text = "None";
            }
            if ((rvalue & 2048) == 0) {
                CbOffllineActDO4.Text = "None";
            }
            if ((rvalue & 4096) == 0) {
                CbOffllineActDO5.Text = "None";
            }
            if ((rvalue & 8192) == 0) {
                CbOffllineActDO6.Text = "None";
            }
            if ((rvalue & 16384) == 0) {
                CbOffllineActDO7.Text = "None";
            }
            // Bits 0-3 of the same word give the four logic input states. The Log(0) pass and the
            // Log(1) pass are complementary, so each box is set exactly once.
            if ((rvalue & 1) == 0) {
                CbLDIState1.Text = "Log(0)";
            }
            if ((rvalue & 2) == 0) {
                CbLDIState2.Text = "Log(0)";
            }
            if ((rvalue & 4) == 0) {
                CbLDIState3.Text = "Log(0)";
            }
            if ((rvalue & 8) == 0) {
                CbLDIState4.Text = "Log(0)";
            }
            if ((rvalue & 1) > 0) {
                CbLDIState1.Text = "Log(1)";
            }
            if ((rvalue & 2) > 0) {
                CbLDIState2.Text = "Log(1)";
            }
            if ((rvalue & 4) > 0) {
                CbLDIState3.Text = "Log(1)";
            }
            if ((rvalue & 8) > 0) {
                CbLDIState4.Text = "Log(1)";
            }
            // Word [3] is laid out the other way round from the offline pair: bits 8-14 choose
            // On/Off and bits 0-6 enable the action. For example, 0x0101 leaves DO1 "Relay On" and
            // sets DO2-DO7 to "None".
            rvalue = m100Variables[3].GetInt64(ValueSelection.Default, out rattributes, ValueTransformation.Full);
            if ((rvalue & 256) > 0) {
                CbStartActDO1.Text = "Relay On";
            }
            if ((rvalue & 512) > 0) {
                CbStartActDO2.Text = "Relay On";
            }
            if ((rvalue & 1024) > 0) {
                CbStartActDO3.Text = "Relay On";
            }
            if ((rvalue & 2048) > 0) {
                CbStartActDO4.Text = "Relay On";
            }
            if ((rvalue & 4096) > 0) {
                CbStartActDO5.Text = "Relay On";
            }
            if ((rvalue & 8192) > 0) {
                CbStartActDO6.Text = "Relay On";
            }
            if ((rvalue & 16384) > 0) {
                CbStartActDO7.Text = "Relay On";
            }
            if ((rvalue & 256) == 0) {
                CbStartActDO1.Text = "Relay Off";
            }
            if ((rvalue & 512) == 0) {
                CbStartActDO2.Text = "Relay Off";
            }
            if ((rvalue & 1024) == 0) {
                CbStartActDO3.Text = "Relay Off";
            }
            if ((rvalue & 2048) == 0) {
                CbStartActDO4.Text = "Relay Off";
            }
            if ((rvalue & 4096) == 0) {
                CbStartActDO5.Text = "Relay Off";
            }
            if ((rvalue & 8192) == 0) {
                CbStartActDO6.Text = "Relay Off";
            }
            if ((rvalue & 16384) == 0) {
                CbStartActDO7.Text = "Relay Off";
            }
            // This "None" pass comes after the On/Off pass so that a cleared enable bit overrides
            // the relay text.
            if ((rvalue & 1) == 0) {
                CbStartActDO1.Text = "None";
            }
            if ((rvalue & 2) == 0) {
                CbStartActDO2.Text = "None";
            }
            if ((rvalue & 4) == 0) {
                CbStartActDO3.Text = "None";
            }
            if ((rvalue & 8) == 0) {
                CbStartActDO4.Text = "None";
            }
            if ((rvalue & 16) == 0) {
                CbStartActDO5.Text = "None";
            }
            if ((rvalue & 32)== 0) {
                CbStartActDO6.Text = "None";
            }
            if ((rvalue & 64) == 0) {
                CbStartActDO7.Text = "None";
            }
            rvalue = m100Variables[5].GetInt64(ValueSelection.Default, out rattributes, ValueTransformation.Full);
            // The raw word is multiplied by the fixed factor and shown with two decimals. For
            // example, 1000 gives 2.44.
            CbAO1.Text = string.Format("{0:F2}", (rvalue * 2.442002442002442E-3));          
           
            // CbAO2 uses the same factor and format, applied to m100Variables[6].
            rvalue = m100Variables[6].GetInt64(ValueSelection.Default, out rattributes, ValueTransformation.Full); 
            CbAO2.Text = string.Format("{0:F2}", (rvalue * 2.442002442002442E-3));
        }

        /// <summary>
        /// Runs the EEPROM write handshake on the UI thread. It sends one mask request, then polls
        /// a status bit until it is set or three tries are used up, and reports the outcome in a
        /// message box.
        /// </summary>
        private void writealltoeeprom() {
            // The timer is stopped so that no tick polls the module during the handshake. It is
            // turned back on at the end whether or not the write succeeded.
            ReadingTimer.Enabled = false;
            // The write is requested with SetMaskValue(1, 1, 2), and the 500 ms pause gives the
            // module time before the first status poll.
            SetMaskValue(1, 1, 2);
            System.Threading.Thread.Sleep(500);
            bool written = false;
            // Each try re-registers and refreshes the variables, then tests bit 9 (512). If the
            // bit is set, SetMaskValue(0, 0, 3) is sent and the loop ends. Otherwise the loop
            // waits 100 ms, so a failed write blocks for about 800 ms plus driver time.
            for (int i = 0; (i < 3); i++) {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                // longvalue and attributes are members of the form, not locals, so this read
                // overwrites values the rest of the class can see.
                longvalue = m100Variables[0].GetInt64(ValueSelection.Default, out attributes, ValueTransformation.Full);
                if (((longvalue) & 512) > 0) {
                    SetMaskValue(0, 0, 3);
                    System.Windows.Forms.MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", System.Windows.Forms.MessageBoxButtons.OK);
                    written = true;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }
            // written is set only on the success path, so the failure message appears exactly when
            // all three polls missed bit 9.
            if (!written) {
                System.Windows.Forms.MessageBox.Show("Cannot write to EEPROM!", "Writing to EEPROM finished", System.Windows.Forms.MessageBoxButtons.OK);
            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// realadresamoduluMiniIO is set before anything else, because readsettings,
        /// createresumedata and every timer tick address the module through it. The timer is
        /// enabled last so the first tick sees the full setup.
        /// </summary>
        private void FormMiniMulti_Load(object sender, System.EventArgs e) {
            realadresamoduluMiniIO = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// F5 rereads the settings, F8 runs the EEPROM write, and F1 opens help. The checks are
        /// independent ifs, but only one key code can match.
        /// </summary>
        private void FormMiniMulti_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
             if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8) {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1) {
                 // Opens topic "400" of modcomtool.chm, located in the application's startup
                 // folder.
                 System.Windows.Forms.Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
             }
        }

        /// <summary>
        /// The timer is stopped first so that no tick runs after this module's entries are removed
        /// from frmTransfer and Popis.
        /// </summary>
        private void FormMiniMulti_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamoduluMiniIO);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamoduluMiniIO);            
        } 

        /// <summary>
        /// This handler and the Return and Leave handlers share the same rule: only values from 1
        /// to 255 are sent with SetMaskValue(255, value, 3); anything else restores lastvalue.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, System.EventArgs e) {
            try {
                // Examples: "17" is sent and becomes lastvalue; "0", "-5" and "300" fail the range
                // check and are rolled back. The two comparisons use the non-short-circuit |
                // operator, so Convert.ToInt16 runs twice.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) 
                            | (Convert.ToInt16(CbNewAddress.Text) <= 0)) {
                    CbNewAddress.Text = lastvalue;
                }
                else {
                    // After the range check the value is known to be between 1 and 255, so the
                    // cast from short to ushort cannot change it.
                    ushort ushortvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, ushortvalue, 3);
                    // lastvalue is updated only after a successful send, so a later rollback
                    // returns to the last address actually written.
                    lastvalue = CbNewAddress.Text;
                }
             }
             catch (Exception) {
                CbNewAddress.Text = lastvalue;
             } 
         }

        /// <summary>
        /// Takes a snapshot of the text on entry, so a rejected edit falls back to the value the
        /// box held before editing began.
        /// </summary>
        private void CbNewAdress_Enter(object sender, System.EventArgs e) {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Only the Return key triggers validation; other keys pass through untouched.
        /// </summary>
        private void CbNewAdress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                try {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) 
                                | (Convert.ToInt16(CbNewAddress.Text) <= 0)) {
                        CbNewAddress.Text = lastvalue;
                    }
                    else {
                        ushort ushortvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(255, ushortvalue, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                 }
                 catch (Exception) {
                    CbNewAddress.Text = lastvalue;
                 }
            }
        }

        /// <summary>
        /// Leave repeats the same check, so pressing Return and then leaving the box sends the same
        /// valid address twice.
        /// </summary>
        private void CbNewAdress_Leave(object sender, System.EventArgs e) {
            try {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) 
                                | (Convert.ToInt16(CbNewAddress.Text) <= 0)) {
                    CbNewAddress.Text = lastvalue;
                }
                else {
                    ushort ushortvalue = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(255, ushortvalue, 3);
                    lastvalue = CbNewAddress.Text;
                }
             }
             catch (Exception) {
                CbNewAddress.Text = lastvalue;
             } 
        }

        /// <summary>
        /// Builds the 3×15 table passed to FormMain.FormResume. Row 0 holds the channel, address,
        /// form title and the count "15". Row 1 holds the signal names. Row 2 stays null.
        /// </summary>
        private void createresumedata() {
            string[,] param = new string[3, 15];
            param[0, 0] = channel.ToString();
            param[0, 1] = realadresamoduluMiniIO.ToString();
            param[0, 2] = this.Text;
            param[0, 3] = "15";
            // The column of each name matches the index that ReadingTimer_Tick passes to
            // popisArray.Update: DI1-DI4 are 0-3, DO1-DO7 are 4-10 and AI1-AI4 are 11-14.
            param[1, 0] = "DI1";
            param[1, 1] = "DI2";
            param[1, 2] = "DI3";
            param[1, 3] = "DI4";
            param[1, 4] = "DO1";
            param[1, 5] = "DO2";
            param[1, 6] = "DO3";
            param[1, 7] = "DO4";
            param[1, 8] = "DO5";
            param[1, 9] = "DO6";
            param[1, 10] = "DO7";
            param[1, 11] = "AI1";
            param[1, 12] = "AI2";
            param[1, 13] = "AI3";
            param[1, 14] = "AI4";
            FormMain.FormResume.Add(param);
        }

        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, System.EventArgs e) {
            graph_demo.FormGraph fGraph = new graph_demo.FormGraph();
            fGraph.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e) {
            readsettings();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e) {
            writealltoeeprom();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e) {
            FormRegisterList myformRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMiniIO, channel, false);
            myformRegisterList.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e) {
            FormRegisterList myformRegisterList = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMiniIO, channel, true);
            myformRegisterList.Show();
        }

        /// <summary>
        /// Expands the form to 630×490 and swaps the size buttons. For the "service" user it
        /// resizes again to 630×620 so the initialization group fits.
        /// </summary>
        private void PbMaxSize_Click(object sender, System.EventArgs e) {
            ChangeFormSize(630, 490);
            PbMinSize.Visible = true;
            PbMaxSize.Visible = false;	
            if (FormMain.programuser == "service") {
                ChangeFormSize(630, 620);
                GbInitialization.Visible = true;
            }
        } 

        /// <summary>
        /// Returns to the narrow 310×490 layout and always hides GbInitialization, even if it was
        /// never shown.
        /// </summary>
        private void PbMinSize_Click(object sender, System.EventArgs e) {
            ChangeFormSize(310, 490);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        /// <summary>
        /// Each tick builds two Register objects and reuses registerArray through Update for
        /// registers 12, 9, 13-16 and 12 again. Each value is both shown on screen and passed to
        /// popisArray at its fixed column index.
        /// </summary>
        private void ReadingTimer_Tick(object sender, System.EventArgs e) {
            Register registerArray = new Register(channel, realadresamoduluMiniIO, 3);
            Register init = new Register(channel, realadresamoduluMiniIO, 2);
            Popis popisArray = new Popis();
            // An ErrorValue of 1 on the register 3 read is shown as "Disconnected!" in red; any
            // other value counts as connected.
            if ((registerArray.ErrorValue) == 1) {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }
            // Bit 8 (256) of register 2 controls only the visibility of the INIT status label.
            if (((init.LongValue) & 256) == 0) {
                this.toolStripStatusINIT.Visible = false;
            }
            else {
                this.toolStripStatusINIT.Visible = true;
            }
            // Bits 0-3 of register 12 are the four digital inputs. Each one colours its button and
            // writes "1" or "0" to Popis columns 0-3.
            registerArray.Update(channel, realadresamoduluMiniIO, 12);
            if (((registerArray.LongValue) & 1) > 0) {
                BtDI1.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 0);
            }
            else {
                BtDI1.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 0);
            }
            if (((registerArray.LongValue) & 2) > 0) {
                BtDI2.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 1);
            }
            else {
                BtDI2.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 1);
            }
            if (((registerArray.LongValue) & 4) > 0) {
                BtDI3.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 2);
            }
            else {
                BtDI3.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 2);
            }
            if (((registerArray.LongValue) & 8) > 0) {
                BtDI4.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 3);
            }
            else {
                BtDI4.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 3);
            }
            // Bits 0-6 of register 9 are relays 1-7, written to Popis columns 4-10.
            registerArray.Update(channel, realadresamoduluMiniIO, 9);
            if (((registerArray.LongValue) & 1) > 0) {
                BtRelay1.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 4);
            }
            else {
                BtRelay1.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 4);
            }
            if (((registerArray.LongValue) & 2) > 0) {
                BtRelay2.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 5);
            }
            else {
                BtRelay2.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 5);
            }
            if (((registerArray.LongValue) & 4) > 0) {
                BtRelay3.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 6);
            }
            else {
                BtRelay3.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 6);
            }
            if (((registerArray.LongValue) & 8) > 0) {
                BtRelay4.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 7);
            }
            else {
                BtRelay4.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 7);
            }
            if (((registerArray.LongValue) & 16) > 0) {
                BtRelay5.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 8);
            }
            else {
                BtRelay5.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 8);
            }
            if (((registerArray.LongValue) & 32) > 0) {
                BtRelay6.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 9);
            }
            else {
                BtRelay6.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 9);
            }
            if (((registerArray.LongValue) & 64) > 0) {
                BtRelay7.BackColor = System.Drawing.Color.LightGreen;
                popisArray.Update(channel, realadresamoduluMiniIO, "1", 10);
            }
            else {
                BtRelay7.BackColor = System.Drawing.Color.Empty;
                popisArray.Update(channel, realadresamoduluMiniIO, "0", 10);
            }
            // The scaling is chosen by comparing the range box text with the strings readnastaveni
            // writes. For example, 5000 reads as 5.000 on "0-10V", 12000 as 12.00 on "0-20mA", and
            // 1234 as 123.40 on either ohm range. The hex label always shows the raw value.
            registerArray.Update(channel, realadresamoduluMiniIO, 13);
            if (CbAOChangeRange1.Text == "0-10V") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = doubleValue / 1000;
                LbAIvalue1.Text = string.Format("{0:F3}", doubleResult);
                LbAOvalueHexa1.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange1.Text == "Pt1000/3850") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                // Pt1000 values are hundredths with an offset of 50. For example, 7500 becomes
                // 75.00 - 50 = 25.00.
                double doubleResult = (doubleValue / 100) - 50;
                LbAIvalue1.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa1.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-20mA") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 1000);
                LbAIvalue1.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa1.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-1600Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIvalue1.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa1.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange1.Text == "0-5000Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIvalue1.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa1.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            // Popis receives the label text, not the raw value. If the range box matched no
            // branch, the label and this Popis entry keep the previous tick's text.
            popisArray.Update(channel, realadresamoduluMiniIO, LbAIvalue1.Text, 11);
            registerArray.Update(channel, realadresamoduluMiniIO, 14);
            if (CbAOChangeRange2.Text == "0-10V") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = doubleValue / 1000;
                LbAIValue2.Text = string.Format("{0:F3}", doubleResult);
                LbAOvalueHexa2.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange2.Text == "Pt1000/3850") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 100) - 50;
                LbAIValue2.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa2.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-20mA") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 1000);
                LbAIValue2.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa2.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-1600Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIValue2.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa2.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange2.Text == "0-5000Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIValue2.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa2.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            popisArray.Update(channel, realadresamoduluMiniIO, LbAIValue2.Text, 12);
            // Inputs 3 and 4 offer only the three ranges that readnastaveni can set for them, so a
            // "0-10V" or "0-20mA" text here would leave the value unchanged.
            registerArray.Update(channel, realadresamoduluMiniIO, 15);
            if (CbAOChangeRange3.Text == "Pt1000/3850") { 
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 100) - 50;
                LbAIValue3.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa3.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-1600Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIValue3.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa3.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange3.Text == "0-5000Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIValue3.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa3.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            popisArray.Update(channel, realadresamoduluMiniIO, LbAIValue3.Text, 13);
            registerArray.Update(channel, realadresamoduluMiniIO, 16);
            if (CbAOChangeRange4.Text == "Pt1000/3850") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 100) - 50;
                LbAIValue4.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa4.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-1600Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIValue4.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa4.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            else if (CbAOChangeRange4.Text == "0-5000Ohm") {
                double doubleValue = Convert.ToDouble(registerArray.LongValue);
                double doubleResult = (doubleValue / 10);
                LbAIValue4.Text = string.Format("{0:F2}", doubleResult);
                LbAOvalueHexa4.Text = string.Format("{0:X}", registerArray.LongValue);
            }
            popisArray.Update(channel, realadresamoduluMiniIO, LbAIValue4.Text, 14);
            // Register 12 is read again for bits 8-11 (256-2048), which colour the four LDI
            // buttons. Unlike the other signals, these are not copied to Popis.
            registerArray.Update(channel, realadresamoduluMiniIO, 12);
            if (((registerArray.LongValue) & 256) > 0) {
                BtLDI1.BackColor = System.Drawing.Color.LightGreen;
            }
            else {
                BtLDI1.BackColor = System.Drawing.Color.Empty;
            }
            if (((registerArray.LongValue) & 512) > 0) {
                BtLDI2.BackColor = System.Drawing.Color.LightGreen;
            }
            else {
                BtLDI2.BackColor = System.Drawing.Color.Empty;
            }
            if (((registerArray.LongValue) & 1024) > 0) {
                BtLDI3.BackColor = System.Drawing.Color.LightGreen;
            }
            else {
                BtLDI3.BackColor = System.Drawing.Color.Empty;
            }
            if (((registerArray.LongValue) & 2048) > 0) {
                BtLDI4.BackColor = System.Drawing.Color.LightGreen;
            }
            else {
                BtLDI4.BackColor = System.Drawing.Color.Empty;
            }
         }

        /// <summary>
        /// Setting MinimumSize and MaximumSize to the same value fixes the window size.
        /// FormMain.BorderWidth is added to the width only; for example, 310 becomes 310 +
        /// BorderWidth wide while the height stays 490.
        /// </summary>
        private void ChangeFormSize(int width, int height) {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
    }
}
