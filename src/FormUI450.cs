/*
 * Event handlers for a WinForms window that configures a Modbus-driven controller and also dumps,
 * restores and initializes its registers. Settings controls turn user input into register writes
 * through SetMaskValue (a mask, a register and a value inside that mask) or SetValue (a scaled
 * number). While readingsettings is set, those writes are skipped, and the shared lastvalue field
 * holds the text to restore after bad input. Direct register access always follows one sequence:
 * register an address with CreateAndRegisterVariables, then read it with UpdateItem and GetInt64,
 * or write it with SetInt64Value and WriteItem on mStatusItem. ReadingTimer polling is paused
 * around the EEPROM request and the register dump.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUI450 : Form
    {
        /// <summary>
        /// Accepts the wait time only when it fits the low byte (mask 0xff); otherwise the text
        /// reverts to lastvalue. For example, "300" fails the &lt; 256 test, and "abc" throws in
        /// Convert.ToInt64. "-5" passes the test, but Convert.ToUInt16 then throws, so it also
        /// reverts through the catch.
        /// </summary>
        private void CbWaitTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt64(CbWaitTime.Text) < 256)
                {
                    SetMaskValue(0xff, relaytime, Convert.ToUInt16(CbWaitTime.Text));
                    lastvalue = CbWaitTime.Text;
                }
                else CbWaitTime.Text = lastvalue;
            }
            catch(Exception ww)
            {
                CbWaitTime.Text = lastvalue;
            }

            
        }

        /// <summary>
        /// Start action 1 uses enable bit 0x100 of relaystartenable and state bit 0x001 of
        /// relaystart; start action 2 uses 0x200 and 0x002. "None" clears only the enable bit and
        /// leaves the state bit as it was. Nothing is sent while readingsettings is set, so setting
        /// Text from code during that time writes nothing.
        /// </summary>
        private void CbStartAction1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbStartAction1.Text == "None")
                {
                    SetMaskValue(0x100, relaystartenable, 0x00);
                }
                if (CbStartAction1.Text == "Relay On")
                {
                    SetMaskValue(0x100, relaystartenable, 0x100);
                    SetMaskValue(0x001, relaystart, 0x1);
                }
                if (CbStartAction1.Text == "Relay Off")
                {
                    SetMaskValue(0x100, relaystartenable, 0x100);
                    SetMaskValue(0x001, relaystart, 0x0);
                }
            }
        }

        /// <summary>
        /// Same scheme as start action 1, but with enable bit 0x200 and state bit 0x002; "Relay On"
        /// writes 0x2 into that bit.
        /// </summary>
        private void CbStartAction2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbStartAction2.Text == "None")
                {
                    SetMaskValue(0x200, relaystartenable, 0x00);
                }
                if (CbStartAction2.Text == "Relay On")
                {
                    SetMaskValue(0x200, relaystartenable, 0x200);
                    SetMaskValue(0x002, relaystart, 0x2);
                }
                if (CbStartAction2.Text == "Relay Off")
                {
                    SetMaskValue(0x200, relaystartenable, 0x200);
                    SetMaskValue(0x002, relaystart, 0x0);
                }
            }
        }



        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            // Polling stays off until the user dismisses the message box below, so the timer does
            // not touch the driver while the request is being sent.
            ReadingTimer.Enabled = false;
            // Sets bit 0x01 of the low status byte to request the EEPROM write. The wait time is
            // then sent again from the combo box text when that text holds a valid number.
            ushort waittime;
            SetMaskValue(0x0001, statusLSB, 0x01);
            // ushort.TryParse accepts values up to 65535, but the 0xff mask limits what lands in
            // relaytime to the low byte.
            if (ushort.TryParse(CbWaitTime.Text, out waittime)) SetMaskValue(0xff, relaytime, waittime);

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }


        /// <summary>
        /// Enter commits the humidity correction; any other key is ignored. The XOR test is true
        /// only when the value is at most 10 and above -10: 5 gives true ^ false, 12 gives false ^
        /// false, and -10 gives true ^ true. An accepted value is sent multiplied by 100, so 2.5 is
        /// written as 250 to corrh.
        /// </summary>
        private void TbCorrRH_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if ((Convert.ToDouble(TbCorrRH.Text) <= 10) ^ (Convert.ToDouble(TbCorrRH.Text) <= -10))
                    {
                        // Holds this form's monitor while the correction is written and lastvalue
                        // is updated.
                        Monitor.Enter(this);
                        SetValue(Convert.ToInt64(Convert.ToDouble(TbCorrRH.Text) * 100), corrh);
                        lastvalue = TbCorrRH.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string message = "Only number (-10 -> + 10)";
                        string caption = "Only number (-10 -> + 10)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = MessageBox.Show(message, caption, buttons);
                        TbCorrRH.Text = lastvalue;
                    }
                }
            }
            catch (Exception ww)
            {
                string message = "Only number (-10 -> + 10)";
                string caption = "Only number (-10 -> + 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbCorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Leaving the box runs the same range check and x100 scaling as the Enter key, so a value
        /// is committed even without pressing Enter.
        /// </summary>
        private void TbCorrRH_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToDouble(TbCorrRH.Text) <= 10) ^ (Convert.ToDouble(TbCorrRH.Text) <= -10))
                {
                    Monitor.Enter(this);
                    SetValue(Convert.ToInt64(Convert.ToDouble(TbCorrRH.Text) * 100), corrh);
                    lastvalue = TbCorrRH.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string message = "Only number (-10 -> + 10)";
                    string caption = "Only number (-10 -> + 10)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = MessageBox.Show(message, caption, buttons);
                    TbCorrRH.Text = lastvalue;
                }
            }
            catch (Exception ww)
            {
                string message = "Only number (-10 -> + 10)";
                string caption = "Only number (-10 -> + 10)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = MessageBox.Show(message, caption, buttons);
                TbCorrRH.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the text on entry, so a rejected edit reverts to what was shown before.
        /// lastvalue is a single field that CbWaitTime_Leave also writes.
        /// </summary>
        private void TbCorrRH_Enter(object sender, EventArgs e)
        {
            lastvalue = TbCorrRH.Text;
        }

        /// <summary>
        /// Temperature decimal places go in the low nibble (mask 0x0F), so "2" is written as 0x02.
        /// </summary>
        private void CbDecShowPlacesTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbDecShowPlacesTemp.Text == "0")
                {
                    SetMaskValue(0x0F, decplacestemp, 0x00);
                }
                if (CbDecShowPlacesTemp.Text == "1")
                {
                    SetMaskValue(0x0F, decplacestemp, 0x01);
                }
                if (CbDecShowPlacesTemp.Text == "2")
                {
                    SetMaskValue(0x0F, decplacestemp, 0x02);
                }
            }
        }

        /// <summary>
        /// Humidity decimal places go in bits 8 to 11 (mask 0xF00), so the choice is shifted left
        /// by 8: "1" becomes 0x100 and "2" becomes 0x200.
        /// </summary>
        private void CbDecShowPlacesHumidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!readingsettings)
            {
                if (CbDecShowPlacesHumidity.Text == "0")
                {
                    SetMaskValue(0xF00, decplacesrh, 0x00);
                }
                if (CbDecShowPlacesHumidity.Text == "1")
                {
                    SetMaskValue(0xF00, decplacesrh, 0x100);
                }
                if (CbDecShowPlacesHumidity.Text == "2")
                {
                    SetMaskValue(0xF00, decplacesrh, 0x200);
                }
            }
        }


        #region Initialization

        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            RuntimeValueAttributes currentAttributes;
            long status;
            CreateAndRegisterVariables(statusLSB);
            // This read is made only to obtain currentAttributes for the write below; the value
            // read is overwritten at once.
            status = mStatus.GetInt64(ValueSelection.CurrentValue, out currentAttributes, ValueTransformation.MarkAsRead);

            // Writes 0x0010 to the low status register to start EEPROM initialization.
            status = 0x0010;
            mStatus.SetInt64Value(ValueSelection.CurrentFetched, status, currentAttributes, ValueTransformation.MarkAsRead);
            mDriver.WriteItem(mStatusItem);

            // Blocks the UI thread for two seconds before the result is read back.
            System.Threading.Thread.Sleep(2000);
            CreateAndRegisterVariables(statusMSB);
            mDriver.UpdateItem(mStatusItem);
            status = mStatus.GetInt64(ValueSelection.CurrentValue, out currentAttributes, ValueTransformation.MarkAsUpdated);

            // Bit 0x0400 of the high status register reports success; if it is clear, the result
            // is reported as failed.
            if ((status & 0x0400) > 0)
            {
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }

        }
        #endregion  // Intizialization

        private void BtMinimalize_Click(object sender, EventArgs e)
        {
            // 320 wide shows the compact layout. 670 wide shows the full layout, and height 410
            // keeps the initialization area hidden.
            ChangeFormSize(320, 410);

            BtMinimalize.Visible = false;
            BtMaximalize.Visible = true;
        }

        private void BtMaximalize_Click(object sender, EventArgs e)
        {
            // For the service user, a shown initialization area is hidden by the 410 height below,
            // so the menu items are switched back to offer "initialization" again.
            if (FormMain.programuser == "service")
            {
                if (closeInitializationToolStripMenuItem.Visible == true)
                {
                    closeInitializationToolStripMenuItem.Visible = false;
                    initializationToolStripMenuItem.Visible = true;
                }
            }

            ChangeFormSize(670, 410);

            BtMinimalize.Visible = true;
            BtMaximalize.Visible = false;
        }



        private void BtOpenInitialization_Click(object sender, EventArgs e)
        {
            // A height of 520 reveals the initialization area; the menu items swap so that only
            // the matching open or close entry is visible.
            this.Size = new System.Drawing.Size(670, 520);       // show initialization

            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
        }

        private void BtCloseInitialization_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(670, 410);       // hide initialization

            initializationToolStripMenuItem.Visible = true;
            closeInitializationToolStripMenuItem.Visible = false;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, independent graph window.
            graph_demo.FormGraph formgraph = new graph_demo.FormGraph();
            formgraph.Show();
        }

        /// <summary>
        /// Does the same as BtOpenInitialization_Click.
        /// </summary>
        private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(670, 520);       // show initialization

            initializationToolStripMenuItem.Visible = false;
            closeInitializationToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Does the same as BtCloseInitialization_Click.
        /// </summary>
        private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(670, 410);       // hide initialization

            initializationToolStripMenuItem.Visible = true;
            closeInitializationToolStripMenuItem.Visible = false;
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Polling stays off for the whole dump because the loop reuses the same driver item
            // (mStatusItem). It is re-enabled when the dump ends or the save dialog is cancelled.
            ReadingTimer.Enabled = false;
            bool endofmemory = false;
            int index = 0;
            RuntimeValueAttributes attributes;
            Int64 tempstatus;


            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog(); // Show the dialog.

            if (result == DialogResult.OK)
            {
                toolStripStatusSTATUS.Text = "Creating register list...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();

                string[] titles;
                try
                {
                    // Read block file
                    string[] blocklines = System.IO.File.ReadAllLines(FormMain.SAVEDATA[43] + "\\" + LbModul.Text + ".ddf");
                    titles = new string[Convert.ToUInt16(blocklines[1])];

                    blocklines[0] = null;
                    blocklines[1] = null;

                    char[] delimiterChars = { ';' };
                    foreach (string currentblock in blocklines)
                    {
                        if (currentblock != null)
                        {
                            string[] textLine = currentblock.Split(delimiterChars);
                            titles[Convert.ToUInt16(textLine[0]) - 1] = textLine[1] + ";" + textLine[2];
                        }
                    }

                    // save file
                    System.IO.Stream myStream;
                    myStream = saveFileDialog1.OpenFile();

                    using (System.IO.StreamWriter writefile = new System.IO.StreamWriter(myStream))
                    {

                    // Reads registers from address 0 upward until the driver reports SignalError
                    // quality, which is taken as the end of memory. Each line is written as
                    // "index;\tvalue;\t//title".
                    while (!endofmemory)
                    {

                        CreateAndRegisterVariables(index);
                        mDriver.UpdateItem(mStatusItem);
                        tempstatus = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.MarkAsRead);

                        endofmemory = ((attributes.Quality & ValueQuality.SignalError) == ValueQuality.SignalError);


                        if (!endofmemory)
                        {
                            // A register index beyond the titles array throws here. Like a missing
                            // or malformed .ddf file, this drops into the catch, which restarts
                            // the dump without titles.
                            writefile.WriteLine(index.ToString() + ";\t" + tempstatus.ToString() + ";\t//" + titles[index]);

                            toolStripProgressBar1.Value = index;
                            index++;
                        }
                    }
                    writefile.Close();
                    }
                }
                catch // only value (without titles)
                {
                    try
                    {
                        // The fallback starts again from address 0 and reopens the chosen file, so
                        // only the untitled dump is left in it.
                        index = 0;
                        // save file
                        System.IO.Stream myStream;
                        myStream = saveFileDialog1.OpenFile();

                        System.IO.StreamWriter writefile = new System.IO.StreamWriter(myStream);

                        while (!endofmemory)
                        {

                            CreateAndRegisterVariables(index);
                            mDriver.UpdateItem(mStatusItem);
                            tempstatus = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.MarkAsRead);

                            endofmemory = ((attributes.Quality & ValueQuality.SignalError) == ValueQuality.SignalError);


                            if (!endofmemory)
                            {

                                // Without titles, each line ends with an empty "//" comment, which
                                // keeps the same column layout.
                                writefile.WriteLine(index.ToString() + ";\t" + tempstatus.ToString() + ";\t//");

                                toolStripProgressBar1.Value = index;
                                index++;
                            }
                        }
                        writefile.Close();
                    }
                    catch
                    {
                        string message = "Creating error!";
                        string caption = "Creating error!";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult resultt;
                        resultt = MessageBox.Show(message, caption, buttons);
                        toolStripProgressBar1.Value = 0;
                    }
                }
                {
                    // This block runs after both paths, including after the error message. It
                    // reports index, which is the number of registers written before the stop.
                    string message = "Creating finished! \n(" + index.ToString() + " registers)";
                    string caption = "Creating finished";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult resultt;
                    resultt = MessageBox.Show(message, caption, buttons);
                }
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
                ReadingTimer.Enabled = true;
            }
            else ReadingTimer.Enabled = true;
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog(); // Show the dialog.

            if (result == DialogResult.OK)
            {
                toolStripStatusSTATUS.Text = "Reading block list and writing to memory...";
                toolStripProgressBar1.Visible = true;
                this.Refresh();

                System.IO.Stream myStream;

                myStream = openFileDialog1.OpenFile();

                System.IO.StreamReader readfile = new System.IO.StreamReader(myStream);

                char[] delimiterChars = { ';' };
                // Restores at most 27 registers from a file in the dump format. The first field is
                // the register address, and the second is the value. For "5;\t120;\t//Temp;C", 120
                // is written to register 5; Convert.ToInt64 accepts the leading tab.
                for (int i = 0; i < 27; i++)
                {
                    try
                    {
                        string[] textLine = readfile.ReadLine().Split(delimiterChars);
                        CreateAndRegisterVariables(Convert.ToInt32(textLine[0]));
                        mDriver.UpdateItem(mStatusItem);
                        RuntimeValueAttributes currentAttributes;
                        // Reading first supplies the attributes needed by SetInt64Value; the value
                        // read is replaced by the one from the file.
                        Int64 status = mStatus.GetInt64(ValueSelection.CurrentValue, out currentAttributes, ValueTransformation.MarkAsRead);
                        status = Convert.ToInt64(textLine[1]);
                        mStatus.SetInt64Value(ValueSelection.CurrentFetched, status, currentAttributes, ValueTransformation.MarkAsRead);
                        mDriver.WriteItem(mStatusItem);

                        toolStripProgressBar1.Value = i;
                    }
                    catch
                    {
                        // Any failure, such as ReadLine returning null at the end of the file or a
                        // field that is not a number, ends the loop. Lines written before that
                        // point stay written.
                        i = 27;
                    }
                }
                string message = "Writing finished! Restart this window!";
                string caption = "Writing finished";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult resultt;
                resultt = MessageBox.Show(message, caption, buttons);
                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Visible = false;
            }
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only calls Readsettings; the EEPROM request bit is set in BtWriteAllToEeprom_Click.
            Readsettings();
        }

        private void FormUI450_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Opens modcomtool.chm from the application folder at topic id "400".
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: the components container is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
