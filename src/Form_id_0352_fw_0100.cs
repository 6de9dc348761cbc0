/*
 * Runs a Windows Forms settings window for one Modbus controller module. On load it stores the
 * module address from FormTransferChannel, calls its reading routines, adds a summary entry to the
 * main form and starts a reading timer. Settings are read by registering variables on mStatusItem,
 * calling UpdateItem on the driver, and turning bit flags, packed bytes and scaled integers into
 * radio buttons, check boxes and text boxes. Writing to EEPROM pauses the timer, reads register
 * 0x0f and writes the value back while holding the form's monitor, then asks the user to reboot
 * the controller. Closing the form removes this module's address from the transfer and channel
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

// 352-0100 FW v100

namespace Caldelio
{
    public partial class Form_id_0352_fw_0100 : Form
    {
        /// <summary>
        /// Single register that writealltoeeprom sets up with CreateAndRegisterVariables, reads and
        /// writes back.
        /// </summary>
        Int64CommunicationVariable mStatus;                            // mStatus - ESG Variable
        /// <summary>
        /// Register block that readnastaveni reads by index, from 0 up to one less than the count
        /// passed to CreateAndRegisterVariables100.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Driver item the variables are registered on; UpdateItem fills their values from the
        /// device and WriteItem sends their working values.
        /// </summary>
        UpdaterItem mStatusItem;                            // mStatusItem - Updater Item
        FormTransferChannel frmTransfer;
        ModbusUpdateDriver mDriver;                    // mDriver - modbus driver
        int channel;
        /// <summary>
        /// Module address copied from FormTransferChannel.adress on load; it keys the summary entry
        /// and the cleanup in FormClosed.
        /// </summary>
        int realadresamodulu;
        /// <summary>
        /// Holds the last value read from mStatus in writealltoeeprom.
        /// </summary>
        Int64 value;
        private TextBox Tb_ControllerSettings_SuperLongPushTime;
        private TextBox Tb_ControllerSettings_Iconst;
        private TextBox Tb_ControllerSettings_LongPushTime;
        private TextBox Tb_ControllerSettings_Pband;
        private TextBox Tb_ControllerSettings_TimeSchedStep;
        private TextBox Tb_ControllerSettings_EditReturnTime;
        private TextBox Tb_ControllerSettings_ShowTime;
        private RadioButton Rb_ControllerSettings_PresenceMode_TempCorr_Absolute;
        private RadioButton Rb_ControllerSettings_PresenceMode_TempCorr_Relative;
        private RadioButton Rb_ControllerSettings_PresenceMode_Residential;
        private RadioButton Rb_ControllerSettings_PresenceMode_Hotel;
        /// <summary>
        /// Enabled at the end of loading and turned off for the whole EEPROM write, including while
        /// its message box is open.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private CheckBox Chb_ControllerSettings_ShowMode_Time;
        private CheckBox Chb_ControllerSettings_ShowMode_OutTemp;
        private CheckBox Chb_ControllerSettings_ShowMode_Temp;
        private ComboBox Cb_ControllerSettings_QuickEditMode;
        private TextBox Tb_ControllerSettings_TempStep;
        private TextBox Tb_ControllerSettings_TempSensCorr;
        private RadioButton Rb_ControllerSettings_ValvePolarity_NC;
        private RadioButton Rb_ControllerSettings_ValvePolarity_NO;
        private RadioButton Rb_ControllerSettings_ValveExercise_ON;
        private RadioButton Rb_ControllerSettings_ValveExercise_Off;
        private TextBox Tb_ControllerSettings_ChangeOverPeriod;
        private System.IO.Ports.SerialPort serialPort1;
        private RadioButton Rb_ControllerSettings_RegulationType_OnOff;
        private RadioButton Rb_ControllerSettings_RegulationType_PI;
        private RadioButton Rb_ControllerSettings_SymbolState_ValveState;
        private RadioButton Rb_ControllerSettings_SymbolState_MediaState;



        /// <summary>
        /// Reads two register blocks and shows them in the settings controls. Each block is
        /// registered first and then refreshed with UpdateItem, so the indices read afterwards
        /// refer to that block.
        /// </summary>
        private void readnastaveni()
        {
           
            //****** USERS SETTINGS ***********
            CreateAndRegisterVariables100(0x19 , 4);
            // Reads the registered block from the device; without this call the GetInt64 calls
            // below would not return device values.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes mAttribute;
            Int64 valuemask;
            // Each bit chooses one of a pair of radio buttons, and bits 0x08 and 0x40 are ignored.
            // For example, 0x91 selects Residential, Relative, ValveState, exercise ON, NC and
            // OnOff.
            valuemask = m100Variables[0].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            if ((valuemask & 0x01) > 0)
            {
                Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((valuemask & 0x02) > 0)
            {
                Rb_ControllerSettings_PresenceMode_TempCorr_Absolute.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_TempCorr_Relative.Checked = true;
            }
            if ((valuemask & 0x04) > 0)
            {
                Rb_ControllerSettings_SymbolState_MediaState.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_SymbolState_ValveState.Checked = true;
            }
            if ((valuemask & 0x10) > 0)
            {
                Rb_ControllerSettings_ValveExercise_ON.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValveExercise_Off.Checked = true;
            }
            if ((valuemask & 0x20)  > 0 )
            {
                Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_ValvePolarity_NC.Checked = true;
            }
            if ((valuemask & 0x80) > 0)
            {
                Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_RegulationType_PI.Checked = true;
            } 
            valuemask = m100Variables[1].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            double tempvalue;
            // P-band is kept in tenths: a raw 25 is shown as 2.5.
            tempvalue = Convert.ToDouble(valuemask ) / 10 ;
            Tb_ControllerSettings_Pband.Text = String.Format("{0:F1}", tempvalue);
            valuemask = m100Variables[2].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", valuemask);
            valuemask = m100Variables[3].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);

            // Second block of eight registers from 0x24. Indices 1 and 3 are not read below.
            CreateAndRegisterVariables100(0x24 , 8);
            mDriver.UpdateItem(mStatusItem);
            valuemask = m100Variables[0].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            Int64 tempadress;
            // Casting to Int16 keeps the low 16 bits as a signed value, so a raw 0xFFCE becomes
            // -50 and is shown as -0.50.
            tempadress = (Int16)valuemask;
            tempvalue = Convert.ToDouble(tempadress) / 100;
            Tb_ControllerSettings_TempSensCorr.Text = String.Format("{0:F2}", tempvalue);
            valuemask = m100Variables[2].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            Int64 tempbaudrate;
            tempbaudrate = (Int64 )valuemask;
            // One register packs two values. The low byte is the temperature step in hundredths
            // and the high byte is the schedule step. A raw 0x0F32 gives 0.50 and 15.
            tempvalue = Convert.ToDouble(tempbaudrate & 0xff) / 100;
            Tb_ControllerSettings_TempStep.Text = String.Format("{0:F2}", tempvalue);
            tempvalue = Convert.ToDouble((tempbaudrate & 0xff00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", tempvalue);
            valuemask = m100Variables[4].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            // All three boxes are cleared first, so a bit that is now off does not leave a box
            // checked from an earlier read.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            if ((valuemask & 0x01) > 0)
            {
                Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            }
            if ((valuemask & 0x02) > 0)
            {
                Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            }
            if ((valuemask & 0x04) > 0)
            {
                Chb_ControllerSettings_ShowMode_Time.Checked = true;
            }
            valuemask = m100Variables[5].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            Int64 tempScreen;
            tempScreen = (Int64)valuemask;
            // The low byte is the show time in tenths and the high byte is the edit return time in
            // whole units. A raw 0x0A32 gives 5.0 and 10.
            tempvalue = Convert.ToDouble(tempScreen & 0xff) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", tempvalue);
            tempvalue = Convert.ToDouble((tempScreen & 0xff00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", tempvalue);
            valuemask = m100Variables[6].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            // Low byte 0, 1 or 2 picks the quick edit mode text. Any other value leaves the combo
            // box text unchanged. The high byte is the change-over period, so 0x0301 gives
            // Presence and 3.
            if ((valuemask & 0xff) == 0 )
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((valuemask & 0xff) == 1)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }
            if ((valuemask & 0xff) == 2)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Fan mode";
            }
            tempvalue = Convert.ToDouble((valuemask & 0xff00) >> 8);
            Tb_ControllerSettings_ChangeOverPeriod.Text = String.Format("{0:F0}", tempvalue);
            valuemask = m100Variables[7].GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            // Both push times are in tenths: 0x3214 gives a long push of 2.0 and a super long push
            // of 5.0.
            tempvalue = Convert.ToDouble(valuemask & 0xff) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", tempvalue);
            tempvalue = Convert.ToDouble((valuemask & 0xff00) >> 8)/ 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", tempvalue);
            
        }

        private void writealltoeeprom()
        {
            // The timer stays off until the user closes the message box, so periodic reading
            // cannot run during the write.
            ReadingTimer.Enabled = false;
            SetMaskValue(1, 1, 2);
            // The register is read and written while the form's monitor is held, so other code
            // that locks this form cannot run in between.
            Monitor.Enter(this);
            CreateAndRegisterVariables(0x0f);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes mAttribute;
            // The current device value is read and written back unchanged as the working value,
            // and WriteItem then sends it to the device.
            value = mStatus.GetInt64(ValueSelection.Value, out mAttribute, ValueTransformation.Swap);
            mStatus.SetInt64Value(ValueSelection.WorkingValue, value, mAttribute, ValueTransformation.Swap);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this);
            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;
            // Displays the MessageBox.
            result = MessageBox.Show(message, caption, buttons);
            // Periodic reading resumes only after the user acknowledges the message.
            ReadingTimer.Enabled = true;
        }

 
        private void FormUC150_Load(object sender, EventArgs e)
        {
            // The address is taken before anything else, because the summary entry and the close
            // cleanup both use it.
            realadresamodulu = FormTransferChannel.adress;
            readusermode();
            readsettings();
            // Refreshes the first tab's contents once, just as a selection change would.
            tabControl1_SelectedIndexChanged(sender, e);
            createresumedata();
            // Uses the port that the main form holds as calibratorport.
            serialPort1 = FormMain.calibratorport;
            // The timer is started last, so periodic reads begin only after the first reads and
            // the summary entry are done.
            ReadingTimer.Enabled = true;
        }

        private void FormUC150_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases this module's address from the transfer form and from the channel list.
            frmTransfer.BlockRemove(realadresamodulu);
            Popis popiskanalu = new Popis();
            popiskanalu.Remove(channel, realadresamodulu);
        }

        private void FormUC150_Activated(object sender, EventArgs e)
        {
            // When the form is activated while minimized, pending window messages are processed.
            if (WindowState == FormWindowState.Minimized)
                Application.DoEvents();

        }

        private void FormUC150_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reads the settings again and refreshes both tab pages. F8 writes to EEPROM. F1
            // opens help topic 400.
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
                // The help file is looked up in the application's startup folder.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");                
            }
        }

        private void  createresumedata()
        {
            // Row 0 holds channel, address, window title and the name count. Row 1 holds the eight
            // data names. Row 2 is left unset.
            String[,] infopole = new String[3,8];

            infopole[0, 0] = channel.ToString();
            infopole[0, 1] = realadresamodulu.ToString();
            infopole[0, 2] = this.Text;
            // "8" matches the number of names placed in row 1.
            infopole[0, 3] = "8";

            infopole[1, 0] = "DOHEAT";
            infopole[1, 1] = "PIDOUTHEAT";
            infopole[1, 2] = "PIDOUTCOOL";
            infopole[1, 3] = "ACTUALTEMP";
            infopole[1, 4] = "ACTUALOUTTEMP";
            infopole[1, 5] = "UPTIME";
            infopole[1, 6] = "HEATREQUEST";
            infopole[1, 7] = "COOLREQUEST";

            FormMain.FormResume.Add(infopole);
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new, non-modal graph window opens on each click.
            graph_demo.FormGraph frm = new graph_demo.FormGraph();
            frm.Show();
        }


    }
}
