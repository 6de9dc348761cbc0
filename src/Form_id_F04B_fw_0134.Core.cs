/*
 * A Windows Forms window for one Modbus module on one communication channel. The constructor
 * builds a ModbusUpdateDriver, and loading (or F5) reads the firmware, module id, address and
 * baud-rate registers into controls. Every register access first calls CreateAndRegisterVariables
 * or CreateAndRegisterVariables100, which replace mStatus and mStatusItem (and m100Variables) and
 * register them with the driver; only then comes an UpdateItem read or a WriteItem write. The
 * write helpers read the register first and write only if that read has no transmission error.
 * realadresamoduluUC220 is the station number of every request, so Load sets it before any
 * register call, and ReadingTimer is stopped during the EEPROM and reset sequences.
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
    public partial class Form_id_F04B_fw_0134
    {
        /// <summary>
        /// Static, so one zero-initialised array of 138 values is shared by every instance of this
        /// form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// The driver is created here rather than on Load, so it exists before any register helper
        /// can run.
        /// </summary>
        public Form_id_F04B_fw_0134(FormTransferChannel frmTransfer)
        {
            // The channel index is taken from the static FormTransferChannel.kanal at construction
            // time, and this form keeps it even if that static changes later.
            this.channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            this.InitializeComponent();
            // Runs after InitializeComponent, so the controls exist before the driver is opened.
            this.CreateAndOpenChannelAndDriver();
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
            /// Looks up a register in FormMain.Blocks for one channel. Each block's row 0 holds the
            /// station address, first register, register count and error code, row 1 holds the
            /// values, and row 2 holds values that are converted to text. With first register 100
            /// and count 10, registers 100 to 109 match, and register 105 reads column 5. If no
            /// block matches, the fields keep their defaults (0, null, 0).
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
            /// Unlike the constructor, this searches the blocks of the channel argument and does
            /// not store it, so the channel field keeps its constructor value.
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
        /// Edits FormMain.FormResume, whose entries are matched by channel and address as strings
        /// in row 0, columns 0 and 1.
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
                            // Writes the status text into row 2 at statusindex of the first
                            // matching entry only.
                            memory[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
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
                            // Returning right after the removal means the loop never advances over
                            // the changed collection.
                            FormMain.FormResume.Remove(memory);
                            return;
                        }
                    }
                }
            }
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }

        private void CreateAndOpenChannelAndDriver()
        {
            // The COMCHANNEL entry chooses the channel object; "TCPGate" and "TCP" both take
            // mTCPChannel. The timeout line below needs mDriver, so the entry must be one of these
            // three strings.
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
        /// Builds a fresh variable for one holding register at the given number, read with
        /// ReadRegisters and written with WriteMultipleRegisters. The previous mStatus and
        /// mStatusItem are replaced on each call, and a new list is registered each time.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            this.mStatus = new Int64CommunicationVariable("", "", ValueAccess.Read, 0L, Guid.Empty);
            UpdaterItemsList list = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            // Convert.ToByte throws OverflowException if the address is above 255.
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
        /// Builds one variable per register from startadress. Variable i reads from startadress+i
        /// with quantity length-i: for startadress 2 and length 2, variable 0 reads registers 2 and
        /// 3, and variable 1 reads register 3.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            this.m100Variables = new Int64CommunicationVariable[length];
            UpdaterItemsList list = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                // mStatus is created only on the first pass and shares variable 0's address
                // object. Callers update only mStatusItem and then read m100Variables.
                if (i == 0)
                {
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
        /// Read-modify-write of one register. Bits in mask are cleared and then setvalue is ORed
        /// in: a value of 1010b with mask 0011b and setvalue 0001b becomes 1001b. On a transmission
        /// error it shows "Set error!" and writes nothing.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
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
                // A setvalue with bits outside mask still sets those bits, because the OR is
                // applied to the whole value.
                this.longvalue &= ~mask;
                this.longvalue |= setvalue;
                this.mStatus.SetInt64Value(ValueSelection.RawValue, this.longvalue, valueAttributes, ValueTransformation.Vt01);
                this.mDriver.WriteItem(this.mStatusItem);
            }
        }

        /// <summary>
        /// The read is used only to check quality and to get the attributes that go with the write;
        /// the value read is discarded and replaced by setvalue.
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
        /// Toggles the bits of mask in register 6. If any masked bit is set, all of them are
        /// cleared; otherwise all are set. For example, 0x04 with mask 0x04 becomes 0.
        /// </summary>
        private void SetRelayValue(long mask)
        {
            // Locks on the form instance, so other code locking on the same object cannot run
            // during the read and write.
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
        /// The order matters: readaddress sets readadresamoduluUC220, and the write-allowed flag
        /// stays false until readnastaveni ends the sequence.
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
            // The check uses the address from FormTransferChannel, not the one just read, so
            // initialization is disabled for any station above 1.
            if (this.realadresamoduluUC220 > 1)
            {
                this.GbInitialization.Enabled = false;
            }
            allowwrite = true;
        }

		private void readnastaveni()
		{
			allowwrite = false;
			presencemode();
			allowedmodes();
			allowwrite = true;
		}

		/// <summary>
		/// Sets bit 0x1 of register 2, then polls register 2 up to three times, 100 ms apart, for
		/// bit 0x200.
		/// </summary>
		private void writealltoeeprom()
		{
			ReadingTimer.Enabled = false;
			SetMaskValue(0x00000001, 0x00000001, 2);
			
			for(int i=0; i<3; i++)
			{
				CreateAndRegisterVariables100(2, 1);
				mDriver.UpdateItem(mStatusItem);
				// This read uses VendorValue with the Normal transformation, where the other reads
				// use Value with Vt01.
				longvalue = m100Variables[0].GetInt64(ValueSelection.VendorValue, out attributes, ValueTransformation.Normal);


				if((longvalue&0x00000200) > 0)
				{
					// With mask and setvalue both 0, the value read from register 3 is written
					// back unchanged.
					SetMaskValue(0x0000, 0x0000, 3);
					string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
					string caption = "Writing to EEPROM finished";
					
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;

					result = MessageBox.Show(message, caption, buttons);
				
					return;
				}
				Thread.Sleep(100);
			}			

			// Reached only when bit 0x200 never appeared in the three polls.
			string message2 = "Cannot write to EEPROM!";
			string caption2 = "Writing to EEPROM finished";
					
			MessageBoxButtons buttons2 = MessageBoxButtons.OK;
			DialogResult result2;

			result2 = MessageBox.Show(message2, caption2, buttons2);

			ReadingTimer.Enabled = true;

			
		}

		/// <summary>
		/// Bound as the Load handler, it sets the address, applies the user mode, reads all
		/// settings, fills the first tab, and finally starts ReadingTimer.
		/// </summary>
		private void FormUC230_Load(object sender, EventArgs e)
		{
			// The address is read from FormTransferChannel before anything else, because
			// readsettings and the closing handler rely on
			// realadresamoduluUC220.
			realadresamoduluUC220 = FormTransferChannel.adress;
			
			// readsettings calls readusermode again, so the layout is applied twice.
			readusermode();

			readsettings();
			
			// Called directly so the first tab is filled without waiting for a tab change.
			tabControl1_SelectedIndexChanged(sender, e);

            serialPort1 = FormMain.calibratorport;

            // Started last, so periodic reads begin only after the initial reads have finished.
            ReadingTimer.Enabled = true;


        }

		/// <summary>
		/// Removes this module's data block through FormTransferChannel and its entry in
		/// FormMain.FormResume, both keyed by the same address.
		/// </summary>
		private void FormUC230_FormClosing(object sender, FormClosingEventArgs e)
		{
			frmTransfer.BlockRemove(realadresamoduluUC220);

			Popis popis = new Popis();
			popis.Remove(channel, realadresamoduluUC220);
		}

		/// <summary>
		/// F5 rereads the settings and refreshes both tabs, F8 stores to EEPROM, F9 resets the
		/// module, and F1 opens help.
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
				// Opens modcomtool.chm from the startup folder at topic id "400".
				Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");									
			}

		}

        /// <summary>
        /// Reads register 1 through the single-register helper.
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
            // Shows the decimal value with hex in brackets: 308 becomes "308 (134)".
            this.TbFirmwareHex.Text = Convert.ToString(this.longvalue) + " (" + $"{this.longvalue:X}" + ")";
        }

        /// <summary>
        /// Reads register 0 through the multi-register helper with length 1.
        /// </summary>
        private void readmodule()
        {
            this.CreateAndRegisterVariables100(0, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            long int2 = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Only 0xF04B, this window's own module id, is shown on the normal background. Any
            // other id is still displayed, but on red.
            if (int2 == 0xF04BL)
            {
                this.Text.Split(new char[] { '(' });
                this.LbModul.Text = "Module id:";
                // 0xF04B is shown as "61515 (F04B)".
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
        /// Reads registers 2 and 3 together. The address is the low byte of register 3, and bit
        /// 0x100 of register 2 selects the INIT display.
        /// </summary>
        private void readaddress()
        {
            this.CreateAndRegisterVariables100(2, 2);
            this.mDriver.UpdateItem(this.mStatusItem);
            long int2 = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // Register 3 value 0x0D05 gives address 5; its high byte is the baud-rate code read by
            // readbaudrate.
            this.readadresamoduluUC220 = Convert.ToInt32(addressRegister & 0xffL);
            // When the bit is set, the text shows "(INIT)" on yellow and no comparison with the
            // expected address is made.
            if ((int2 & 0x100L) > 0L)
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC220) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(this.readadresamoduluUC220);
                this.TbAddress.BackColor = SystemColors.Control;
                // Red marks a mismatch between the address read from the module and the one this
                // form was opened with.
                if (this.readadresamoduluUC220 != this.realadresamoduluUC220)
                {
                    this.TbAddress.BackColor = Color.Red;
                }
            }
            // The new-address box is prefilled with the address read from the module, whichever
            // branch ran.
            this.CbNewAddress.Text = Convert.ToString(this.readadresamoduluUC220);
        }

        /// <summary>
        /// Reads register 3 and decodes its high byte as a baud-rate code.
        /// </summary>
        private void readbaudrate()
        {
            this.CreateAndRegisterVariables100(3, 1);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The background is reset first, so a red from an earlier unknown code clears when a
            // valid code is read.
            this.CbBaudrate.BackColor = SystemColors.Window;
            this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Value, out this.attributes, ValueTransformation.Vt01);
            // The value 0x0D05 gives (0x0D00 >> 8) = 13, which shows "9600".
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
                // For an unknown code the text stays as before and only the background turns red.
                this.CbBaudrate.BackColor = Color.Red;
            }
        }

		/// <summary>
		/// Sets the window size and the visibility of the service controls from
		/// FormMain.programuser. A value other than "lite", "service" or "user" changes nothing,
		/// and the initialization group is visible only in "service".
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
        /// Sets bit 0x2 of register 2, then polls up to three times, 100 ms apart, for bit 8192
        /// (0x2000). When the bit is seen, it writes 1 to register 1001 and reports success.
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
                // 8192 is bit 13, that is 0x2000.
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
                // Checked after the sleep on the last pass, so "Reset error!" appears only when
                // all three polls missed the bit.
                if (i == 2)
                {
                    string message = "Reset error!";
                    string caption = "Reset error!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }


            }
            // Runs after both success and failure, because the loop ends by break or after three
            // passes.
            ReadingTimer.Enabled = true;
        }

    }
}
