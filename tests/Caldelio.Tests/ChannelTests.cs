/*
 * Drives FormTransferChannel and the windows it opens through their own event handlers, raised by
 * name with Ui.Raise, against a StandIn device. The StandIn's first argument reads as
 * station:type:firmware, and any further arguments preset registers as station:register=value.
 * OpenChannel writes the channel's type, host and port into the static FormMain.COMCHANNEL table
 * before building the window, then raises the connect click, so every later search, read and write
 * goes over that link. FormMain.COMCHANNEL, FormMain.Blocks, FormMain.programcompany and
 * Application.OpenForms are shared static state, so each test takes its own channel index and
 * closes its windows before it ends.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Caldelio.Tests
{
    /// <summary>
    /// xUnit never runs test classes that share this collection name in parallel, which these
    /// classes need since they touch the same static tables and open forms.
    /// </summary>
    [CollectionDefinition("ui")]
    public class UiCollection
    {
    }

    /// <summary>
    /// The channel window against the device stand-in: what a user does in it, through the
    /// window's own handlers.
    /// </summary>
    [Collection("ui")]
    public class ChannelTests
    {
        /// <summary>
        /// Runs Ui.LoadModuleNames once, before the first test in this class runs.
        /// </summary>
        static ChannelTests()
        {
            Ui.LoadModuleNames();
        }

        /// <summary>
        /// Column 0 is the channel type and column 1 the host, or the port name for Serial. Column
        /// 2 is the TCP port, or the baud rate for Serial, as the two calls in the first test show.
        /// All three must be set before the constructor, which receives only the channel index.
        /// </summary>
        internal static FormTransferChannel OpenChannel(int channel, string type, string host, string port)
        {
            FormMain.COMCHANNEL[channel, 0] = type;
            FormMain.COMCHANNEL[channel, 1] = host;
            FormMain.COMCHANNEL[channel, 2] = port;
            FormTransferChannel ftc = new FormTransferChannel(channel);
            ftc.Show();
            // Connecting through the button's own Click handler opens the link that every later
            // search and read in these tests goes over.
            Ui.Raise(ftc, "BtConnect", "Click", EventArgs.Empty);
            return ftc;
        }

        /// <summary>
        /// Fills in the address range and raises the search click. The returned list view holds one
        /// row per address: the station is in Text, with type, firmware and status in sub-items 1
        /// to 3.
        /// </summary>
        static ListView Search(FormTransferChannel ftc, string from, string to)
        {
            Ui.Get<TextBox>(ftc, "TbStartAddress").Text = from;
            Ui.Get<TextBox>(ftc, "TbEndAddress").Text = to;
            Ui.Raise(ftc, "BtSearchModul", "Click", EventArgs.Empty);
            return Ui.Get<ListView>(ftc, "LvModulControl");
        }

        /// <summary>
        /// Finds a window that a handler opened by itself, by scanning Application.OpenForms for
        /// the first form of type T. It gives null when none is open, which the callers check with
        /// Assert.NotNull.
        /// </summary>
        static T OpenForm<T>() where T : Form
        {
            foreach (Form f in Application.OpenForms)
                if (f is T)
                    return (T)f;
            return null;
        }

        [Fact]
        public void SearchListsStationsWithTypeAndFirmwareOverTcpAndSerial()
        {
            using (StandIn dev = new StandIn("5:0509:0113"))
            {
                // The same device answers on both links, so the search results must come out the
                // same over TCP and Serial.
                FormTransferChannel tcp = OpenChannel(1, "TCP", "127.0.0.1", dev.TcpPort.ToString());
                FormTransferChannel rtu = OpenChannel(2, "Serial", dev.RtuPort, "9600");
                foreach (FormTransferChannel ftc in new[] { tcp, rtu })
                {
                    // Searching 4..6 gives three rows. Address 4 has no station and shows No
                    // response, while address 5 shows type 0509 and firmware 0113, taken from the
                    // StandIn argument.
                    ListView lv = Search(ftc, "4", "6");
                    Assert.Equal(3, lv.Items.Count);
                    Assert.Equal("No response", lv.Items[0].SubItems[3].Text);
                    Assert.Equal("5", lv.Items[1].Text);
                    Assert.Equal("0509", lv.Items[1].SubItems[1].Text);
                    Assert.Equal("0113", lv.Items[1].SubItems[2].Text);
                    ftc.Close();
                }
            }
        }

        [Fact]
        public void AddressTypedAsTextIsRefused()
        {
            using (StandIn dev = new StandIn("5:0509:0113"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                FormTransferChannel ftc = OpenChannel(3, "TCP", "127.0.0.1", dev.TcpPort.ToString());
                // A start address that does not parse as a number stops the search before any row
                // is added and shows the format message.
                ListView lv = Search(ftc, "abc", "6");
                Assert.Empty(lv.Items);
                Assert.Contains(boxes.Texts, t => t.Contains("Bad format of address"));
                ftc.Close();
            }
        }

        [Fact]
        public void UnknownStationOpensDefaultModuleWhoseSettingsAreWritten()
        {
            // Type 4242 is not a known module. Register 3 of station 7 starts at 0x0D07, whose
            // high byte 0x0D (13) is the baud code and whose low byte 0x07 is the station address,
            // as the writes below show.
            using (StandIn dev = new StandIn("7:4242:0101", "7:3=0x0D07"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                FormTransferChannel ftc = OpenChannel(4, "TCP", "127.0.0.1", dev.TcpPort.ToString());
                ListView lv = Search(ftc, "7", "7");
                // The double-click handler opens the module window for the selected row, so the
                // row is selected first.
                lv.Items[0].Selected = true;
                Ui.Raise(ftc, "LvModulControl", "DoubleClick", EventArgs.Empty);

                FormDefaultModule fdm = OpenForm<FormDefaultModule>();
                Assert.NotNull(fdm);
                Assert.Contains(boxes.Texts, t => t.Contains("Unsupported module!"));
                Assert.Equal("7", Ui.Get<Label>(fdm, "TbAddress").Text);
                // Baud code 13 (9600) sets bit 0x100 of register 3; INIT is bit 0x100 of register 2.
                Ui.Raise(ftc, "ReadingTimer", "Tick", EventArgs.Empty);
                // The timers do not fire by themselves here, so both Tick handlers are raised by
                // hand, the channel's first and then the window's.
                Ui.Raise(fdm, "ReadingTimer", "Tick", EventArgs.Empty);
                Assert.False(Ui.Get<ToolStripStatusLabel>(fdm, "toolStripStatusINIT").Visible);
                ComboBox baud = Ui.Get<ComboBox>(fdm, "CbBaudrate");
                Assert.Equal("9600", baud.Text);

                // Setting SelectedItem fires the combo box's change handler, which writes register
                // 3 at once. Code 14 (0x0E) for 19200 replaces the high byte and the address byte
                // 0x07 is kept, giving 0x0E07.
                baud.SelectedItem = "19200";
                Assert.True(dev.Logged("write 3..3 = 0x0E07"));

                // A new address out of 1..255 is put back and not written.
                ComboBox address = Ui.Get<ComboBox>(fdm, "CbNewAddress");
                // 300 is above 255: put into the low byte it would become 300 & 0xFF = 0x2C, so
                // 0x0E2C, which must not reach the device, and the box goes back to 7.
                address.Text = "300";
                Ui.Raise(fdm, "CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("7", address.Text);
                Assert.False(dev.Logged("= 0x0E2C"));
                // -1 taken as a 16-bit value would be 0xFFFF, and it is refused the same way.
                address.Text = "-1";
                Ui.Raise(fdm, "CbNewAddress", "KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("7", address.Text);
                Assert.False(dev.Logged("= 0xFFFF"));

                fdm.Close();

                // A company whose modules keep type and firmware at 0x3E7: a type known neither
                // there nor at register 0 opens the default window as well, after one re-read.
                FormMain.programcompany = "OEM9";
                try
                {
                    // The row for station 7 is still selected from before, so this double-click
                    // opens the same station again.
                    Ui.Raise(ftc, "LvModulControl", "DoubleClick", EventArgs.Empty);
                }
                finally
                {
                    FormMain.programcompany = "Caldelio";
                }
                fdm = OpenForm<FormDefaultModule>();
                Assert.NotNull(fdm);
                fdm.Close();
                ftc.Close();
            }
        }

        [Fact]
        public void UserBlockIsPolledIntoRegisterViewAndFailedReadsAreCounted()
        {
            // Registers 10 and 11 of station 5 hold 215 and 0xFFFF, while station 9, used by the
            // second block, is not among the StandIn's stations.
            using (StandIn dev = new StandIn("5:0509:0113", "5:10=215", "5:11=0xFFFF"))
            {
                FormTransferChannel ftc = OpenChannel(5, "TCP", "127.0.0.1", dev.TcpPort.ToString());
                DataGridView blocks = Ui.Get<DataGridView>(ftc, "DgUserBlocks");
                // Each block row gives station, first register and length.
                blocks.Rows.Add("5", "10", "2");
                blocks.Rows.Add("9", "0", "1");
                // One tick polls every block once.
                Ui.Raise(ftc, "ReadingTimer", "Tick", EventArgs.Empty);

                DataGridView view = Ui.Get<DataGridView>(ftc, "dataGridView4");
                // Each polled register gets its own row, with the register number in column 1 and
                // the value in column 3. Values are shown unsigned, so 0xFFFF reads 65535.
                Assert.Equal("10", view.Rows[0].Cells[1].Value);
                Assert.Equal("215", view.Rows[0].Cells[3].Value);
                Assert.Equal("65535", view.Rows[1].Cells[3].Value);
                // After the one tick, the first block's column 3 is 1 and its column 4 is 0.
                Assert.Equal(1L, Convert.ToInt64(blocks.Rows[0].Cells[3].Value));
                Assert.Equal(0L, Convert.ToInt64(blocks.Rows[0].Cells[4].Value));

                // Station 9 does not answer: its block keeps the error flag and its row counts
                // the failed read.
                Assert.Equal(1L, Convert.ToInt64(blocks.Rows[1].Cells[4].Value));
                // FormMain.Blocks is indexed by channel. Each entry is a 2-D array whose [0,0] is
                // the station and whose [0,3] is 1 after a failed read and 0 after a good one.
                Int64[,] failed = FormMain.Blocks[5].Find(b => b[0, 0] == 9);
                Assert.Equal(1L, failed[0, 3]);
                Int64[,] good = FormMain.Blocks[5].Find(b => b[0, 0] == 5);
                Assert.Equal(0L, good[0, 3]);
                // The report reads the TCP telegrams (no CRC on TCP): the request and the answer.
                Application.DoEvents();
                string report = Ui.Get<TextBox>(ftc, "TbReport").Text;
                // The block that starts at register 10 appears in the report as Register: 11, one
                // higher. The data bytes are big-endian: 00 D7 is 215 and FF FF is 65535.
                Assert.Contains("Request to slave: 5   Function: 3   Register: 11   Length: 2", report);
                Assert.Contains("Response from slave: 5   Function: 3 Data (4 bytes): 00 D7 FF FF", report);
                ftc.Close();
            }
        }

        [Fact]
        public void BlockListLoadsUserBlocksFromFile()
        {
            // Only the type is set, and the window is never shown or connected, since loading a
            // list goes over no link.
            FormMain.COMCHANNEL[6, 0] = "TCP";
            FormTransferChannel ftc = new FormTransferChannel(6);
            string path = Path.GetTempFileName();
            // Each line is station;first register;length, the same three columns as the block
            // grid.
            File.WriteAllText(path, "5;10;2\r\n6;0;4\r\n");
            // The loader is invoked by name through Ui.Call with a reader over that file, and its
            // rows land in DgUserBlocks in file order.
            Ui.Call(ftc, "LoadUserBlockListAuto", new StreamReader(path));
            DataGridView blocks = Ui.Get<DataGridView>(ftc, "DgUserBlocks");
            Assert.Equal("6", blocks.Rows[1].Cells[0].Value);
            Assert.Equal("4", blocks.Rows[1].Cells[2].Value);
            // Dispose is used rather than Close, since the window was never shown.
            ftc.Dispose();
        }

        [Fact]
        public void SetRegisterWritesTheValueAndRefusesOneOutOfRange()
        {
            using (StandIn dev = new StandIn("5:0509:0113"))
            using (MessageBoxes boxes = new MessageBoxes())
            {
                FormTransferChannel ftc = OpenChannel(7, "TCP", "127.0.0.1", dev.TcpPort.ToString());
                // A one-register block at 11 puts register 11 into row 0 of the register view
                // after one tick.
                Ui.Get<DataGridView>(ftc, "DgUserBlocks").Rows.Add("5", "11", "1");
                Ui.Raise(ftc, "ReadingTimer", "Tick", EventArgs.Empty);
                DataGridView view = Ui.Get<DataGridView>(ftc, "dataGridView4");
                // The current cell is set as well as the event argument, so both point at the
                // value column of row 0, as after a real double-click there.
                view.CurrentCell = view.Rows[0].Cells[3];
                Ui.Raise(ftc, "dataGridView4", "CellDoubleClick", new DataGridViewCellEventArgs(3, 0));

                FormSetRegisterdec frd = OpenForm<FormSetRegisterdec>();
                TextBox value = Ui.Get<TextBox>(frd, "TbValue");
                // 70000 is above 65535, the largest 16-bit value, so it is refused with a message
                // and nothing is written to register 11.
                value.Text = "70000";
                Ui.Raise(frd, "BtSet", "Click", EventArgs.Empty);
                Assert.Contains(boxes.Texts, t => t.Contains("Bad format of value"));
                Assert.False(dev.Logged("write 11"));

                value.Text = "1234";
                // 1234 is 0x04D2, and a successful write closes and disposes the set window.
                Ui.Raise(frd, "BtSet", "Click", EventArgs.Empty);
                Assert.True(dev.Logged("write 11..11 = 0x04D2"));
                Assert.True(frd.IsDisposed);
                ftc.Close();
            }
        }

        [Fact]
        public void RegisterListReadsModuleAndWritesValuesBack()
        {
            using (StandIn dev = new StandIn("5:0509:0113", "5:20=42"))
            {
                FormTransferChannel ftc = OpenChannel(8, "TCP", "127.0.0.1", dev.TcpPort.ToString());
                // The last argument, false, opens the list for reading registers from the module,
                // and true opens it for writing them back. 5 is the station and 8 the channel
                // opened above.
                FormRegisterList create = new FormRegisterList(ftc, "Unknown module", 5, 8, false);
                create.Show();
                // The text 20-2 makes the read fill two rows: register 20 with the preset 42, and
                // a second row whose status is OK.
                Ui.Get<TextBox>(create, "TbRegisters").Text = "20-2";
                Ui.Raise(create, "BtRead", "Click", EventArgs.Empty);
                DataGridView read = Ui.Get<DataGridView>(create, "DgRegisters");
                Assert.Equal("42", Convert.ToString(read.Rows[0].Cells[1].Value));
                Assert.Equal("OK", read.Rows[1].Cells[2].Value);
                create.Close();

                FormRegisterList open = new FormRegisterList(ftc, "Unknown module", 5, 8, true);
                open.Show();
                DataGridView write = Ui.Get<DataGridView>(open, "DgRegisters");
                // Rows are register, value and status, with the status cell left empty for the
                // write to fill in.
                write.Rows.Add((ushort)21, 7L, "");
                write.Rows.Add((ushort)5000, 1L, "");
                Ui.Raise(open, "BtWrite", "Click", EventArgs.Empty);
                Assert.True(dev.Logged("write 21..21 = 0x0007"));
                Assert.Equal("OK", write.Rows[0].Cells[2].Value);
                // Each row is written and marked on its own, so register 21 is still written and
                // marked OK beside the failing 5000.
                Assert.Equal("Set error!", write.Rows[1].Cells[2].Value);
                open.Close();
                ftc.Close();
            }
        }
    }
}
