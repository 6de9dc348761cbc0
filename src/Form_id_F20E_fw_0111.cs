/*
 * Runs the window for one Modbus sensor module: it reads the module's identity, address, serial
 * settings, correction values and user ID through a ModbusUpdateDriver, and writes changes back
 * when the user commits an edit. Every read and write first calls CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, which rebuild the shared mStatus, mStatusItem and m100Variables;
 * only then does the code call UpdateItem or WriteItem on that item. Live values are not requested
 * from the driver: a one-second timer looks them up in FormMain.Blocks through the nested Register
 * class and copies them into the FormMain.FormResume summary through Popis. The allowwrite flag is
 * cleared while readsettings fills the controls, so change handlers that check it don't write back
 * what was just read.
 */
using System;

namespace Caldelio
{
public partial class Form_id_F20E_fw_0111 :System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the channel index from the static FormTransferChannel.kanal before anything else,
		/// because CreateAndOpenChannelAndDriver indexes FormMain.COMCHANNEL and the channel arrays
		/// with it. The driver is built here, but the station address it is used with is only set
		/// later, in Form100_Load.
		/// </summary>
		public Form_id_F20E_fw_0111(Caldelio.FormTransferChannel frmTransfer)
		{
			channel = Caldelio.FormTransferChannel.kanal;
			this.frmTransfer = frmTransfer;
			InitializeComponent();
			CreateAndOpenChannelAndDriver();
		}

		/// <summary>
		/// Single-register variable shared by every read and write; each CreateAndRegisterVariables
		/// or CreateAndRegisterVariables100 call replaces it, so its value belongs to whichever
		/// register was registered last.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
		/// <summary>
		/// Variables from the latest CreateAndRegisterVariables100 call; index i belongs to the
		/// start address plus i.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
		/// <summary>
		/// The item passed to mDriver.UpdateItem and WriteItem; it always wraps the current
		/// mStatus.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
		private Caldelio.FormTransferChannel frmTransfer;
		/// <summary>
		/// Created in the constructor and used for every driver read and write of the form.
		/// </summary>
		private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
		private ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
		/// <summary>
		/// Station number for every variable the form registers, and the key for this module in
		/// FormMain.Blocks and FormResume; set in Form100_Load from FormTransferChannel.adress.
		/// </summary>
		private int realadresamodulu100;
		/// <summary>
		/// Address the module reports in the low byte of register 3; readaddress compares it with
		/// realadresamodulu100.
		/// </summary>
		private int readadresamodulu100;
		private int channel;
		/// <summary>
		/// Baud code chosen in CbBaudrate_SelectedIndexChanged and written into the high byte of
		/// register 3.
		/// </summary>
		private int br;
		private long longvalue;
		/// <summary>
		/// Text of the edit box that last gained focus or was last committed; invalid input is
		/// replaced by it. All edit boxes share this one field, so it holds a matching value only
		/// for the box currently being edited.
		/// </summary>
		private string lastvalue;
		/// <summary>
		/// False while readsettings fills the controls; the combo-box change handlers that test it
		/// write nothing during that time.
		/// </summary>
		private bool allowwrite;
		/// <summary>
		/// Scaled correction value handed to SetValue by the edit handlers.
		/// </summary>
		private short shortvalue;

		/// <summary>
		/// Firmware numbers readfirmware accepts; any other reading brings up the warning dialog
		/// and a red field.
		/// </summary>
		private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>{111};
		
		/// <summary>
		/// Direct Modbus client, used only by ModbusWriteFunction, ModbusMaskWriteFunction and
		/// ModbusReadFunction; the rest of the form goes through mDriver.
		/// </summary>
		private Modbus_Poll_CS.modbus MODBUS = new Modbus_Poll_CS.modbus();
		
		/// <summary>
		/// Port names captured once, when the form object is created.
		/// </summary>
		private string[] ports = System.IO.Ports.SerialPort.GetPortNames();

		/// <summary>
		/// Buffer that ModbusMaskWriteFunction and ModbusReadFunction read into and write from.
		/// </summary>
		private ushort[] mvalues = new ushort[1];
		
		
		
		
		
