/*
 * Holds the logic of a Windows Forms settings window for one Modbus station. It builds a
 * ModbusUpdateDriver on the channel chosen in FormTransferChannel, then fills the tabs by reading
 * holding registers and decoding bit flags, bytes and scaled numbers into controls. Each device
 * read follows the same pattern: a register method replaces mStatus, mStatusItem and m100Variables
 * with fresh variables, UpdateItem on mStatusItem fetches them, and the caller decodes the result.
 * Writes first read the target register through mStatus, then write a new value to it; when the
 * read reports a transmission error, a message box is shown instead of writing. Two nested helpers
 * look up cached register blocks in FormMain.Blocks and status rows in FormMain.FormResume by
 * channel and station address.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class Form_id_F04A_fw_0134
    {
        /// <summary>
        /// Because the array is static, one 138-entry array is shared by every instance of this
        /// form and lives for the whole process.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Order matters: channel must be set before CreateAndOpenChannelAndDriver indexes the
        /// channel tables with it. The station address is not known yet; it is copied in the Load
        /// handler, and no register is read here.
        /// </summary>
        public Form_id_F04A_fw_0134(FormTransferChannel frmTransfer)
        {
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            this.CreateAndOpenChannelAndDriver();
        }

        /// <summary>
        /// Picks the channel object by the kind string in FormMain.COMCHANNEL[channel, 0]: "Serial"
        /// uses mSerialChannel, while both "TCPGate" and "TCP" use mTCPChannel. The kind must be
        /// one of these three, because the timeout line after the checks reads mDriver's parameters
        /// and relies on a driver having been created. FormTransferChannel.timeout is taken as
        /// milliseconds, so 500 gives a maximum telegram duration of half a second.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[this.channel, 0] == "Serial")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCPGate")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[this.channel, 0] == "TCP")
            {
                this.mDriver = new ModbusUpdateDriver();
                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[this.channel];
                this.mDriver.InitDriver(null);
            }
            (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds((double) FormTransferChannel.timeout);
        }

        /// <summary>
        /// Replaces mStatus and mStatusItem with one holding register at the given address. It is
        /// readable with ReadRegisters and writable with WriteMultipleRegisters at the same
        /// address, so the set methods can read and write back through one item. The station number
        /// comes from realadresamoduluUC220, and Convert.ToByte throws an OverflowException if that
        /// is outside 0 to 255. A new list is registered with the driver on every call.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(this.realadresamoduluUC220);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadRegisters;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            this.mStatus.CommunicationParameters = address;
            this.mStatusItem = new UpdaterItem(this.mStatus);
            list.Add(this.mStatusItem);
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Registers a block of length consecutive holding registers starting at startadress.
        /// Variable i reads from startadress + i with quantity length - i, so entry 0 spans the
        /// whole block. For startadress 11 and length 9, entry 0 reads registers 11 to 19 and entry
        /// 3 starts at 14 with quantity 6. Callers update only mStatusItem and then read any
        /// m100Variables entry, relying on that one update to fill the block. No write address is
        /// set, so these variables serve reads only.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            // With length 0 the loop body never runs: m100Variables is empty, mStatus and
            // mStatusItem keep their previous objects, and an empty list is registered.
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    // mStatus is created only for the first register and gets that register's
                    // address object, so UpdateItem(mStatusItem) requests the full block.
                    this.mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read, 0L, Guid.Empty);
                }
                this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read, 0L, Guid.Empty);
                ModbusHWAddress address = new ModbusHWAddress();
                address.StationNumber = Convert.ToByte(this.realadresamoduluUC220);
                address.AnalogType = AnalogType.Holding;
                address.ReadFunctionCode = FunctionCode.ReadRegisters;
                address.ReadStartingAddress = startadress + i;
                address.ReadQuantityInputs = length - i;
                if (i == 0)
                {
                    this.mStatus.CommunicationParameters = address;
                    this.mStatusItem = new UpdaterItem(this.mStatus);
                    list.Add(this.mStatusItem);
                }
                this.m100Variables[i].CommunicationParameters = address;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);
                list.Add(item);
            }
            this.mDriver.RegisterData(list);
        }

        /// <summary>
        /// Read-modify-write of one register: the current value is read, the mask bits are cleared
        /// and setvalue is OR-ed in. Example: current 0x0205, mask 0x0003 and setvalue 0x0002 give
        /// (0x0205 &amp; ~0x0003) | 0x0002 = 0x0206. Bits of setvalue outside mask are also set.
        /// Mask 0 with setvalue 0 writes the value back unchanged.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            // The transmission error is tested as one flag within Quality, so other quality bits
            // set alongside it do not hide it; on an error nothing is written.
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                // The new value goes back to the same register that was just read, using
                // WriteMultipleRegisters from CreateAndRegisterVariables.
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Writes setvalue to the register at adresa. The read beforehand only checks transmission
        /// quality and supplies the attributes for the write; the value it returns is not written
        /// back. The short is widened to long, so -1 stays -1.
        /// </summary>
        private void SetValue(short setvalue, int adresa)
        {
            this.CreateAndRegisterVariables(adresa);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                this.mStatus.SetInt64Value(ValueSelection.RawValue, (long) setvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// Toggles the mask bits in register 6: if any of them is set, all of them are cleared;
        /// otherwise all are set. Example: register 0x05 with mask 0x04 gives 0x01. Register 0x04
        /// with mask 0x06 gives 0x00, because one set bit is enough to clear both. Monitor.Enter on
        /// the form serialises callers that lock the same object for the whole read and write.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            Monitor.Enter(this);
            this.CreateAndRegisterVariables(6);
            this.mDriver.UpdateItem(this.mStatusItem);
            RuntimeValueAttributes valueAttributes;
            long int2 = this.mStatus.GetInt64(ValueSelection.Value, out valueAttributes, ValueTransformation.Vt01);
            if ((valueAttributes.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
            }
            else
            {
                // The > 0 test on the masked value is true when any mask bit is set, not only when
                // all are.
                if ((int2 & mask) > 0L)
                {
                    int2 &= ~mask;
                }
                else
                {
                    int2 |= mask;
                }
                this.mStatus.SetInt64Value(ValueSelection.RawValue, int2, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Reads firmware, module id, address, baud rate, user mode and presence settings in that
        /// order. allowwrite is false from the start until readnastaveni, the last reader, sets it
        /// true on return. If a reader throws, it stays false.
        /// </summary>
        private void readsettings()
        {
            allowwrite = false;
            this.readfirmware();
            this.readmodule();
            this.readaddress();
            this.readbaudrate();
            this.readusermode();
            this.readnastaveni();
            // The check uses the address the window communicates with, not the one read back from
            // register 3, so any station above 1 gets the initialization group disabled.
            if (this.realadresamoduluUC220 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

		/// <summary>
		/// Requests an EEPROM save by setting bit 0 of register 2, then polls register 2 up to
		/// three times, 100 ms apart, for bit 0x200. ReadingTimer is disabled before the request is
		/// sent.
		/// </summary>
		private void writealltoeeprom()
		{
			ReadingTimer.Enabled = false;
			// Through the read-modify-write, only bit 0 of register 2 changes; the other bits are
			// written back as read.
			SetMaskValue(0x00000001, 0x00000001, 2);
			
			for(int i=0; i<3; i++)
			{
				CreateAndRegisterVariables100(2, 1);
				mDriver.UpdateItem(mStatusItem);
				// This poll reads the VendorValue selection with the Normal transformation, unlike
				// the Value and Vt01 pair used by the set methods.
				longvalue = m100Variables[0].GetInt64(ValueSelection.VendorValue, out attributes, ValueTransformation.Normal);


				if((longvalue&0x00000200) > 0)
				{
					// With mask 0 and setvalue 0 the read-modify-write leaves the value as read,
					// so this reads register 3 and writes the same value back.
					SetMaskValue(0x0000, 0x0000, 3);
					string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
					string caption = "Writing to EEPROM finished";
					
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
				
					return;
				}
				// The sleep follows every failed poll, so the failure message appears after about
				// 300 ms.
				Thread.Sleep(100);
			}			

			string message2 = "Cannot write to EEPROM!";
			string caption2 = "Writing to EEPROM finished";
					
			MessageBoxButtons buttons2 = MessageBoxButtons.OK;
			DialogResult result2;

			result2 = MessageBox.Show(message2, caption2, buttons2);

			ReadingTimer.Enabled = true;

			
		}

		private void FormUC230_Load(object sender, EventArgs e)
		{
			// The address is read from FormTransferChannel before anything else, because
			// readsettings and the closing handler rely on
			// realadresamoduluUC220.
			realadresamoduluUC220 = FormTransferChannel.adress;
			
			// readusermode runs here and again inside readsettings; this first call sizes the form
			// and sets control visibility before any register is read.
			readusermode();

			readsettings();
			
			// Passing the Load arguments reuses the tab handler to fill whichever page is selected
			// at start.
			tabControl1_SelectedIndexChanged(sender, e);

            serialPort1 = FormMain.calibratorport;

            // The timer is enabled only after the initial reads and the tab fill have finished.
            ReadingTimer.Enabled = true;


        }

		/// <summary>
		/// Releases this station's entries when the window closes. First BlockRemove is called on
		/// the transfer form with the station address. Then Popis.Remove deletes the
		/// FormMain.FormResume row that matches this channel and address.
		/// </summary>
		private void FormUC230_FormClosing(object sender, FormClosingEventArgs e)
		{
			frmTransfer.BlockRemove(realadresamoduluUC220);

			Popis popis = new Popis();
			popis.Remove(channel, realadresamoduluUC220);
		}

		/// <summary>
		/// Each key is checked on its own. F5 rereads the identity settings and refreshes the
		/// selected page of both tab controls. F8 starts the EEPROM save and F9 the reset. F1 opens
		/// topic 400 of modcomtool.chm from the application's start folder.
		/// </summary>
		private void FormUC230_KeyDown(object sender, KeyEventArgs e)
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

        /// <summary>
        /// Reads register 1 and shows it in decimal followed by hex, so 320 shows as "320 (140)".
        /// </summary>
        private void readfirmware()
        {
            this.CreateAndRegisterVariables(1);
            this.mDriver.UpdateItem(this.mStatusItem);
            this.longvalue = this.mStatus.GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Values below 0x134 (308 decimal), this window's own firmware, raise the warning and
            // mark the field red. The value is still displayed.
            if (this.longvalue < 0x134L)
            {
                string message = "Old version of firmware! Some functions may not be available.";
                string caption = "Old version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                this.TbFirmwareHex.BackColor = Color.Red;
            }
            this.LbFirmware.Text = "Firmware: ";
            this.TbFirmwareHex.Text = Convert.ToString(this.longvalue) + " (" + $"{this.longvalue:X}" + ")";
        }

        /// <summary>
        /// Reads register 0 through the block method; a match shows as "61514 (F04A)". The label
        /// text is set only on the matching branch.
        /// </summary>
        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long int2 = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Only 0xF04A, this window's own module id, is shown on the normal background. Any
            // other id is still displayed, but on red.
            if (int2 == 0xF04AL)
            {
                this.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                this.TbModulHexa.Text = Convert.ToString(int2) + " (" + $"{int2:X}" + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                this.TbModulHexa.Text = Convert.ToString(int2) + " (" + $"{int2:X}" + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 in one block. The station address is the low byte of register 3,
        /// and bit 0x100 of register 2 marks initialization. Example: register 3 = 0x0D07 gives
        /// address 7. With register 2 = 0x0100 the box shows "7 (INIT)" on yellow. Otherwise it
        /// shows 7, on red if the window talks to another address such as 5.
        /// </summary>
        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long int2 = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Only the low byte is kept; the high byte of the same register is the baud rate code
            // decoded by readbaudrate.
            this.readadresamoduluUC220 = Convert.ToInt32(addressRegister & 0xffL);
            if ((int2 & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC220) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC220);
                this.TbAddress.BackColor = SystemColors.Control;
                if (this.readadresamoduluUC220 != this.realadresamoduluUC220)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC220);
        }

        /// <summary>
        /// The baud rate code is the high byte of register 3, which it shares with the address in
        /// the low byte. Example: (0x0D07 &amp; 0xFF00) &gt;&gt; 8 gives 13, shown as 9600. Codes
        /// 10 to 17 map to 1200 through 115200. Any other code turns the box red and leaves its
        /// previous text.
        /// </summary>
        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The background is reset first, so a red mark from an earlier read clears once a
            // valid code arrives.
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            this.br = Convert.ToInt16((long) ((this.longvalue & 0xff00L) >> 8));
            if (this.br == 10)
            {
                this.CbBaudrate.Text = "1200";
            }
            else if (this.br == 11)
            {
                this.CbBaudrate.Text = "2400";
            }
            else if (this.br == 12)
            {
                this.CbBaudrate.Text = "4800";
            }
            else if (this.br == 13)
            {
                this.CbBaudrate.Text = "9600";
            }
            else if (this.br == 14)
            {
                this.CbBaudrate.Text = "19200";
            }
            else if (this.br == 15)
            {
                this.CbBaudrate.Text = "38400";
            }
            else if (this.br == 0x10)
            {
                this.CbBaudrate.Text = "57600";
            }
            else if (this.br == 0x11)
            {
                this.CbBaudrate.Text = "115200";
            }
            else
            {
                this.CbBaudrate.BackColor = Color.Red;
            }
        }

		/// <summary>
		/// Sizes the form and shows or hides the baud rate, initialization and size controls by
		/// FormMain.programuser. "lite" hides them all at 310 by 515, "service" shows them all at
		/// 720 by 630, and "user" shows all but initialization at 720 by 515. Any other value
		/// leaves the form as it is.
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
				ChangeFormSize(720, 630);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
            }

            if (FormMain.programuser == "user")
            {
                ChangeFormSize(720, 515);
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
            }

        }

		/// <summary>
		/// Refreshes the presence group boxes and allowed-mode check boxes with allowwrite false.
		/// It then sets allowwrite true, so writes are allowed after this returns even if they were
		/// blocked before the call.
		/// </summary>
		private void readnastaveni()
		{
			allowwrite = false;
			presencemode();
			allowedmodes();
			allowwrite = true;
		}

    /// <summary>
    /// Refreshes only the page now selected: 0 presence modes, 1 edit modes, 2 controller settings,
    /// 3 temperatures, 4 nothing, 5 outputs, 6 serial port. Every page but 3 is filled with
    /// allowwrite false and ends with allowwrite true. temperature() runs with whatever allowwrite
    /// already holds.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      //temp tab
      if (tabControl1.SelectedIndex == 3) temperature();

      //outpust tab
      if (tabControl1.SelectedIndex == 5)
      {
        allowwrite = false;
        outputs();
        allowwrite = true;
      }

      //special mode tab
      if (tabControl1.SelectedIndex == 0)
      {
        allowwrite = false;
        presencemode();
        allowedmodes();
        setmodes();
        allowwrite = true;  
      }

      //regulator tab
      if (tabControl1.SelectedIndex == 2)
      {
        allowwrite = false;
        regulatorsett();
        allowwrite = true;
      }

      //HW SETTING TAB //serialport
      if (tabControl1.SelectedIndex == 6)
      {
        allowwrite = false;
        serialport();
        allowwrite = true;
      }

      //CLIENT TAB
      if (tabControl1.SelectedIndex == 4)
      {
        allowwrite = false;
        allowwrite = true;
      }

      //operation mode
      if (tabControl1.SelectedIndex == 1)
      {
        allowwrite = false;
        allowedoperationsmodes();
        allowwrite = true;  
      }
    }

    //**************************PRESENCE MODE CONTROLL********************************
    private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Refreshes the selected page of the presence tabs: page 0 the allowed-mode check boxes,
      // page 1 the radio buttons; other pages change nothing.
      if (tabControl2.SelectedIndex == 0)
      {
        allowwrite = false;
        allowedmodes();
        allowwrite = true;  
      }
      
      if (tabControl2.SelectedIndex == 1)
      {
        allowwrite = false;
        setmodes();
        allowwrite = true;  
      }
      
    }

        /// <summary>
        /// Requests a reset by setting bit 1 (value 2) in register 2, then polls register 2 up to
        /// three times for bit 0x2000. On success it writes 1 to register 1001 and reports it;
        /// after the third miss it reports an error. ReadingTimer is re-enabled on both outcomes.
        /// </summary>
        private void reset()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(2, 2, 2);
            for (int i = 0; i < 3; i++)
            {
                CreateAndRegisterVariables100(2, 1);
                mDriver.UpdateItem(mStatusItem);
                this.longvalue = m100Variables[0].GetInt64(0, out this.attributes, (ValueTransformation)2);
                if ((this.longvalue & 8192) > 0)
                {
                    SetValue(1, 1001);

                    string message = "Reset OK!";
                    string caption = "Reset";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);

                    break;
                }
                else
                {
                    Thread.Sleep(100);
                }
                // The check runs after the sleep, and a success breaks out before reaching it, so
                // the error follows only the third failed poll.
                if (i == 2)
                {
                    string message = "Reset error!";
                    string caption = "Reset error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }


            }
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Reads bit 0 of register 25, the same register whose bits 5 and 6 regulatorsett decodes.
        /// When the bit is set, groupBox10 and groupBox13 are enabled and groupBox9 and groupBox12
        /// disabled; when it is clear the pairs swap.
        /// </summary>
        private void presencemode()//Read/Write presence mode setting
        {
            // Writes are blocked while the group boxes are switched from code, and restored
            // at the end; if UpdateItem throws, allowwrite stays false.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes date;
            Int64 value19 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value19 & (0x0001)) > 0)//Comfort/Day active
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }
            allowwrite = previousAllowWrite;
        }

        /// <summary>
        /// Reads register 45, where each of bits 0 to 4 allows one mode, and bits 0 to 2 each drive
        /// two check boxes. Example: 0x0B (bits 0, 1 and 3) checks comfort, day, night, precomfort
        /// and auto, and unchecks depression, economy and party. setmodes reads the same register
        /// to enable the radio buttons.
        /// </summary>
        private void allowedmodes()//Read/Write if day/night/depresion modes are allowed and which is active
        {
            CreateAndRegisterVariables100(45, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write allowed modes
            RuntimeValueAttributes date;
            Int64 value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value45 & (0x0001)) > 0)//comfort allowed
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = true;
                Chb_PresenceMode_Allowed_Day.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Comfort.Checked = false;
                Chb_PresenceMode_Allowed_Day.Checked = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort allowed
            {
                Chb_PresenceMode_Allowed_Night.Checked = true;
                Chb_PresenceMode_Allowed_Precomfort.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Night.Checked = false;
                Chb_PresenceMode_Allowed_Precomfort.Checked = false;
            }
            if ((value45 & (0x0004)) > 0)//economy allowed
            {
                Chb_PresenceMode_Allowed_Depression.Checked = true;
                Chb_PresenceMode_Allowed_Economy.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Depression.Checked = false;
                Chb_PresenceMode_Allowed_Economy.Checked = false;
            }
            if ((value45 & (0x0008)) > 0)//auto allowed
            {
                Chb_PresenceMode_Allowed_Auto.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Auto.Checked = false;
            }
            if ((value45 & (0x0010)) > 0)//party allowed
            {
                Chb_PresenceMode_Allowed_Party.Checked = true;
            }
            else
            {
                Chb_PresenceMode_Allowed_Party.Checked = false;
            }
            //READ END
        }

        /// <summary>
        /// Reads two blocks and scales each signed 16-bit value by 1/100. The Int16 cast
        /// sign-extends, so raw 0xFF9C becomes -100 and shows as -1.00 instead of 654.36. From the
        /// first block, registers 11 to 19, only registers 11, 14, 15 and 16 are used.
        /// </summary>
        private void temperature()//Read setting temperatures and temperature correction
        {
            CreateAndRegisterVariables100(11, 9);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read set temperature correction
            RuntimeValueAttributes date;
            Int64 value45 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv45 = ((Convert.ToDouble(value45)) / 100);
            // string.Format uses the current culture, so the decimal separator follows the
            // machine's settings.
            Tb_Temperature_SetTempCorrection.Text = string.Format("{0:F2}", conv45);

            //Read setting day heating temperatures
            Int64 value87 = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv87 = ((Convert.ToDouble(value87)) / 100);
            Tb_Temperature_SetDayHeatingTemp.Text = string.Format("{0:F2}", conv87);

            //Read setting night heating temperatures
            Int64 value88 = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv88 = ((Convert.ToDouble(value88)) / 100);
            Tb_Temperature_SetNightHeatingTemp.Text = string.Format("{0:F2}", conv88);

            //Read setting depression heating temperatures
            Int64 value89 = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv89 = ((Convert.ToDouble(value89)) / 100);
            Tb_Temperature_SetDepressionHeatingTemp.Text = string.Format("{0:F2}", conv89);
            //READ END
            CreateAndRegisterVariables100(32, 7);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read Min relative temperature correction
            Int64 value32 = (Int16)m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            // Register 32 is divided by -100, so its sign is flipped on display: raw 150 shows as
            // -1.50.
            double conv32 = ((Convert.ToDouble(value32)) / -100);
            Tb_Temperature_MinRelativeTempCorrection.Text = string.Format("{0:F2}", conv32);
            // The displayed text is kept in a string field as the last value read from the device.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;
            //Read Max relative temperature correction
            Int64 value33 = (Int16)m100Variables[1].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv33 = ((Convert.ToDouble(value33)) / 100);
            Tb_Temperature_MaxRelativeTempCorrection.Text = string.Format("{0:F2}", conv33);
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;
            //Read Min user settings temperature
            Int64 value35 = (Int16)m100Variables[2].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv35 = ((Convert.ToDouble(value35)) / 100);
            Tb_Temperature_MinUserSettingsTemp.Text = string.Format("{0:F2}", conv35);
            //Read Max user settings temperature
            Int64 value36 = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            double conv36 = ((Convert.ToDouble(value36)) / 100);
            Tb_Temperature_MaxUserSettingsTemp.Text = string.Format("{0:F2}", conv36);
            //READ END
        }

        /// <summary>
        /// Reads registers 9 and 10. Bits 1 and 2 of register 9 check the overheat and overcool
        /// boxes. Register 10 packs the two manual values as bytes: 0x1E32 shows 50 for overheat
        /// from the low byte and 30 for overcool from the high byte.
        /// </summary>
        private void outputs()//Read/Write Manual heat/cool control
        {
            CreateAndRegisterVariables100(9, 2);//READ
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes date;
            //Read enable manual rg overheat
            Int64 value9 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value9 & (0x0002)) > 0)//Test bit for overheat
            {
                ChbManualOverheat.Checked = true;
            }
            else
            {
                ChbManualOverheat.Checked = false;
            }
            //Read enable manual rg overcool
            if ((value9 & (0x0004)) > 0)//Test bit for overcool
            {
                ChbManualOverCool.Checked = true;
            }
            else
            {
                ChbManualOverCool.Checked = false;
            }
            //Manual Control 
            Int64 value10 = m100Variables[1].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString((value10 & (0x00FF)));
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((value10 & (0xFF00)) >> 8);
        }

        /// <summary>
        /// Works in two passes with different meanings: register 45 decides which presence radio
        /// buttons and their pictures are enabled, then register 22 decides which are checked. Bits
        /// map the same way in both: 0 comfort/day, 1 precomfort/night, 2 economy/depression, 3
        /// auto and 4 party.
        /// </summary>
        private void setmodes()//Read/Write if day/night/depresion modes are allowed and which is active
        {
            CreateAndRegisterVariables100(45, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write presence mode
            RuntimeValueAttributes date;
            Int64 value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value45 & (0x0001)) > 0)//comfort
            {
                Rb_PresenceMode_SET_Day.Enabled = true;
                pictureBox29.Enabled = true;
                pictureBox28.Enabled = true;
                pictureBox30.Enabled = true;
                Rb_PresenceMode_SET_Comfort.Enabled = true;
                pictureBox4.Enabled = true;
                pictureBox1.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Day.Enabled = false;
                pictureBox29.Enabled = false;
                pictureBox28.Enabled = false;
                pictureBox30.Enabled = false;
                Rb_PresenceMode_SET_Comfort.Enabled = false;
                pictureBox4.Enabled = false;
                pictureBox1.Enabled = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort
            {
                Rb_PresenceMode_SET_Night.Enabled = true;
                pictureBox27.Enabled = true;
                pictureBox26.Enabled = true;
                pictureBox20.Enabled = true;
                Rb_PresenceMode_SET_Precomfort.Enabled = true;
                pictureBox3.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Night.Enabled = false;
                pictureBox27.Enabled = false;
                pictureBox26.Enabled = false;
                pictureBox20.Enabled = false;
                Rb_PresenceMode_SET_Precomfort.Enabled = false;
                pictureBox3.Enabled = false;
            }
            if ((value45 & (0x0004)) > 0)//economy
            {
                Rb_PresenceMode_SET_Depression.Enabled = true;
                pictureBox9.Enabled = true;
                Rb_PresenceMode_SET_Economy.Enabled = true;
                pictureBox2.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Depression.Enabled = false;
                pictureBox9.Enabled = false;
                Rb_PresenceMode_SET_Economy.Enabled = false;
                pictureBox2.Enabled = false;
            }
            if ((value45 & (0x0008)) > 0)//auto
            {
                Rb_PresenceMode_SET_Auto.Enabled = true;
                pictureBox8.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Enabled = false;
                pictureBox8.Enabled = false;
            }
            if ((value45 & (0x0010)) > 0)//party
            {
                Rb_PresenceMode_SET_Party.Enabled = true;
                pictureBox7.Enabled = true;
                pictureBox6.Enabled = true;
                pictureBox5.Enabled = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Enabled = false;
                pictureBox7.Enabled = false;
                pictureBox6.Enabled = false;
                pictureBox5.Enabled = false;

            }

            // Re-registering replaces m100Variables, so value45 is reused below for register 22's
            // value.
            CreateAndRegisterVariables100(22, 1);//READ

            mDriver.UpdateItem(mStatusItem);

            //Write presence mode
            value45 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value45 & (0x0001)) > 0)//comfort
            {
                Rb_PresenceMode_SET_Comfort.Checked = true;
                Rb_PresenceMode_SET_Day.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Comfort.Checked = false;
                Rb_PresenceMode_SET_Day.Checked = false;
            }
            if ((value45 & (0x0002)) > 0)//precomfort
            {
                Rb_PresenceMode_SET_Precomfort.Checked = true;
                Rb_PresenceMode_SET_Night.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Precomfort.Checked = false;
                Rb_PresenceMode_SET_Night.Checked = false;
            }
            if ((value45 & (0x0004)) > 0)//economy
            {
                Rb_PresenceMode_SET_Economy.Checked = true;
                Rb_PresenceMode_SET_Depression.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Economy.Checked = false;
                Rb_PresenceMode_SET_Depression.Checked = false;
            }
            if ((value45 & (0x0008)) > 0)//auto
            {
                Rb_PresenceMode_SET_Auto.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Auto.Checked = false;
            }
            if ((value45 & (0x0010)) > 0)//party
            {
                Rb_PresenceMode_SET_Party.Checked = true;
            }
            else
            {
                Rb_PresenceMode_SET_Party.Checked = false;
            }
            //READ END
        }

    /// <summary>
    /// Reads two blocks, registers 25 to 30 and 36 to 43. Only the first value is checked for a
    /// transmission error. On an error a message box appears and the method returns before any
    /// control is changed. Later values from the same update are used without their own check.
    /// </summary>
    private void regulatorsett()
    {
      //0100//full
      CreateAndRegisterVariables100(0x0019, 6);
      mDriver.UpdateItem(mStatusItem);

      long incommingNumber;
      RuntimeValueAttributes error;

      incommingNumber = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      if ((error.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
      {
        MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
        return;
      }
      // Bit 5 (32) checks the NO box; when the bit is clear the box is unchecked.
      if ((incommingNumber & 32) > 0)
      {
        Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
      }
      // Bit 6 selects one of two radio buttons: set checks the enable button, clear checks the
      // disable button.
      if ((incommingNumber & 64) > 0)
      {
        Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
      }
      else
      {
        ResetTempCorrectionDisable.Checked = true;
      }

      // Register 26 is in tenths, so raw 215 shows as 21.5.
      incommingNumber = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110long divide numeric
        double test4 = System.Convert.ToDouble(incommingNumber) / 10;//0110long divide numeric
        Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", test4);//0110long divide numeric

    // Only the low two bits of register 28 are tested: 0 selects internal and 1 external, while 2
    // or 3 leave both buttons as they were.
    incommingNumber = m100Variables[3].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0112
      if ((incommingNumber & 3) == 0) //0112
      {
        Rb_ControllerSettings_RegulationConfig_Internal.Checked = true;
      }
      else if ((incommingNumber & 3) == 1) //0112
      {
        Rb_ControllerSettings_RegulationConfig_External.Checked = true;
      }

      // Register 30 is in tenths and is read without sign extension, unlike the corrections below.
      incommingNumber = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      double test6 = System.Convert.ToDouble(incommingNumber) / 10;//0119long divide numeric
      TbDO2Offset.Text = string.Format("{0:F1}", test6);//0119long divide numeric

      //0101//full
      CreateAndRegisterVariables100(0x0024, 8);
      mDriver.UpdateItem(mStatusItem);

      //0200//full
      //Tb_ControllerSettings_TempSensCorr
      incommingNumber = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      // The short cast sign-extends the 16-bit correction: raw 0xFFCE becomes -50 and shows as
      // -0.50.
      Int64 numl = (short)incommingNumber;
      double test = System.Convert.ToDouble(numl) / 100;//0111long divide numeric
      Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", test);//0111long divide numeric
      

      incommingNumber = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      Int64 numl2 = (short)incommingNumber;
      double test2 = System.Convert.ToDouble(numl2) / 100;//0111long divide numeric
      Tb_ControllerSettings_ExtSensCorr.Text = string.Format("{0:F2}", test2);//0111long divide numeric
      

      incommingNumber = m100Variables[2].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      Int64 number = incommingNumber;
      // Register 38 packs two bytes: the low byte in hundredths and the high byte as a whole
      // number. For 0x0F19 this shows 0.25 and 15.
      double test5 = System.Convert.ToDouble(number & 0xFF) / 100;//0111long divide numeric
      Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", test5);//0111long divide numeric
      Int64 number1 = number;
      double test3 = System.Convert.ToDouble((number1 & 0xFF00) >> 8);
      Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", test3);

      //0202//full
      incommingNumber = m100Variables[4].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110long divide numeric
      // Three of the four display boxes are cleared first; the bit tests below then set all four
      // either way.
      Chb_ControllerSettings_Showmode_Temp.Checked = false;
      Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
      Chb_ControllerSettings_Showmode_Time.Checked = false;
      // Register 40 example: 0x5 checks the temperature and time boxes and clears the
      // outside-temperature and regulator boxes.
      if ((incommingNumber & 0x1) > 0)
      {
        Chb_ControllerSettings_Showmode_Temp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_Temp.Checked = false;
      }
      if ((incommingNumber & 0x2) > 0)
      {
        Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
      }
      if ((incommingNumber & 0x4) > 0)
      {
        Chb_ControllerSettings_Showmode_Time.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_Time.Checked = false;
      }
      if ((incommingNumber & 0x8) > 0)
      {
        Chb_ControllerSettings_Showmode_RegTemp.Checked = true;
      }
      else
      {
        Chb_ControllerSettings_Showmode_RegTemp.Checked = false;
      }

      //0203//full
      incommingNumber = m100Variables[5].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);
      Int64 number2 = incommingNumber;
      // The low byte is in tenths, so a raw 25 shows as 2.5.
      double test7 = System.Convert.ToDouble(number2 & 0xFF) / 10;//0111long divide numeric
      Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", test7);//0111long divide numeric

      // The high byte of register 41 is a whole number, so 0x0519 shows 2.5 and 5.
      Int64 number3 = incommingNumber;
      double test8 = System.Convert.ToDouble((number3 & 0xFF00) >> 8);
      Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", test8);


      //0210//full
      incommingNumber = m100Variables[6].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110
      // Only low-byte codes 0 and 1 change the combo text; any other code leaves the previous
      // text.
      if ((incommingNumber & 0xFF) == 0) //0110
      {
        Cb_ControllerSettings_QuickEditMode.Text = "None";
      }
      if ((incommingNumber & 0xFF) == 1) //0110
      {
        Cb_ControllerSettings_QuickEditMode.Text = "Presence";
      }

      // Register 43 holds two times in tenths, one per byte: 0x140A shows 1.0 for the long push
      // and 2.0 for the super long push.
      incommingNumber = m100Variables[7].GetInt64(ValueSelection.CurrentValue, out error, ValueTransformation.Raw);//0110long divide numeric
      Int64 number4 = incommingNumber;//0111long divide numeric
      double test9 = System.Convert.ToDouble(number4 & 0xFF) / 10;//0111long divide numeric
      Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", test9);//0111long divide numeric

      Int64 number5 = incommingNumber;//0111long divide numeric
      double test10 = System.Convert.ToDouble((number5 & 0xFF00) >> 8) / 10;//0111long divide numeric
      Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", test10);//0111long divide numeric
      
    }

        /// <summary>
        /// Reads register 4. Bit 0 gives Even and bit 4 gives Mark; they are tested in that order,
        /// so with both set, Mark is shown. Bit 1 selects two stop bits, otherwise one.
        /// </summary>
        private void serialport()//Read/Write parity and stop bits setting
        {
            CreateAndRegisterVariables100(4, 1);//READ
            mDriver.UpdateItem(mStatusItem);
            //Read parity and stop bits
            RuntimeValueAttributes date;
            Int64 value4 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value4 & (0x0001)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Even";
            }
            if ((value4 & (0x0010)) > 0)
            {
                CbSerialPortSettingsParity.Text = "Mark";
            }
            // None is shown when neither parity bit is set.
            if ((value4 & (0x0011)) == 0)
            {
                CbSerialPortSettingsParity.Text = "None";
            }
            if ((value4 & (0x0002)) > 0)
            {
                CbSerialPortSettingsStopBits.Text = "Two";
            }
            if ((value4 & (0x0002)) == 0)
            {
                CbSerialPortSettingsStopBits.Text = "One";
            }
        }

        /// <summary>
        /// Reads register 44 and checks one box for each tested bit: 0, 1, 2, 3, 7, 8 and 10.
        /// Example: 0x0181 (bits 0, 7 and 8) checks temperature correction, time and presence mode
        /// and clears the rest.
        /// </summary>
        private void allowedoperationsmodes()//Read/Write Allowed Operation Modes setting
        {
            CreateAndRegisterVariables100(44, 1);//READ
            mDriver.UpdateItem(mStatusItem);

            RuntimeValueAttributes date;
            Int64 value44 = m100Variables[0].GetInt64(ValueSelection.Current, out date, ValueTransformation.Raw);
            if ((value44 & (0x0001)) > 0)//Temp correction
            {
                Chb_EditModes_TempCorrection.Checked = true;
            }
            else
            {
                Chb_EditModes_TempCorrection.Checked = false;
            }
            if ((value44 & (0x0002)) > 0)//Day temperature
            {
                Chb_EditModes_DayTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DayTemp.Checked = false;
            }
            if ((value44 & (0x0004)) > 0)//Night temperature
            {
                Chb_EditModes_NightTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_NightTemp.Checked = false;
            }
            if ((value44 & (0x0008)) > 0)//Depress temperature
            {
                Chb_EditModes_DepressTemp.Checked = true;
            }
            else
            {
                Chb_EditModes_DepressTemp.Checked = false;
            }
            if ((value44 & (0x0080)) > 0)//Time
            {
                Chb_EditModes_Time.Checked = true;
            }
            else
            {
                Chb_EditModes_Time.Checked = false;
            }
            if ((value44 & (0x0100)) > 0)//Presence Mode
            {
                Chb_EditModes_PresenceMode.Checked = true;
            }
            else
            {
                Chb_EditModes_PresenceMode.Checked = false;
            }
            if ((value44 & (0x0400)) > 0)//Time program
            {
                Chb_EditModes_TimeProgram.Checked = true;
            }
            else
            {
                Chb_EditModes_TimeProgram.Checked = false;
            }
        }

        //UC301
        private class Register
        {
            #region Definice promennych
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;
            #endregion

            /// <summary>
            /// Looks up a value in the cached blocks of FormMain.Blocks[channel], each a long[,].
            /// Row 0 holds the station address, first register, register count and error value; row
            /// 1 holds the values; row 2 holds values turned into text. Example: a block with
            /// address 5, first register 100 and count 10 serves register 105 from column 5. The
            /// first matching block wins. With no match the fields keep their defaults, 0 and null.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] memory in FormMain.Blocks[this.channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The range is half-open: with first register 100 and count 10, register
                        // 110 falls outside the block.
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
                return;
            }
            /// <summary>
            /// Repeats the lookup for a new address and register, but this.channel is not changed.
            /// When nothing matches, the values from the previous lookup remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] memory in FormMain.Blocks[channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
            }
            #region Definice vlastnosti
            public long LongValue
            {
                get
                {
                    return longvalue;
                }
            }
            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }
            /// <summary>
            /// Comes from the error cell in row 0 of the matching block; it is 0 if the constructor
            /// found no match.
            /// </summary>
            public int ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
            #endregion
        }

        /// <summary>
        /// Finds status rows in FormMain.FormResume, each a string[,] whose cells [0,0] and [0,1]
        /// hold the channel and address as decimal text.
        /// </summary>
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {

            }
            /// <summary>
            /// Writes statusvalue into row 2 at column statusindex of the first matching row; with
            /// no match nothing in FormResume changes.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            memory[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes the first matching row. Returning right after the removal keeps the foreach
            /// from continuing over the collection it just changed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(memory);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the text passed to the last Update call, or null if Update was never called
            /// on this instance.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }

    }
}
