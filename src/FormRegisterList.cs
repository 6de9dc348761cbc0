/*
 * Shows one Modbus module's holding registers in a grid, either reading them for saving to a file
 * or loading a file to write them back. The constructor picks a ModbusUpdateDriver for the
 * channel. Read and Write each call CreateAndRegisterVariablesList, which replaces mStatus,
 * mStatusItem and mListVariables with variables for the current block; the driver then updates or
 * writes mStatusItem. The quality of mStatus decides the status text for the block. Save writes
 * only rows marked "OK", and Open fills the grid that Write later walks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    /// <summary>
    /// Register list of one module. With bOpenFile false ("create register file") it reads the
    /// module's registers and saves them to a file; with bOpenFile true ("open setting file") it loads
    /// such a file and writes its values back to the module. The file holds one
    /// "register;value" line per register, as BtSendDataOpenFile of the channel window reads it.
    /// </summary>
    public partial class FormRegisterList : Form
    {
        /// <summary>
        /// Variable for the first register of the current block, sharing its HW address. Only its
        /// UpdaterItem is updated or written, so its quality stands for the whole block.
        /// </summary>
        Int64CommunicationVariable mStatus;
        /// <summary>
        /// One variable per register of the current block; index i is register start + i.
        /// </summary>
        Int64CommunicationVariable[] mListVariables;

        private ModbusUpdateDriver mDriver;
        UpdaterItem mStatusItem;
        /// <summary>
        /// Quality of the last update or write, read back from mStatus; shared by BtRead_Click and
        /// BtWrite_Click.
        /// </summary>
        RuntimeValueAttributes attributes;

        FormTransferChannel frmTransfer;
        string module;
        int address;
        int channel;
        /// <summary>
        /// true selects the open/write mode, false the read/save mode; it switches the visible
        /// controls in Load.
        /// </summary>
        bool open;

        public FormRegisterList(FormTransferChannel frmTransfer, string module, int address, int channel, bool bOpenFile)
        {
            this.frmTransfer = frmTransfer;
            this.module = module;
            this.address = address;
            this.channel = channel;
            this.open = bOpenFile;
            InitializeComponent();
            // The driver is created here, so it exists before any button can be clicked.
            CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Binds the driver to the serial channel, or to the TCP channel for both "TCPGate" and
        /// "TCP". The telegram duration limit is FormTransferChannel.timeout taken as milliseconds.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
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
        /// Builds length variables over consecutive registers from startadress; after
        /// mDriver.UpdateItem(mStatusItem), mListVariables[i] holds register startadress + i.
        /// </summary>
        private void CreateAndRegisterVariablesList(int startadress, int length)
        {
            // Each call replaces the fields from the previous block, so values must be taken from
            // mListVariables before the next call.
            mListVariables = new Int64CommunicationVariable[length];

            var variablesForList = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("Register list", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                mListVariables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                var hwa = new ModbusHWAddress();

                // Specify HW address for commmunication variables and HW properties
                hwa.StationNumber = Convert.ToByte(address);
                hwa.AnalogType = AnalogType.SignedValue;

                hwa.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                // Variable i starts at startadress + i and reads the rest of the block; for
                // startadress 100 and length 3, the reads are 100×3, 101×2 and 102×1.
                hwa.ReadStartingAddress = startadress + i;
                hwa.ReadQuantityInputs = length - i;

                hwa.WriteStartingAddress = startadress + i;
                hwa.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;

                // mStatus gets the same address object as variable 0, so writing mStatusItem with
                // function PresetMultipleRegisters writes to startadress.
                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwa;

                    mStatusItem = new UpdaterItem(mStatus);

                    variablesForList.Add(mStatusItem);
                }

                mListVariables[i].CommunicationParameters = hwa;

                variablesForList.Add(new UpdaterItem(mListVariables[i]));
            }

            // Register var for communication
            mDriver.RegisterData(variablesForList);
        }

        /// <summary>
        /// The read registers start as the blocks that the channel reads for this address, in the
        /// "first-count" pairs of MODULENAME column 2.
        /// </summary>
        private void FormRegisterList_Load(object sender, EventArgs e)
        {
            // Example title: "Create register file - M1 (5)".
            this.Text = (open ? "Open setting file - " : "Create register file - ") + module + " (" + address.ToString() + ")";

            List<string> blocks = new List<string>();
            // Each block's row 0 holds address, first register and count; for address 5, blocks
            // {5,0,10} and {5,20,4} give "0-10,20-4". Duplicate pairs are listed once.
            foreach (Int64[,] value in FormMain.Blocks[channel])
            {
                if (value[0, 0] == address)
                {
                    string pair = value[0, 1].ToString() + "-" + value[0, 2].ToString();
                    if (!blocks.Contains(pair))
                        blocks.Add(pair);
                }
            }
            // "0-10" is used when the channel has no block for this address.
            TbRegisters.Text = blocks.Count > 0 ? String.Join(",", blocks.ToArray()) : "0-10";

            LbRegisters.Visible = !open;
            TbRegisters.Visible = !open;
            BtRead.Visible = !open;
            BtSave.Visible = !open;
            BtOpen.Visible = open;
            BtWrite.Visible = open;
        }

        /// <summary>
        /// Reads the registers listed in TbRegisters as "first-count" pairs separated by ','.
        /// </summary>
        private void BtRead_Click(object sender, EventArgs e)
        {
            List<int[]> pairs = new List<int[]>();
            try
            {
                // "0-10,20-4" gives pairs [0,10] and [20,4].
                foreach (string pair in TbRegisters.Text.Split(new char[] { ',' }))
                {
                    string[] second = pair.Split(new char[] { '-' });
                    // The first register must fit UInt16 and the count must fit a byte (0..255). A
                    // missing '-', a non-number or an out-of-range value ends in the catch, and
                    // nothing is read.
                    pairs.Add(new int[] { Convert.ToUInt16(second[0]), Convert.ToByte(second[1]) });
                }
            }
            catch
            {
                string message = Convert.ToString("Bad format of registers! ( " + TbRegisters.Text + " )");
                string title = Convert.ToString("Bad format of value!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult zresult = MessageBox.Show(message, title, buttons);
                return;
            }

            // The grid is cleared only after the whole text has parsed, so a format error keeps
            // the previous rows.
            DgRegisters.Rows.Clear();
            foreach (int[] pair in pairs)
            {
                // A count of 0 adds no rows.
                if (pair[1] == 0)
                    continue;
                CreateAndRegisterVariablesList(pair[0], pair[1]);
                mDriver.UpdateItem(mStatusItem);
                mStatus.GetInt64(ValueSelection.Real, out attributes, ValueTransformation.Raw);
                // A bad quality marks every register of the block "Read error!" with an empty
                // value.
                bool bad = (attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad;
                for (int i = 0; i < pair[1]; i++)
                {
                    RuntimeValueAttributes attribute1;
                    Int64 value = mListVariables[i].GetInt64(ValueSelection.Real, out attribute1, ValueTransformation.Raw);
                    if (bad)
                        DgRegisters.Rows.Add(pair[0] + i, "", "Read error!");
                    else
                        DgRegisters.Rows.Add(pair[0] + i, value, "OK");
                }
                DgRegisters.Refresh();
            }
        }

        /// <summary>
        /// Saves the registers that were read well.
        /// </summary>
        private void BtSave_Click(object sender, EventArgs e)
        {
            // Lines are written as "register;value", the format BtOpen_Click reads.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                StreamWriter save = new StreamWriter(saveFileDialog1.OpenFile());
                foreach (DataGridViewRow row in DgRegisters.Rows)
                {
                    // Rows with "Read error!" are left out, so the file holds only registers that
                    // were read.
                    if (Convert.ToString(row.Cells[2].Value) == "OK")
                        save.WriteLine(row.Cells[0].Value.ToString() + ";" + row.Cells[1].Value.ToString());
                }
                save.Close();
            }
        }

        /// <summary>
        /// Loads a register list; a line that is not "register;value" is reported and left out.
        /// </summary>
        private void BtOpen_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                // Rows from a previous load or read are dropped before the file is parsed.
                DgRegisters.Rows.Clear();
                StreamReader read = new StreamReader(openFileDialog1.OpenFile());
                char[] s = { ';' };
                string line = read.ReadLine();
                // i is the zero-based line number used in the error message.
                for (int i = 0; line != null; i++)
                {
                    try
                    {
                        string[] second = line.Split(s);
                        // The register must fit UInt16 and the value Int64. Fields after the
                        // second ';' are ignored. The status stays empty until BtWrite_Click fills
                        // it.
                        DgRegisters.Rows.Add(Convert.ToUInt16(second[0]), Convert.ToInt64(second[1]), "");
                    }
                    catch
                    {
                        string message = Convert.ToString("Bad format of value in row " + i.ToString());
                        string title = Convert.ToString("Bad format of value!");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        // After the message the loop goes on with the next line, so one bad line
                        // does not stop the load.
                        DialogResult zresult = MessageBox.Show(message, title, buttons);
                    }
                    line = read.ReadLine();
                }
                read.Close();
            }
        }

        /// <summary>
        /// Writes every loaded register into the module and shows for each whether it was taken.
        /// </summary>
        private void BtWrite_Click(object sender, EventArgs e)
        {
            // Each row is written on its own as a one-register block, so one failed register does
            // not stop the rest.
            foreach (DataGridViewRow row in DgRegisters.Rows)
            {
                int register = Convert.ToInt32(row.Cells[0].Value);
                Int64 value = Convert.ToInt64(row.Cells[1].Value);

                CreateAndRegisterVariablesList(register, 1);
                // The value goes to the setpoint of mStatus, which WriteItem sends to the
                // register.
                mStatus.SetInt64Value(ValueSelection.Setpoint, value, attributes, ValueTransformation.Raw);
                mDriver.WriteItem(mStatusItem);
                // The quality is read back after the write to decide the row's status.
                mStatus.GetInt64(ValueSelection.Real, out attributes, ValueTransformation.Raw);

                if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
                    row.Cells[2].Value = "Set error!";
                else
                    row.Cells[2].Value = "OK";
                // Refreshing after each row shows progress while the writes run one by one.
                DgRegisters.Refresh();
            }
        }

        private void BtClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
