/*
 * Reads and edits the basic settings of one Modbus module on the channel picked in
 * FormTransferChannel. The constructor builds a ModbusUpdateDriver for the channel's transport.
 * Load takes the station address, reads registers 0 to 3 (module id, firmware, INIT flag, address
 * and baud code) and adds a summary row to FormMain.FormResume; closing removes that row and the
 * transfer block. Address and baud edits are read-modify-write updates of register 3 through
 * SetMaskValue, and "write all to eeprom" sets bit 0 of register 2. The allowwrite flag keeps the
 * read pass from writing back the values it puts into the combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Modbus_Poll_CS;


namespace Caldelio
{
    public partial class FormDefaultModule : Form
    {
        /// <summary>
        /// Single-register variable used by SetMaskValue and readfirmware. It is replaced on every
        /// CreateAndRegisterVariables or CreateAndRegisterVariables100 call, so it refers to the
        /// most recent registration.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// Block of variables from the last CreateAndRegisterVariables100 call. Index i maps to
        /// register startadress + i.
        /// </summary>
        Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Owning transfer form, used on close to drop this module's block and passed on to the
        /// register list forms.
        /// </summary>
        FormTransferChannel frmTransfer;

        /// <summary>
        /// Stays null until CreateAndOpenChannelAndDriver finds a matching channel type. All reads
        /// and writes in this form go through it.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Updater item wrapping mStatus. Passing it to UpdateItem or WriteItem makes the driver
        /// read or write the registers in mStatus's hardware address.
        /// </summary>
        UpdaterItem mStatusItem;
        /// <summary>
        /// Quality attributes from the last read into this field. SetMaskValue tests them and hands
        /// them back unchanged with the written setpoint.
        /// </summary>
        RuntimeValueAttributes attributes;


        /// <summary>
        /// Serial port names taken once, when the form object is constructed.
        /// </summary>
        String[] ports = SerialPort.GetPortNames();

        /// <summary>
        /// Modbus station number used for every request, copied from FormTransferChannel.adress in
        /// Form100_Load. It is 0 until Load runs, so the read methods must not be called before
        /// that.
        /// </summary>
        int realadresamodulu100;
        /// <summary>
        /// Address the module reports about itself: the low byte of register 3. readaddress
        /// compares it with realadresamodulu100.
        /// </summary>
        int readadresamodulu100 = 0;

        List<int> fwlist = new List<int> { 1 };

        /// <summary>
        /// Channel index into FormMain.COMCHANNEL, FormMain.Blocks and the static channel arrays of
        /// FormTransferChannel.
        /// </summary>
        Int32 channel;
        /// <summary>
        /// Baud code stored in the high byte of register 3: 10 to 17 stand for 1200 to 115200.
        /// readbaudrate and CbBaudrate_SelectedIndexChanged share this field.
        /// </summary>
        int br;

        /// <summary>
        /// Scratch raw register value shared by SetMaskValue and readbaudrate.
        /// </summary>
        Int64 longvalue;
        /// <summary>
        /// Address text as it was when the combo box gained focus or after the last accepted write.
        /// Invalid input is reset to it.
        /// </summary>
        String lastvalue;

        /// <summary>
        /// False while readsettings fills the controls, so SelectedIndexChanged handlers fired by
        /// those assignments do not write to the module.
        /// </summary>
        bool allowwrite;

        /// <summary>
        /// Snapshot of one register taken from the shared FormMain.Blocks cache rather than from
        /// the bus.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private String stringvalue;
            private int errorvalue;

            
            /// <summary>
            /// Each block is an Int64[,] laid out as follows. Row 0 holds station, first register,
            /// register count and error flag. Row 1 holds the values, and row 2 holds values that
            /// are read back as strings. Only the first block for the station that covers the
            /// register is used. If none matches, the value and error flag stay 0 and the string
            /// stays null.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (Int64[,] value in FormMain.Blocks[this.channel])
                {
                    if (value[0,0] == Convert.ToInt64(adress))
                    {
                        // Range test with the end excluded. Example: a block starting at 2 with
                        // count 2 covers registers 2 and 3, and register 3 lands in column 3 - 2 =
                        // 1.
                        if (value[0,1] <= register & register < value[0,2] + value[0,1])
                        {
                            longvalue = value[1, (register - value[0, 1])];
                            stringvalue = Convert.ToString(value[2, (register - value[0, 1])]);
                            // The error flag belongs to the whole block, not to the single
                            // register.
                            errorvalue = Convert.ToInt32(value[0, 3]);
                            return;
                        }
                    }
                }
            }
            
            /// <summary>
            /// Same lookup as the constructor, but it searches the given channel without storing it
            /// in the channel field.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (Int64[,] value in FormMain.Blocks[channel])
                {
                    if (value[0, 0] == Convert.ToInt64(adress))
                    {
                        if (value[0, 1] <= register & register < value[0, 2] + value[0, 1])
                        {
                            longvalue = value[1, (register - value[0, 1])];
                            stringvalue = Convert.ToString(value[2, (register - value[0, 1])]);
                            errorvalue = Convert.ToInt32(value[0, 3]);
                            return;
                        }
                    }
                }
            }
            

            public Int64 LongValue
            {
                get
                {
                    return longvalue;
                }
            }
            public String StringValue
            {
                get
                {
                    return stringvalue;
                }
            }
            public int ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }

        }

        /// <summary>
        /// Reads and writes this module's row in FormMain.FormResume. Rows are matched by channel
        /// and address strings in cells [0,0] and [0,1].
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private String statusvalue = null;
            private int statusindex;


            public Popis()
            {}

            /// <summary>
            /// Writes statusvalue into row 2 at column statusindex of the first matching row.
            /// Nothing changes if no row matches.
            /// </summary>
            public void Update(int channel, int adress, String statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (String[,] value in FormMain.FormResume)
                {
                    if (value[0, 0] == Convert.ToString(channel))
                    {
                        if (value[0, 1] == Convert.ToString(adress))
                        {
                            value[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
          
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel; 
                foreach (String[,] value in FormMain.FormResume)
                {
                    if (value[0, 0] == Convert.ToString(channel))
                    {
                        if (value[0, 1] == Convert.ToString(adress))
                        {
                            // Returning right after the removal keeps the foreach from stepping on
                            // through a collection that has just changed. Only the first matching
                            // row is removed.
                            FormMain.FormResume.Remove(value);
                            return;
                        }
                    }
                }
            }

            public String StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }

        /// <summary>
        /// Separate Modbus_Poll_CS client, independent of mDriver. Only the three Modbus*Function
        /// helpers at the end use it.
        /// </summary>
        Modbus_Poll_CS.modbus MODBUS = new modbus();

        /// <summary>
        /// One-register buffer shared by the FC3 reads, so ModbusReadFunction leaves its result
        /// here.
        /// </summary>
        ushort[] mvalues = new ushort[1];

        /// <summary>
        /// The channel must be read before CreateAndOpenChannelAndDriver, which indexes the channel
        /// tables with it. The station address is set later, in Load.
        /// </summary>
        public FormDefaultModule(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Read-modify-write of one holding register. The bits in mask are cleared, then setvalue
        /// is ORed in as given. Example: register 3 holds 0x0D05, and SetMaskValue(0x00FF, 7, 3)
        /// writes 0x0D07. With mask 0 and value 0 the register is written back as read.
        /// </summary>
        private void SetMaskValue(Int64 mask, ushort setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);


            mDriver.UpdateItem(mStatusItem);

            // UpdateItem has just filled mStatus from the module. Its Real value and quality are
            // the starting point for the change.
            longvalue = mStatus.GetInt64(ValueSelection.Real, out attributes, ValueTransformation.Raw);


            // Quality bit 2 marks a failed read. In that case nothing is written, so a register
            // read as garbage is never merged and stored.
            if (((int)attributes.Quality & 2) == 2)
            {
                const string message = "Set error!";
                const string caption = "Set error!";
                var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
            }
            else
            {
                longvalue &= ~mask;
                longvalue |= setvalue;
                // The new value goes into the setpoint slot, and WriteItem sends it using the
                // function code set in CreateAndRegisterVariables.
                mStatus.SetInt64Value(ValueSelection.Setpoint, longvalue, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// The transport comes from the text in FormMain.COMCHANNEL[channel, 0]. "Serial" uses the
        /// serial channel table, while "TCPGate" and "TCP" both use the TCP channel table. The
        /// telegram timeout is then taken from FormTransferChannel.timeout.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
         {
            if (FormMain.COMCHANNEL[this.channel,0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                mDriver.InitDriver(null); // No driver initialization data
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                mDriver.InitDriver(null); // No driver initialization data
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                mDriver.InitDriver(null); // No driver initialization data
            }
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Registers a single variable that reads holding register `register` (quantity 1) and
        /// writes it with Preset Multiple Registers. It uses station realadresamodulu100 and
        /// replaces mStatus and mStatusItem.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            // Create needed variables

            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadWrite, 0, Guid.Empty);

            // Create start variables
            //status

            var variablesFor100 = new UpdaterItemsList();
            // StationNumber converts the address to a byte, so the station address must lie
            // between 0 and 255.
            var hwa100 = new ModbusHWAddress();

            // Specify HW address for commmunication variables and HW properties
            hwa100.StationNumber = Convert.ToByte(realadresamodulu100);
            hwa100.AnalogType = AnalogType.SignedValue;

            hwa100.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            hwa100.ReadStartingAddress = register;
            hwa100.ReadQuantityInputs = 1;

            hwa100.WriteStartingAddress = register;
            hwa100.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;

            mStatus.CommunicationParameters = hwa100;

            mStatusItem = new UpdaterItem(mStatus);

            variablesFor100.Add(mStatusItem);

            // Register var for communication
            mDriver.RegisterData(variablesFor100);

        }

        /// <summary>
        /// Registers `length` variables for registers startadress onward. Example: (2, 2) gives
        /// variable 0 reading from register 2 with quantity 2, and variable 1 reading from register
        /// 3 with quantity 1. mStatus is created next to variable 0 and shares its hardware address
        /// object, so UpdateItem(mStatusItem) issues the block read that starts at startadress.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Create needed variables

            m100Variables = new Int64CommunicationVariable[length];

            // Create start variables
            //status

            var variablesFor100 = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                // Specify variable data
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                var hwa100 = new ModbusHWAddress();

            // Specify HW address for commmunication variables and HW properties
                hwa100.StationNumber = Convert.ToByte(realadresamodulu100);
                hwa100.AnalogType = AnalogType.SignedValue;
                
                hwa100.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                hwa100.ReadStartingAddress = startadress + i;
                hwa100.ReadQuantityInputs = length - i;
                
                // Only the first pass sets mStatus and mStatusItem. Callers pass mStatusItem to
                // UpdateItem and then read m100Variables.
                if (i==0)
                {
                mStatus.CommunicationParameters = hwa100;

                mStatusItem = new UpdaterItem(mStatus);

                variablesFor100.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = hwa100;

                UpdaterItem item1 = new UpdaterItem(m100Variables[i]);

                variablesFor100.Add(item1);
            }

            // Register var for communication
            mDriver.RegisterData(variablesFor100);
        }

        /// <summary>
        /// The order of reads is firmware (register 1), module id (register 0), address (registers
        /// 2 and 3), then baud (register 3), followed by the layout for the user mode. allowwrite
        /// is turned back on only at the end.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            allowwrite = true;
        }

        private void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attribute1;
            Int64 status = m100Variables[0].GetInt64(ValueSelection.Real, out attribute1, ValueTransformation.Raw);

            // Only module id 18 gets the "Module id:" label and normal background. Any other value
            // is shown in red. Example: 18 is shown as "18 (12)", in decimal and then hexadecimal.
            if (status == 18)
            {
                String[] split = Text.Split(new Char[] { '(' });
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(status) + " (" + string.Format("{0:X}", status) + ")";
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(status) + " (" + string.Format("{0:X}", status) + ")";
                TbModulHexa.BackColor = Color.Red;
            }
        }
        
        private void readfirmware()
        {
            // Firmware lives in register 1, read through the single-register path rather than the
            // block path.
            CreateAndRegisterVariables(0x0001);
            mDriver.UpdateItem(mStatusItem);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attribute1;
            Int64 status = mStatus.GetInt64(ValueSelection.Real, out attribute1, ValueTransformation.Raw);

            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(status) + " (" + string.Format("{0:X}", status) + ")"; ;
        }

        /// <summary>
        /// Register 2 carries the INIT flag in bit 0x0100, and register 3 carries the configured
        /// address in its low byte.
        /// </summary>
        private void readaddress()
        {

            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attribute1;

            Int64 baudinitmem = m100Variables[0].GetInt64(ValueSelection.Real, out attribute1, ValueTransformation.Raw);
            Int64 adressmem = m100Variables[1].GetInt64(ValueSelection.Real, out attribute1, ValueTransformation.Raw);

            // Example: register 3 = 0x0D05 gives address 5. The high byte, the baud code, is
            // ignored here.
            readadresamodulu100 = Convert.ToInt32(adressmem & 0xFF);

            // zobrazuje chybnou adresu
            if ((baudinitmem & 0x0100) > 0)
            {
                TbAddress.Text = Convert.ToString(readadresamodulu100) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu100);
                TbAddress.BackColor = SystemColors.Control;
                // Red means the module reports a different address from the one used to reach it.
                // When INIT is set, yellow takes precedence and no comparison is made.
                if (readadresamodulu100 != realadresamodulu100)
                {
                    TbAddress.BackColor = Color.Red;
                }
            }
            // This assignment can raise SelectedIndexChanged. allowwrite is false at this point,
            // so the address is not written back.
            CbNewAddress.Text = Convert.ToString(readadresamodulu100);
        }
        
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Real, out attributes, ValueTransformation.Raw);
            // The baud code is the high byte of register 3. Example: 0x0D05 gives code 13, shown
            // as 9600. Codes outside 10 to 17 turn the box red and leave its text unchanged.
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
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
            else CbBaudrate.BackColor = Color.Red;
        }
               
        /// <summary>
        /// "lite" only resizes the form. "user" and "service" also reveal the baud controls. Any
        /// other mode keeps the baud controls hidden and the size from the designer.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(190, 300);
            }
            if (FormMain.programuser == "user")
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                ChangeFormSize(190, 300);
            }
            if (FormMain.programuser == "service")
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                ChangeFormSize(190, 300);
            }
        }

        /// <summary>
        /// The timer is stopped for the duration so its cache reads do not interleave with the
        /// writes and the blocking message box.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 and leaves the other bits as read.
            SetMaskValue(0x0001, 0x0001, 0x0002);
            // Mask 0 with value 0 reads register 3 and writes the same value back.
            SetMaskValue(0x0000, 0x0000, 0x0003);
            const string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            const string caption = "Writing to EEPROM finished";
            var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// The station address has to be copied before readsettings, because every registered
        /// variable takes its station number from it. The warning box is shown on every load.
        /// </summary>
        private void Form100_Load(object sender, EventArgs e)
        {
            realadresamodulu100 = FormTransferChannel.adress;
            readsettings();
            // Adds the FormResume row that Form100_FormClosed removes again through Popis.Remove.
            createresumedata();
            ReadingTimer.Enabled = true;
            const string message = "Unsupported module!\r\n Some functions may not be available or incorrectly set!";
            const string caption = "Unsupported module!";
            var result = MessageBox.Show(message, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Undoes what Load registered: the transfer block for this address and the FormResume row
        /// for this channel and address.
        /// </summary>
        private void Form100_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmTransfer.BlockRemove(Convert.ToInt32(realadresamodulu100));
            Popis popis = new Popis();
            popis.Remove(channel, Convert.ToInt32(realadresamodulu100));
        }

        /// <summary>
        /// The designer sets KeyPreview to true, so these keys reach the form even while a child
        /// control has focus.
        /// </summary>
        private void Form100_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            else if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                // Opens the help file next to the executable at topic id 400.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Row layout read later through Popis: [0,0] is the channel, [0,1] the address, [0,2] the
        /// module label text, [0,3] "1" and [1,0] "Temp". Row 2 is left empty for Popis.Update to
        /// fill.
        /// </summary>
        private void createresumedata()
        {
            string[,] value = new string[3, 4];
            value[0, 0] = Convert.ToString(channel);
            value[0, 1] = Convert.ToString(realadresamodulu100);
            value[0, 2] = LbModul.Text;
            value[0, 3] = "1";
            value[1, 0] = "Temp";
            FormMain.FormResume.Add(value);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph frmGraph = new graph_demo.FormGraph();
            frmGraph.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList sForm = new FormRegisterList(frmTransfer, LbModul.Text, Convert.ToInt32(realadresamodulu100), channel, false);
            sForm.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormRegisterList sForm = new FormRegisterList(frmTransfer, LbModul.Text, Convert.ToInt32(realadresamodulu100), channel, true);
            sForm.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(190, 300);
            }
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(190, 300);
            }
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (CbBaudrate.Text == "1200")
                {
                    br = 10;
                }
                if (CbBaudrate.Text == "2400")
                {
                    br = 11;
                }
                if (CbBaudrate.Text == "4800")
                {
                    br = 12;
                }
                if (CbBaudrate.Text == "9600")
                {
                    br = 13;
                }
                if (CbBaudrate.Text == "19200")
                {
                    br = 14;
                }
                if (CbBaudrate.Text == "38400")
                {
                    br = 15;
                }
                if (CbBaudrate.Text == "57600")
                {
                    br = 16;
                }
                if (CbBaudrate.Text == "115200")
                {
                    br = 17;
                }
                // Example: "9600" maps to 13, which becomes 0x0D00, and mask 0xFF00 keeps the
                // address in the low byte. Text matching none of the eight entries leaves br at
                // its previous value, and that value is written.
                UInt16 value = (UInt16)((br) << 8);
                SetMaskValue(0xFF00, value, 0x0003);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Setting minimum and maximum to the same size makes the form non-resizable.
        /// FormMain.BorderWidth is added to the width.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        /// <summary>
        /// Remembers the value on entry so that invalid input can be reset to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Return accepts the typed address. Valid values from 1 to 255 are written into the low
        /// byte of register 3, and the baud code in the high byte is kept.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The two conditions cannot both be true, so the XOR rejects 0 or less and
                    // anything above 255. Text that is not a number or exceeds the Int16 range
                    // throws and restores the last value.
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // Example: "7" becomes SetMaskValue(0x00FF, 7, 3). A register holding
                        // 0x0D05 then becomes 0x0D07.
                        UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, value, 0x0003);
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
        /// Same validation and write as the Return key, applied when focus leaves the box. Unlike
        /// the selection handler, it does not check allowwrite.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, value, 0x0003);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }
        }


        /// <summary>
        /// Handles a pick from the drop-down list. Writes are skipped while readsettings is filling
        /// the box.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt16(CbNewAddress.Text) > 255 ^ Convert.ToInt16(CbNewAddress.Text) <= 0)
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, value, 0x0003);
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
        /// Reads from the shared Blocks cache for registers 2 and 3, not from the bus, so the display
        /// follows whatever polls that table. Error flag 1 shows Disconnected.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // New snapshots are built from the cache on every tick, which comes every 1000 ms
            // according to the designer. Register 3 supplies the error flag, and register 2
            // supplies the INIT bit.
            Register RCRegisters = new Register(channel, Convert.ToInt32(realadresamodulu100), 0x0003);
            Register RCInit = new Register(channel, Convert.ToInt32(realadresamodulu100), 0x0002);
            Popis popis = new Popis();
            if (RCRegisters.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            // INIT is shown while bit 0x0100 of the cached register 2 value is set.
            if ((RCInit.LongValue & 0x0100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        //Funkce pro zápis do registru - vždy pouze jeden
        private void ModbusWriteFunction(byte address, UInt16 register, UInt16 setvalue)
        {
            ushort[] values = new ushort[1];
            values[0] = setvalue;

            // Callers pass 1-based register numbers, and 1 is subtracted to get the protocol
            // address. Example: register 3 is sent as address 2.
            MODBUS.SendFc16(address, (ushort)(register - 1), 1, values); //perform Func16 Write
            if (MODBUS.readerror)
            {
            }
        }

        //Funkce pro zápis bitu do registru ve kterém může být více "posaných"
        private void ModbusMaskWriteFunction(byte address, UInt16 register, UInt16 mask, UInt16 setvalue)
        {
                        
            // Read-modify-write through the shared mvalues buffer. The read result is masked and
            // written straight back with FC16.
            MODBUS.SendFc3(address, (ushort)(register - 1), 1, ref mvalues);
            // The bits in mask are cleared, then setvalue is ORed in unmasked.
            mvalues[0] &= (ushort)~mask;
            mvalues[0] |= setvalue;
                         
            if (MODBUS.readerror)
            {
            }
            
            MODBUS.SendFc16(address, (ushort)(register - 1), 1, mvalues);
            
            if (MODBUS.readerror)
            {
            }
        }

        private void ModbusReadFunction(byte address, UInt16 register)
        {

            // The single value read ends up in mvalues[0], the same buffer ModbusMaskWriteFunction
            // uses.
            MODBUS.SendFc3(address, (ushort)(register - 1), 1, ref mvalues);

            if (MODBUS.readerror)
            {
            }
       }

	}
}
