using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormTransferChannel
    {
        // Channel and station of the module window being opened; the module windows read them
        // in their constructors and Load handlers.
        public static int kanal;
        public static int adress;
        // Longest wait for the answer to one telegram, in milliseconds.
        public static int timeout = 500;

        // One open channel per channel number, shared by this window and the module windows.
        public static IDataUpdateChannel[] mSerialChannel = new IDataUpdateChannel[256];
        public static IDataUpdateChannel[] mTCPChannel = new IDataUpdateChannel[256];
        // The COMCHANNEL row each channel was made with.
        static string[] channelsettings = new string[256];

        // The register chosen in the register view, for FormSetRegisterdec and FormSetReplicate.
        public static int celly;
        public static string celladdress;
        public static string cellregister;
        public static string celldeci;
        public static string cellname;

        public int channel;

        int startaddress;
        int endaddress;
        int scanadres;

        public Int64[,] SENDDATA;

        string[,] Description;

        bool error;

        RuntimeValueAttributes attributes;

        Int64CommunicationVariable mStatus;
        Int64CommunicationVariable[] m101Variables;

        private ModbusUpdateDriver mDriver;
        UpdaterItem mStatusItem;

        // The channel whose telegrams this window shows in its report.
        IDataUpdateChannel reportchannel;

        // The registered read of each polled block and the variables it fills.
        private class PollItem
        {
            public UpdaterItem Item;
            public Int64CommunicationVariable[] Variables;
        }

        Dictionary<Int64[,], PollItem> pollitems = new Dictionary<Int64[,], PollItem>();

        public FormTransferChannel(int channel)
        {
            this.channel = channel;
            kanal = channel;
            InitializeComponent();

            //Channel form location and size from the saved settings
            try
            {
                if (!String.IsNullOrEmpty(FormMain.SAVEDATA[75]))
                {
                    this.StartPosition = FormStartPosition.Manual;
                    this.Location = new Point(Convert.ToInt32(FormMain.SAVEDATA[75]), Convert.ToInt32(FormMain.SAVEDATA[77]));
                    this.Size = new Size(Convert.ToInt32(FormMain.SAVEDATA[79]), Convert.ToInt32(FormMain.SAVEDATA[81]));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Connects the channel and opens the window of the module at adresa, as a double-click
        /// on its list entry does.
        /// </summary>
        public void OpenModule(int adresa)
        {
            BtConnect_Click(this, EventArgs.Empty);
            showform(adresa, this, EventArgs.Empty);
        }

        private void FormTransferChannel_Activated(object sender, EventArgs e)
        {
            // The value dialogs write through the channel of the window that opened them.
            kanal = channel;
        }

        private void FormTransferChannel_FormClosed(object sender, FormClosedEventArgs e)
        {
            StopReading();
            if (reportchannel != null)
            {
                reportchannel.TelegramReport -= Channel_TelegramReport;
                reportchannel = null;
            }
        }

        /// <summary>
        /// Opens the serial or TCP channel of FormMain.COMCHANNEL[channel] ([c,0] "Serial", "TCP"
        /// or "TCPGate", [c,1] port name or host, [c,2] baud rate or TCP port) and starts reading
        /// the blocks. An open channel is kept, so calling it again restarts the reading with
        /// the current block lists.
        /// </summary>
        private void BtConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // A channel made with other settings of the row is closed and made anew.
                string settings = FormMain.COMCHANNEL[channel, 0] + ";" + FormMain.COMCHANNEL[channel, 1] + ";" + FormMain.COMCHANNEL[channel, 2];
                if (channelsettings[channel] != settings)
                {
                    if (mSerialChannel[channel] != null && mSerialChannel[channel].IsOpen)
                        mSerialChannel[channel].Close();
                    if (mTCPChannel[channel] != null && mTCPChannel[channel].IsOpen)
                        mTCPChannel[channel].Close();
                    mSerialChannel[channel] = null;
                    mTCPChannel[channel] = null;
                    channelsettings[channel] = settings;
                }

                IDataUpdateChannel ch = null;
                if (FormMain.COMCHANNEL[channel, 0] == "Serial")
                {
                    if (mSerialChannel[channel] == null)
                    {
                        mSerialChannel[channel] = new ModbusSerialChannel(FormMain.COMCHANNEL[channel, 1], Convert.ToInt32(FormMain.COMCHANNEL[channel, 2]));
                    }
                    ch = mSerialChannel[channel];
                }
                if (FormMain.COMCHANNEL[channel, 0] == "TCP" | FormMain.COMCHANNEL[channel, 0] == "TCPGate")
                {
                    if (mTCPChannel[channel] == null)
                    {
                        mTCPChannel[channel] = new ModbusTcpChannel(FormMain.COMCHANNEL[channel, 1], Convert.ToInt32(FormMain.COMCHANNEL[channel, 2]));
                    }
                    ch = mTCPChannel[channel];
                }
                if (ch == null)
                {
                    MessageBox.Show("Unknown channel type!", "Connection error", MessageBoxButtons.OK);
                    return;
                }

                if (!ch.IsOpen)
                {
                    ch.Open();
                }

                // Telegram report
                if (reportchannel != ch)
                {
                    if (reportchannel != null)
                        reportchannel.TelegramReport -= Channel_TelegramReport;
                    ch.TelegramReport += Channel_TelegramReport;
                    reportchannel = ch;
                }

                if (mDriver == null || mDriver.AssociatedChannel != ch)
                {
                    mDriver = new ModbusUpdateDriver();
                    mDriver.AssociatedChannel = ch;
                    mDriver.InitDriver(null); // No driver initialization data
                }
                (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);

                StartReading();
                BtConnect.Enabled = false;
                BtDisconnect.Enabled = true;
            }
            catch (Exception err)
            {
                String message = Convert.ToString(err.Message);
                String title = Convert.ToString("Connection error");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
        }

        /// <summary>
        /// Stops reading and closes the channel. The channel object stays, so the module windows
        /// that use it work again after the next connect.
        /// </summary>
        private void BtDisconnect_Click(object sender, EventArgs e)
        {
            StopReading();
            try
            {
                if (FormMain.COMCHANNEL[channel, 0] == "Serial")
                {
                    if (mSerialChannel[channel] != null)
                        mSerialChannel[channel].Close();
                }
                else if (mTCPChannel[channel] != null)
                {
                    mTCPChannel[channel].Close();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Connection error", MessageBoxButtons.OK);
            }
            BtConnect.Enabled = true;
            BtDisconnect.Enabled = false;
        }

        /// <summary>
        /// Starts the reading timer. The blocks are registered with the driver anew at the next
        /// tick, from the rows the block lists hold then.
        /// </summary>
        private void StartReading()
        {
            pollitems.Clear();
            kapacita[channel] = 0;
            ReadingTimer.Enabled = true;
        }

        private void StopReading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new StopReadingDelegate(StopReading));
                return;
            }
            ReadingTimer.Enabled = false;
        }

        /// <summary>
        /// Reads every block of DgFormBlocks and DgUserBlocks (address, first register, count)
        /// into FormMain.Blocks[channel]: row 0 = station, first register, length, error flag
        /// (1 = the last read failed), row 1 = values, row 2 = the values for the text view.
        /// Cells 3 and 4 of a row count its good and failed reads.
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            if (mDriver == null)
                return;

            List<Int64[,]> used = new List<Int64[,]>();
            ReadBlocks(DgFormBlocks, used);
            ReadBlocks(DgUserBlocks, used);

            // Blocks whose row is gone are no longer offered to the module windows.
            FormMain.Blocks[channel].RemoveAll(b => !used.Contains(b));
            kapacita[channel] = FormMain.Blocks[channel].Count;

            ShowAddressView();
        }

        private void ReadBlocks(DataGridView grid, List<Int64[,]> used)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;

                byte station;
                int register;
                byte count;
                try
                {
                    // A row with an empty or not numeric cell is not read.
                    station = Convert.ToByte(row.Cells[0].Value.ToString());
                    register = Convert.ToUInt16(row.Cells[1].Value.ToString());
                    count = Convert.ToByte(row.Cells[2].Value.ToString());
                }
                catch
                {
                    continue;
                }

                Int64[,] block = null;
                foreach (Int64[,] value in FormMain.Blocks[channel])
                {
                    if (value[0, 0] == station & value[0, 1] == register & value[0, 2] == count)
                    {
                        block = value;
                        break;
                    }
                }
                if (block == null)
                {
                    block = new Int64[3, Math.Max((int)count, 4)];
                    block[0, 0] = station;
                    block[0, 1] = register;
                    block[0, 2] = count;
                    block[0, 3] = 1;
                    FormMain.Blocks[channel].Add(block);
                }
                used.Add(block);

                PollItem poll;
                if (!pollitems.TryGetValue(block, out poll))
                {
                    CreateAndRegisterVariablesAdressView(station, register, count);
                    poll = new PollItem();
                    poll.Item = mStatusItem;
                    poll.Variables = m101Variables;
                    pollitems.Add(block, poll);
                }

                mDriver.UpdateItem(poll.Item);
                RuntimeValueAttributes attribute1;
                poll.Item.Variable.GetInt64(ValueSelection.Real, out attribute1, ValueTransformation.Raw);

                if ((attribute1.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
                {
                    block[0, 3] = 1;
                    row.Cells[4].Value = Convert.ToInt64(row.Cells[4].Value) + 1;
                }
                else
                {
                    for (int i = 0; i < count; i++)
                    {
                        Int64 value = poll.Variables[i].GetInt64(ValueSelection.Real, out attribute1, ValueTransformation.Raw);
                        block[1, i] = value;
                        block[2, i] = value;
                    }
                    block[0, 3] = 0;
                    row.Cells[3].Value = Convert.ToInt64(row.Cells[3].Value) + 1;
                }
            }
        }

        /// <summary>
        /// Shows every register of the read blocks in dataGridView4: address, register, name,
        /// value in decimal and hex, description. Names and descriptions come from the
        /// FormMain.ModulDesc table of the channel and address, indexed by register.
        /// </summary>
        private void ShowAddressView()
        {
            int rows = 0;
            foreach (Int64[,] block in FormMain.Blocks[channel])
                rows += (int)block[0, 2];

            if (dataGridView4.Rows.Count != rows)
            {
                dataGridView4.Rows.Clear();
                if (rows > 0)
                    dataGridView4.Rows.Add(rows);
            }

            int r = 0;
            foreach (Int64[,] block in FormMain.Blocks[channel])
            {
                string[,] desc = null;
                foreach (string[,] s in FormMain.ModulDesc)
                {
                    if (s[0, 0] == channel.ToString() & s[0, 1] == block[0, 0].ToString())
                    {
                        desc = s;
                        break;
                    }
                }

                for (int i = 0; i < block[0, 2]; i++, r++)
                {
                    DataGridViewRow row = dataGridView4.Rows[r];
                    Int64 register = block[0, 1] + i;
                    row.Cells[0].Value = block[0, 0].ToString();
                    row.Cells[1].Value = register.ToString();
                    if (desc != null && register > 0 && register < desc.GetLength(0) && desc[register, 0] != null)
                    {
                        row.Cells[2].Value = desc[register, 1];
                        row.Cells[5].Value = desc[register, 2];
                    }
                    else
                    {
                        row.Cells[2].Value = "";
                        row.Cells[5].Value = "";
                    }
                    row.Cells[3].Value = block[1, i].ToString();
                    row.Cells[4].Value = String.Format("{0:X}", block[1, i]).PadLeft(4, '0');

                    // A failed last read shows the last values in red.
                    Color color = block[0, 3] == 1 ? Color.Red : SystemColors.ControlText;
                    if (row.DefaultCellStyle.ForeColor != color)
                        row.DefaultCellStyle.ForeColor = color;
                }
            }
        }

        private void ColumnAutosize()
        {
            dataGridView4.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Builds count variables over consecutive registers of station from register. Variable i
        /// reads from register + i with quantity count - i, so the first one covers the whole
        /// span; mStatusItem shares the first variable's address and is the item to update.
        /// After mDriver.UpdateItem(mStatusItem), m101Variables[i] holds register + i.
        /// </summary>
        private void CreateAndRegisterVariablesAdressView(byte station, int register, byte count)
        {
            m101Variables = new Int64CommunicationVariable[count];

            var variablesFor101 = new UpdaterItemsList();
            for (int i = 0; i < count; i++)
            {
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("Adress view", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                m101Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);

                var hwa101 = new ModbusHWAddress();

                // Specify HW address for commmunication variables and HW properties
                hwa101.StationNumber = station;
                hwa101.AnalogType = AnalogType.SignedValue;

                hwa101.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                hwa101.ReadStartingAddress = register + i;
                hwa101.ReadQuantityInputs = count - i;

                hwa101.WriteStartingAddress = register + i;
                hwa101.WriteFunctionCode = FunctionCode.PresetMultipleRegisters;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = hwa101;

                    mStatusItem = new UpdaterItem(mStatus);

                    variablesFor101.Add(mStatusItem);
                }

                m101Variables[i].CommunicationParameters = hwa101;

                UpdaterItem item1 = new UpdaterItem(m101Variables[i]);

                variablesFor101.Add(item1);
            }

            // Register var for communication
            mDriver.RegisterData(variablesFor101);
        }

        private void BtSearchModul_Click(object sender, EventArgs e)
        {
            BtSearchModul.Visible = false;
            BtStopSearch.Visible = true;
            LvModulControl.Items.Clear();
            scandomat();
            BtSearchModul.Visible = true;
            BtStopSearch.Visible = false;
        }

        /// <summary>
        /// Reads type id and firmware of every address from TbStartAddress to TbEndAddress and
        /// lists one entry per address, so entry i is address TbStartAddress + i. The reading
        /// timer waits while the scan runs; BtStopSearch ends it.
        /// </summary>
        private void scandomat()
        {
            try
            {
                startaddress = Convert.ToByte(TbStartAddress.Text);
                endaddress = Convert.ToByte(TbEndAddress.Text);
            }
            catch
            {
                string message = Convert.ToString("Bad format of address! ( " + TbStartAddress.Text + " - " + TbEndAddress.Text + " )");
                string title = Convert.ToString("Bad format of value!");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
                return;
            }

            if (mDriver == null || !mDriver.AssociatedChannel.IsOpen)
            {
                BtConnect_Click(this, EventArgs.Empty);
                if (mDriver == null || !mDriver.AssociatedChannel.IsOpen)
                    return;
            }

            bool reading = ReadingTimer.Enabled;
            ReadingTimer.Enabled = false;

            FormTransferChannel.ReadInField rif = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
            int index = rif.FieldindexX;

            for (scanadres = startaddress; scanadres < endaddress + 1; scanadres++)
            {
                Int64 s = 0;
                Int64 m = 0;
                // Same reads as showform: the two companies in columns 9 and 10 keep type id and
                // firmware swapped at 0x3e7; their modules without them answer at 0.
                if (index == 9 | index == 10)
                {
                    CreateAndRegisterVariablesAdressView(System.Convert.ToByte(scanadres), 0x3e7, (byte)2);
                    mDriver.UpdateItem(mStatusItem);
                    s = m101Variables[1].GetInt64(0, out attributes);
                    m = m101Variables[0].GetInt64(0, out attributes);
                }
                if (!(index == 9 | index == 10) || (attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
                {
                    CreateAndRegisterVariablesAdressView(System.Convert.ToByte(scanadres), 0, (byte)2);
                    mDriver.UpdateItem(mStatusItem);
                    s = m101Variables[0].GetInt64(0, out attributes);
                    m = m101Variables[1].GetInt64(0, out attributes);
                }
                error = (attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad;

                ListViewItem item = new ListViewItem(scanadres.ToString());
                if (error)
                {
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("No response");
                    item.ForeColor = Color.Gray;
                }
                else
                {
                    item.SubItems.Add(String.Format("{0:X}", s).PadLeft(4, '0'));
                    item.SubItems.Add(String.Format("{0:X}", m).PadLeft(4, '0'));
                    item.SubItems.Add(ModuleTitle(s, m, index));
                }
                LvModulControl.Items.Add(item);
                LvModulControl.EnsureVisible(LvModulControl.Items.Count - 1);

                // Lets BtStopSearch end the scan.
                Application.DoEvents();
            }

            ReadingTimer.Enabled = reading;
        }

        /// <summary>
        /// Title of the MODULENAME row of type id s, the row with firmware m first; autoloads the
        /// module's description file where SAVEDATA[41] asks for it.
        /// </summary>
        private string ModuleTitle(Int64 s, Int64 m, int index)
        {
            FormTransferChannel.ReadAllInFieldColumn raifc = new ReadAllInFieldColumn(FormMain.MODULENAME, String.Format("{0:X}", s).PadLeft(4, '0'), 0);
            int position = 0;
            foreach (int p in raifc.FieldList)
            {
                if (p == 0)
                    continue;
                if (position == 0 | FormMain.MODULENAME[p, 6] == m.ToString())
                    position = p;
            }
            if (position == 0 || String.IsNullOrEmpty(FormMain.MODULENAME[position, index]))
                return "Unknown module";

            LoadDescFromFileAutoload(scanadres, FormMain.MODULENAME[position, 1] + ".ddf", FormMain.MODULENAME[position, index]);
            return FormMain.MODULENAME[position, index];
        }

        /// <summary>
        /// Fills the "Open as" drop-down with every MODULENAME row that has a form and a title,
        /// keeping only those that contain the filter text.
        /// </summary>
        private void FindForOpenAs()
        {
            // The filter box stays as the first entry.
            while (openAsToolStripMenuItem.DropDownItems.Count > 1)
            {
                openAsToolStripMenuItem.DropDownItems.RemoveAt(1);
            }

            string filter = toolStripTextBoxFilter.Text.Contains("filter") ? "" : toolStripTextBoxFilter.Text.ToUpper();

            FormTransferChannel.ReadInField rif = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
            int index = rif.FieldindexX;

            for (int position = 1; position < FormMain.MODULENAME.GetLength(0); position++)
            {
                if (String.IsNullOrEmpty(FormMain.MODULENAME[position, 1]) || String.IsNullOrEmpty(FormMain.MODULENAME[position, index]))
                    continue;

                string text = FormMain.MODULENAME[position, index] + " - " + FormMain.MODULENAME[position, 1];
                if (filter != "" && !text.ToUpper().Contains(filter))
                    continue;

                ToolStripMenuItem item = new ToolStripMenuItem(text);
                item.Tag = position;
                item.Click += new EventHandler(this.OpenAsItem_Click);
                openAsToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        private void toolStripTextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            FindForOpenAs();
        }

        /// <summary>
        /// Opens the form of the chosen MODULENAME row for the selected address, the way showform
        /// opens a module it has recognised.
        /// </summary>
        private void OpenAsItem_Click(object sender, EventArgs e)
        {
            int adresa;
            try
            {
                adresa = LvModulControl.SelectedIndices[0] + Convert.ToInt32(TbStartAddress.Text);
            }
            catch
            {
                MessageBox.Show("Module is not selected!");
                return;
            }

            int position = (int)((ToolStripMenuItem)sender).Tag;
            try
            {
                kanal = channel;
                adress = adresa;

                FormConnecting fc = new FormConnecting();
                fc.Owner = this;
                fc.Show();
                fc.Refresh();

                char[] a = { ',' };
                char[] b = { '-' };

                string text = FormMain.MODULENAME[position, 2];

                string[] all = text.Split(a);
                Type classType = Type.GetType("Caldelio." + FormMain.MODULENAME[position, 1]);
                Form form = (Form)Activator.CreateInstance(classType, this);

                FormTransferChannel.ReadInField rifN = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
                string windowname = FormMain.MODULENAME[position, rifN.FieldindexX];
                form.Text = windowname + " (" + adresa.ToString() + ")";

                //Open module to working window
                for (int i = 0; i < all.Length; i++)
                {
                    string[] second = all[i].Split(b);
                    DgFormBlocks.Rows.Add(adress, second[0], second[1], adress);
                }
                BtConnect_Click(sender, e);
                ReadingTimer.Enabled = true;

                form.Show();
            }
            catch (Exception err)
            {
                String message = Convert.ToString(err.Message);
                String title = Convert.ToString("Start form error");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }

            foreach (Form childs in this.OwnedForms)
            {
                childs.Close();
            }
        }

        /// <summary>
        /// Each telegram of the channel, as sent or received, goes to the report with its Modbus
        /// reading where TranslateModbus can make one.
        /// </summary>
        private void Channel_TelegramReport(byte[] rawData, TransmittedDataDirection direction)
        {
            string modbustranslate = "";
            try
            {
                TranslateModbus tm = new TranslateModbus(rawData, direction, channel);
                modbustranslate = tm.StringValue;
            }
            catch
            {
            }
            string dataToShow = DateTime.Now.ToString("HH:mm:ss.fff") + (direction == TransmittedDataDirection.Transmitted ? "  TX: " : "  RX: ") + BitConverter.ToString(rawData).Replace("-", " ");
            WriteLineToReport(dataToShow, modbustranslate);
        }

        private void WriteLineToReport(string dataToShow, string modbustranslate)
        {
            if (TbReport.InvokeRequired)
            {
                TbReport.BeginInvoke(new WriteLineToReportDelegate(WriteLineToReport), dataToShow, modbustranslate);
                return;
            }
            // The report keeps the last telegrams only.
            if (TbReport.TextLength > 200000)
            {
                TbReport.Clear();
            }
            TbReport.AppendText(dataToShow + modbustranslate + "\r\n");
        }
    }
}
