/*
 * Backs an eight-relay module settings window: it reads the device's configuration words and turns
 * their bits into combo-box texts and radio-button states, then writes user edits back through
 * SetMaskValue as masked values. A ReadingTimer polls connection state, the EEPROM-init flag and
 * the live relay outputs, and mirrors each relay bit to a button colour and to Popis. Loading the
 * form captures the module address before anything is read, and closing it stops the timer before
 * the block and Popis entries are removed. The edit boxes share one lastvalue field, which their
 * Enter handlers fill, and a rejected entry is restored from it. Writes from combo and radio
 * changes happen only while allowwrite is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_8033_fw_0104 : Form
    {
        /// <summary>
        /// Fills the settings controls from twelve values fetched in one pass: elements 0 to 11 of
        /// m100Variables are decoded as bit fields, a raw byte and tenths. The bit layouts read
        /// from elements 1 to 4 match what the edit handlers below write to targets 6, 7, 8 and 9.
        /// </summary>
        private void readnastaveni()
        {
            // The monitor is entered on the form itself, so any other code that locks on this form
            // waits while the values are fetched and decoded.
            System.Threading.Monitor.Enter(this);

            // The variables must be created and mStatusItem updated before any GetInt64 call
            // below, or the reads return stale or empty values.
            CreateAndRegisterVariables100(5,12);
            mDriver.UpdateItem(mStatusItem);
            // GetInt64 fills the shared attributes field on every call; only the returned number
            // is used here.
            long offline = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);

            // Bits 8 to 15 of this word set the OC On or OC Off text of SSR1 to SSR8. Bits 0 to 7
            // are tested afterwards and overwrite that text with None when clear, so bit n enables
            // relay n+1 and bit n+8 picks its state. Example: 0x0101 gives SSR1 "OC On", while
            // 0x0100 gives "None".
            if ((offline & 256) > 0) CbOfflineSSR1.Text = "OC On";
            if ((offline & 512) > 0) CbOfflineSSR2.Text = "OC On";
            if ((offline & 1024) > 0) CbOfflineSSR3.Text = "OC On";
            if ((offline & 2048) > 0) CbOfflineSSR4.Text = "OC On";
            if ((offline & 4096) > 0) CbOfflineSSR5.Text = "OC On";
            if ((offline & 8192) > 0) CbOfflineSSR6.Text = "OC On";
            if ((offline & 16384) > 0) CbOfflineSSR7.Text = "OC On";
            if ((offline & 32768) > 0) CbOfflineSSR8.Text = "OC On";
            if ((offline & 256) == 0) CbOfflineSSR1.Text = "OC Off";
            if ((offline & 512) == 0) CbOfflineSSR2.Text = "OC Off";
            if ((offline & 1024) == 0) CbOfflineSSR3.Text = "OC Off";
            if ((offline & 2048) == 0) CbOfflineSSR4.Text = "OC Off";
            if ((offline & 4096) == 0) CbOfflineSSR5.Text = "OC Off";
            if ((offline & 8192) == 0) CbOfflineSSR6.Text = "OC Off";
            if ((offline & 16384) == 0) CbOfflineSSR7.Text = "OC Off";
            if ((offline & 32768) == 0) CbOfflineSSR8.Text = "OC Off";
            // These None checks have to come after the OC lines; moving them earlier would let the
            // OC text win over a disabled relay.
            if ((offline & 1) == 0) CbOfflineSSR1.Text = "None";
            if ((offline & 2) == 0) CbOfflineSSR2.Text = "None";
            if ((offline & 4) == 0) CbOfflineSSR3.Text = "None";
            if ((offline & 8) == 0) CbOfflineSSR4.Text = "None";
            if ((offline & 16) == 0) CbOfflineSSR5.Text = "None";
            if ((offline & 32) == 0) CbOfflineSSR6.Text = "None";
            if ((offline & 64) == 0) CbOfflineSSR7.Text = "None";
            if ((offline & 128) == 0) CbOfflineSSR8.Text = "None";

            // In the start word, bits 0 to 7 give the OC On or Off text of each relay. Bits 8 to
            // 15 choose PWM or SSR mode, in the same positions the RbSSRRelay handlers set and
            // clear.
            long start = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            if ((start & 1) > 0) CbStartSSR1.Text = "OC On";
            if ((start & 2) > 0) CbStartSSR2.Text = "OC On";
            if ((start & 4) > 0) CbStartSSR3.Text = "OC On";
            if ((start & 8) > 0) CbStartSSR4.Text = "OC On";
            if ((start & 16) > 0) CbStartSSR5.Text = "OC On";
            if ((start & 32) > 0) CbStartSSR6.Text = "OC On";
            if ((start & 64) > 0) CbStartSSR7.Text = "OC On";
            if ((start & 128) > 0) CbStartSSR8.Text = "OC On";
            if ((start & 1) == 0) CbStartSSR1.Text = "OC Off";
            if ((start & 2) == 0) CbStartSSR2.Text = "OC Off";
            if ((start & 4) == 0) CbStartSSR3.Text = "OC Off";
            if ((start & 8) == 0) CbStartSSR4.Text = "OC Off";
            if ((start & 16) == 0) CbStartSSR5.Text = "OC Off";
            if ((start & 32) == 0) CbStartSSR6.Text = "OC Off";
            if ((start & 64) == 0) CbStartSSR7.Text = "OC Off";
            if ((start & 128) == 0) CbStartSSR8.Text = "OC Off";

            // Each pair sets exactly one radio button of a relay. The CheckedChanged handlers
            // write back only while allowwrite is true, so the state of that flag during this load
            // decides whether these assignments are echoed to the device.
            if ((start & 256) > 0) RbPWMRelay1.Checked = true;
            else RbSSRRelay1.Checked = true;
            if ((start & 512) > 0) RbPWMRelay2.Checked = true;
            else RbSSRRelay2.Checked = true;
            if ((start & 1024) > 0) RbPWMRelay3.Checked = true;
            else RbSSRRelay3.Checked = true;
            if ((start & 2048) > 0) RbPWMRelay4.Checked = true;
            else RbSSRRelay4.Checked = true;
            if ((start & 4096) > 0) RbPWMRelay5.Checked = true;
            else RbSSRRelay5.Checked = true;
            if ((start & 8192) > 0) RbPWMRelay6.Checked = true;
            else RbSSRRelay6.Checked = true;
            if ((start & 16384) > 0) RbPWMRelay7.Checked = true;
            else RbSSRRelay7.Checked = true;
            if ((start & 32768) > 0) RbPWMRelay8.Checked = true;
            else RbSSRRelay8.Checked = true;

            // This word is read after the start word on purpose: its clear bits 8 to 15 overwrite
            // the start texts with None, so for example config 0x0005 leaves all eight start boxes
            // at None and shows offline time 5.
            long config = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);

            // The low byte is the offline time shown as a plain integer from 0 to 255, the same
            // byte the CbOfflineTime handlers write with mask 0xff.
            CbOfflineTime.Text = Convert.ToString((config & 0xff));
            if ((config & 256) == 0) CbStartSSR1.Text = "None";
            if ((config & 512) == 0) CbStartSSR2.Text = "None";
            if ((config & 1024) == 0) CbStartSSR3.Text = "None";
            if ((config & 2048) == 0) CbStartSSR4.Text = "None";
            if ((config & 4096) == 0) CbStartSSR5.Text = "None";
            if ((config & 8192) == 0) CbStartSSR6.Text = "None";
            if ((config & 16384) == 0) CbStartSSR7.Text = "None";
            if ((config & 32768) == 0) CbStartSSR8.Text = "None";

            // Times are stored as whole tenths: a raw 125 is shown as 12.5. The F1 format follows
            // the current culture, so the decimal separator may be a comma.
            long pwmton = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            double a = pwmton;
            // Dividing as a double keeps the fraction; integer division of 125 by 10 would show
            // 12.0.
            CbPWMTime.Text = String.Format("{0:F1}", a / 10);

            // The eight per-relay on-times come from consecutive elements 4 to 11 and use the same
            // tenths scaling as the PWM time.
            long pwmssron1 = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron1;
            CbSSROnTime1.Text = String.Format("{0:F1}", a / 10);

            long pwmssron2 = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron2;
            CbSSROnTime2.Text = String.Format("{0:F1}", a / 10);

            long pwmssron3 = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron3;
            CbSSROnTime3.Text = String.Format("{0:F1}", a / 10);

            long pwmssron4 = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron4;
            CbSSROnTime4.Text = String.Format("{0:F1}", a / 10);

            long pwmssron5 = m100Variables[8].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron5;
            CbSSROnTime5.Text = String.Format("{0:F1}", a / 10);

            long pwmssron6 = m100Variables[9].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron6;
            CbSSROnTime6.Text = String.Format("{0:F1}", a / 10);

            long pwmssron7 = m100Variables[10].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron7;
            CbSSROnTime7.Text = String.Format("{0:F1}", a / 10);

            long pwmssron8 = m100Variables[11].GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            a = pwmssron8;
            CbSSROnTime8.Text = String.Format("{0:F1}", a / 10);

        }

        /// <summary>
        /// Commits the settings to EEPROM with two masked writes, stopping polling first and
        /// pausing on a modal message before polling starts again.
        /// </summary>
        private void writealltoeeprom()
        {

            // Disabling the timer keeps its register reads from interleaving with the two writes.
            ReadingTimer.Enabled = false;

            // The first call sets bit 0 at index 2; the second passes a zero mask and zero value
            // at index 3. They run in this order before the message is shown.
            SetMaskValue(1, 1, 2);
            SetMaskValue(0, 0, 3);

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string title = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            // MessageBox.Show is modal, so the timer stays off until the user confirms.
            DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
            
            // Polling resumes only after the dialog closes; returning early before this line would
            // leave the status bar frozen.
            ReadingTimer.Enabled = true;
        }

        #region udalosti pri nacteni formulare

        /// <summary>
        /// The address must be stored first, because readsettings, the resume entry and every timer
        /// tick use realadresamodulu312.
        /// </summary>
        private void Form300_Load(object sender, EventArgs e)
        {
            // The address is copied once from the shared transfer form at load, so later changes
            // there do not affect this window.
            realadresamodulu312 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            // The timer starts last, after the settings and resume data exist.
            ReadingTimer.Enabled = true;
        }      

        /// <summary>
        /// Teardown runs in an order that stops new reads before the module's entries are removed.
        /// </summary>
        private void Form300_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer first prevents a tick from recreating Popis state for an address
            // that is being removed.
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu312);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu312);
            // The open-window counter in FormMain is decremented once per closed form and is the
            // counterpart of whatever increments it when a window opens.
            FormMain.reading--;
        }

        /// <summary>
        /// F5 reloads the settings, F8 writes to EEPROM through the same path as the menu and
        /// button, and F1 opens help topic 400.
        /// </summary>
        private void Form300_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) readsettings();
            if (e.KeyCode == Keys.F8) writealltoeeprom();
            // The help file is looked up in the application start-up folder, so it must be shipped
            // next to the executable.
            if (e.KeyCode == Keys.F1) Help.ShowHelp(this, Application.StartupPath.ToString() + @"\modcomtool.chm", HelpNavigator.TopicId, @"400");
        }

 

        /// <summary>
        /// Adds one entry to the FormMain resume list describing this module and its eight relay
        /// channels.
        /// </summary>
        private void createresumedata()
        {
            // Row 0 holds channel, address, window title and channel count; row 1 holds the eight
            // channel names; row 2 is allocated but left null here.
            string[,] resume = new string[3, 8];

            resume[0, 0] = channel.ToString();
            resume[0, 1] = realadresamodulu312.ToString();
            resume[0, 2] = this.Text;
            // The count is the string "8" and must stay in step with the eight names in row 1.
            resume[0, 3] = "8";

            resume[1, 0] = "SSR1";
            resume[1, 1] = "SSR2";
            resume[1, 2] = "SSR3";
            resume[1, 3] = "SSR4";
            resume[1, 4] = "SSR5";
            resume[1, 5] = "SSR6";
            resume[1, 6] = "SSR7";
            resume[1, 7] = "SSR8";

            // Each load appends a new entry; nothing in this file removes it when the form closes.
            FormMain.FormResume.Add(resume);
        }
        #endregion

        #region udalosti nabidky
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// A fresh graph window is opened on each click, so repeated clicks give several
        /// independent windows.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph form_graph = new graph_demo.FormGraph();
            form_graph.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The open and create menu items build the same register list and differ only in the
            // final boolean argument.
            FormRegisterList form_register_list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu312, channel, true);
            form_register_list.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList form_register_list = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu312, channel, false);
            form_register_list.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Enlarges the form to 470 by 520 with the initialization group hidden, then grows it to
        /// 470 by 650 and shows the group only for the service user.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            GbInitialization.Visible = false;
            ChangeFormSize(470, 520);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;

            // The user check is an exact, case-sensitive string comparison.
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(470, 650);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Collapses the form to 310 by 520 and always hides the initialization group, whatever the
        /// user.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 520);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
        }

        #endregion

        #region timery

        /// <summary>
        /// Each tick reads register 3 for the connection state and register 2 for the EEPROM-init
        /// state, then register 5 for the eight relay outputs.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // New Register objects are built on every tick for register 3, whose ErrorValue drives
            // the status text, and register 2, whose bit 0x0100 shows or hides the INIT indicator.
            // An error value of exactly 1 means disconnected; any other value counts as connected.
            Register ReadingRegister = new Register(channel, realadresamodulu312, 3);
            Register init = new Register(channel, realadresamodulu312, 2);
            Popis form_popis = new Popis();

            // indikace statusu modulu
            if (ReadingRegister.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // indikace inicializace eeprom
            if ((init.LongValue & 0x0100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;

            //STAV
            // SSR RELE 1
            ReadingRegister.Update(channel, realadresamodulu312, 5);


            // After ReadingRegister is switched to register 5, bit n drives BtSSR(n+1) and Popis
            // index n. Example: a value of 0x05 lights SSR1 and SSR3 and reports "1" for indexes 0
            // and 2 and "0" for the rest.
            if ((ReadingRegister.LongValue & 0x0001) > 0)
            {
                BtSSR1.BackColor = System.Drawing.Color.LightGreen;
                // Popis receives the state as the text "1" or "0" together with a zero-based
                // channel index, so it is told about every relay on every tick, whether or not it
                // changed.
                form_popis.Update(channel, realadresamodulu312, "1", 0);
            }
            else
            {
                BtSSR1.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 0);
            }


            // SSR RELE 2
            if ((ReadingRegister.LongValue & 0x0002) > 0)
            {
                BtSSR2.BackColor = System.Drawing.Color.LightGreen;
                form_popis.Update(channel, realadresamodulu312, "1", 1);
            }
            else
            {
                BtSSR2.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 1);
            }

            // SSR RELE 3
            if ((ReadingRegister.LongValue & 0x0004) > 0)
            {
                BtSSR3.BackColor = System.Drawing.Color.LightGreen;
                form_popis.Update(channel, realadresamodulu312, "1", 2);
            }
            else
            {
                BtSSR3.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 2);
            }

            // SSR RELE 4
            if ((ReadingRegister.LongValue & 0x0008) > 0)
            {
                BtSSR4.BackColor = System.Drawing.Color.LightGreen;
                form_popis.Update(channel, realadresamodulu312, "1", 3);
            }
            else
            {
                BtSSR4.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 3);
            }

            // SSR RELE 5
            if ((ReadingRegister.LongValue & 0x0010) > 0)
            {
                BtSSR5.BackColor = System.Drawing.Color.LightGreen;
                form_popis.Update(channel, realadresamodulu312, "1", 4);
            }
            else
            {
                BtSSR5.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 4);
            }

            // SSR RELE 6
            if ((ReadingRegister.LongValue & 0x0020) > 0)
            {
                BtSSR6.BackColor = System.Drawing.Color.LightGreen;
                form_popis.Update(channel, realadresamodulu312, "1", 5);
            }
            else
            {
                BtSSR6.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 5);
            }

            // SSR RELE 7
            if ((ReadingRegister.LongValue & 0x0040) > 0)
            {
                BtSSR7.BackColor = System.Drawing.Color.LightGreen;
                form_popis.Update(channel, realadresamodulu312, "1", 6);
            }
            else
            {
                BtSSR7.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 6);
            }

            // SSR RELE 8
            if ((ReadingRegister.LongValue & 0x0080) > 0)
            {
                BtSSR8.BackColor = System.Drawing.Color.LightGreen;
                form_popis.Update(channel, realadresamodulu312, "1", 7);
            }
            else
            {
                BtSSR8.BackColor = System.Drawing.Color.Empty;
                form_popis.Update(channel, realadresamodulu312, "0", 7);
            }
        }
        #endregion

        #region radek iniciace

        /// <summary>
        /// Maps the chosen baud rate to a code from 10 to 17 and writes it to the high byte at
        /// index 3, leaving the low byte, which holds the new address, untouched.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (allowwrite == true)
            {
                // Text that matches none of the listed rates leaves br at its previous value, so
                // the last valid code is written again.
                if (CbBaudrate.Text == "1200") br = 10;
                if (CbBaudrate.Text == "2400") br = 11;
                if (CbBaudrate.Text == "4800") br = 12;
                if (CbBaudrate.Text == "9600") br = 13;
                if (CbBaudrate.Text == "19200") br = 14;
                if (CbBaudrate.Text == "38400") br = 15;
                if (CbBaudrate.Text == "57600") br = 16;
                if (CbBaudrate.Text == "115200") br = 17;


                // The code is shifted into the high byte: 9600 gives 13, which becomes 0x0D00
                // (3328), written with mask 0xff00.
                UInt16 value = Convert.ToUInt16((br << 8));
                SetMaskValue(0xff00, value, 3);
                // Resetting the background clears any highlight that marks the box as edited.
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Requests EEPROM initialization by writing 0x0010 to index 2, reads the word back and
        /// checks bit 1024 to report success.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            // Clearing the log first means only this attempt's messages remain visible.
            TbInitialization.Text = "";
            TbInitialization.AppendText("Initializating eeprom...\r\n");

            // zápis do chci
            long zapis = 0x0010;
            // The variable has to be created before mStatus can be read or written.
            CreateAndRegisterVariables(2);
            // This read is needed for its attributes output, which SetInt64Value then receives;
            // the fetched number itself is replaced at once by the request value.
            long stav = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.None);
            stav = zapis;
            mStatus.SetInt64Value(ValueSelection.Default, stav, attributes, ValueTransformation.None);
            // WriteItem sends the request before the variable is created again for the read-back.
            mDriver.WriteItem(mStatusItem);

            // cteni z chci
            CreateAndRegisterVariables(2);

            // UpdateItem fetches the device's current word, and only after it is the value
            // checked.
            mDriver.UpdateItem(mStatusItem);

            // The read-back uses the Revert transformation and goes through a string before the
            // bit test below.
            string Status = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Revert).ToString();

            // Bit 1024 (0x0400) set in the read-back counts as success, and only then are the
            // settings reloaded into the form.
            if ((Convert.ToInt32(Status) & 1024) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }


        }

        #endregion

        #region radek celkove zapisy
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }
        #endregion

        #region radek nova adresa
        /// <summary>
        /// Selecting, pressing Return and leaving the field share one check: 1 to 255 is written to
        /// the low byte at index 3 with mask 0xff and remembered in lastvalue.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Out-of-range values such as 0 or 300 restore lastvalue. Text that is not a number,
            // or that overflows Int16 such as 40000, throws and is restored the same way by the
            // catch.
            try
            {
                //control na max adresu
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    // The cast is done only after the range check, so only values from 1 to 255
                    // reach the UInt16 conversion.
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        /// <summary>
        /// Records the text on entry so that a rejected edit can be rolled back to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Only the Return key commits; every other key is ignored here.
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
                            UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                            SetMaskValue(0xff, value, 3);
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
        /// Leaving the field commits it even when Return was never pressed.
        /// </summary>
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
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xff, value, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }

        #endregion

        #region radek timeout
        /// <summary>
        /// Writes the offline time to the low byte at index 6 on a list selection; any conversion
        /// error clears the box instead of restoring lastvalue.
        /// </summary>
        private void CbOfflineTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // Convert.ToUInt16 accepts up to 65535, and nothing here checks for 255 before
                    // the masked write.
                    SetMaskValue(0xff, Convert.ToUInt16(CbOfflineTime.Text), 6);
                }
                catch (Exception)
                {
                    CbOfflineTime.Text = "";
                }
            }
        }

        /// <summary>
        /// lastvalue is the single field shared by all edit boxes, so whichever box was entered
        /// last supplies the rollback value.
        /// </summary>
        private void CbOfflineTime_Enter(object sender, EventArgs e)
        {
            lastvalue = CbOfflineTime.Text;
        }

        private void CbOfflineTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {

                try
                {
                    // The check against 256 keeps the value within the 0xff mask. A negative
                    // number passes this test but then throws in ToUInt16 and is restored by the
                    // catch.
                    if (Convert.ToInt64(CbOfflineTime.Text) < 256)
                    {
                        SetMaskValue(0xff, Convert.ToUInt16(CbOfflineTime.Text), 6);
                        lastvalue = CbOfflineTime.Text;
                    }
                    else
                    {
                        CbOfflineTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    CbOfflineTime.Text = lastvalue;
                }
            }

        }

        private void CbOfflineTime_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box applies the same check as pressing Return, so an edit is
                // committed either way.
                if (Convert.ToInt64(CbOfflineTime.Text) < 256)
                {
                    SetMaskValue(0xff, Convert.ToUInt16(CbOfflineTime.Text), 6);
                    lastvalue = CbOfflineTime.Text;
                }
                else
                {
                    CbOfflineTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                CbOfflineTime.Text = lastvalue;
            }
        }


        #endregion

        #region radek relayindividual
        /// <summary>
        /// Sets bit 8 at index 7 when PWM mode is chosen and clears it when SSR mode is chosen;
        /// relays 2 to 8 use bits 9 to 15 the same way.
        /// </summary>
        private void RbSSRRelay1_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                // Both radio buttons raise CheckedChanged when the selection switches, so this can
                // run twice; each run writes the state currently checked, so the final write
                // matches the selection.
                if (RbPWMRelay1.Checked == true) SetMaskValue(0x0100, 0x0100, 7);
                if (RbSSRRelay1.Checked == true) SetMaskValue(0x0100, 0, 7);
            }
        }

        private void RbSSRRelay2_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbPWMRelay2.Checked == true) SetMaskValue(0x0200, 0x0200, 7);
                if (RbSSRRelay2.Checked == true) SetMaskValue(0x0200, 0, 7);
            }
        }

        private void RbSSRRelay3_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbPWMRelay3.Checked == true) SetMaskValue(0x0400, 0x0400, 7);
                if (RbSSRRelay3.Checked == true) SetMaskValue(0x0400, 0, 7);
            }
        }

        private void RbSSRRelay4_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbPWMRelay4.Checked == true) SetMaskValue(0x0800, 0x0800, 7);
                if (RbSSRRelay4.Checked == true) SetMaskValue(0x0800, 0, 7);
            }
        }

        private void RbSSRRelay5_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbPWMRelay5.Checked == true) SetMaskValue(0x1000, 0x1000, 7);
                if (RbSSRRelay5.Checked == true) SetMaskValue(0x1000, 0, 7);
            }
        }

        private void RbSSRRelay6_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbPWMRelay6.Checked == true) SetMaskValue(0x2000, 0x2000, 7);
                if (RbSSRRelay6.Checked == true) SetMaskValue(0x2000, 0, 7);
            }
        }

        private void RbSSRRelay7_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbPWMRelay7.Checked == true) SetMaskValue(0x4000, 0x4000, 7);
                if (RbSSRRelay7.Checked == true) SetMaskValue(0x4000, 0, 7);
            }
        }

        private void RbSSRRelay8_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                if (RbPWMRelay8.Checked == true) SetMaskValue(0x8000, 0x8000, 7);
                if (RbSSRRelay8.Checked == true) SetMaskValue(0x8000, 0, 7);
            }
        }
        #endregion

        #region radek PWM on time 
        /// <summary>
        /// Checks that the PWM time is between 0.1 and 6553.5 and stores it as tenths at index 8
        /// with a full 16-bit mask.
        /// </summary>
        private void CbPWMTime_Leave(object sender, EventArgs e)
        {
            if (allowwrite == true)
            {
                try
                {
                    // The range bounds match the tenths encoding: 6553.5 times 10 is 65535, the
                    // largest UInt16, and 0.1 gives 1.
                    if ((Convert.ToDouble(CbPWMTime.Text) > 6553.5) ^ (Convert.ToDouble(CbPWMTime.Text) < 0.1))
                    {
                        string message = "Only number <0,1 - 6553,5>";
                        string title = "Warning";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        CbPWMTime.Text = lastvalue;
                    }
                    else
                    {
                        // Example: 12.5 becomes 125. Convert.ToUInt16 rounds a double to the
                        // nearest whole number, so 12.34 is stored as 123.
                        double value = Convert.ToDouble(CbPWMTime.Text) * 10;
                        SetMaskValue(0xffff, Convert.ToUInt16(value), 8);
                    }
                }
                catch (Exception)
                {
                    // A blank box causes a FormatException and is left empty without a warning, so
                    // leaving an empty field writes nothing.
                    if (CbPWMTime.Text == "") { }
                    else
                    {
                        string message = "Only number <0,1 - 6553,5>";
                        string title = "Warning";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        CbPWMTime.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Same check and encoding as on Leave; here a failed conversion restores lastvalue without
        /// showing a warning.
        /// </summary>
        private void CbPWMTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (allowwrite == true)
            {
                if (e.KeyCode == Keys.Return)
                {
                    try
                    {
                        if ((Convert.ToDouble(CbPWMTime.Text) > 6553.5) ^ (Convert.ToDouble(CbPWMTime.Text) < 0.1))
                        {
                            string message = "Only number <0,1 - 6553,5>";
                            string title = "Warning";
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                            CbPWMTime.Text = lastvalue;
                        }
                        else
                        {
                            double value = Convert.ToDouble(CbPWMTime.Text) * 10;
                            SetMaskValue(0xffff, Convert.ToUInt16(value), 8);
                        }
                    }
                    catch (Exception)
                    {
                        // Unlike the Leave handler, this catch restores the previous text even
                        // when the box is blank.
                        CbPWMTime.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Records the PWM time text on entry for rollback after an invalid value.
        /// </summary>
        private void CbPWMTime_Enter(object sender, EventArgs e)
        {
            lastvalue = CbPWMTime.Text;
        }
        

        #endregion

        #region radek SSR ON time
        //
        // Relay 1
        //
        private void CbSSROnTime1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SSR on-times from 0 to 100 are stored as tenths at index 9 for relay 1 and index 10
            // for relay 2, giving raw values from 0 to 1000.
            if (allowwrite == true)
            {
                try
                {
                    // Values above 100 or below 0 get a warning and are rolled back to lastvalue,
                    // which is whatever value an Enter handler recorded last.
                    if ((Convert.ToDouble(CbSSROnTime1.Text) > 100) ^ (Convert.ToDouble(CbSSROnTime1.Text) < 0))
                    {
                        string message = "Only number <0 - 100>";
                        string title = "Warning";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                    else
                    {
                        // Example: 45.5 becomes 455; readnastaveni divides by 10 again, so the
                        // value shows as 45.5.
                        double value = Convert.ToDouble(CbSSROnTime1.Text) *10;
                        SetMaskValue(0xffff, Convert.ToUInt16(value), 9);
                    }
                }
                catch (Exception)
                {
                    // Text that fails to convert is ignored silently when blank, and otherwise
                    // rolled back with a warning.
                    if (CbSSROnTime1.Text == "") { }
                        else
                    {
                        string message = "Only number <0 - 100>";
                        string title = "Warning";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        CbSSROnTime1.Text = lastvalue;
                    }
                }
            }
        }

        //
        // Relay 2
        //
        private void CbSSROnTime2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 2 repeats the relay 1 logic; only the control and the target index 10 change.
            if (allowwrite == true)
            {
                try
                {
                    if ((Convert.ToDouble(CbSSROnTime2.Text) > 100) ^ (Convert.ToDouble(CbSSROnTime2.Text) < 0))
                    {
                        string message = "Only number <0 - 100>";
                        string title = "Warning";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                    else
                    {
                        double value = Convert.ToDouble(CbSSROnTime2.Text) * 10;
                        SetMaskValue(0xffff, Convert.ToUInt16(value), 10);
                    }
                }
                catch (Exception)
                {
                    if (CbSSROnTime2.Text == "") { }
                    else
                    {
                        string message = "Only number <0 - 100>";
                        string title = "Warning";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, buttons);
                        CbSSROnTime2.Text = lastvalue;
                    }
                }
            }
        }
        #endregion

    }
}
