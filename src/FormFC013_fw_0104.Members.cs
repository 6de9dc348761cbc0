/*
 * Backs a Modbus configuration window for one station. It opens a driver on the channel chosen in
 * FormTransferChannel, reads identity, address, baud rate and mode registers into controls, and
 * writes address and EEPROM commands back. Reads go through CreateAndRegisterVariables100, which
 * rebuilds m100Variables and mStatusItem for a run of registers. Writes go through SetMaskValue, a
 * read-modify-write of the single register built by CreateAndRegisterVariables. Both helpers
 * replace mStatus and mStatusItem, so each caller registers, updates and reads its values in one
 * sequence before the next helper call. Load fixes the station address that every register map
 * uses as its StationNumber.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFC013_fw_0104
    {
        /// <summary>
        /// These are the firmware numbers readfirmware treats as supported. Any other value read
        /// from register 1 turns the firmware box red and shows a warning.
        /// </summary>
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>() { 104 };
        /// <summary>
        /// This is the shared out target for the GetInt64 calls in the read methods, so it holds
        /// the attributes of whichever read ran last.
        /// </summary>
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Holds the baud rate code that readbaudrate takes from the high byte of register 3.
        /// </summary>
        private int br;
        private string casmin;
        private string cassec;
        /// <summary>
        /// Indexes FormMain.COMCHANNEL and the channel arrays of FormTransferChannel. It is set in
        /// the constructor before the driver is opened.
        /// </summary>
        private int channel;
        private int den;
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// A new array is made on every CreateAndRegisterVariables100 call; element i holds
        /// register startadress + i of the latest run.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Both CreateAndRegisterVariables (a single register for SetMaskValue) and
        /// CreateAndRegisterVariables100 (the first register of a run) replace this, so it only
        /// describes the last map built.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Callers update or write through this item, so it must be used before the next helper
        /// call rebuilds it.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Holds the address the station reports in the low byte of register 3. readaddress
        /// compares it with realadresamoduluFC013.
        /// </summary>
        private int readadresamoduluFC010;
        /// <summary>
        /// This is the station number placed in every ModbusHWAddress, set in Load from
        /// FormTransferChannel.adress.
        /// </summary>
        private int realadresamoduluFC013;
        /// <summary>
        /// SetMaskValue and readbaudrate both use this as scratch, and each assigns it before
        /// reading it.
        /// </summary>
        private long value;

        /// <summary>
        /// Remembers the text on entry so a rejected value can be put back.
        /// </summary>
        private void CbNewAdress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        private void CbNewAdress_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key commits here. The checks match the Leave and SelectedIndexChanged
            // handlers.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Accepts 1 to 255. Text that is not a number, or lies outside Int16, makes
                    // Convert.ToInt16 throw and the catch restores lastvalue. A negative number
                    // passes this test, but Convert.ToUInt16 below throws, so "-5" is also
                    // restored.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                        // Mask 0xFF replaces only the low byte of register 3, which readaddress
                        // reads as the address. The high byte, which readbaudrate reads as the
                        // baud code, is kept: 0x0D05 with new address 7 becomes 0x0D07.
                        SetMaskValue(0xFF, adresamoduluFC010, 3);
                        // lastvalue moves only after the write call, so a later rejected entry
                        // reverts to the address just set.
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same check and write when focus leaves the box, so a value already committed
        /// with Enter is written to register 3 a second time.
        /// </summary>
        private void CbNewAdress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, adresamoduluFC010, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Runs when the value comes from the drop-down list, with the same 1 to 255 check and
        /// write to register 3.
        /// </summary>
        private void CbNewAdress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) == 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 adresamoduluFC010 = Convert.ToUInt16(CbNewAddress.Text);
                    SetMaskValue(0xFF, adresamoduluFC010, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        /// <summary>
        /// Builds a one-register map at register for a read-modify-write. It is read with
        /// ReadHoldingRegisters and quantity 1, and written back at the same address with
        /// WriteMultipleRegisters. Each call replaces mStatus and mStatusItem and registers a new
        /// one-item list with mDriver.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable(String.Empty, String.Empty,
                ValueAccess.ReadWrite, 0, Guid.Empty);
        
        
            UpdaterItemsList itemsBitsList = new UpdaterItemsList();
        
            ModbusHWAddress addressBitsHA = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException for a station number above 255.
            addressBitsHA.StationNumber = System.Convert.ToByte(realadresamoduluFC013);
            addressBitsHA.AnalogType = AnalogType.HoldingRegister;
            addressBitsHA.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            addressBitsHA.ReadStartingAddress = register;
            addressBitsHA.ReadQuantityInputs = 1;
            addressBitsHA.WriteStartingAddress = register;
            addressBitsHA.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
        
        
            mStatus.CommunicationParameters = addressBitsHA;
            mStatusItem = new UpdaterItem(mStatus);
            itemsBitsList.Add(mStatusItem);
            mDriver.RegisterData(itemsBitsList);
        
        }

        /// <summary>
        /// Maps a run of length registers from startadress into a fresh m100Variables array and
        /// points mStatus and mStatusItem at the first of them. All items are registered with
        /// mDriver as one list.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new Int64CommunicationVariable[length];
        
            UpdaterItemsList data = new UpdaterItemsList();
        
            for (int i = 0; i < length; i++)
            {
        
                // mStatus is built only on the first pass, so it gets the same address object as
                // m100Variables[0] below.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite);
                }
        
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite);
        
                ModbusHWAddress adress = new ModbusHWAddress();
        
                adress.StationNumber = Convert.ToByte(realadresamoduluFC013);
                adress.AnalogType = AnalogType.UnsignedInt;
                adress.ReadFunctionCode = FunctionCode.ReadOutputRegisters;
                adress.ReadStartingAddress = startadress + i;
                // Each element asks for the rest of the run from its own register. With
                // startadress 53 and length 24, element 0 reads 53 with quantity 24 and element 23
                // reads 76 with quantity 1. Element 0, and mStatus with it, therefore covers the
                // whole run, and mStatus is the item callers update.
                adress.ReadQuantityInputs = length - i;
        
                if (i == 0)
                {
                    // mStatus shares this address with m100Variables[0]. mStatusItem is added to
                    // the list ahead of that element's own item.
                    mStatus.CommunicationParameters = adress;
                    mStatusItem = new UpdaterItem(mStatus);
                    data.Add(mStatusItem);
                }
        
                m100Variables[i].CommunicationParameters = adress;
        
                UpdaterItem b = new UpdaterItem(m100Variables[i]);
                data.Add(b);
            }
        
            // Registers every item of the run in one call. A length of 0 registers an empty list,
            // leaves m100Variables empty and leaves mStatus and mStatusItem as they were.
            mDriver.RegisterData(data);
        }

        /// <summary>
        /// Pumps pending window messages when the form is activated while minimized.
        /// </summary>
        private void FormFC010_Activated(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Removes this station from frmTransfer's block and from Popis, using the same channel and
        /// station address the window was opened with.
        /// </summary>
        private void FormFC010_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(realadresamoduluFC013);
        
            Popis popis = new Popis();
            popis.Remove(this.channel, this.realadresamoduluFC013);
        }

        /// <summary>
        /// F5 rereads everything, as the refresh menu item does. F8 writes to EEPROM, F9 calls
        /// reset, and F1 opens help topic 400 of modcomtool.chm in the application folder.
        /// </summary>
        private void FormFC010_KeyDown(object sender, KeyEventArgs e)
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
        
            if (e.KeyCode == Keys.F9)
            {
                reset();
            }
        
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        private void FormFC010_Load(object sender, EventArgs e)
        {
            // This must come first, because every register map built by the read methods below
            // uses it as StationNumber. readusermode runs again inside readsettings.
            realadresamoduluFC013 = FormTransferChannel.adress;
        
            readusermode();
            readsettings();
            // Adds this window's signal list to FormMain.FormResume, once, at load.
            createresumedata();
            serialPort1 = FormMain.calibratorport;
        
            // The timer starts last, after the controls hold the values read above.
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Reinterprets the mask bits as Int64 and forwards them. The cast is unchecked here, so a
        /// mask with the top bit set becomes negative but still clears the same bits.
        /// </summary>
        private void SetMaskValue(UInt64 mask, Int64 setvalue, int adresa)
        {
            SetMaskValue((Int64)mask, setvalue, adresa);
        }

        /// <summary>
        /// Performs a read-modify-write of one holding register at adresa. Only bits set in mask
        /// are cleared before setvalue is ORed in. setvalue itself is not masked, so any of its
        /// bits outside mask are set too. Mask 0 with setvalue 0 writes the register back
        /// unchanged.
        /// </summary>
        void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
        
            RuntimeValueAttributes valueAttributes;
            // The Original value is the one the update just fetched. A failed read is caught by
            // the quality check below, and then nothing is written.
            value = mStatus.GetInt64(ValueSelection.Original, out valueAttributes);
        
            // Only the DriverError bit of the quality flags is tested, so other quality bits do
            // not stop the write.
            bool qualityBad = ((int)valueAttributes.Quality & (int)(AttributesQuality.DriverError)) ==
                (int)AttributesQuality.DriverError;
            if (qualityBad)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
        
                result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // With mask 0x0001 and setvalue 1, register value 0x0004 becomes (0x0004 & ~1) | 1
                // = 0x0005.
                value &= ~mask;
                value |= setvalue;
        
                // The result goes into EditValue with the attributes from the read. WriteItem then
                // sends it with the write function set in CreateAndRegisterVariables.
                mStatus.SetInt64Value(ValueSelection.EditValue, value, valueAttributes);
                mDriver.WriteItem(mStatusItem);
            }// else
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last argument is false here and true in the open setting file handler. Both
            // handlers pass the module label, station address and channel.
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC013, channel, false);
            frmChild.Show();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmChild = new graph_demo.FormGraph();
            frmChild.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList frmChild = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluFC013, channel, true);
            frmChild.Show();
        }

        /// <summary>
        /// Runs the reads in the order firmware, module id, address, baud rate, user mode and
        /// settings, with allowwrite false while they fill the controls.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
        
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
        
            // Station addresses above 1 disable the initialization group. At 1 or below, its
            // enabled state is left as it was.
            if (realadresamoduluFC013 > 1)
            {
                GbInitialization.Enabled = false;
            }
        
            allowwrite = true;
        }

        /// <summary>
        /// Follows the same refresh sequence as the F5 key.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
            tabControl1_SelectedIndexChanged(sender, e);
            tabControl2_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Reads the same 84 schedule registers into SCHEDULE[54] to SCHEDULE[137], and the same
        /// six setpoints, in processed form with scaling and limiting, then opens the editor. Each
        /// SCHEDULE index is one above its register, so register 125 goes to SCHEDULE[126].
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Locks the form while m100Variables is reused for four runs and SCHEDULE is filled
            // and sorted. The lock is released before the setpoint run at register 11.
            System.Threading.Monitor.Enter(this);
            
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);                        
            RuntimeValueAttributes lvaRuntimeAttributes;
            SCHEDULE[54] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[55] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[56] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[57] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[58] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[59] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[60] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[61] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[62] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[63] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[64] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[65] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[66] = (m100Variables[12] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[67] = (m100Variables[13] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[68] = (m100Variables[14] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[69] = (m100Variables[15] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[70] = (m100Variables[16] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[71] = (m100Variables[17] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[72] = (m100Variables[18] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[73] = (m100Variables[19] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[74] = (m100Variables[20] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[75] = (m100Variables[21] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[76] = (m100Variables[22] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[77] = (m100Variables[23] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
        
            
            // Registers 77 to 100 replace the previous array, so the values above were copied out
            // first.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);                                    
            SCHEDULE[78] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[79] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[80] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[81] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[82] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[83] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[84] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[85] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[86] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[87] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[88] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[89] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[90] = (m100Variables[12] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[91] = (m100Variables[13] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[92] = (m100Variables[14] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[93] = (m100Variables[15] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[94] = (m100Variables[16] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[95] = (m100Variables[17] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[96] = (m100Variables[18] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[97] = (m100Variables[19] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[98] = (m100Variables[20] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[99] = (m100Variables[21] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[100] = (m100Variables[22] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[101] = (m100Variables[23] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
        
        
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);                                 
            SCHEDULE[102] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[103] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[104] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[105] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[106] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[107] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[108] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[109] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[110] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[111] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[112] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[113] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[114] = (m100Variables[12] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[115] = (m100Variables[13] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[116] = (m100Variables[14] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[117] = (m100Variables[15] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[118] = (m100Variables[16] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[119] = (m100Variables[17] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[120] = (m100Variables[18] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[121] = (m100Variables[19] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[122] = (m100Variables[20] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[123] = (m100Variables[21] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[124] = (m100Variables[22] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[125] = (m100Variables[23] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
        
        
        
            // The last run is 12 registers, 125 to 136, so only m100Variables[0] to [11] exist
            // here.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);                                 
            SCHEDULE[126] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[127] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[128] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[129] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[130] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[131] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[132] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[133] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[134] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[135] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[136] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[137] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            
            // Sorting happens only after every one of the 84 entries is in place.
            sortprogram();
        
            System.Threading.Monitor.Exit(this);
        
            Grafy.FormTimeprogram.programtype = "HeatCool";     // změna typu programu ----> Topení a chlazení
        
            // Reads registers 11 to 19; elements 3 to 8, registers 14 to 19, are the six
            // setpoints.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);                                 
            // The Int16 cast reads the low 16 bits as signed before the division by 100, so raw
            // 65336 gives -2.00 and raw 2150 gives 21.50.
            long dayHeating = (Int16)m100Variables[3].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
            long nightHeating = (Int16)m100Variables[4].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
            long depressionHeating = (Int16)m100Variables[5].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
            long dayCooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
            long nightCooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
            long depressionCooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;
        
        
            // The editor gets the same station address, driver and SCHEDULE as this form, through
            // its statics.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC013;
            Grafy.FormTimeprogram.module = "FC";
        
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
        
            // The editor opens modeless with no owner, so this handler returns while it stays
            // open.
            Grafy.FormTimeprogram New = new Grafy.FormTimeprogram();
            New.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Stops ReadingTimer so its ticks cannot run between the two writes. It then sets bit 0 of
        /// register 2 and rewrites register 3 unchanged (mask 0, value 0). The timer stays off
        /// until the notice is closed.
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
        /// Builds a 3 by 13 table for FormMain.FormResume. Row 0 holds the channel, station
        /// address, window title and the count 13, which matches the 13 signal names in row 1. Row
        /// 2 is left unfilled.
        /// </summary>
        private void createresumedata()
        {
            string[,] zaznam = new string[3, 13];
            zaznam[0, 0] = channel.ToString();
            zaznam[0, 1] = realadresamoduluFC013.ToString();
            zaznam[0, 2] = this.Text;
            zaznam[0, 3] = "13";
            zaznam[1, 0] = "DI1";
            zaznam[1, 1] = "DI2";
            zaznam[1, 2] = "OUTHEAT";
            zaznam[1, 3] = "OUTCOOL";
            zaznam[1, 4] = "OUTFAN1";
            zaznam[1, 5] = "OUTFAN2";
            zaznam[1, 6] = "OUTFAN3";
            zaznam[1, 7] = "PIDOUTHEAT";
            zaznam[1, 8] = "PIDOUTCOOL";
            zaznam[1, 9] = "FANSPEED";
            zaznam[1, 10] = "UCCOMSTATE";
            zaznam[1, 11] = "ACTUALTEMP";
            zaznam[1, 12] = "ACTUALOUTTEMP";
            FormMain.FormResume.Add(zaznam);
        }

        private void readaddress()
        {
            // Reads registers 2 and 3. Element 0 is the status word, and the low byte of element 1
            // is the address the station reports.
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
        
            long stavy = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            long readadress = m100Variables[1].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            readadresamoduluFC010 = Convert.ToInt32(readadress & 0xFF);
        
            // Bit 0x0100 of register 2 marks the INIT state in yellow. Otherwise the box turns red
            // when the reported address differs from the station address used for the read, for
            // example 5 reported while reading station 7.
            if ((stavy & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamoduluFC010) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
        
            else {
        
                TbAddress.Text = Convert.ToString(readadresamoduluFC010);
                TbAddress.BackColor = SystemColors.Control;
        
                if (readadresamoduluFC010 != realadresamoduluFC013)
                {
                    TbAddress.BackColor = Color.Red;
                }
        
            }
        
            // CbNewAddress always gets the bare reported address, without the " (INIT)" suffix.
            CbNewAddress.Text = Convert.ToString(readadresamoduluFC010);
        }

        private void readbaudrate()
        {
            // The high byte of register 3 is a baud code: 10 to 17 map to 1200 through 115200, so
            // 0x0D05 gives 13 and "9600". Codes outside 10 to 17 leave the text of CbBaudrate as
            // it was.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
        
            value = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
            br = Convert.ToInt16((value & 0xFF00) >> 8);
        
            if (br == 10)
            {
                CbBaudrate.Text = "1200";
            }
            else if (br == 11)
            {
                CbBaudrate.Text = "2400";
            }
            else if (br == 12)
            {
                CbBaudrate.Text = "4800";
            }
            else if (br == 13)
            {
                CbBaudrate.Text = "9600";
            }
            else if (br == 14)
            {
                CbBaudrate.Text = "19200";
            }
            else if (br == 15)
            {
                CbBaudrate.Text = "38400";
            }
            else if (br == 16)
            {
                CbBaudrate.Text = "57600";
            }
            else if (br == 17)
            {
                CbBaudrate.Text = "115200";
            }
        }

        private void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);
        
            // Register 1 holds the firmware number. On a DriverError the method returns before the
            // supported check.
            int fw = Convert.ToInt32(m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated));
            if (((int)attributes.Quality & (int)(AttributesQuality.DriverError)) == (int)AttributesQuality.DriverError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
        
            if (fwlist.Contains(fw))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
        
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                
                result = MessageBox.Show(message, caption, buttons);
        
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");
            }
        
            LbFirmware.Text = "Firmware: ";
            // The number is shown in decimal and hex, so 104 appears as "104 (68)".
            TbFirmwareHex.Text = Convert.ToString(fw) + " (" + String.Format("{0:X}", fw) + ")";
        }

        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
        
            // Register 0 is the module id. Only 1280, shown as "1280 (500)", keeps the control
            // colour and sets the text of LbModul; any other value turns the box red.
            long modul = m100Variables[0].GetInt64(0, out attributes, ValueTransformation.Calibrated);
        
            if (modul == 1280)
            {
                string[] vcname = this.Text.Split('(');
        
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(modul) + " (" + String.Format("{0:X}", modul) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Turns allowwrite off around presencemode and allowedmodes and back on at the end. When
        /// called from readsettings, it leaves the flag true before readsettings reaches its own
        /// final step.
        /// </summary>
        private void readnastaveni()
        {
            allowwrite = false;
        
            presencemode();
            allowedmodes();
        
            allowwrite = true;
        }

        /// <summary>
        /// Sets the window size and visible controls from FormMain.programuser. "lite" hides baud
        /// rate, initialization and the size buttons, "service" shows all of them, and "user" shows
        /// all but initialization. Any other value changes nothing.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 515);
        
                LbBaudrate.Visible = false;
                CbBaudrate.Visible = false;
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(715, 640);
        
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(715, 515);
        
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }
        }

        public FormFC013_fw_0104(FormTransferChannel frmTransfer)
        {
            // channel is read from FormTransferChannel.kanal before the driver setup, which
            // indexes the channel tables with it.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Picks the channel type from FormMain.COMCHANNEL[channel, 0]. Serial uses mSerialChannel,
        /// while TCPGate and TCP both use mTCPChannel and show the uptime label. For any other
        /// string no driver is created here. The telegram limit is FormTransferChannel.timeout
        /// taken as milliseconds, so 1000 gives one second.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }//==Serial
        
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcpgate
            // Plain TCP is set up exactly as TCPGate, on the same mTCPChannel slot.
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
                toolStripStatusUPTIME.Visible = true;
            }//tcp
        
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration =
                 TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }
    }
}