		///<summary>
		/// Nastavení stavového slova
		///</summary>
		///<param name = "mask">maska</param>
		///<param name = "setvalue">nova hodnota</param>
		///<param name = "adress">adresa registru</param>
		private void SetMaskValue(long mask, ushort setvalue, int adress)
		{
			// Read-modify-write: registers the address, reads the current word, clears the mask
			// bits, ORs in setvalue and writes the whole word back, so bits outside the mask keep
			// their value. setvalue itself is not masked, so it has to carry bits only inside
			// mask. Example: register 3 = 0x0C05, mask 0xFF00, setvalue 0x0D00 gives 0x0005 |
			// 0x0D00 = 0x0D05.
			CreateAndRegisterVariables(adress);

			mDriver.UpdateItem(mStatusItem);
			longvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// On a communication failure nothing is written; the method shows the dialog and
			// returns without reporting a result to the caller.
			if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.QualityBits.QualityCommFailure) == ESG.RcWare.SCADA.Runtime.Shared.Data.QualityBits.QualityCommFailure)
			{
				//Error
				string message = ("Set error!");
				string caption = ("Set error!");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
			}
			else
			{
				// With mask 0 and setvalue 0 the word read is written back unchanged;
				// writealltoeeprom calls it that way for register 3.
				longvalue &= ~mask;
				longvalue |= (long)(setvalue);


				mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, longvalue, attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
				mDriver.WriteItem(mStatusItem);

			}



		}


		///<summary>
		/// Vytvoření a otevření driveru pro čtení a zápis
		///</summary>
		private void CreateAndOpenChannelAndDriver()
		{

			//Serial
			if (Caldelio.FormMain.COMCHANNEL[channel, 0] == "Serial")
			{
				// Create the update driver and bind it to the communication channel
				mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
				// The transport name in COMCHANNEL[channel, 0] picks the channel array the driver
				// binds to. Serial uses mSerialChannel, while TCPGate and TCP both use
				// mTCPChannel. mDriver is assigned only when the name is one of these three.
				mDriver.AssociatedChannel = Caldelio.FormTransferChannel.mSerialChannel[channel];
				// Open the driver
				mDriver.InitDriver(null);

			}


			//TCPGate
			if (Caldelio.FormMain.COMCHANNEL[channel, 0] == "TCPGate")
			{
				// Create the update driver and bind it to the communication channel
				mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
				mDriver.AssociatedChannel = Caldelio.FormTransferChannel.mTCPChannel[channel];
				// Open the driver
				mDriver.InitDriver(null);
			}

			//TCP
			if (Caldelio.FormMain.COMCHANNEL[channel, 0] == "TCP")
			{
				mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
				mDriver.AssociatedChannel = Caldelio.FormTransferChannel.mTCPChannel[channel];
				// Open the driver
				mDriver.InitDriver(null);

			}
			// The limit is set after InitDriver and takes the shared FormTransferChannel.timeout
			// in milliseconds; for example, 500 gives TimeSpan.FromMilliseconds(500), half a
			// second.
			ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters parametersmd = mDriver.DriverParameters as ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusDriverParameters;

            parametersmd.MaxTelegramDuration = System.TimeSpan.FromMilliseconds(Caldelio.FormTransferChannel.timeout);

		}



		///<summary>
		/// Vytvoření registru pro čtení a zápis
		///</summary>
		///<param name = "register">Adresa registru</param>
		private void CreateAndRegisterVariables(int register)
		{

			// Create the communication variable
			mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite, 0, System.Guid.Empty);

			// Builds a fresh variable for one holding register on every call. It is read with the
			// read-holding-register function code and written with preset-multiple-registers at
			// the same address, for station realadresamodulu100. It replaces mStatus and
			// mStatusItem, so callers must call this before UpdateItem or WriteItem to act on the
			// intended register.
			ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList vars = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
			// Bind it to the appropriate modbus address
			ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress readaddress = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();


			// Convert.ToByte throws OverflowException if the station address is above 255.
			readaddress.StationNumber = Convert.ToByte(realadresamodulu100);
			readaddress.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.None;
			readaddress.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadingOfHoldingRegister;
			readaddress.ReadStartingAddress = register;
			readaddress.ReadQuantityInputs = 1;

			readaddress.WriteStartingAddress = register;
			readaddress.WriteFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.PresettingMultipleRegister;

			mStatus.CommunicationParameters = readaddress;
			// Create an item for it
			mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
			vars.Add(mStatusItem);
			// Register it into the driver
			mDriver.RegisterData(vars);



		}

		///<summary>
		/// Vytvoření registru pro čtení a zápis
		///</summary>
		///<param name = "startadress">Počáteční adresa čtení</param>
		///<param name = "length">Délka čtení</param>
		private void CreateAndRegisterVariables100(int startadress, int length)
		{


			// Registers length variables over consecutive registers from startadress. Variable i
			// reads startadress + i with quantity length - i, so index 0 covers the whole range;
			// for example (3, 2) gives register 3 with quantity 2 and register 4 with quantity 1.
			// On index 0, mStatus is recreated with the same address object and becomes
			// mStatusItem. Callers update only that item and then read m100Variables.
			m100Variables = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[length];

			// Create the communication variable

			ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList vars = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
			// Bind it to the appropriate modbus address
			for (int i = 0; i < length; i++)
			{
				if (i == 0)
				{
					mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite, 0, System.Guid.Empty);
				}


				m100Variables[i] = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable(i.ToString(), "", ESG.RcWare.SCADA.Runtime.Shared.Data.ValueAccess.ReadWrite, 0, System.Guid.Empty);


				ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress readaddress = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();


				readaddress.StationNumber = Convert.ToByte(realadresamodulu100);
				readaddress.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.None;
				readaddress.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadingOfHoldingRegister;
				readaddress.ReadStartingAddress = startadress + i;
				readaddress.ReadQuantityInputs = (length - i);


				if (i == 0)
				{
					// set the communication parameters
					mStatus.CommunicationParameters = readaddress;
					// Create an item for it
					mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
					vars.Add(mStatusItem);
				}
				// set the communication parameters
				m100Variables[i].CommunicationParameters = readaddress;
				// Create an item for it
				ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem m100Item = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(m100Variables[i]);
				vars.Add(m100Item);
				// Register it into the driver

			}
			// All items go to the driver in a single call after the loop, with mStatusItem first.
			mDriver.RegisterData(vars);

		}


		///<summary>
		/// Načtení nastavení modulu
		///</summary>

		private void readsettings()
		{
			// Writes are blocked while the reads below set combo-box texts. Setting the text of
			// CbBaudrate, CbNewAddress or the parity and stop-bit boxes can raise
			// SelectedIndexChanged, and those handlers would otherwise write the value straight
			// back to the module.
			allowwrite = false;
			readfirmware();

			readmodule();

			readaddress();
			SerialPortSettings();
			readusermode();
			readnastaveni();

			// Reached only if none of the reads throw; an exception leaves allowwrite false, and
			// the handlers that check it stay inactive.
			allowwrite = true;



		}

		///<summary>
		/// Načtení typu a nastavení určitých informací
		///</summary>
		private void readmodule()
		{
			// Reads register 0 on its own and shows it in decimal with hex in parentheses; for
			// example 255 shows as 255(FF).
			CreateAndRegisterVariables100(0, 1);
			mDriver.UpdateItem(mStatusItem);
			ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributesModule;

			long longmodul = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributesModule, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Only the value 61966 changes the caption and keeps the normal background; any other
			// value is shown in red.
			if (longmodul == 61966)
			{
				string[] decompose = this.Text.Split(new char[] {'('});
				this.LbModul.Text = "Module id:";
				
				this.TbModulHexa.Text = Convert.ToString(longmodul) + "(" + string.Format("{0:X}", longmodul) + ")";
				this.TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				this.TbModulHexa.Text = Convert.ToString(longmodul) + "(" + string.Format("{0:X}", longmodul) + ")";

				TbModulHexa.BackColor = System.Drawing.Color.Red;


			}
			toolTip1.SetToolTip(this.TbModulHexa, this.TbModulHexa.Text);
		}


		private void readnastaveni()
		{
			ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributesModule;


			// Register 28 feeds TbTempCorr; it is read as a signed 16-bit word holding hundredths.
			CreateAndRegisterVariables(28);
			mDriver.UpdateItem(mStatusItem);
			// The cast to short reinterprets the 16-bit word as signed before it widens to long.
			long vyraz = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributesModule, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// ~x + 1 equals -x, and dividing by -100 gives x / 100. Example: raw 0xFF38 is short
			// -200, ~(-200) + 1 = 200, and 200 / -100 = -2.00.
			double value = (Convert.ToDouble(~(vyraz) + 1)) / (-100);
			TbTempCorr.Text = string.Format("{0:F2}", value);

			CreateAndRegisterVariables(29);
			mDriver.UpdateItem(mStatusItem);
			long vyraz2 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributesModule, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			double value2 = (Convert.ToDouble(~(vyraz2) + 1)) / (-100);
			TbHumidCorr.Text = string.Format("{0:F2}", value2);

			// Register 31 is shown unscaled with no decimals, which matches the TbPressCorr
			// handlers: they write the entered number without multiplying it.
			CreateAndRegisterVariables(31);
			mDriver.UpdateItem(mStatusItem);
			long vyraz3 = (short)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributesModule, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);


			double value3 = (Convert.ToDouble(vyraz3));
			TbPressCorr.Text = string.Format("{0:F0}", value3);
		}


		///<summary>
		/// Načtení firmware a stores die in a textovém poli.
		///</summary>

		private void readfirmware()
		{
			// Reads register 1 as the firmware number.
			CreateAndRegisterVariables100(1, 1);
			mDriver.UpdateItem(mStatusItem);
			int firmware = (int)m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
			// On a bad reading the field shows the error, and the method returns before the
			// supported-version check.
			if ((attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.ValueQuality.Bad)
			{
				System.Windows.Forms.MessageBox.Show("Read error!", "Read error!", System.Windows.Forms.MessageBoxButtons.OK);
				LbFirmware.Text = "Firmware: ";
				TbFirmwareHex.Text = "Read error!";
				TbFirmwareHex.BackColor = System.Drawing.Color.Red;
				return;
			}
			if (fwlist.Contains(firmware))
			{
				TbFirmwareHex.BackColor =System.Drawing.Color.LightGreen;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");

			}
			else
			{
				string message = ("Unsupported version of firmware! Some functions may not be available.");
				string caption = ("Unsupported version of firmware!");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbFirmwareHex.BackColor =System.Drawing.Color.Red;
				toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
			}

			LbFirmware.Text = "Firmware: ";
			// For example, 111 shows as 111 (6F).
			TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
		}

		///<summary>
		/// Načtenía adresy modulu
		///</summary>
		private void readaddress()
		{
			// Reads registers 2 and 3 with one registration. Bit 0x100 of register 2 marks the
			// INIT state, and the low byte of register 3 is the module's address.
			CreateAndRegisterVariables100(2, 2);
			mDriver.UpdateItem(mStatusItem);
			long value = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
			long adresa = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			// Masking keeps the low byte: register 3 = 0x0D05 gives address 5. The high byte is
			// the baud code that SerialPortSettings decodes.
			readadresamodulu100 = (Convert.ToInt32(adresa & 0xFF));
			if ((value & 0x100) > 0)
			{
				TbAddress.Text = Convert.ToString(readadresamodulu100) + " (INIT)";
				TbAddress.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				TbAddress.Text = Convert.ToString(readadresamodulu100);
				TbAddress.BackColor = System.Drawing.SystemColors.Control;
				// Red means the module reports an address different from the one this form talks
				// to.
				if (readadresamodulu100 != realadresamodulu100)
				{
					TbAddress.BackColor = System.Drawing.Color.Red;

				}
			}

			// Puts the read address into CbNewAddress; allowwrite is false at this point, so
			// CbNewAddress_SelectedIndexChanged writes nothing.
			CbNewAddress.Text = readadresamodulu100.ToString();


		}

		
		///<summary>
		/// Načtenía nastavení uživatelského módu
		///</summary>
		private void readusermode()
		{
			// Station addresses above 1 disable the initialization group.
			if (realadresamodulu100 > 1)
			{
				GbInitialization.Enabled = false;
			}

			// FormMain.programuser picks the layout. lite hides initialization, the resize icons
			// and the Settings tab. user adds the baud-rate selector. service shows everything at
			// the full 420 height. Any other value keeps the designer layout.
			if (Caldelio.FormMain.programuser == "lite")
			{
				ChangeFormSize(430,300);
				PbMinSize.Visible = false;
				PbMaxSize.Visible = false;

				GbInitialization.Visible = false;
				tabControl1.TabPages.Remove(tabPage2);
				
			}

			if (Caldelio.FormMain.programuser == "user")
			{

				LbBaudrate.Visible = true;
				CbBaudrate.Visible = true;
				
				ChangeFormSize(430,300);
				PbMinSize.Visible = false;
				PbMaxSize.Visible = false;
				GbInitialization.Visible = false;


			}

			if (Caldelio.FormMain.programuser == "service")
			{

				LbBaudrate.Visible = true;
				CbBaudrate.Visible = true;

				ChangeFormSize(430,420);
				closeInitializationToolStripMenuItem.Visible = true;
				PbMinSize.Visible = true;
				PbMaxSize.Visible = true;

				GbInitialization.Visible = true;

			}




		}


		///<summary>
		/// Načtenía nastavení modulu  na flash
		///</summary>
		private void writealltoeeprom()
		{
			// Stopping the timer keeps its ticks from running while the modal dialog below is
			// open; the timer is restarted once the user closes the dialog.
			ReadingTimer.Enabled = false;
			// Sets bit 0 of register 2, then writes register 3 back unchanged, since mask and
			// value are both 0.
			this.SetMaskValue(0x0001, 0x0001, 2);
			this.SetMaskValue(0x0000, 0x0000, 3);
			string message = ("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.");
			string caption = ("Writing to EEPROM finished");
			System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
			System.Windows.Forms.DialogResult result;

			result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
			ReadingTimer.Enabled = true;
		}


		private void readuserID()
		{
			// Register 6 is read once, at load, and shown in hex with a 0x prefix; for example
			// 4660 shows as 0x1234, a form that the base-16 parsing in TbUserID accepts back.
			CreateAndRegisterVariables100(6, 1);
			mDriver.UpdateItem(mStatusItem);
			long userid = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
			TbUserID.Text = string.Format("0x{0:X}", userid);
		}

		
		///<summary>
		/// Načtení formuláře a nastavení registru.
		///</summary>
		private void Form100_Load(object sender, System.EventArgs e)
		{
			// The station address has to be set before readsettings, because every variable built
			// there uses it as the station number. Popis.Update in the timer only finds something
			// to write once createresumedata has added this module's entry.
			realadresamodulu100 = Caldelio.FormTransferChannel.adress;
			readsettings();
			createresumedata();
			readuserID();
			ReadingTimer.Enabled = true;
		}

		
		///<summary>
		/// Close form
		///</summary>
		private void Form100_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Releases this address on frmTransfer and removes the summary entry that
			// createresumedata added.
			frmTransfer.BlockRemove(realadresamodulu100);
			Popis popis = new Popis();
			popis.Remove(channel, realadresamodulu100);
		}

		
		
		

		///<summary>
		/// Nastavení stránek nápovědy.
		///</summary>
		private void Form100_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

			// KeyPreview is on, so these keys reach the form whichever control has focus. F1 opens
			// topic 400 of modcomtool.chm in the application folder, F5 rereads all settings and
			// F8 writes to EEPROM.
			if (e.KeyCode == System.Windows.Forms.Keys.F1)
			{
				System.Windows.Forms.Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath.ToString() + "\\modcomtool.chm", System.Windows.Forms.HelpNavigator.TopicId, "400");
			}


			if (e.KeyCode == System.Windows.Forms.Keys.F5)
			{
				readsettings();
			}

			if (e.KeyCode == System.Windows.Forms.Keys.F8)
			{
				writealltoeeprom();
			}

		}

		///<summary>
		/// Vytvoření statického okna.
		///</summary>
		private void createresumedata()
		{
			//Popis 1
			string[,] popisdata = new string[3, 5];
			// Row 0 identifies the entry for Popis by channel and address, followed by the module
			// caption and the literal 5, which equals the number of column headers in row 1. Row 2
			// stays null until the timer fills it through Popis.Update, at the header's column
			// index. Duplicate entries are not checked; Popis matches the first one.
			popisdata[0, 0] = channel.ToString();
			popisdata[0, 1] = realadresamodulu100.ToString();
			popisdata[0, 2] = (this.LbModul.Text);
			popisdata[0, 3] = ("5").ToString();


			popisdata[1, 0] = ("Temp");
			popisdata[1, 1] = ("RH");
			popisdata[1, 2] = ("CO2");
			popisdata[1, 3] = ("IAQ");
			popisdata[1, 4] = ("PRESSURE");




			//Zápis 1
			Caldelio.FormMain.FormResume.Add(popisdata);
		}

		///<summary>
		/// close form
		///</summary>
		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		
		///<summary>
		/// Open extended mode
		///</summary>
		private void initializationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Fixes the window at 430 × 420 by making minimum, maximum and current size equal;
			// unlike ChangeFormSize, it adds no BorderWidth.
			this.MinimumSize =new System.Drawing.Size(430, 420);

			this.MaximumSize =this.MinimumSize;
			this.Size =this.MinimumSize;

			initializationToolStripMenuItem.Visible = false;
			closeInitializationToolStripMenuItem.Visible = true;
			PbMinSize.Visible = true;
			PbMaxSize.Visible = false;

			GbInitialization.Visible = true;
		}
		///<summary>
		/// Close extended mode
		///</summary>
		private void closeInitializationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same fixed-size approach, at height 300, with the initialization group hidden again.
			this.MinimumSize =new System.Drawing.Size(430, 300);

			this.MaximumSize =this.MinimumSize;
			this.Size =this.MinimumSize;

			closeInitializationToolStripMenuItem.Visible = false;
			initializationToolStripMenuItem.Visible = true;
			PbMinSize.Visible = false;
			PbMaxSize.Visible = true;

			GbInitialization.Visible = false;
		}

		
		///<summary>
		/// open form graphs
		///</summary>
		private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			 graph_demo.FormGraph Form = new graph_demo.FormGraph();
			Form.Show();

		}

		
		///<summary>
		/// Create a file with a list of cellular controller.
		///</summary>
		private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The last argument tells the register-list form to create a list (false) or open one
			// (true); otherwise both menu items pass the same caption, address and channel.
			FormRegisterList Form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu100, channel, false);
			Form.Show();
		}


		///<summary>
		/// Open file with a list of controller registers and menu tasks.
		///</summary>
		private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FormRegisterList Form = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu100, channel, true);
			Form.Show();
		}

		
		///<summary>
		/// Refresh
		///</summary>
		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			readsettings();
		}

		
		///<summary>
		/// Write all settings to flash.
		///</summary>
		private void writeAllToEepromToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.writealltoeeprom();
		}

		
		
		

		///<summary>
		/// The controller that allows open extended mode
		///</summary>
		private void PbMaxSize_Click(object sender, System.EventArgs e)
		{
			// Only service users can switch to the extended view; for anyone else the click does
			// nothing.
			if (Caldelio.FormMain.programuser == "service")
			{

				ChangeFormSize(430, 420);

				initializationToolStripMenuItem.Visible = false;
				closeInitializationToolStripMenuItem.Visible = true;
				PbMinSize.Visible = true;
				PbMaxSize.Visible = false;
				PbMinSize.Visible = true;

				GbInitialization.Visible = true;


			}
		}

		
		///<summary>
		/// The controller that allows close extended mode
		///</summary>
		private void PbMinSize_Click(object sender, System.EventArgs e)
		{
			// Shrinks to height 320 and hides initialization; this too works only for service
			// users.
			if (Caldelio.FormMain.programuser == "service")
			{
				ChangeFormSize(430, 320);

				initializationToolStripMenuItem.Visible = true;
				closeInitializationToolStripMenuItem.Visible = false;
				PbMinSize.Visible = false;
				PbMaxSize.Visible = true;


				GbInitialization.Visible = false;
			}
		}

		
		///<summary>
		/// Setting Baudrate
		///</summary>
		private void CbBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Maps the text to the module's baud code, 0x0A through 0x11 in list order; if no
				// text matches, br keeps its previous value.
				if (CbBaudrate.Text == "1200")
				{
					br = 0x0A;
				}
				else if (CbBaudrate.Text == "2400")
				{
					br = 0x0B;
				}
				else if (CbBaudrate.Text == "4800")
				{
					br = 0x0C;
				}
				else if (CbBaudrate.Text == "9600")
				{
					br = 0x0D;
				}
				else if (CbBaudrate.Text == "19200")
				{
					br = 0x0E;
				}
				else if (CbBaudrate.Text == "38400")
				{
					br = 0x0F;
				}
				else if (CbBaudrate.Text == "57600")
				{
					br = 0x10;
				}
				else if (CbBaudrate.Text == "115200")
				{
					br = 0x11;
				}

				// The code goes into the high byte of register 3, and mask 0xFF00 leaves the
				// address byte alone. Example: 9600 gives 0x0D << 8 = 0x0D00, so 0x0C05 becomes
				// 0x0D05.
				ushort value = (ushort)(br << 8);
				this.SetMaskValue(0xFF00, value, 3);
				CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			}
		}

		private void ChangeFormSize(int width, int height)
		{
			// Equal minimum and maximum sizes pin the window so the user can't resize it; the
			// width gets FormMain.BorderWidth added.
			this.MinimumSize =new System.Drawing.Size(width+Caldelio.FormMain.BorderWidth, height);
			this.MaximumSize =this.MinimumSize;
			this.Size =this.MinimumSize;
		}

		///<summary>
		/// Remember value
		///</summary>
		private void CbNewAddress_Enter(object sender, System.EventArgs e)
		{
			lastvalue = CbNewAddress.Text;
		}

		///<summary>
		/// Setting address and to check for correct input
		///</summary>
		private void CbNewAddress_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				try
				{
					// Accepts 1 to 255. Both 0 and values above 255 bring back lastvalue.
					// Non-numbers and values beyond Int16 throw and are restored in the catch.
					// Negatives pass this test, but ToUInt16 then throws, which also ends in the
					// catch. Valid input goes to the low byte of register 3 through mask 0x00FF;
					// for example "7" turns 0x0D01 into 0x0D07.
					if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) == 0)
					{
						CbNewAddress.Text = lastvalue;
					}
					else
					{
						ushort value = Convert.ToUInt16(CbNewAddress.Text);
						this.SetMaskValue(0x00FF, value, 3);
						lastvalue = CbNewAddress.Text;

					}
				}
				catch (System.Exception)
				{
					CbNewAddress.Text = lastvalue;

				}

			}
		}

		///<summary>
		/// Setting address and to check for correct input
		///</summary>
		private void CbNewAddress_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same check and write as on Return, but on every focus loss and without testing
				// allowwrite, so the low byte of register 3 is rewritten even when the text is
				// unchanged.
				if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) == 0)
				{
					CbNewAddress.Text = lastvalue;
				}
				else
				{
					ushort value = Convert.ToUInt16(CbNewAddress.Text);
					this.SetMaskValue(0x00FF, value, 3);
					lastvalue = CbNewAddress.Text;
				}

			}
			catch (System.Exception)
			{
				CbNewAddress.Text = lastvalue;
			}
		}


		///<summary>
		/// Setting address and to check for correct input
		///</summary>
		private void CbNewAddress_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Checks allowwrite, so readaddress filling the box causes no write.
			if (allowwrite)
			{
				try
				{
					if (Convert.ToInt16(CbNewAddress.Text) > 255 | Convert.ToInt16(CbNewAddress.Text) == 0)
					{
						CbNewAddress.Text = lastvalue;
					}
					else
					{
						ushort value = Convert.ToUInt16(CbNewAddress.Text);
						this.SetMaskValue(0x00FF, value, 3);
						lastvalue = CbNewAddress.Text;

					}
				}
				catch (System.Exception)
				{
					CbNewAddress.Text = lastvalue;
				}
			}
		}


		///<summary>
		/// Cyklické načítání statusu a bufferu
		///</summary>
		private void ReadingTimer_Tick(object sender, System.EventArgs e)
		{
            // Ticks every 1000 ms, as set in the designer, and sends no request itself: each
            // Register looks its value up in FormMain.Blocks. One register object is reused
            // through Update, so a register found in no block keeps the previous register's value.
            Register register = new Register(channel,realadresamodulu100,3);
            Register init = new Register(channel,realadresamodulu100,2);
			Popis popis = new Popis();
			// ErrorValue comes from row 0, column 3 of the block that holds register 3; the value
			// 1 shows Disconnected.
			if (register.ErrorValue == 1)
			{
				//Change Color
				toolStripStatusSTATUS.BackColor =System.Drawing.Color.Red;

				//Set info
				toolStripStatusSTATUS.Text = ("Disconnected!");
			}
			else
			{
				//Change Color
				toolStripStatusSTATUS.BackColor =System.Drawing.Color.Transparent;

				//Set info
				toolStripStatusSTATUS.Text = ("Connected...");
			}

			//Change Color
			if ((init.LongValue & 0x0100) == 0)
			{
				// Bit 0x0100 of register 2 is the same INIT flag that readaddress checks.
				toolStripStatusINIT.Visible = false;
			}
			else
			{
				toolStripStatusINIT.Visible = true;
			}

			// Uptime is a 32-bit count split over register 1000 (low word) and register 1001 (high
			// word); for example 5 and 1 give 5 + (1 << 16) = 65541.
			register.Update(channel,realadresamodulu100, 1000);
			long value1 = Convert.ToInt64(register.LongValue);

			register.Update(channel,realadresamodulu100, 1001);
			this.toolStripStatusUPTIME.Text = Convert.ToString(value1 + Convert.ToInt64((long)register.LongValue << 16));


			
			register.Update(channel,realadresamodulu100, 6);
			PictureEepromWrite.Text = register.LongValue.ToString();

			register.Update(channel,realadresamodulu100, 9);
			// Same signed-hundredths conversion as readnastaveni: raw 2350 shows as 23.50 °C, and
			// the summary gets the number without the unit in column 0.
			long vyraz = (short)register.LongValue;
			double value = (Convert.ToDouble(~(vyraz) + 1)) / (-100);
			LbTemp.Text = string.Format("{0:F2}", value) + " °C";
			popis.Update(channel, realadresamodulu100, string.Format("{0:F2}", value), 0);

			register.Update(channel,realadresamodulu100, 10);
			// Humidity uses the same conversion and goes to summary column 1.
			long vyraz2 = (short)register.LongValue;
			double value2 = (Convert.ToDouble(~(vyraz2) + 1)) / (-100);
			LbHumid.Text = string.Format("{0:F2}", value2) + " %";
			popis.Update(channel, realadresamodulu100, string.Format("{0:F2}", value2), 1);

			register.Update(channel,realadresamodulu100, 12);
			long value3 = Convert.ToInt64(register.LongValue);

			register.Update(channel,realadresamodulu100, 13);
			long pressure = Convert.ToInt64(register.LongValue);
			// Pressure is a 32-bit value in hundredths, with the low word in register 12 and the
			// high word in register 13. Example: 35789 + (1 << 16) = 101325, divided by 100 gives
			// 1013.25. The label shows three decimals, while the summary rounds to whole units.
			double value4 = (Convert.ToDouble(value3 + Convert.ToInt64(pressure << 16))) / 100;


			LbPRESSURE.Text = string.Format("{0:F3}", value4) + " hpa";
			popis.Update(channel, realadresamodulu100, string.Format("{0:F0}", value4), 4);

			register.Update(channel,realadresamodulu100, 14);
			// Register 14 holds signed hundredths; it is shown, and stored in summary column 3,
			// rounded to a whole number.
			long vyraz5 = (short)register.LongValue;
			double value5 = (Convert.ToDouble(vyraz5) / 100);
			LbIAQ.Text = string.Format("{0:F0}", value5) ?? "";
            popis.Update(channel, realadresamodulu100, string.Format("{0:F0}", value5), 3);

			register.Update(channel,realadresamodulu100, 15);
			long vyraz6 = (short)register.LongValue;
			// Only the values 0 to 3 have a text; any other value leaves the label as it was.
			if (vyraz6 == 0)
			{
				LbIAQAccurancy.Text = "(0) The sensor is not yet\r\nstabilized or in a run-in\r\nstatus.";
			}
			else if (vyraz6 == 1)
			{
				LbIAQAccurancy.Text = ("(1) Calibration required.");
			}
			else if (vyraz6 == 2)
			{
				LbIAQAccurancy.Text = ("(2) Calibration on-going.");
			}

			else if (vyraz6 == 3)
			{
				LbIAQAccurancy.Text = ("(3) Calibration is done.\r\nNow IAQ estimate\r\nachieves best\r\nperformance.");
			}



		}

		///<summary>
		/// Write all settings to flash.
		///</summary>
		private void BtWriteAllToEeprom_Click(object sender, System.EventArgs e)
		{
			this.writealltoeeprom();
		}

		///<summary>
		/// Init eeprom.
		///</summary>
		private void BtInitialization_Click(object sender, System.EventArgs e)
		{
			this.TbInitialization.Text = "";
			this.TbInitialization.AppendText("Initializating eeprom...\r\n");
			// Sets bit 0x0010 in register 2, then reads register 2 again straight away. If bit
			// 0x0400 is set, the result counts as success and all settings are read again; there
			// is no delay between the write and the check.
			this.SetMaskValue(0x0010, 0x0010, 2);

			CreateAndRegisterVariables(2);
			mDriver.UpdateItem(mStatusItem);
			this.longvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((Convert.ToInt32(this.longvalue) & 0x0400) > 0)
			{
				this.readsettings();
				this.TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
			}
			else
			{
				this.TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
			}



		}

		private void SetValue(short setvalue, int adresa)
		{
			// Writes a whole register. It reads first only to learn the quality and to reuse the
			// attributes. On a communication failure it shows Set error!; otherwise it writes
			// setvalue, sign-extended to long.
			CreateAndRegisterVariables(adresa);

			mDriver.UpdateItem(mStatusItem);
			ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributesModule;

			this.longvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributesModule, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);

			if ((attributesModule.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.QualityBits.QualityCommFailure) == ESG.RcWare.SCADA.Runtime.Shared.Data.QualityBits.QualityCommFailure)
			{
				//Error
				string message = ("Set error!");
				string caption = ("Set error!");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
			}
			else
			{


				mStatus.SetInt64Value(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, (long)setvalue, attributesModule, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
				mDriver.WriteItem(mStatusItem);

			}

		}



		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbTempCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if (Convert.ToDouble(TbTempCorr.Text) <= 327.67 ^ Convert.ToDouble(TbTempCorr.Text) <= -327.67)
						
					{
						System.Threading.Monitor.Enter(this);
						this.shortvalue = Convert.ToInt16(Convert.ToDouble(TbTempCorr.Text) * 100);
						SetValue(this.shortvalue, 28);
						lastvalue = TbTempCorr.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (-327.67 -> +327.67)");
						string caption = ("Temp sensor corr");
						System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						TbTempCorr.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = ("Only number (-327.67 -> +327.67)");
				string caption = ("Temp sensor corr");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbTempCorr.Text = lastvalue;
			}
		}


		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbTempCorr_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same conversion and write to register 28 as on Return, run on every focus loss.
				if (Convert.ToDouble(TbTempCorr.Text) <= 327.67 ^ Convert.ToDouble(TbTempCorr.Text) <= -327.67)
				{
					System.Threading.Monitor.Enter(this);
					this.shortvalue = Convert.ToInt16(Convert.ToDouble(TbTempCorr.Text) * 100);
					SetValue(this.shortvalue, 28);
					lastvalue = TbTempCorr.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = ("Only number (-327.67 -> +327.67)");
					string caption = ("Temp sensor corr");
					System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					TbTempCorr.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = ("Only number (-327.67 -> +327.67)");
				string caption = ("Temp sensor corr");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbTempCorr.Text = lastvalue;
			}

		}

		///<summary>
		/// Remember value
		///</summary>
		private void TbTempCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TbTempCorr.Text;
		}

		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbHumidCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if (Convert.ToDouble(TbHumidCorr.Text) <= 327.67 ^ Convert.ToDouble(TbHumidCorr.Text) <= -327.67)
					{
						System.Threading.Monitor.Enter(this);
						// Same hundredths scaling as the temperature box, written to register 29.
						this.shortvalue = Convert.ToInt16(Convert.ToDouble(TbHumidCorr.Text) * 100);
						SetValue(this.shortvalue, 29);
						lastvalue = TbHumidCorr.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (-327.67 -> +327.67)");
						string caption = ("RH sensor corr");
						System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						TbHumidCorr.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = ("Only number (-327.67 -> +327.67)");
				string caption = ("RH sensor corr");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbHumidCorr.Text = lastvalue;
			}
		}


		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbHumidCorr_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same conversion and write to register 29 as on Return, run on every focus loss.
				if (Convert.ToDouble(TbHumidCorr.Text) <= 327.67 ^ Convert.ToDouble(TbHumidCorr.Text) <= -327.67)
				{
					System.Threading.Monitor.Enter(this);
					this.shortvalue = Convert.ToInt16(Convert.ToDouble(TbHumidCorr.Text) * 100);
					SetValue(this.shortvalue, 29);
					lastvalue = TbHumidCorr.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = ("Only number (-327.67 -> +327.67)");
					string caption = ("RH sensor corr");
					System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					TbHumidCorr.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = ("Only number (-327.67 -> +327.67)");
				string caption = ("RH sensor corr");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbHumidCorr.Text = lastvalue;
			}
		}

		///<summary>
		/// Remember value
		///</summary>
		private void TbHumidCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TbHumidCorr.Text;
		}

		///<summary>
		/// SW reset CPU
		///</summary>
		private void sWResetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			reset();
		}



		///<summary>
		/// Write to modbus.
		///</summary>
		///<param name = "address">Modbus address.</param>
		///<param name = "register">Register.</param>
		///<param name = "setvalue">Value for the register.</param>
		private void ModbusWriteFunction(byte address, ushort register, ushort setvalue)
		{
			// Goes through MODBUS directly, bypassing mDriver. register is 1-based and is sent as
			// register - 1, so register 3 goes out as address 2; a register of 0 wraps to 65535 in
			// the ushort cast.
			ushort[] mvalues = new ushort[1];
			mvalues[0] = setvalue;
			MODBUS.SendFc16(address, (ushort)(register - 1), 1, mvalues);
			if (MODBUS.readerror)
			{

			}
		}


		///<summary>
		/// Remember value
		///</summary>
		private void TbPressCorr_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TbPressCorr.Text;
		}

		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbPressCorr_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if (Convert.ToDouble(TbPressCorr.Text) <= 32767 ^ Convert.ToDouble(TbPressCorr.Text) <= -32767)
					{
						System.Threading.Monitor.Enter(this);
						// No scaling: the number is written to register 31 as it is, so 12 stays
						// 12; a fraction is rounded by Convert.ToInt16.
						this.shortvalue = Convert.ToInt16(Convert.ToDouble(TbPressCorr.Text));
						SetValue(this.shortvalue, 31);
						lastvalue = TbPressCorr.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (-32767 -> +32767)");
						string caption = ("Press sensor corr");
						System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						TbPressCorr.Text = lastvalue;
					}
				}
			}
			catch (System.Exception)
			{
				string message = ("Only number (-32767 -> +32767)");
				string caption = ("Press sensor corr");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbPressCorr.Text = lastvalue;
			}
		}

		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbPressCorr_Leave(object sender, System.EventArgs e)
		{
			try
			{
				if (Convert.ToDouble(TbPressCorr.Text) <= 32767 ^ Convert.ToDouble(TbPressCorr.Text) <= -32767)
				{
					System.Threading.Monitor.Enter(this);
					// Same unscaled write to register 31 as on Return, run on every focus loss.
					this.shortvalue = Convert.ToInt16(Convert.ToDouble(TbPressCorr.Text));
					SetValue(this.shortvalue, 31);
					lastvalue = TbPressCorr.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = ("Only number (-32767 -> +32767)");
					string caption = ("Press sensor corr");
					System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					TbPressCorr.Text = lastvalue;
				}
			}
			catch (System.Exception)
			{
				string message = ("Only number (-32767 -> +32767)");
				string caption = ("Press sensor corr");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbPressCorr.Text = lastvalue;
			}

		}

		///<summary>
		/// Write to modbus for first 0x1000 registers
		///</summary>
		///<param name = "address">Modbus address.</param>
		///<param name = "register">Register.</param>
		///<param name = "mask">Mask.</param>
		///<param name = "setvalue">Value for the register.</param>
		private void ModbusMaskWriteFunction(byte address, ushort register, ushort mask, ushort setvalue)
		{
			// Read-modify-write through MODBUS with the same mask rule as SetMaskValue, using the
			// shared mvalues buffer and the same register - 1 offset.
			MODBUS.SendFc3(address, (ushort)(register - 1), 1, ref mvalues);
			mvalues[0] &= (ushort)(~mask);
			mvalues[0] |= setvalue;
			if (MODBUS.readerror)
			{

			}
			MODBUS.SendFc16(address, (ushort)(register - 1), 1, mvalues);
			if (MODBUS.readerror)
			{

			}

		}


		///<summary>
		/// Read from modbus for first 0x1000 registers
		///</summary>
		///<param name = "address">Modbus address.</param>
		///<param name = "register">Register.</param>
		private void ModbusReadFunction(byte address, ushort register)
		{
			// Leaves the word that was read in mvalues[0] for the caller.
			MODBUS.SendFc3(address, (ushort)(register - 1), 1, ref mvalues);
			if (MODBUS.readerror)
			{

			}

		}

		///<summary>
		/// SW Reset
		///</summary>
		private void reset()
		{

			// Sets bit 0x0002 of register 2, then polls register 2 up to three times, 100 ms
			// apart, for bit 0x2000. The first hit writes 1 to register 1001 and reports success.
			// Otherwise an error is shown after the third try, and the UI thread stays blocked
			// during the sleeps.
			ReadingTimer.Enabled = false;
			SetMaskValue(0x0002, 0x0002, 2);
			bool resetok = false;
			for (int i = 0; i<3;i++)
			{
				CreateAndRegisterVariables100(2, 1);
				mDriver.UpdateItem(mStatusItem);
				long vyraz = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
				if ((vyraz & 0x2000) > 0)
				{
					// Register 1001 is the one the timer reads as the high word of the uptime.
					SetValue(0x0001,1001);

					string message = ("Reset OK!");
					string caption = ("Reset");
					System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;
					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					resetok = true;
					break;
				}
				System.Threading.Thread.Sleep(100);
			}

			if (!resetok)
			{
				string message = ("Reset error!");
				string caption = ("Reset error!");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
			}

			ReadingTimer.Enabled = true;

		}



		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbUserID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					// Parses hexadecimal, with or without a 0x prefix; input wider than 16 bits
					// throws and ends in the catch. The cast to short makes values above 0x7FFF
					// negative, for example 0xFFFF becomes -1, before SetValue writes register 6.
					ushort value = Convert.ToUInt16(TbUserID.Text,16);
					if (value <= 65535 & value >= 0)
					{
						System.Threading.Monitor.Enter(this);
						SetValue((short)value, 6);
						lastvalue = TbUserID.Text;
						System.Threading.Monitor.Exit(this);
					}
					else
					{
						string message = ("Only number (0x0000 - 0xFFFF)");
						string caption = ("User ID");
						System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
						System.Windows.Forms.DialogResult result;

						result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
						TbUserID.Text = lastvalue;
					}
				}
			}
			catch
			{
				string message = ("Only number (0x0000 - 0xFFFF)");
				string caption = ("User ID");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbUserID.Text = lastvalue;
			}
		}

		///<summary>
		/// Set parity
		///</summary>
		private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Parity sits in bit 0x01 (even) and bit 0x10 (odd) of register 4. Mask 0x11
				// clears both bits before the chosen one is set, so None leaves both cleared.
				if(Cb_SerialPortSettings_Parity.Text == "None")
				{
					SetMaskValue(0x0011,0b00000000,4);
				}
				if(Cb_SerialPortSettings_Parity.Text == "Even")
				{
					SetMaskValue(0x0011,0b00000001,4);
				}
				if(Cb_SerialPortSettings_Parity.Text == "Odd")
				{
					SetMaskValue(0x0011,0b00010000,4);
				}
			}
		}
		///<summary>
		/// Set stopbits
		///</summary>
		private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (allowwrite)
			{
				// Bit 0x02 of register 4 is set for two stop bits and cleared for one.
				if(Cb_SerialPortSettings_StopBits.Text == "One")
				{
					SetMaskValue(0x0002,0b00000000,4);
				}
				if(Cb_SerialPortSettings_StopBits.Text == "Two")
				{
					SetMaskValue(0x0002,0b00000010,4);
				}
			}
		}

		///<summary>
		/// Remember value
		///</summary>
		private void TbUserID_Enter(object sender, System.EventArgs e)
		{
			lastvalue = TbUserID.Text;
		}

		///<summary>
		/// Set value and validation of input data.
		///</summary>
		private void TbUserID_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same hex parse and write to register 6 as on Return, run on every focus loss.
				ushort value = Convert.ToUInt16(TbUserID.Text, 16);
				if (value <= 65535 & value >= 0)
				{
					System.Threading.Monitor.Enter(this);
					SetValue((short)value, 6);
					lastvalue = TbUserID.Text;
					System.Threading.Monitor.Exit(this);
				}
				else
				{
					string message = ("Only number (0x0000 - 0xFFFF)");
					string caption = ("User ID");
					System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
					System.Windows.Forms.DialogResult result;

					result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
					TbUserID.Text = lastvalue;
				}
			}
			catch
			{
				string message = ("Only number (0x0000 - 0xFFFF)");
				string caption = ("User ID");
				System.Windows.Forms.MessageBoxButtons buttons = System.Windows.Forms.MessageBoxButtons.OK;
				System.Windows.Forms.DialogResult result;

				result = System.Windows.Forms.MessageBox.Show(message, caption, buttons);
				TbUserID.Text = lastvalue;
			}
		}

		///<summary>
		/// Load serial port settings
		///</summary>

		private void SerialPortSettings()
		{
			// Reads registers 3 and 4 together. The high byte of register 3 is the baud code,
			// decoded as the reverse of CbBaudrate_SelectedIndexChanged: 0x0D05 gives 13, shown as
			// 9600. An unknown code paints the box red and leaves its text unchanged.
			CreateAndRegisterVariables100(3, 2);
			mDriver.UpdateItem(mStatusItem);
			CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
			long vyraz = m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
			int baudrate = (short)((vyraz & 0xFF00) >> 8);
			switch (baudrate)
			{
				case 10:
					CbBaudrate.Text = "1200";
					break;
				case 11:
					CbBaudrate.Text = "2400";

					break;
				case 12:
					CbBaudrate.Text = "4800";
					break;
				case 13:
					CbBaudrate.Text = "9600";
					break;
				case 14:
					CbBaudrate.Text = "19200";
					break;
				case 15:
					CbBaudrate.Text = "38400";
					break;
				case 16:
					CbBaudrate.Text = "57600";
					break;
				case 17:
					CbBaudrate.Text = "115200";
					break;

				default:
					CbBaudrate.BackColor = System.Drawing.Color.Red;
					break;
			}

			long vyraz2 = m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Value, out attributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.None);
			// Checked in order: with neither parity bit set the parity is None, and bit 0x01 wins
			// over 0x10 when both are set.
			if ((vyraz2 & 0x11) == 0)
			{
				Cb_SerialPortSettings_Parity.Text = "None";
			}
			else if ((vyraz2 & 0x01) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Even";
			}
			else if ((vyraz2 & 0x10) > 0)
			{
				Cb_SerialPortSettings_Parity.Text = "Odd";
			}

			if ((vyraz2 & 0x2) > 0)
			{
				Cb_SerialPortSettings_StopBits.Text = "Two";
			}
			else
			{
				Cb_SerialPortSettings_StopBits.Text = "One";
			}


		}


		///<summary>
		/// Hodnota registru z načtených bloků
		///</summary>
		private class Register
		{
			private int channel;
			private int adress;
			private int register;
			private long longvalue;
			private string stringvalue;
			private int errorvalue;

			/// <summary>
			/// Looks the register up at once; if nothing matches, the fields keep their defaults of
			/// 0, null and 0.
			/// </summary>
			public Register(int channel, int adress, int register)
			{
				this.channel = channel;
				Update(channel, adress, register);
			}

			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				// Each block is a long[,]. Row 0 holds the station address, first register,
				// register count and error flag; row 1 holds the values and row 2 the string
				// values, both indexed by offset from the first register.
				foreach (long[,] block in Caldelio.FormMain.Blocks[channel])
				{
					if (block[0, 0] == Convert.ToInt64(adress))
					{
						// The range is half-open: a block starting at 9 with 6 registers covers
						// registers 9 to 14, and register 12 reads column 12 - 9 = 3.
						if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
						{
							longvalue = block[1, register - block[0, 1]];
							stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							errorvalue = Convert.ToInt32(block[0, 3]);
							// The first matching block wins; with no match, every field keeps the
							// value from the previous lookup.
							return;
						}
					}
				}
			}

			public long LongValue
			{
				get { return longvalue; }
			}

			public string StringValue
			{
				get { return stringvalue; }
			}

			public int ErrorValue
			{
				get { return errorvalue; }
			}
		}


		///<summary>
		/// Popis modulu v přehledu
		///</summary>
		private class Popis
		{
			private int channel;
			private int adress;
			private string statusvalue;
			private int statusindex;

			public Popis()
			{
			}

			/// <summary>
			/// Finds the FormResume entry whose row 0 holds this channel and address as text, and
			/// writes statusvalue into row 2 at statusindex; if there is no such entry, nothing
			/// changes.
			/// </summary>
			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				foreach (string[,] popisdata in Caldelio.FormMain.FormResume)
				{
					if (popisdata[0, 0] == channel.ToString())
					{
						if (popisdata[0, 1] == adress.ToString())
						{
							popisdata[2, statusindex] = statusvalue;
							return;
						}
					}
				}
			}

			/// <summary>
			/// Returns right after removing, so the foreach never continues over the changed list;
			/// only the first matching entry is removed.
			/// </summary>
			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] popisdata in Caldelio.FormMain.FormResume)
				{
					if (popisdata[0, 0] == channel.ToString())
					{
						if (popisdata[0, 1] == adress.ToString())
						{
							Caldelio.FormMain.FormResume.Remove(popisdata);
							return;
						}
					}
				}
			}

			public string StringValue
			{
				get { return statusvalue; }
			}
		}
		
		
	}
}
