/*
 * Holds the module form's settings logic, lifecycle handlers and menu handlers. Readnastaveni
 * reads blocks of module registers into m100Variables through CreateAndRegisterVariables and
 * mDriver.UpdateItem, then decodes their bits into combo box texts. Writealltoeeprom pauses
 * ReadingTimer, sets the status flag and polls the status register for a completion bit. The load
 * handler takes the module address before anything else uses it, and the close handler stops the
 * timer before the module is unregistered. The three new-address handlers share lastvalue, so an
 * invalid entry reverts to the last accepted or focused text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

using System.Drawing.Imaging;

using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

using System.Collections.Concurrent;



namespace Caldelio
{
    public partial class Form_id_F001_fw_0106 : Form
    {
        /* =============== function with actual register reading from module ============*/
        
        private void Readnastaveni()
        {
            {
                // The lock is taken on the form instance and released in the finally block, so an
                // exception thrown while reading or decoding still frees it.
                Monitor.Enter(this);
                try
                {

                // After this read, m100Variables[0..7] hold eight consecutive registers starting
                // at rlatchstate. Every index used below until the next CreateAndRegisterVariables
                // call refers to this block.
                CreateAndRegisterVariables(rlatchstate, 8); //read original setting of modul 
                mDriver.UpdateItem(mStatusItem);

               

                //----------------------------------------------------
                RuntimeValueAttributes attributes;

                //------------ AI setting ------------------------
                long longvalue1 = m100Variables[1].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);


                // Register 1 packs one 4-bit range code per analog input. Bits 0-3 belong to input
                // 1 and bits 4-7 to input 2. Codes 1 to 5 map to a range name and a unit label. A
                // code outside 1 to 5 matches no branch, so the combo and label keep their
                // previous text.
                if ((longvalue1 & 0x0F) == 1) { CbAOChangeRange1.Text = "Pt1000/3850"; LbAIRange1.Text = "°C"; }
                if ((longvalue1 & 0x0F) == 2) { CbAOChangeRange1.Text = "0-10V"; LbAIRange1.Text = "V"; }
                if ((longvalue1 & 0x0F) == 3) { CbAOChangeRange1.Text = "0-1600Ohm"; LbAIRange1.Text = "Ohm"; }
                if ((longvalue1 & 0x0F) == 4) { CbAOChangeRange1.Text = "0-20mA"; LbAIRange1.Text = "mA"; }
                if ((longvalue1 & 0x0F) == 5) { CbAOChangeRange1.Text = "0-5000Ohm"; LbAIRange1.Text = "Ohm"; }

                if ((longvalue1 & 0xF0) == 0x10) { CbAOChangeRange2.Text = "Pt1000/3850"; LbAIRange2.Text = "°C"; }
                if ((longvalue1 & 0xF0) == 0x20) { CbAOChangeRange2.Text = "0-10V"; LbAIRange2.Text = "V"; }
                if ((longvalue1 & 0xF0) == 0x30) { CbAOChangeRange2.Text = "0-1600Ohm"; LbAIRange2.Text = "Ohm"; }
                if ((longvalue1 & 0xF0) == 0x40) { CbAOChangeRange2.Text = "0-20mA"; LbAIRange2.Text = "mA"; }
                if ((longvalue1 & 0xF0) == 0x50) { CbAOChangeRange2.Text = "0-5000Ohm"; LbAIRange2.Text = "Ohm"; }

                // Inputs 3 and 4 (bits 8-11 and 12-15) only recognise codes 1, 3 and 5. Code 2 or
                // 4 leaves their text unchanged. For example, 0x2311 shows Pt1000/3850 on inputs 1
                // and 2, 0-1600Ohm on input 3, and nothing new on input 4.
                if ((longvalue1 & 0x0F00) == 0x0100)
                {
                    CbAOChangeRange3.Text = "Pt1000/3850"; LbAIRange3.Text = "°C";
                }

                if ((longvalue1 & 0x0F00) == 0x0300) { CbAOChangeRange3.Text = "0-1600Ohm"; LbAIRange3.Text = "Ohm"; }
                if ((longvalue1 & 0x0F00) == 0x0500)
                {
                    CbAOChangeRange3.Text = "0-5000Ohm"; LbAIRange3.Text = "Ohm";
                }

                if ((longvalue1 & 0x0F000) == 0x1000)
                {
                    CbAOChangeRange4.Text = "Pt1000/3850"; LbAIRange4.Text = "°C";
                }

                if ((longvalue1 & 0x0F000) == 0x3000) { CbAOChangeRange4.Text = "0-1600Ohm"; LbAIRange4.Text = "Ohm"; }
                if ((longvalue1 & 0x0F000) == 0x5000)
                {
                    CbAOChangeRange4.Text = "0-5000Ohm"; LbAIRange4.Text = "Ohm";
                }
                //--------------------------------------------------


                //------------- Action -------------------------
                longvalue1 = m100Variables[4].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);

                //DO1            
                if ((longvalue1 & 0x01) > 0) { CbOffllineActDO1.Text = "Relay On"; }
                // Register 4 gives the on/off state for DO1-DO7 on bits 0-6. Each bit sets Relay
                // On when it is set and Relay Off when it is clear, so every relay gets one of the
                // two texts.
                if ((longvalue1 & 0x02) > 0) { CbOffllineActDO2.Text = "Relay On"; }
                if ((longvalue1 & 0x04) > 0) { CbOffllineActDO3.Text = "Relay On"; }
                if ((longvalue1 & 0x08) > 0) { CbOffllineActDO4.Text = "Relay On"; }
                if ((longvalue1 & 0x10) > 0) { CbOffllineActDO5.Text = "Relay On"; }
                if ((longvalue1 & 0x20) > 0) { CbOffllineActDO6.Text = "Relay On"; }
                if ((longvalue1 & 0x40) > 0) { CbOffllineActDO7.Text = "Relay On"; }

                if ((longvalue1 & 0x01) == 0) { CbOffllineActDO1.Text = "Relay Off"; }
                if ((longvalue1 & 0x02) == 0) { CbOffllineActDO2.Text = "Relay Off"; }
                if ((longvalue1 & 0x04) == 0) { CbOffllineActDO3.Text = "Relay Off"; }
                if ((longvalue1 & 0x08) == 0) { CbOffllineActDO4.Text = "Relay Off"; }
                if ((longvalue1 & 0x10) == 0) { CbOffllineActDO5.Text = "Relay Off"; }
                if ((longvalue1 & 0x20) == 0) { CbOffllineActDO6.Text = "Relay Off"; }
                if ((longvalue1 & 0x40) == 0) { CbOffllineActDO7.Text = "Relay Off"; }


                // Register 3 is applied after register 4 on purpose. A clear bit here overwrites
                // the relay text with None. For example, with register 4 = 0x01 and register 3 =
                // 0x00, DO1 ends as None rather than Relay On.
                longvalue1 = m100Variables[3].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);

                if ((longvalue1 & 0x01) == 0) { CbOffllineActDO1.Text = "None"; }
                if ((longvalue1 & 0x02) == 0) { CbOffllineActDO2.Text = "None"; }
                if ((longvalue1 & 0x04) == 0) { CbOffllineActDO3.Text = "None"; }
                if ((longvalue1 & 0x08) == 0) { CbOffllineActDO4.Text = "None"; }
                if ((longvalue1 & 0x10) == 0) { CbOffllineActDO5.Text = "None"; }
                if ((longvalue1 & 0x20) == 0) { CbOffllineActDO6.Text = "None"; }
                if ((longvalue1 & 0x40) == 0) { CbOffllineActDO7.Text = "None"; }


                //Start Action     
                longvalue1 = m100Variables[7].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);

                // The start action uses the same scheme as the offline action, with register 7
                // giving the on/off state.
                if ((longvalue1 & 0x01) > 0) { CbStartActDO1.Text = "Relay On"; }
                if ((longvalue1 & 0x02) > 0) { CbStartActDO2.Text = "Relay On"; }
                if ((longvalue1 & 0x04) > 0) { CbStartActDO3.Text = "Relay On"; }
                if ((longvalue1 & 0x08) > 0) { CbStartActDO4.Text = "Relay On"; }
                if ((longvalue1 & 0x10) > 0) { CbStartActDO5.Text = "Relay On"; }
                if ((longvalue1 & 0x20) > 0) { CbStartActDO6.Text = "Relay On"; }
                if ((longvalue1 & 0x40) > 0) { CbStartActDO7.Text = "Relay On"; }

                if ((longvalue1 & 0x01) == 0) { CbStartActDO1.Text = "Relay Off"; }
                if ((longvalue1 & 0x02) == 0) { CbStartActDO2.Text = "Relay Off"; }
                if ((longvalue1 & 0x04) == 0) { CbStartActDO3.Text = "Relay Off"; }
                if ((longvalue1 & 0x08) == 0) { CbStartActDO4.Text = "Relay Off"; }
                if ((longvalue1 & 0x10) == 0) { CbStartActDO5.Text = "Relay Off"; }
                if ((longvalue1 & 0x20) == 0) { CbStartActDO6.Text = "Relay Off"; }
                if ((longvalue1 & 0x40) == 0) { CbStartActDO7.Text = "Relay Off"; }

                // Register 6 then overrides with None wherever its bit is clear. It must stay
                // after the register 7 block.
                longvalue1 = m100Variables[6].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);
                if ((longvalue1 & 0x01) == 0) { CbStartActDO1.Text = "None"; }
                if ((longvalue1 & 0x02) == 0) { CbStartActDO2.Text = "None"; }
                if ((longvalue1 & 0x04) == 0) { CbStartActDO3.Text = "None"; }
                if ((longvalue1 & 0x08) == 0) { CbStartActDO4.Text = "None"; }
                if ((longvalue1 & 0x10) == 0) { CbStartActDO5.Text = "None"; }
                if ((longvalue1 & 0x20) == 0) { CbStartActDO6.Text = "None"; }
                if ((longvalue1 & 0x40) == 0) { CbStartActDO7.Text = "None"; }


                longvalue1 = m100Variables[5].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);
                // Register 5 is shown as a raw integer with no scaling.
                CbWaitTime.Text = Convert.ToString(longvalue1);


                //=============================================
              
                longvalue1 = m100Variables[0].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);

                // Register 0 gives the latched level of LDI1-LDI6 on bits 0-5. Its Log(0) or
                // Log(1) text can still be replaced by the enable check below.
                if ((longvalue1 & 0x01) == 0) { CbLDIState1.Text = "Log(0)"; }
                if ((longvalue1 & 0x02) == 0) { CbLDIState2.Text = "Log(0)"; }
                if ((longvalue1 & 0x04) == 0) { CbLDIState3.Text = "Log(0)"; }
                if ((longvalue1 & 0x08) == 0) { CbLDIState4.Text = "Log(0)"; }
                if ((longvalue1 & 0x10) == 0) { CbLDIState5.Text = "Log(0)"; }
                if ((longvalue1 & 0x20) == 0) { CbLDIState6.Text = "Log(0)"; }

                if ((longvalue1 & 0x01) > 0) { CbLDIState1.Text = "Log(1)"; }
                if ((longvalue1 & 0x02) > 0) { CbLDIState2.Text = "Log(1)"; }
                if ((longvalue1 & 0x04) > 0) { CbLDIState3.Text = "Log(1)"; }
                if ((longvalue1 & 0x08) > 0) { CbLDIState4.Text = "Log(1)"; }
                if ((longvalue1 & 0x10) > 0) { CbLDIState5.Text = "Log(1)"; }
                if ((longvalue1 & 0x20) > 0) { CbLDIState6.Text = "Log(1)"; }


                //---- enabled module LDI----------------- 
                CreateAndRegisterVariables(rlatchedenable, 1);
                // This read reloads m100Variables from rlatchedenable, so index 0 now refers to
                // the enable register, not the latch state.
                mDriver.UpdateItem(mStatusItem);

                longvalue1 = m100Variables[0].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);

               
               

                // A clear enable bit overwrites the state text with Disable and disables the
                // matching zero button. A set bit keeps the Log text and enables the button.
                if ((longvalue1 & 0x01) == 0) { CbLDIState1.Text = "Disable"; BtZeroLDI1.Enabled = false; } else { BtZeroLDI1.Enabled = true; }
                if ((longvalue1 & 0x02) == 0) { CbLDIState2.Text = "Disable"; BtZeroLDI2.Enabled = false; } else { BtZeroLDI2.Enabled = true; }
                if ((longvalue1 & 0x04) == 0) { CbLDIState3.Text = "Disable"; BtZeroLDI3.Enabled = false; } else { BtZeroLDI3.Enabled = true; }
                if ((longvalue1 & 0x08) == 0) { CbLDIState4.Text = "Disable"; BtZeroLDI4.Enabled = false; } else { BtZeroLDI4.Enabled = true; }
                if ((longvalue1 & 0x10) == 0) { CbLDIState5.Text = "Disable"; BtZeroLDI5.Enabled = false; } else { BtZeroLDI5.Enabled = true; }
                if ((longvalue1 & 0x20) == 0) { CbLDIState6.Text = "Disable"; BtZeroLDI6.Enabled = false; } else { BtZeroLDI6.Enabled = true; }


                //---------AO part --------------------------
                CreateAndRegisterVariables(rvalueofchannelAO1, 2);
                // m100Variables is reloaded again with the two AO channel registers.
                mDriver.UpdateItem(mStatusItem);

               
                longvalue1 = m100Variables[0].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);
              
                // The factor equals 10/4095, so a raw value of 4095 shows as 10.00 and 2048 shows
                // as 5.00. The result is formatted to two decimals.
                CbAO1.Text = String.Format("{0:F2}", (longvalue1 * 0.002442002442002442));

                longvalue1 = m100Variables[1].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);
                CbAO2.Text = String.Format("{0:F2}", (longvalue1 * 0.002442002442002442));
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }
        

        /* =============== function with writing settings to EEPROM ============*/
        private void Writealltoeeprom()
        {
          // Stopping ReadingTimer keeps periodic reads from interleaving with the status polling
          // below.
          ReadingTimer.Enabled = false;

            // Sets the status flag, then waits 500 ms before the first poll.
            SetMaskValue(1, 1, rstatus);
            Thread.Sleep(500);

            int i;
            // Polls at most three times. On each pass it rereads rstatus into the fields longvalue
            // and attributes and checks bit 0x200.
            for (i = 0; i <= 2; i++)  //19.6.2013 decrease num of try to avid MB timeout 
            {
                CreateAndRegisterVariables(rstatus, 1);
                mDriver.UpdateItem(mStatusItem);
                longvalue = m100Variables[0].GetInt64(ValueSelection.Primary, out attributes, ValueTransformation.User);
                if ((longvalue & 0x200) > 0)
                {
                    // Once bit 0x200 is seen, the address mask is written with 0 and the success
                    // message is shown. break then leaves i below 3.
                    SetMaskValue(0, 0, raddress);
                    MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);


                    break;
                }
                else
                {
                    // Waits 100 ms before the next poll. The worst case blocks the UI thread for
                    // about 800 ms plus three register reads.
                    Thread.Sleep(100); //time to write new settings to the EEPROM
                }
            }

            // i reaches 3 only when all three polls missed bit 0x200, because a success exits
            // through break earlier.
            if (i == 3)
            { MessageBox.Show("Cannot write to EEPROM!", "Writing to EEPROM finished", MessageBoxButtons.OK); }

            // Periodic reading resumes after both success and failure.
            ReadingTimer.Enabled = true;

        }


        /*============ fucntion from Form_Load ========================*/

        private void FormMiniMulti_Load(object sender, EventArgs e)
        {
            // The address must be set first: Readsettings and Createresumedata both use
            // realadresamodulu.
            realadresamodulu = FormTransferChannel.adress;
            Readsettings();
            Createresumedata(); // data for grahic
            // The timer is enabled only after the initial read and the graph data registration.
            ReadingTimer.Enabled = true;



        }

        /// <summary>
        /// Each key is tested in its own if, and a KeyEventArgs carries a single KeyCode, so at
        /// most one action runs per key press.
        /// </summary>
        private void FormMiniMulti_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F5)
            {

                Readsettings();
            }


            if (e.KeyCode == Keys.F8)
            {

                Writealltoeeprom();
            }

            if (e.KeyCode == Keys.F9)
            {

                reset();
            }
            

            if (e.KeyCode == Keys.F1)
            {


                // Opens the help file found in the application start-up folder at topic id 400.
                Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId, "400");
            }

        }



        private void FormMiniMulti_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped before the module is removed, so no periodic read fires against
            // an unregistered module.
            ReadingTimer.Enabled = false;

            // Releases this module address in frmTransfer.
            frmTransfer.BlockRemove(realadresamodulu); // change the value of Array mblock

            Popis rozbal = new Popis();
            // Removes the module at this channel and address through a new Popis instance.
            rozbal.Remove(channel, realadresamodulu); // odstranim z kanaloveho modulu

        
            

        }


        #region new address section
        /*================================ New adress section =========================*/
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {


            // Convert.ToInt16 throws on non-numeric text or values above 32767, and the catch
            // reverts the text. A negative entry such as "-5" passes this check but makes
            // Convert.ToUInt16 throw, so it is reverted too.
            try
            {

                // Accepts 1 to 255 only. Entering 0 or 300 puts back lastvalue without writing
                // anything.
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;

                }
                else
                {

                    ushort addr = Convert.ToUInt16(CbNewAddress.Text);

                    // Writes the new address under mask 255. For example, entering 17 calls
                    // SetMaskValue(255, 17, raddress).
                    SetMaskValue(255, addr, raddress);

                    // Recording the accepted text makes it the value the next invalid entry
                    // reverts to.
                    lastvalue = CbNewAddress.Text;
                }

            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }


        }

        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            // Saves the text present when the box gains focus, so an invalid edit can be undone.
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {


            // Pressing Enter applies the same validation and write as a selection change.
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;

                    }
                    else
                    {



                        ushort addr = Convert.ToUInt16(CbNewAddress.Text);
                        SetMaskValue(255, addr, raddress);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception ex)
                {
                    CbNewAddress.Text = lastvalue;
                }

            }

        }

        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            // Leaving the box validates and writes again. A valid address is therefore written
            // once for each of these events that fires.
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;

                }
                else
                {


                    ushort addr = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(255, addr, raddress);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception ex)
            {
                CbNewAddress.Text = lastvalue;
            }
        }




        #endregion



        /// <summary>
        /// Registers the module's signal names for graphing in FormMain.FormResume.
        /// </summary>
        private void Createresumedata()
        {
            // Each row holds 17 slots. Row 0 holds module identity, row 1 holds signal names, and
            // row 2 is left null here.
            string[,] mydata = new string[3, 17]; //DL - data loger 
            //prvni pole


            mydata[0, 0] = channel.ToString();
            mydata[0, 1] = realadresamodulu.ToString();
            mydata[0, 2] = this.Text;
            // "17" matches the number of names in row 1: 6 DI + 7 DO + 4 AI.
            mydata[0, 3] = "17";


            //druhe pole
            mydata[1, 0] = "DI1";
            mydata[1, 1] = "DI2";
            mydata[1, 2] = "DI3";
            mydata[1, 3] = "DI4";
            mydata[1, 4] = "DI5";
            mydata[1, 5] = "DI6";
            mydata[1, 6] = "DO1";
            mydata[1, 7] = "DO2";
            mydata[1, 8] = "DO3";
            mydata[1, 9] = "DO4";
            mydata[1, 10] = "DO5";
            mydata[1, 11] = "DO6";
            mydata[1, 12] = "DO7";

            mydata[1, 13] = "AI1";
            mydata[1, 14] = "AI2";
            mydata[1, 15] = "AI3";
            mydata[1, 16] = "AI4";


            // The array is handed to FormMain.FormResume.Add after both rows are filled.
            FormMain.FormResume.Add(mydata);

        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, independent graph window.
            graph_demo.FormGraph grafZmena = new graph_demo.FormGraph();
            grafZmena.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Readsettings();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Writealltoeeprom();
        }


        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The final argument is false for creating a register file and true for opening a
            // setting file. Otherwise both handlers pass the same module, address and channel.
            FormRegisterList fregist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, false);
            fregist.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList fregist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu, channel, true);
            fregist.Show();
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {

            // The expanded size is set first. The service user then gets a taller form with
            // GbInitialization shown.
            ChangeFormSize(630, 490);
            PbMinSize.Visible = true;
            PbMaxSize.Visible = false;


            if (FormMain.programuser == "service")
                {

                    ChangeFormSize(630, 620);  //for service
                    GbInitialization.Visible = true;

                }

               
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Collapsing always hides GbInitialization, whoever the user is, and swaps the two
            // size buttons back.
            ChangeFormSize(310, 490);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }


    
    }


}
