/*
 * Configures and monitors one Modbus module from a Windows Forms window.
 * CreateAndOpenChannelAndDriver must run first: it picks the serial or TCP channel for this form's
 * channel index and attaches a ModbusUpdateDriver to it. Each read or write then builds fresh
 * communication variables addressed to realadresamodulu, registers them with that driver, and runs
 * a synchronous UpdateItem or WriteItem. Loading the form reads the settings into the controls
 * while allowwrite is false, so setting control text doesn't trigger the write handlers.
 * ReadingTimer then polls status bits to show or hide options. The fields mStatus, mStatusItem,
 * m100Variables, attributes, longvalue and br are overwritten by every read, so each value must be
 * used right after the call that filled it.
 */
namespace Caldelio
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
  using ESG.RcWare.SCADA.Runtime.Shared.Channels;
  using ESG.RcWare.SCADA.Runtime.Shared.Data;
  using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

  /// <summary>
  /// FORM 0092 FIRMWARE 0124
  /// </summary>
  public partial class Form_id_0092_fw_0124 : Form
  {
    /// <summary>
    /// Writes hodnota into holding register registr. It reads the register first only to get its
    /// runtime attributes, then sets the new value with those attributes and sends it with
    /// WriteItem.
    /// </summary>
    private void SetValue(long hodnota, int registr)
    {
      // Takes the same lock on the form as SetValuetoeeprom and ReadingTimer_Tick, so a write and
      // a poll from these methods do not interleave.
      System.Threading.Monitor.Enter(this);

      this.CreateAndRegisterVariables(registr);
      this.mDriver.UpdateItem(this.mStatusItem);

      RuntimeValueAttributes d;
      // The value read here is discarded; only the attributes in d are reused by SetInt64Value
      // below.
      long k = this.mStatus.GetInt64(ValueSelection.Normal, out d, ValueTransformation.None);

      // Change value
      k = hodnota;

      this.mStatus.SetInt64Value(ValueSelection.Current, k, d, ValueTransformation.None);
      this.mDriver.WriteItem(this.mStatusItem);

      System.Threading.Monitor.Exit(this);
    }

    /// <summary>
    /// Calls SetMaskValue with mask 1, value 1 and 2 as the third argument. It then reads register
    /// registr and writes the same value straight back, storing the attributes in the shared
    /// attributes field.
    /// </summary>
    private void SetValuetoeeprom(int registr)
    {
      System.Threading.Monitor.Enter(this);

      this.SetMaskValue(1, 1, 2);

      this.CreateAndRegisterVariables(registr);
      this.mDriver.UpdateItem(this.mStatusItem);

      long e = this.mStatus.GetInt64(ValueSelection.Normal, out this.attributes, ValueTransformation.None);
      this.mStatus.SetInt64Value(ValueSelection.Current, e, this.attributes, ValueTransformation.None);
      this.mDriver.WriteItem(this.mStatusItem);

      System.Threading.Monitor.Exit(this);
    }

    /// <summary>
    /// The first column of FormMain.COMCHANNEL selects the channel: "Serial" uses mSerialChannel,
    /// while both "TCP" and "TCPGate" use mTCPChannel at the same index. The telegram timeout is
    /// then set from FormTransferChannel.timeout in milliseconds, so a value of 500 gives 500 ms.
    /// </summary>
    private void CreateAndOpenChannelAndDriver()
    {
      // create drivers
      if (FormMain.COMCHANNEL[channel, 0] == "Serial")
      {
        this.mDriver = new ModbusUpdateDriver();
        this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
        this.mDriver.InitDriver(null);
      }

      if (FormMain.COMCHANNEL[channel, 0] == "TCP")
      {
        this.mDriver = new ModbusUpdateDriver();
        this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
        this.mDriver.InitDriver(null);
      }

      if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
      {
        this.mDriver = new ModbusUpdateDriver();
        this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
        this.mDriver.InitDriver(null);
      }

      (this.mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
    }

    /// <summary>
    /// Replaces mStatus and mStatusItem with one 64-bit variable bound to a single holding
    /// register. It reads with ReadHoldingRegisters and writes with WriteMultipleRegisters at the
    /// same address, then registers a one-item list with the driver.
    /// </summary>
    private void CreateAndRegisterVariables(int registr)
    {
      // reading status
      this.mStatus = new Int64CommunicationVariable(string.Empty, string.Empty, ValueAccess.Read, 0, Guid.Empty);

      ModbusHWAddress hwWriteAddress = new ModbusHWAddress();
      // Convert.ToByte throws an OverflowException when the station number is outside 0 to 255.
      hwWriteAddress.StationNumber = Convert.ToByte(this.realadresamodulu);
      hwWriteAddress.AnalogType = AnalogType.SignedInteger;
      hwWriteAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
      hwWriteAddress.ReadStartingAddress = registr;
      hwWriteAddress.ReadQuantityInputs = 1;
      hwWriteAddress.WriteStartingAddress = registr;
      hwWriteAddress.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

      this.mStatus.CommunicationParameters = hwWriteAddress;
      this.mStatusItem = new UpdaterItem(this.mStatus);

      UpdaterItemsList list = new UpdaterItemsList();
      list.Add(this.mStatusItem);
      this.mDriver.RegisterData(list);
    }

    /// <summary>
    /// Builds length variables for a block of holding registers. Element i reads from startadress +
    /// i with quantity length - i, so a call with (2, 2) binds element 0 to registers 2 to 3 and
    /// element 1 to register 3 alone.
    /// </summary>
    private void CreateAndRegisterVariables100(int startadress, int length)
    {
      this.m100Variables = new Int64CommunicationVariable[length];

      UpdaterItemsList list = new UpdaterItemsList();

      for (int i = 0; i < length; i++)
      {
        if (i == 0)
        {
          // mStatus is created only for the first element and shares element 0's address. The
          // readers update mStatusItem only and then take their values from m100Variables.
          this.mStatus = new Int64CommunicationVariable("M200 Stavy", string.Empty, ValueAccess.Read, 0, Guid.Empty);
        }

        this.m100Variables[i] = new Int64CommunicationVariable(i.ToString(), string.Empty, ValueAccess.Read, 0, Guid.Empty);

        ModbusHWAddress hwReadAddress = new ModbusHWAddress();
        hwReadAddress.StationNumber = Convert.ToByte(this.realadresamodulu);
        hwReadAddress.AnalogType = AnalogType.SignedInteger;
        hwReadAddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
        hwReadAddress.ReadStartingAddress = startadress + i;
        // With length 0 the loop does not run, an empty list is registered, and mStatus and
        // mStatusItem keep their previous objects.
        hwReadAddress.ReadQuantityInputs = length - i;

        if (i == 0)
        {
          this.mStatus.CommunicationParameters = hwReadAddress;
          this.mStatusItem = new UpdaterItem(this.mStatus);
          list.Add(this.mStatusItem);
        }

        this.m100Variables[i].CommunicationParameters = hwReadAddress;
        UpdaterItem tmp = new UpdaterItem(this.m100Variables[i]);
        list.Add(tmp);
      }

      this.mDriver.RegisterData(list);
    }

    /// <summary>
    /// Read all settings
    /// </summary>
    private void readsettings()
    {
      // Clearing allowwrite stops the combo box and checkbox handlers from writing back the values
      // that the readers below put into the controls.
      this.allowwrite = false;

      // firmware version
      this.readfirmware();

      // user mode
      this.readusermode();

      // module
      this.readmodule();

      // module address
      this.readaddress();

      // baudrate
      this.readbaudrate();

      // settings
      this.readnastaveni();

      // if run in slave mode disable init button
      if (this.realadresamodulu > 1)
      {
        // Any module address above 1 disables the initialization group.
        this.GbInitialization.Enabled = false;
      }

      // Writing is enabled again only after every reader has finished, including on the early
      // return from readfirmware.
      this.allowwrite = true;
    }

    /// <summary>
    /// Read actual firmware version
    /// </summary>
    private void readfirmware()
    {
      // Reads register 1, one word, as the firmware number.
      this.CreateAndRegisterVariables100(1, 1);
      this.mDriver.UpdateItem(this.mStatusItem);

      int firmware = (int)this.m100Variables[0].GetInt64(ValueSelection.Normal, out this.attributes, ValueTransformation.None);
      // Only the Bad quality bit is tested. On a read error the form shows the error and stops, so
      // the firmware support check and the text below are skipped.
      if ((this.attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
      {
        MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
        this.LbFirmware.Text = "Firmware: ";
        this.TbFirmwareHex.Text = "Read error!";
        this.TbFirmwareHex.BackColor = Color.Red;
        return;
      }

      // fwlist holds the supported firmware numbers. A value not in it only warns and marks the
      // box red; nothing is disabled here.
      if (fwlist.Contains(firmware))
      {
        this.TbFirmwareHex.BackColor = Color.LightGreen;
        toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
      }
      else
      {
        string message = "Unsupported version of firmware!" + " Some functions may not be available.";
        string caption = "Unsupported version of firmware!";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
        this.TbFirmwareHex.BackColor = Color.Red;
        toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
      }

      this.LbFirmware.Text = "Firmware: ";
      // Shows the value in decimal followed by hex, so 292 is shown as "292 (124)".
      this.TbFirmwareHex.Text = Convert.ToString(firmware) + " (" + string.Format("{0:X}", firmware) + ")";
    }

    /// <summary>
    /// Read module
    /// </summary>
    private void readmodule()
    {
      // Reads register 0 and shows the module id in decimal and hex with a neutral background.
      this.CreateAndRegisterVariables100(0, 1);
      this.mDriver.UpdateItem(this.mStatusItem);

      this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Normal, out this.attributes, ValueTransformation.None);

      this.TbModulHexa.Text = Convert.ToString(this.longvalue) + " (" + string.Format("{0:X}", this.longvalue) + ")";

      string[] mod = this.Text.Split(new char[] { '(' });
      this.LbModul.Text = "Module id:";
      this.TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
    }

    /// <summary>
    /// Read address
    /// </summary>
    private void readaddress()
    {
      // Reads registers 2 and 3 in one block. Element 0 is the status word and element 1 holds the
      // address in its low byte.
      this.CreateAndRegisterVariables100(2, 2);
      this.mDriver.UpdateItem(this.mStatusItem);

      long status = this.m100Variables[0].GetInt64(ValueSelection.Normal, out this.attributes, ValueTransformation.None);
      long addressRegister = this.m100Variables[1].GetInt64(ValueSelection.Normal, out this.attributes, ValueTransformation.None);

      // Only the low byte is the address: a register value of 0x0D05 gives address 5, and
      // readbaudrate takes the high byte 0x0D of the same register as the baud code.
      this.readadresamodulu = Convert.ToInt32(addressRegister & 0xFF);

      // Status bit 0x0100 marks the init state, which is shown in yellow. Otherwise the box turns
      // red when the stored address differs from realadresamodulu, the address the form is talking
      // to.
      if ((status & 0x0100) > 0)
      {
        this.TbAddress.Text = Convert.ToString(this.readadresamodulu) + " (INIT)";
        this.TbAddress.BackColor = System.Drawing.Color.Yellow;
      }
      else
      {
        this.TbAddress.Text = Convert.ToString(this.readadresamodulu);
        this.TbAddress.BackColor = System.Drawing.SystemColors.Control;
        if (this.readadresamodulu != this.realadresamodulu)
        {
          this.TbAddress.BackColor = System.Drawing.Color.Red;
        }
      }

      // CbNewAddress is set while allowwrite is false, so its change handler does not write this
      // value back.
      this.CbNewAddress.Text = Convert.ToString(this.readadresamodulu);
    }

    /// <summary>
    /// Read baudrate
    /// </summary>
    private void readbaudrate()
    {
      // Reads register 3 and decodes the baud rate from its high byte.
      this.CreateAndRegisterVariables100(3, 1);
      this.mDriver.UpdateItem(this.mStatusItem);

      this.CbBaudrate.BackColor = System.Drawing.SystemColors.Window;

      this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Normal, out this.attributes, ValueTransformation.None);

      // Masks and shifts the high byte, so 0x0D05 gives br = 13, which maps to 9600.
      this.br = Convert.ToInt16((this.longvalue & 0xFF00) >> 8);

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
      else if (this.br == 16)
      {
        this.CbBaudrate.Text = "57600";
      }
      else if (this.br == 17)
      {
        this.CbBaudrate.Text = "115200";
      }
      else
      {
        // Any code outside 10 to 17 leaves the combo box text unchanged and marks it red; br still
        // keeps that code.
        this.CbBaudrate.BackColor = System.Drawing.Color.Red;
      }
    }

    /// <summary>
    /// Read user mode
    /// </summary>
    private void readusermode()
    {
      // Each of "lite", "service" and "user" sets its own size and the visibility of its controls.
      // Any other value of programuser leaves the layout as it is.
      if (FormMain.programuser == "lite")
      {
        this.ChangeFormSize(310, 470);
        this.LbBaudrate.Visible = false;
        this.CbBaudrate.Visible = false;
        this.GbInitialization.Visible = false;
        this.PbMinSize.Visible = false;
        this.PbMaxSize.Visible = false;

        this.MainPanel.Visible = false;
      }

      if (FormMain.programuser == "service")
      {
        this.ChangeFormSize(765, 590);
        this.LbBaudrate.Visible = true;
        this.CbBaudrate.Visible = true;
        this.GbInitialization.Visible = true;
        this.PbMinSize.Visible = true;
        this.PbMaxSize.Visible = true;

        this.MainPanel.Visible = true;
      }

      if (FormMain.programuser == "user")
      {
        this.ChangeFormSize(765, 470);
        this.LbBaudrate.Visible = true;
        this.CbBaudrate.Visible = true;

        this.PbMinSize.Visible = true;
        this.PbMaxSize.Visible = true;
        this.GbInitialization.Visible = false;

        this.MainPanel.Visible = true;
      }
    }

    private void readnastaveni()
    {
    }

    /// <summary>
    /// Write all to eeprom
    /// </summary>
    private void writealltoeeprom()
    {
      // The timer is stopped so that polling does not run between the steps below, and it is
      // restarted at the end.
      this.ReadingTimer.Enabled = false;
      this.SetMaskValue(1, 1, 2);
      bool written = false;
      // Makes up to three attempts 100 ms apart, waiting for bit 0x0200 in register 2 after
      // SetMaskValue(1, 1, 2).
      for (int i = 0; i < 3; i++)
      {
        this.CreateAndRegisterVariables100(2, 1);
        this.mDriver.UpdateItem(this.mStatusItem);

        this.longvalue = this.m100Variables[0].GetInt64(ValueSelection.Normal, out this.attributes, ValueTransformation.None);

        if ((this.longvalue & 0x0200) > 0)
        {
          // On success the address from CbNewAddress is applied again with mask 0x00FF and 3 as
          // the third argument, the register whose low byte readaddress decodes as the address.
          ushort newvalue = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
          this.SetMaskValue(0xFF, newvalue, 3);
          string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
          string caption = "Writing to EEPROM finished";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons);
          written = true;
          break;
        }

        System.Threading.Thread.Sleep(100);
      }

      // After three reads without bit 0x0200 the user only gets a message; nothing is retried or
      // rolled back.
      if (!written)
      {
        string message = "Cannot write to EEPROM!";
        string caption = "Writing to EEPROM finished";
        MessageBoxButtons buttons = MessageBoxButtons.OK;
        DialogResult result;

        result = MessageBox.Show(message, caption, buttons);
      }

      this.ReadingTimer.Enabled = true;
    }

    private void FormUI_Load(object sender, EventArgs e)
    {
      // realadresamodulu must be set before readsettings, because every variable built there takes
      // its station number from it.
      this.bordersize = SystemInformation.FrameBorderSize.Width;

      // nastaveni adresy modulu
      this.realadresamodulu = FormTransferChannel.adress;

      // uziv.mod a vytvoreni struktury
      this.readusermode();

      // cteni z modulu
      this.readsettings();

      // update global resume
      this.createresumedata();

      // The timer is started last, after the first full read and after allowwrite is set, so the
      // first tick runs against a fully set up form.
      this.readtabsettings();

      // povoleni zapisu
      this.allowwrite = true;

      // start timer pro cteni z modulu
      this.ReadingTimer.Enabled = true;
    }

    /// <summary>
    /// Releases this module's address in the transfer form, removes the form's entry for this
    /// channel and address through Popis, then stops polling.
    /// </summary>
    private void FormUI_FormClosed(object sender, FormClosedEventArgs e)
    {
      // odstraneni adres z poli, ktere jsou obsazeny
      this.frmTransfer.BlockRemove(this.realadresamodulu);

      // remove form and table from global arrays
      Popis p = new Popis();

      p.Remove(this.channel, this.realadresamodulu);

      // stop timer
      this.ReadingTimer.Enabled = false;
    }

    private void FormUI_Activated(object sender, EventArgs e)
    {
      // update graphics without redrawing label
      if (this.WindowState == FormWindowState.Minimized)
      {
        // Pumps pending window messages while the form is minimized.
        System.Windows.Forms.Application.DoEvents();
      }
    }

    private void FormUI_KeyDown(object sender, KeyEventArgs e)
    {
      // F5 reads all settings again and then reloads the selected tab. F8 runs the EEPROM write.
      // F1 opens modcomtool.chm from the startup folder at topic ID "400".
      if (e.KeyCode == Keys.F5)
      {
        this.readsettings();
        this.tabControl1_SelectedIndexChanged(sender, e);
      }

      if (e.KeyCode == Keys.F8)
      {
        this.writealltoeeprom();
      }

      if (e.KeyCode == Keys.F1)
      {
        System.Windows.Forms.Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
      }
    }

    private void CbNewAddress_Enter(object sender, EventArgs e)
    {
      // Saves the current text so that an invalid entry can be undone on Leave.
      this.lastvalue = this.CbNewAddress.Text;
    }

    /// <summary>
    /// Accepts addresses from 1 to 255 and passes them to SetMaskValue with mask 0x00FF and 3 as
    /// the third argument. For example, "300" is quietly reverted to lastvalue. Text that
    /// Convert.ToInt16 cannot parse, such as "abc" or "40000", throws, shows "Address not set!" and
    /// is also reverted.
    /// </summary>
    private void CbNewAddress_Leave(object sender, EventArgs e)
    {
      if (this.allowwrite == true)
      {
        try
        {
          // The non-short-circuit | evaluates both conversions, so a parse failure in either one
          // reaches the catch block.
          if ((Convert.ToInt16(this.CbNewAddress.Text) > 255) | (Convert.ToInt16(this.CbNewAddress.Text) <= 0))
          {
            this.CbNewAddress.Text = this.lastvalue;
          }
          else
          {
            ushort newvalue = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
            this.SetMaskValue(0xFF, newvalue, 3);
            this.lastvalue = this.CbNewAddress.Text;
          }
        }
        catch (Exception)
        {
          string message = "Address not set!";
          string caption = "Address not set!";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          MessageBoxIcon messageicon = MessageBoxIcon.Hand;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons, messageicon);
          this.CbNewAddress.Text = this.lastvalue;
        }
      }
    }

    /// <summary>
    /// Uses the same range check, write and revert logic as CbNewAddress_Leave, but runs when a
    /// list item is chosen.
    /// </summary>
    private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.allowwrite == true)
      {
        try
        {
          if ((Convert.ToInt16(this.CbNewAddress.Text) > 255) | (Convert.ToInt16(this.CbNewAddress.Text) <= 0))
          {
            this.CbNewAddress.Text = this.lastvalue;
          }
          else
          {
            ushort newvalue = (ushort)Convert.ToInt16(this.CbNewAddress.Text);
            this.SetMaskValue(0xFF, newvalue, 3);
            this.lastvalue = this.CbNewAddress.Text;
          }
        }
        catch (Exception)
        {
          string message = "Address not set!";
          string caption = "Address not set!";
          MessageBoxButtons buttons = MessageBoxButtons.OK;
          MessageBoxIcon messageicon = MessageBoxIcon.Hand;
          DialogResult result;

          result = MessageBox.Show(message, caption, buttons, messageicon);
          this.CbNewAddress.Text = this.lastvalue;
        }
      }
    }

    private void createresumedata()
    {
      // Row 0 holds channel, address, window title and "10". Row 1 holds ten signal labels. Row 2
      // is left null. The table is appended to FormMain.FormResume.
      string[,] data = new string[3, 10];

      // general
      data[0, 0] = this.channel.ToString();
      data[0, 1] = this.realadresamodulu.ToString();
      data[0, 2] = this.Text;
      data[0, 3] = "10";

      // main values
      data[1, 0] = "RELAY1";
      data[1, 1] = "RELAY2";
      data[1, 2] = "RELAY3";
      data[1, 3] = "DI1";
      data[1, 4] = "DI2";
      data[1, 5] = "PUSH";
      data[1, 6] = "SET TEMP";
      data[1, 7] = "ACTUAL TEMP";
      data[1, 8] = "SET RH";
      data[1, 9] = "ACTUAL RH";

      FormMain.FormResume.Add(data);
    }

    /// <summary>
    /// Writes 0x0001 into register statusLSB. Like SetValue, it reads first to get attributes and
    /// then replaces the value with a new one.
    /// </summary>
    private void iniceprom()
    {
      // invocation eeprom
      this.longvalue = 0x0001;

      this.CreateAndRegisterVariables(this.statusLSB);
      RuntimeValueAttributes out_value_attributes;
      long tmp = this.mStatus.GetInt64(ValueSelection.Normal, out out_value_attributes, ValueTransformation.None);

      // Change value
      tmp = this.longvalue;

      this.mStatus.SetInt64Value(ValueSelection.Current, tmp, out_value_attributes, ValueTransformation.None);
      this.mDriver.WriteItem(this.mStatusItem);
    }

    /// <summary>
    /// Reading timer
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void ReadingTimer_Tick(object sender, EventArgs e)
    {
      // Each tick builds Register objects for this channel and address, with 1 and 2 as the last
      // constructor argument, and runs Update with 3. ErrorValue 1 means disconnected; other
      // LongValue bits drive the indicators.
      Register frmRegisterRegister = new Register(this.channel, this.realadresamodulu, 1);
      Popis frmRegisterPopis = new Popis();

      // lock access to actual form
      System.Threading.Monitor.Enter(this);

      // ########################################################
      // ##### update INPUTS, parameters, PID from modules ######
      // ########################################################
      frmRegisterRegister.Update(this.channel, this.realadresamodulu, 3);
      Register init = new Register(this.channel, this.realadresamodulu, 2);

      // #### connected or disconnected to modul #### 
      if (frmRegisterRegister.ErrorValue == 1)
      {
        this.toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;

        this.toolStripStatusSTATUS.Text = "Disconnected!";
      }
      else
      {
        this.toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
        this.toolStripStatusSTATUS.Text = "Connected...";
      }

      // INIT
      if ((init.LongValue & 0x0100) == 0)
      {
        this.PictureInit.Visible = false;
      }
      else
      {
        this.PictureInit.Visible = true;
      }

      // Support HTTPFTP disable
      if ((frmRegisterRegister.LongValue & 0x0400) == 0)
      {
        this.RbSettingsHTTPFTPdisable.Hide();
      }
      else
      {
        this.RbSettingsHTTPFTPdisable.Show();
      }

      // Support Service Connector
      if ((frmRegisterRegister.LongValue & 0x0800) == 0)
      {
        this.RbSettingsServiceConnector.Hide();
      }
      else
      {
        this.RbSettingsServiceConnector.Show();
      }

      // Support Automatic addressing
      if ((frmRegisterRegister.LongValue & 0x1000) == 0)
      {
        this.RbSettingsAutoAddressing.Hide();
      }
      else
      {
        this.RbSettingsAutoAddressing.Show();
      }

      // Support Bus scan
      if ((frmRegisterRegister.LongValue & 0x2000) == 0)
      {
        this.RbSettingsBusScan.Hide();
      }
      else
      {
        this.RbSettingsBusScan.Show();
      }

      // BUS error
      if ((frmRegisterRegister.LongValue & 0x4000) == 0)
      {
        this.RbSettingsBusError.Hide();
      }
      else
      {
        this.RbSettingsBusError.Show();
      }

      System.Threading.Monitor.Exit(this);
    }

    /// <summary>
    /// Adds FormMain.BorderWidth to the width and sets minimum, maximum and current size to the
    /// same value, so the user cannot resize the window. A call with (310, 470) therefore fixes the
    /// width at 310 plus the border.
    /// </summary>
    private void ChangeFormSize(int width, int height)
    {
      this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
      this.MaximumSize = this.MinimumSize;
      this.Size = this.MinimumSize;
    }

    /// <summary>
    /// Writes 0x0010 to register statusMSB, waits one second on the UI thread, then reads the
    /// register back. Bit 0x0400 in the read-back value means success, and the settings are then
    /// read again.
    /// </summary>
    private void BtInitialization_Click(object sender, EventArgs e)
    {
      this.TbInitialization.AppendText(string.Empty);
      this.TbInitialization.AppendText("Initializating eeprom...\r\n");

      long newvalue = 0x0010;

      this.CreateAndRegisterVariables(this.statusMSB);
      RuntimeValueAttributes out_value_attributes;
      long tmp = this.mStatus.GetInt64(ValueSelection.Normal, out out_value_attributes, ValueTransformation.None);
      tmp = newvalue;

      this.mStatus.SetInt64Value(ValueSelection.Current, tmp, out_value_attributes, ValueTransformation.None);
      this.mDriver.WriteItem(this.mStatusItem);

      System.Threading.Thread.Sleep(1000);

      this.CreateAndRegisterVariables(this.statusMSB);
      this.mDriver.UpdateItem(this.mStatusItem);
      // The value is read with the UserEnumeration transformation, turned into a string and parsed
      // back to int for the bit test.
      string status = this.mStatus.GetInt64(ValueSelection.Normal, out out_value_attributes, ValueTransformation.UserEnumeration).ToString();

      if ((Convert.ToInt32(status) & 0x0400) > 0)
      {
        this.readsettings();
        this.TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
      }
      else
      {
        this.TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
      }
    }

    /// <summary>
    /// Maps the baud text to a code from 10 to 17 and moves it into the high byte. For example,
    /// 19200 gives code 14, which becomes 0x0E00, and that value is passed with mask 0xFF00 and 3
    /// as the third argument. Text matching no entry sends whatever code br already holds.
    /// </summary>
    private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.allowwrite == true)
      {
        if (this.CbBaudrate.Text == "1200")
        {
          this.br = 10;
        }

        if (this.CbBaudrate.Text == "2400")
        {
          this.br = 11;
        }

        if (this.CbBaudrate.Text == "4800")
        {
          this.br = 12;
        }

        if (this.CbBaudrate.Text == "9600")
        {
          this.br = 13;
        }

        if (this.CbBaudrate.Text == "19200")
        {
          this.br = 14;
        }

        if (this.CbBaudrate.Text == "38400")
        {
          this.br = 15;
        }

        if (this.CbBaudrate.Text == "57600")
        {
          this.br = 16;
        }

        if (this.CbBaudrate.Text == "115200")
        {
          this.br = 17;
        }

        ushort newvalue = (ushort)(this.br << 8);
        this.SetMaskValue(0xFF00, newvalue, 3);
        this.CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
      }
    }

    /// <summary>
    /// Clears allowwrite so that loading tab values into the controls does not fire the write
    /// handlers. Tabs 0 to 8 each have their own reader; any other index reads nothing.
    /// </summary>
    private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // nastaveni priznaku readonly pro tabcontrol1 - refresh po vstupu na zalozku
      this.allowwrite = false;

      // MTP
      if (this.MainPanel.SelectedIndex == 0)
      {
        this.readtabsettings();
      }

      // M1
      if (this.MainPanel.SelectedIndex == 1)
      {
        this.readMP1();
      }

      // M2
      if (this.MainPanel.SelectedIndex == 2)
      {
        this.readMP2();
      }

      // M3
      if (this.MainPanel.SelectedIndex == 3)
      {
        this.readMP3();
      }

      // M4
      if (this.MainPanel.SelectedIndex == 4)
      {
        this.readMP4();
      }

      // M5
      if (this.MainPanel.SelectedIndex == 5)
      {
        this.readMP5();
      }

      // M6
      if (this.MainPanel.SelectedIndex == 6)
      {
        this.readMP6();
      }

      // M7
      if (this.MainPanel.SelectedIndex == 7)
      {
        this.readMP7();
      }

      // M8
      if (this.MainPanel.SelectedIndex == 8)
      {
        this.readMP8();
      }
    }

    private void closeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Opens the register list for this module with false as the last argument, while
    /// openSettingFileToolStripMenuItem_Click passes true.
    /// </summary>
    private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FormRegisterList frmData = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamodulu, this.channel, false);
      frmData.Show();
    }

    private void graphToolStripMenuItem_Click(object sender, EventArgs e)
    {
      graph_demo.FormGraph frm = new graph_demo.FormGraph();
      frm.Show();
    }

    private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.writealltoeeprom();
    }

    private void initializationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Sets only the maximum and current size, not the minimum, unlike ChangeFormSize.
      this.MaximumSize = new System.Drawing.Size(780, 578);
      this.Size = new System.Drawing.Size(780, 578);
    }

    private void closeInitializationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.MaximumSize = new System.Drawing.Size(780, 465);
      this.Size = new System.Drawing.Size(780, 465);
    }

    private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FormRegisterList frmData = new FormRegisterList(this.frmTransfer, this.LbModul.Text, this.realadresamodulu, this.channel, true);
      frmData.Show();
    }

    private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[this.channel, 1]);
    }

    private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.readsettings();
      this.tabControl1_SelectedIndexChanged(sender, e);
    }

    /// <summary>
    /// Restores the wide layout. Service mode then enlarges the window to 765 x 590 and shows the
    /// initialization group again.
    /// </summary>
    private void PbMaxSize_Click(object sender, EventArgs e)
    {
      this.ChangeFormSize(765, 470);
      this.PbMaxSize.Visible = false;
      this.PbMinSize.Visible = true;

      this.GbInitialization.Visible = false;

      if (FormMain.programuser == "service")
      {
        this.ChangeFormSize(765, 590);
        this.GbInitialization.Visible = true;
      }
    }

    /// <summary>
    /// Shrinks the window to the narrow 310-pixel layout and hides the initialization group.
    /// </summary>
    private void PbMinSize_Click(object sender, EventArgs e)
    {
      this.ChangeFormSize(310, 470);
      this.GbInitialization.Visible = false;
      this.PbMinSize.Visible = false;
      this.PbMaxSize.Visible = true;
    }

    /// <summary>
    /// Each MPn checkbox owns one bit of the value passed with 19 as the third argument: MP1 uses
    /// 0x0001, MP2 0x0002, up to MP8 at 0x0080. Checking passes the bit and unchecking passes 0
    /// under the same mask, so the other bits are left to SetMaskValue.
    /// </summary>
    private void ChBSettingsActivedeviceMP1_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP1.Checked)
        {
          this.SetMaskValue(0x0001, 0x0001, 19);
        }
        else
        {
          this.SetMaskValue(0x0001, 0x0000, 19);
        }
      }
    }

    private void ChBSettingsActivedeviceMP2_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP2.Checked)
        {
          this.SetMaskValue(0x0002, 0x0002, 19);
        }
        else
        {
          this.SetMaskValue(0x0002, 0x0000, 19);
        }
      }
    }

    private void ChBSettingsActivedeviceMP3_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP3.Checked)
        {
          this.SetMaskValue(0x0004, 0x0004, 19);
        }
        else
        {
          this.SetMaskValue(0x0004, 0x0000, 19);
        }
      }
    }

    private void ChBSettingsActivedeviceMP4_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP4.Checked)
        {
          this.SetMaskValue(0x0008, 0x0008, 19);
        }
        else
        {
          this.SetMaskValue(0x0008, 0x0000, 19);
        }
      }
    }

    private void ChBSettingsActivedeviceMP5_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP5.Checked)
        {
          this.SetMaskValue(0x0010, 0x0010, 19);
        }
        else
        {
          this.SetMaskValue(0x0010, 0x0000, 19);
        }
      }
    }

    private void ChBSettingsActivedeviceMP6_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP6.Checked)
        {
          this.SetMaskValue(0x0020, 0x0020, 19);
        }
        else
        {
          this.SetMaskValue(0x0020, 0x0000, 19);
        }
      }
    }

    private void ChBSettingsActivedeviceMP7_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP7.Checked)
        {
          this.SetMaskValue(0x0040, 0x0040, 19);
        }
        else
        {
          this.SetMaskValue(0x0040, 0x0000, 19);
        }
      }
    }

    /// <summary>
    /// MP8 uses bit 0x0080. Like the other checkboxes, it sends nothing while allowwrite is false
    /// during reads.
    /// </summary>
    private void ChBSettingsActivedeviceMP8_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.ChBSettingsActivedeviceMP8.Checked)
        {
          this.SetMaskValue(0x0080, 0x0080, 19);
        }
        else
        {
          this.SetMaskValue(0x0080, 0x0000, 19);
        }
      }
    }
  }
}
