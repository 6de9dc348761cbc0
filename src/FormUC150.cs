/*
 * Reads an FCU-style room controller's settings over Modbus into the form's controls, writes its
 * EEPROM, and handles the form's lifecycle, keys and menu items. Each read registers a block of
 * variables, calls UpdateItem to fetch them from the device, then decodes each 16-bit word after
 * byte swapping. A word is decoded as flag bits, a tenths or hundredths scale, a signed value, or
 * a pair of bytes. The EEPROM write and the register reads share the driver, so ReadingTimer is
 * switched off while the write runs. On load the module address is stored first, the settings are
 * read, and the summary data is registered before the timer starts.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Windows.Forms;

    public partial class FormUC150 : Form
    {
        /// <summary>
        /// Decodes two register blocks into controls; within each block the values are taken from
        /// m100Variables by index, after one UpdateItem.
        /// </summary>
        private void readnastaveni()
        {
            // controllerValues
            this.CreateAndRegisterVariables100(25, 4);

            // UpdateItem must come before the GetInt64 calls, or they would return values from
            // before this read.
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes attribs;
            // Ch_Controller_Settings_Flag_1
            long value = this.m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);

            // Each tested bit selects one button of a pair: set picks the first button and clear
            // picks the second; bits 0x0008 and 0x0040 are not examined.
            if ((value & 0x0001) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }

            if ((value & 0x0002) > 0)
            {
                Rb_ControllerSettings_PresenceMode_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_TempCorr_Relative.Checked = true;
            }

            if ((value & 0x0004) > 0)
            {
                Rb_ControllerSettings_SymbolState_MediaState.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_SymbolState_ValveState.Checked = true;
            }

            if ((value & 0x0010) > 0)
            {
                Rb_ControllerSettings_ValveExercise_ON.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }

            if ((value & 0x0020) > 0)
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }

            if ((value & 0x0080) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            }

            // Ch_Controller_Settings_Pband
            value = this.m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // The proportional band is stored in tenths: a raw 215 shows as "21.5".
            double Rvalue = Convert.ToDouble(value) / 10.0;
            Tb_ControllerSettings_Pband.Text = String.Format("{0:F1}", Rvalue);
            // Ch_Controller_Settings_I_const
            value = this.m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // The integral constant is shown as a whole number with no scaling.
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", value);
            value = this.m100Variables[3].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);

            // further controller settings
            this.CreateAndRegisterVariables100(36, 8);

            // This second UpdateItem fetches the block registered just above, which replaces the
            // indices used by the first block.
            this.mDriver.UpdateItem(this.mStatusItem);
            // temperature sensor correction (signed)
            value = this.m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // Casting to short reinterprets the low 16 bits as signed, so a raw 0xFFCE becomes -50
            // and shows as "-0.50"; without the cast it would read 65486.
            long signedValue = (short)value;
            double RvalueCorr = Convert.ToDouble(signedValue) / 100.0;
            Tb_ControllerSettings_TempSensCorr.Text = String.Format("{0:F2}", RvalueCorr);

            // temperature step and time schedule step
            value = this.m100Variables[2].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // One word holds two settings: for a raw 0x0A32 the low byte 0x32 (50) gives a
            // temperature step of "0.50" and the high byte 0x0A gives a schedule step of "10".
            double RvalueTempStep = Convert.ToDouble(value & 0x00FF) / 100.0;
            Tb_ControllerSettings_TempStep.Text = String.Format("{0:F2}", RvalueTempStep);
            // Masking with 0xFF00 and shifting by 8 moves the high byte down to 0 to 255.
            double RvalueTimeSchedStep = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", RvalueTimeSchedStep);

            // show mode
            value = this.m100Variables[4].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // All three boxes are cleared first so that a bit that is now clear also unchecks a
            // box left from an earlier read.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            if ((value & 0x0001) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((value & 0x0002) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((value & 0x0004) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }

            // show time and edit return time
            value = this.m100Variables[5].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // The low byte is in tenths, so a raw 25 shows as 2.5.
            double RvalueShowTime = Convert.ToDouble(value & 0x00FF) / 10.0;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", RvalueShowTime);
            // The high byte is shown unscaled, unlike the low byte.
            double RvalueEditReturnTime = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", RvalueEditReturnTime);

            // quick edit mode and change over period
            value = this.m100Variables[6].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // Only low-byte values 0, 1 and 2 set the text; any other value leaves the combo box
            // showing what it had before.
            if ((value & 0x00FF) == 0)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((value & 0x00FF) == 1)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            if ((value & 0x00FF) == 2)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }
            // The change-over period is the unscaled high byte of the same word.
            double RvalueChangeOver = Convert.ToDouble((value & 0xFF00) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", RvalueChangeOver);

            // long push time and super long push time
            value = this.m100Variables[7].GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // Both bytes are in tenths: a raw 0x1E0F gives a long push of "1.5" from 15 and a
            // super long push of "3.0" from 30.
            double RvalueLongPush = Convert.ToDouble(value & 0x00FF) / 10.0;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", RvalueLongPush);
            double RvalueSuperLongPush = Convert.ToDouble((value & 0xFF00) >> 8) / 10.0;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", RvalueSuperLongPush);
        }



        /// <summary>
        /// Reads the command word and writes the same value back to the unit, with the periodic
        /// reads paused for the whole exchange.
        /// </summary>
        private void writealltoeeprom()
        {
            // Disabling the timer first keeps its reads from using the driver while the command
            // word is read and written.
            this.ReadingTimer.Enabled = false;

            //odeslat jednotku do servisniho módu
            SetMaskValue(1,1,2);
            // The lock on the form covers the read and write of the command word as a single step.
            // If UpdateItem or WriteItem throws, the lock is released and the timer re-enabled.
            System.Threading.Monitor.Enter(this);
            try
            {
            // ziskat ridici slovo
            this.CreateAndRegisterVariables(15);
            // The current value has to be fetched before it is copied into NewValue, or a stale
            // word would be sent.
            this.mDriver.UpdateItem(this.mStatusItem);  // nacte prikaz
            RuntimeValueAttributes attribs;
            this.value = this.mStatus.GetInt64(ValueSelection.CurrentValue, out attribs, ValueTransformation.SwapBytes);
            // The value read is stored as NewValue with the same byte swap, so the word goes back
            // to the device in its original byte order.
            this.mStatus.SetInt64Value(ValueSelection.NewValue, this.value, attribs, ValueTransformation.SwapBytes);
            // nastavit ridici slovo do jednotky
            this.mDriver.WriteItem(this.mStatusItem);

            }
            catch
            {
                // On failure the exception is rethrown, so the message box and the timer line
                // after the try block are not reached.
                this.ReadingTimer.Enabled = true;
                throw;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }

            // The message box is modal, so the timer stays off until the user confirms it.
            System.Windows.Forms.MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", System.Windows.Forms.MessageBoxButtons.OK);

            this.ReadingTimer.Enabled = true;
        }



        // form routines
        private void FormUC150_Load(object sender, EventArgs e)
        {// nastavit=zjistit channel a modbus adresu
            // The address has to be stored before createresumedata runs, because that method puts
            // it into the summary row.
            realadresamodulu = FormTransferChannel.adress;        // jaký je stanovení adresy modulu v rámci portu 485 -hodnota 1 až 247
            readusermode();
            readsettings();
            // Calling the tab handler directly fills the selected tab as if the user had just
            // switched to it.
            tabControl1_SelectedIndexChanged(sender, e);

            createresumedata();
            // The port is taken from FormMain before the timer starts.
            serialPort1 = FormMain.calibratorport;
            ReadingTimer.Enabled = true;
        }
        /// <summary>
        /// Removes the entries kept for this module by channel and address, so another form can use
        /// the same address later.
        /// </summary>
        private void FormUC150_FormClosed(object sender, FormClosedEventArgs e)
        {
            // uvolnit seriovy port
            frmTransfer.BlockRemove(realadresamodulu);
            Popis Popisek = new Popis();
            Popisek.Remove(channel, realadresamodulu);
        }

        private void FormUC150_Activated(object sender, EventArgs e)
        {
            // DoEvents runs only when the form is activated while minimized, letting pending
            // window messages be processed.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                System.Windows.Forms.Application.DoEvents();
            }

        }
        /// <summary>
        /// F5 rereads the settings and refreshes both tab controls, F8 writes to EEPROM, and F1
        /// opens the help file that sits next to the executable.
        /// </summary>
        private void FormUC150_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                tabControl1_SelectedIndexChanged(sender, e);
                tabControl2_SelectedIndexChanged(sender, e);
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                System.Windows.Forms.Help.ShowHelp(this, (Application.StartupPath + "\\modcomtool.chm"), System.Windows.Forms.HelpNavigator.TopicId, "400");
            }

        }
        //--------------------------------------------------------------------------

        private void createresumedata()
        {
            // Row 0 holds the channel, address, window title and the name count "8"; row 1 holds
            // the eight data names; row 2 is left null.
            string[,] velikost = new string[3, 8];
            velikost[0, 0] = channel.ToString();
            velikost[0, 1] = realadresamodulu.ToString();
            velikost[0, 2] = this.Text;          // jaké je type unitu 
            velikost[0, 3] = "8";              // kolik má moduší obecně
            velikost[1, 0] = "DOHEAT";                // obecná jména
            velikost[1, 1] = "PIDOUTHEAT";
            velikost[1, 2] = "PIDOUTCOOL";
            velikost[1, 3] = "ACTUALTEMP";
            velikost[1, 4] = "ACTUALOUTTEMP";
            velikost[1, 5] = "UPTIME";
            velikost[1, 6] = "HEATREQUEST";
            velikost[1, 7] = "COOLREQUEST";
            // The array is handed to the shared summary in FormMain, which is how this module
            // appears there.
            FormMain.FormResume.Add(velikost);

        }
        //----------------------------------------------------------------------------------------
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same path as the F8 key.
            this.writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal graph window.
            graph_demo.FormGraph mform = new graph_demo.FormGraph();
            mform.Show();
        }
    }
}
