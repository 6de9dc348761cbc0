/*
 * Window for one eight-input analog module reached over Modbus. It reads the module's identity,
 * address, baud code and per-input range registers, lets the user rewrite them, shows live input
 * values, and runs an initialization and calibration sequence that drives an external calibrator
 * over a serial port. Every write goes through SetMaskValue, a read-modify-write of one holding
 * register that first registers a fresh one-register variable through CreateAndRegisterVariables;
 * block reads go through CreateAndRegisterVariables100. Live values are not requested here: each
 * timer tick takes them from the shared FormMain.Blocks tables through the nested Register class,
 * and Popis copies the formatted text into the FormMain.FormResume table. The allowwrite flag must
 * be false while module data is loaded into the combo boxes, so their change handlers do not write
 * those values straight back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;



namespace Caldelio
{
    public partial class Form560 : Form
    {
        /// <summary>
        /// Variable for the single register currently being read or written.
        /// CreateAndRegisterVariables and CreateAndRegisterVariables100 both replace it with a new
        /// instance on every call, so a reference kept across calls points at a variable that is no
        /// longer the current one.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Filled by CreateAndRegisterVariables100 with one variable per register, indexed from 0
        /// at the start register; in readaddress, m100Variables[1] is therefore register 3.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Item wrapping mStatus. Every UpdateItem and WriteItem call on the driver in this form
        /// passes this item, so it is recreated together with mStatus on each registration.
        /// </summary>
        private UpdaterItem mStatusItem;

        /// <summary>
        /// Channel form passed in by the caller. At close it removes this module's polling block,
        /// and it is handed on to the register list windows.
        /// </summary>
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Created once per form in CreateAndOpenChannelAndDriver and bound to the channel object
        /// picked by channel. Every register variable is registered with it before being read or
        /// written.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out target for value reads. SetMaskValue, readfirmware and the retry helpers test
        /// its Quality for CommunicationError, and SetMaskValue passes it back unchanged when it
        /// writes.
        /// </summary>
        private RuntimeValueAttributes attributes;
        /// <summary>
        /// Address stored in the low byte of register 3, as read by readaddress. It keys the
        /// FormMain.Blocks lookups for the input values and the FormMain.FormResume entry, and can
        /// differ from the station number used on the wire.
        /// </summary>
        int readadresamodulu560 = 0;
        /// <summary>
        /// Station number used in every Modbus request, copied from FormTransferChannel.adress at
        /// load. It stays fixed while the form is open, even after a new address has been written
        /// to the module.
        /// </summary>
        int realadresamodulu560 = 0;
        int bordersize=0;
        /// <summary>
        /// Index into FormMain.COMCHANNEL, the FormTransferChannel channel arrays and
        /// FormMain.Blocks, taken from FormTransferChannel.kanal in the constructor.
        /// </summary>
        int channel;
        /// <summary>
        /// Baud code as held in the high byte of register 3: 10 stands for 1200 and each step up to
        /// 17 is the next CbBaudrate entry, ending at 115200.
        /// </summary>
        int br = 0;
        /// <summary>
        /// Firmware values that readfirmware accepts. Only 1 is listed; any other value is flagged
        /// in red but still shown.
        /// </summary>
        List<int> fwlist = new List<int> { 1};
        /// <summary>
        /// Ports probed for a calibrator in kalibrujnew. It has a single slot, filled by
        /// readsettings with the port name of FormMain.calibratorport, so each probe loop runs at
        /// most once.
        /// </summary>
        string[] ports = new string[1];
        /// <summary>
        /// Scratch value shared by SetMaskValue, readbaudrate and the calibration checks; each
        /// overwrites it before use, so it carries nothing from one call to the next.
        /// </summary>
        long longvalue = 0;
        /// <summary>
        /// Low word of the uptime counter from register 16; tm_Tick_Tick adds register 17 shifted
        /// left by 16 before showing it.
        /// </summary>
        long uptime = 0;
        /// <summary>
        /// Register 18 value, shown before the slash in the EEPROM write status label, with
        /// register 19 after it.
        /// </summary>
        long writes = 0;
        /// <summary>
        /// Shifted range code built by the CbRangeAI handlers before it is passed to SetMaskValue.
        /// </summary>
        long value = 0;
        /// <summary>
        /// Gate for the settings combo handlers. While false, setting Text or SelectedIndex from
        /// module data does not trigger a write. readsettings and ReadAIRange clear it before
        /// filling the boxes and set it again afterwards.
        /// </summary>
        bool allowwrite = false;

        /// <summary>
        /// Last accepted text of CbNewAddress, put back when a typed address is out of range or
        /// cannot be parsed.
        /// </summary>
        string lastvalue;

        /// <summary>
        /// Unscaled register value as text, left by readiniceprom or hodnotachannelu;
        /// BtInitialization_Click parses it to test bit 0x0400.
        /// </summary>
        string vysledek;
        /// <summary>
        /// Raw input register value as a double, reused by every channel section of tm_Tick_Tick
        /// for the scaled display.
        /// </summary>
        double vyctena;
        
        

        /// <summary>
        /// channel must be taken from FormTransferChannel.kanal before
        /// CreateAndOpenChannelAndDriver, which indexes the channel tables with it. Nothing is read
        /// from the module here; that waits for Form560_Load, once the station number is known.
        /// </summary>
        public Form560(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // From here on the driver exists, so Form560_Load and later handlers can register
            // variables with it.
            CreateAndOpenChannelAndDriver();            
        }




        /// <summary>
        /// Read-modify-write of one holding register: it reads adress, clears the bits in mask, ORs
        /// in setvalue and writes the result back. Example: register 3 holding 0x0D05, mask 0x00FF
        /// and setvalue 0x0007 give 0x0D00 | 0x0007 = 0x0D07, so the high byte survives. setvalue
        /// itself is not masked, so any bit it carries outside mask is also set. With mask and
        /// value both 0, the register is written back exactly as read.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adress)
        {
            // Each call registers a fresh single-register variable for adress with the driver
            // before reading it.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes);
            // A failed read stops the write: the value to send would otherwise be built from a
            // register that was never read.
            bool err = (attributes.Quality & ValueQualityDescription.CommunicationError)
            == ValueQualityDescription.CommunicationError ? true : false;

            // On error the user only sees a message box; the register is left untouched and the
            // caller is not told, so it carries on with its next step.
            if (err == true)
            {
                string message = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                
            }
            else
            {
                // Clearing the field first lets the OR replace it whole. Under mask 0xF0, changing
                // the nibble from 3 to 4 gives 4; without the clear it would give 3 | 4 = 7.
                longvalue &= ~mask;
                longvalue |= setvalue;
                // Stored as NewValue together with the attributes from the read, then WriteItem
                // sends it with Write_Multiple_Registers, as set in CreateAndRegisterVariables.
                mStatus.SetInt64Value(ValueSelection.NewValue, longvalue, attributes);
                mDriver.WriteItem(mStatusItem);
            }


        }







        /// <summary>
        /// Binds a ModbusUpdateDriver to the channel object that FormMain.COMCHANNEL names for this
        /// channel: "Serial" uses the serial channel array, while "TCPGate" and "TCP" both use the
        /// TCP channel array. With any other value no driver is created, mDriver stays null and the
        /// cast at the end throws NullReferenceException. The per-telegram time limit comes from
        /// FormTransferChannel.timeout.
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }



        /// <summary>
        /// Registers a variable covering exactly one holding register, used both for reading
        /// (function code 3, quantity 1) and for writing (Write_Multiple_Registers) at the same
        /// address. A new variable and item replace mStatus and mStatusItem on every call; nothing
        /// registered earlier is unregistered here.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            //C# VARIABLE FOR WRITE
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.Output, 0, Guid.Empty);



            // The list holds the single item for this call.
            UpdaterItemsList dataToRegister = new UpdaterItemsList();


            //TOTO JSOU STANICE STAVOVYCH BITU V MODULU
            ModbusHWAddress commParams = new ModbusHWAddress();
            // Convert.ToByte accepts 0 to 255; a larger realadresamodulu560 throws
            // OverflowException before anything is registered.
            commParams.StationNumber = Convert.ToByte(realadresamodulu560); // Slave ID
            commParams.AnalogType = AnalogType.HoldingRegister; // AI,AO

            // For reading we need "read starting address" and "number of read registers"
            commParams.ReadFunctionCode = FunctionCode.Read_Holding_Registers; // FC=3
            // Reading and writing use the same address, so SetMaskValue writes back to the
            // register it just read.
            commParams.ReadStartingAddress = register;
            commParams.ReadQuantityInputs = 1;

            // For writting we need only "write starting address"
            commParams.WriteStartingAddress = register;
            commParams.WriteFunctionCode = FunctionCode.Write_Multiple_Registers;

            mStatus.CommunicationParameters = commParams;
            // The item is what callers pass to UpdateItem and WriteItem; mStatus alone is never
            // sent.
            mStatusItem = new UpdaterItem(mStatus);

            dataToRegister.Add(mStatusItem);

            mDriver.RegisterData(dataToRegister);
        }


        /// <summary>
        /// Registers length consecutive holding registers starting at startadress. Variable i reads
        /// from startadress+i with quantity length-i, so the first spans the whole range; for (2,
        /// 2) that is register 2 with quantity 2 and register 3 with quantity 1. mStatus gets the
        /// first variable's parameters and becomes mStatusItem, the item callers update before
        /// reading values out of m100Variables.
        /// </summary>
        private void CreateAndRegisterVariables100(int startadress, int length)
        {
            // Replaced on every call, sized to the number of registers requested.
            m100Variables = new Int64CommunicationVariable[length];

            UpdaterItemsList dataToRegister = new UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                //C# VARIABLE FOR WRITE
                if (i == 0)
                {
                    // Created only at i == 0, so mStatus shares the block start of
                    // m100Variables[0].
                    mStatus = new Int64CommunicationVariable("M500 Stavy", "", ValueAccess.Output, 0, Guid.Empty);

                }
                // Each variable is named by its loop index as text.
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Output, 0, Guid.Empty);





                //TOTO JSOU STANICE STAVOVYCH BITU V MODULU
                ModbusHWAddress commParams = new ModbusHWAddress();
                commParams.StationNumber = Convert.ToByte(realadresamodulu560); // Slave ID
                commParams.AnalogType = AnalogType.HoldingRegister; // AI,AO

                // For reading we need "read starting address" and "number of read registers"
                commParams.ReadFunctionCode = FunctionCode.Read_Holding_Registers; // FC=3
                commParams.ReadStartingAddress = startadress+i;
                // The quantity shrinks as the start moves up, so every variable ends at register
                // startadress+length-1.
                commParams.ReadQuantityInputs = (length-i);

                if (i == 0)
                {
                    mStatus.CommunicationParameters = commParams;
                    mStatusItem = new UpdaterItem(mStatus);
                    // mStatusItem goes into the list alongside the per-register items, so the list
                    // holds length+1 items.
                    dataToRegister.Add(mStatusItem);
                }

                m100Variables[i].CommunicationParameters = commParams;
                UpdaterItem mItem = new UpdaterItem(m100Variables[i]);
                dataToRegister.Add(mItem);

            }

            // One RegisterData call covers the whole list.
            mDriver.RegisterData(dataToRegister);
        }




        /// <summary>
        /// Reloads every setting from the module into the form in a fixed order: firmware (register
        /// 1), module id (register 0), address (registers 2 and 3), baud code (register 3), then
        /// the layout for the user mode, then the input ranges (registers 4 and 5). allowwrite is
        /// cleared for the whole run so filling the combo boxes does not write back, and is set
        /// true at the end; ReadAIRange also sets it true on its own.
        /// </summary>
        private void readsettings()
        {

            // Refreshed on every load so kalibrujnew probes the calibrator port currently chosen
            // in FormMain.
            ports[0] = FormMain.calibratorport.PortName;

            allowwrite = false;

            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();

            // The initialization group stays enabled only for modules answering at station 0 or 1;
            // the test uses the station number in use, not the address read from register 3.
            if (realadresamodulu560 > 1) {
                GbInitialization.Enabled = false;
            }

            allowwrite = true;

        }





        /// <summary>
        /// Reads register 1 as the firmware value. On a communication error it reports, paints the
        /// box red and returns before any support check. Otherwise the box turns green when the
        /// value is in fwlist, or shows a warning and turns red when it is not. The text gives
        /// decimal and hex, e.g. 26 is shown as "26 (1A)".
        /// </summary>
        private void readfirmware()
        {
            
            // One-register block starting at register 1.
            CreateAndRegisterVariables100(1,1);
            mDriver.UpdateItem(mStatusItem);
            // The 64-bit value is narrowed to int for the fwlist lookup and the display.
            int readfirmware = (int)m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            if ((attributes.Quality & ValueQualityDescription.CommunicationError) == ValueQualityDescription.CommunicationError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                return;
            }
            if (fwlist.Contains(readfirmware))
            {
                TbFirmwareHex.BackColor = System.Drawing.Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string message = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                TbFirmwareHex.BackColor = System.Drawing.Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!"); 
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = System.Convert.ToString(readfirmware) + " (" + String.Format("{0:X}", readfirmware) + ")";
        }


        //READ MODULE
        private void readmodule()
        {
            // Reads register 0 as the module id. Only 86 gets the normal background; any other
            // value is still shown, in red. Unlike readfirmware, no check of the read quality is
            // made here.
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long readmodule = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            
            if (readmodule == 86)
            {
                string[] text = this.Text.Split('(');
                LbModul.Text = "Module id:";
                // Decimal with hex in brackets, e.g. 86 is shown as "86 (56)".
                TbModulHexa.Text = System.Convert.ToString(readmodule) + " (" + String.Format("{0:X}", readmodule) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;
            }
            else
            {

                TbModulHexa.Text = System.Convert.ToString(readmodule) + " (" + String.Format("{0:X}", readmodule) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            
            }
        }





        /// <summary>
        /// Reads registers 2 and 3 in one block. When bit 8 (256) of register 2 is set, the address
        /// box shows the stored address with "(INIT)" in yellow. Otherwise it shows the low byte of
        /// register 3, in red when it differs from the station number in use; e.g. talking to
        /// station 1 while register 3 holds 0x0D05 shows "5" in red.
        /// </summary>
        private void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long stavadrese = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            long readadresa = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes);

            // Only the low byte is the address; the high byte is the baud code that readbaudrate
            // reads.
            readadresamodulu560 = System.Convert.ToInt32(readadresa & 0xFF);
            if ((stavadrese & 256) > 0)
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu560) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu560);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamodulu560 != realadresamodulu560)
                {
                    TbAddress.BackColor = System.Drawing.Color.Red;
                }

            }
            // The title carries the station number in use and is later copied into the resume
            // table by createresumedata.
            this.Text = "M560 (" + System.Convert.ToString(realadresamodulu560) + ")";
            // The new-address box starts from the stored address, so it shows what the module will
            // use after a reboot.
            CbNewAddress.Text = System.Convert.ToString(readadresamodulu560);
        }





        /// <summary>
        /// Reads register 3 and takes the baud code from its high byte. Codes 10 to 17 set
        /// CbBaudrate to 1200, 2400, 4800, 9600, 19200, 38400, 57600 and 115200; e.g. 0x0D05 gives
        /// (0x0D05 &amp; 0xFF00) &gt;&gt; 8 = 13, which is "9600". Any other code leaves the
        /// previous text and paints the box red.
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // The background is reset first, so a red mark from an earlier bad code clears after a
            // good read.
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);

                // The code is kept in br, which CbBaudrate_SelectedIndexChanged overwrites when
                // the user picks a rate.
                br = System.Convert.ToInt16((longvalue & 0xFF00) >> 8);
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

                else CbBaudrate.BackColor = System.Drawing.Color.Red;
        }




        /// <summary>
        /// Sets the layout from FormMain.programuser. "lite" uses 310×300, which fits the left
        /// settings group and the disabled input group, and hides the range and initialization
        /// groups; "user" uses 470×300 and adds the range group; "service" uses 640×455 and also
        /// shows the initialization group. Any other value leaves the layout as it is.
        /// </summary>
        private void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310,300);
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbAnalogInputs.Enabled = false;
                GbSettings.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(470,300);
                PbMinSize.Visible = true;
                PbMaxSize.Visible = true;
                GbInitialization.Visible = false;
                GbAnalogInputs.Enabled = true;
                GbSettings.Visible = true;
            }
            
          
        }




        /// <summary>
        /// Settings reading currently consists of the input ranges only.
        /// </summary>
        private void readnastaveni()
        {
            ReadAIRange();
        }




        /// <summary>
        /// Reads registers 4 and 5, each holding four 4-bit range codes, with AI1 in the lowest
        /// nibble of register 4 and AI5 in the lowest nibble of register 5. The code minus one is
        /// the combo index, in the order Pt1000/3850, 0-10 V, 0-1600 Ohm, 0-20 mA, 0-5000 Ohm.
        /// Example: 0x2131 gives AI1 code 1 (Pt1000/3850), AI2 code 3 (0-1600 Ohm), AI3 code 1 and
        /// AI4 code 2 (0-10 V). Code 0 gives index −1, which leaves no item selected.
        /// </summary>
        private void ReadAIRange()
        {
            // Cleared so that setting SelectedIndex below does not run the CbRangeAI handlers'
            // writes.
            allowwrite = false;
            CreateAndRegisterVariables100(4, 2);
            mDriver.UpdateItem(mStatusItem);

            long rangevalue = m100Variables[0].GetInt64(ValueSelection.CurrentValue, out attributes);
            // Each input takes its own nibble, shifted down to 0–15 before the minus one.
            CbRangeAI1.SelectedIndex = System.Convert.ToInt16((rangevalue & 0x0F)) - 1;
            CbRangeAI2.SelectedIndex = System.Convert.ToInt16((rangevalue & 0xF0) >> 4) - 1;
            CbRangeAI3.SelectedIndex = System.Convert.ToInt16((rangevalue & 0xF00) >> 8) - 1;
            CbRangeAI4.SelectedIndex = System.Convert.ToInt16((rangevalue & 0xF000) >> 12) - 1;

            // The same variable array now yields register 5 for AI5 to AI8.
            rangevalue = m100Variables[1].GetInt64(ValueSelection.CurrentValue, out attributes);
            CbRangeAI5.SelectedIndex = System.Convert.ToInt16((rangevalue & 0x0F)) - 1;
            CbRangeAI6.SelectedIndex = System.Convert.ToInt16((rangevalue & 0xF0) >> 4) - 1;
            CbRangeAI7.SelectedIndex = System.Convert.ToInt16((rangevalue & 0xF00) >> 8) - 1;
            CbRangeAI8.SelectedIndex = System.Convert.ToInt16((rangevalue & 0xF000) >> 12) - 1;

            // Set true unconditionally, including when called from readsettings or kalibrujnew.
            allowwrite = true;
        }


        
        /// <summary>
        /// Stops the timer so no tick runs during the writes and the message box. Sets bit 0 of
        /// register 2, then writes register 3 back unchanged (mask and value both 0). As the
        /// message says, a new address and baud only take effect after a reboot, so the form keeps
        /// talking to the old station number. The timer restarts once the user closes the message.
        /// </summary>
        private void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            

            // Only bit 0 changes; the other bits of register 2 are kept by the read-modify-write.
            SetMaskValue(0x0001, 0x0001, 2);
            SetMaskValue(0x0000, 0x0000, 3);

            string message = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            ReadingTimer.Enabled = true;
        }


/// <summary>
/// The station number must be set before readsettings, because every register variable uses it as
/// the Modbus station. createresumedata must follow readsettings, because it copies the address and
/// title that readaddress sets.
/// </summary>
private void Form560_Load(object sender, EventArgs e)
        {
            bordersize = SystemInformation.FrameBorderSize.Width;
            // Форма загружена, можно производить манипуляции с панелями.
            realadresamodulu560 = FormTransferChannel.adress;
            readsettings();
            createresumedata();
            ReadingTimer.Enabled = true;

        }

        /// <summary>
        /// Stops the timer first so no tick runs after the entries are removed. The polling block
        /// is dropped by the station number in use, while the resume entry is removed by the
        /// address read from register 3, the same key createresumedata used to add it.
        /// </summary>
        private void Form560_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu560);
            Popis popis = new Popis();
            popis.Remove(channel, readadresamodulu560);
        }

        /// <summary>
        /// Keyboard shortcuts: F5 reloads all settings, F8 writes to EEPROM, F1 opens help topic
        /// 400 of the help file in the startup folder. They reach the form because KeyPreview is
        /// on.
        /// </summary>
        private void Form560_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
            }
            if (e.KeyCode == Keys.F8)
            {
                writealltoeeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Writes a new address into the low byte of register 3, keeping the baud byte. Only 1 to
        /// 255 is accepted; 0, negative or larger values put lastvalue back. Non-numeric text makes
        /// Convert.ToInt16 throw FormatException, and text beyond the Int16 range throws
        /// OverflowException; both are caught and lastvalue restored. Example: "7" with register 3
        /// at 0x0D05 gives 0x0D07. The handler does not check allowwrite, so any change of
        /// selection writes.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The non-short-circuit | runs both conversions; a throw in either jumps to the
                // catch.
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort valuetowrite = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    // Mask 0x00FF keeps the baud code in the high byte.
                    SetMaskValue(0x00FF, (long)valuetowrite, 3);
                    // lastvalue moves on once the write is attempted, whether or not SetMaskValue
                    // managed to write.
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }

        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Snapshot taken when focus enters, the value restored by the three commit handlers on
            // bad input.
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// The Enter key commits typed text with the same rules as a list selection.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        ushort valuetowrite = (ushort)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0x00FF, (long)valuetowrite, 3);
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
        /// Leaving the box also commits, so tabbing away after typing writes the address without
        /// pressing Enter; a value already written by Enter or selection is written again.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) | (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    ushort valuetowrite = (ushort)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0x00FF, (long)valuetowrite, 3);
                    lastvalue = CbNewAddress.Text;
                }

            }
            catch (Exception)
            {

                CbNewAddress.Text = lastvalue;
            }
        }

   




        /// <summary>
        /// Snapshot of one register taken from the polled tables in FormMain.Blocks[channel]. In
        /// each long[,] table, row 0 holds the station address [0,0], first register [0,1],
        /// register count [0,2] and error flag [0,3]; row 1 holds the values and row 2 holds the
        /// values to be shown as text. The first table for the station that covers the register
        /// wins.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// If no table matches, the fields keep their defaults: 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] tab in FormMain.Blocks[this.channel])
                {
                    // The table's station address is compared as a 64-bit number, so the int
                    // address is widened first.
                    if (tab[0, 0] == Convert.ToInt64(adress))
                    {

                        // The upper bound is exclusive: start + length, one past the last
                        // register of the block, is not accepted.
                        if (tab[0, 1] <= register & register < tab[0, 2] + tab[0, 1])
                        {
                            // Column is the register minus the block start: for a block starting
                            // at register 0, register 7 is column 7; for a block starting at 5,
                            // register 7 is column 2.
                            longvalue = tab[1, register - tab[0, 1]];
                            stringvalue = Convert.ToString(tab[2, register - tab[0, 1]]);
                            // The error flag belongs to the whole table, so every register in one
                            // block reports the same value.
                            errorvalue = Convert.ToInt32(tab[0, 3]);
                            // Stops at the first covering table; a later table for the same
                            // station is not consulted.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the lookup on the same object. The channel argument is used for this lookup
            /// only and is not stored. If no table matches, the values from the previous lookup
            /// remain, so the caller sees the last register that was found.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] tab in FormMain.Blocks[channel])
                {
                    if (tab[0, 0] == Convert.ToInt64(adress))
                    {

                        if (tab[0, 1] <= register & register < tab[0, 2] + tab[0, 1])
                        {
                            longvalue = tab[1, register - tab[0, 1]];
                            stringvalue = Convert.ToString(tab[2, register - tab[0, 1]]);
                            errorvalue = Convert.ToInt32(tab[0, 3]);
                            break;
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

            /// <summary>
            /// 1 means the block's poll failed, which tm_Tick_Tick shows as Disconnected.
            /// </summary>
            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }

        /// <summary>
        /// Writes into the FormMain.FormResume entries, each a string[,] keyed by channel text in
        /// [0,0] and address text in [0,1]; row 2 holds the display text of each input.
        /// </summary>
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
            /// Finds the first entry whose channel and address text match and stores statusvalue in
            /// row 2 at statusindex. The keys compare as strings, so address 5 matches "5" only.
            /// With no matching entry nothing is written. statusindex must be below the entry's
            /// width, 8 for entries from createresumedata, or the array access throws.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;


                foreach (string[,] tab0 in FormMain.FormResume)
                {
                    if (tab0[0, 0] == channel.ToString())
                    {
                        if (tab0[0, 1] == adress.ToString())
                        {
                            tab0[2, statusindex] = statusvalue;
                            break;
                        }
                    }

                }
            }

            /// <summary>
            /// Removes the first matching entry. The break right after the removal keeps the loop
            /// from moving on over the collection it has just changed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] tab0 in FormMain.FormResume)
                {
                    if (tab0[0, 0] == channel.ToString())
                    {
                        if (tab0[0, 1] == adress.ToString())
                        {

                            FormMain.FormResume.Remove(tab0);
                            break;
                        }
                    }

                }
            }

            /// <summary>
            /// Returns the value last passed to Update, or null if Update was never called on this
            /// object.
            /// </summary>
            public string StringValue
            {
                get { return statusvalue; }
            }


        }



        //Данные в панель ресюме




        private void createresumedata()
        {
            // Builds this module's resume entry, 3 rows by 8 columns. Row 0 holds the channel, the
            // address from register 3, the window title and the input count "8"; row 1 names AI1
            // to AI8; row 2 stays null until tm_Tick_Tick fills column n−1 with the text of input
            // n through Popis.Update.
            string[,] show = new string[3, 8];
            show[0, 0] = channel.ToString();
            show[0, 1] = readadresamodulu560.ToString();
            show[0, 2] = this.Text;
            show[0, 3] = "8";

            show[1, 0] = "AI1";
            show[1, 1] = "AI2";
            show[1, 2] = "AI3";
            show[1, 3] = "AI4";
            show[1, 4] = "AI5";
            show[1, 5] = "AI6";
            show[1, 6] = "AI7";
            show[1, 7] = "AI8";

            // One entry per open form; Form560_FormClosed removes it using the same channel and
            // address key.
            FormMain.FormResume.Add(show);

        }



        /// <summary>
        /// Calibrates each checked range in a fixed order: 0-1600 Ohm, 0-5000 Ohm, 0-10 V, 0-20 mA.
        /// For each one it probes for a calibrator by its *IDN? reply, sets all eight inputs to the
        /// range, steps the calibrator through zero, full scale and half scale, writing to register
        /// 2 after the first two steps, then reads register 6 and compares it with the expected
        /// half-scale count. Finally all inputs go back to 0-10 V and the combo boxes are reloaded.
        /// An exception outside the per-port tries is logged and skips what remains.
        /// </summary>
        private void kalibrujnew()
        {
            // Delays in milliseconds. The settle time after each calibrator output change is
            // delayshort for the first command set, delayshortest for the second and delaymiddle
            // for the third; delaylong follows each pair of register 2 writes and is added before
            // the final read.
            int delayshortest = 2000;
            int delayshort = 3000;
            int delaymiddle = 2000;
            int delaylong = 5000;
            // Read timeout for the *IDN? reply: no line within 2 s makes ReadLine throw
            // TimeoutException, which the per-port catch swallows, so that port counts as having
            // no calibrator.
            int readkalibtimeout = 2000;




            try
            {
                // Separate attributes for the calibration reads, so the shared attributes field is
                // not touched by them.
                RuntimeValueAttributes calibattributes;

                // The connection prompt is shown once, and only if at least one range is checked.
                if (ChBInitializationRange0_1600Ohm.Checked || ChBInitializationRange0_5000Ohm.Checked || ChBInitializationRange0_10V.Checked || ChBInitializationRange0_20mA.Checked)
                {

                    string message = "Connect calibrator on clips AI1 - AGND";
                    string caption = "Connect calibrator";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    TbInfo.AppendText("Calibrating...\r\n");
                }


                //  CALYS 10 - AI1 až AI8 range Pt1000, Iad = 1,250 mA

                if (ChBInitializationRange0_1600Ohm.Checked == true)
                {
                    // Set only when a recognised reply has run the full sequence; otherwise "None
                    // connected calibrator!" is logged.
                    bool calibratorfound = false;
                    // ports holds one entry, so this loop probes a single port.
                    foreach (string item in ports)
                    {
                        try
                        {
                            // The same SerialPort object is reused for every range, so an open
                            // port is closed first, with a 1 s pause before it is reopened.
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }

                            CalibratorSerialPort.PortName = item;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readkalibtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            // ReadLine returns text up to the port's newline, here the reply to
                            // the identification query.
                            string kalibratorread = CalibratorSerialPort.ReadLine();


                            //    *CALYS 10 kalibrator*
                            if (kalibratorread.Contains("CALYS10"))
                            {
                                // Branch for the first recognised reply string; the commands in it
                                // are that calibrator's text protocol, and it ends by sending LOC.
                                CalibratorSerialPort.Write("REM\n");
                                //3333h, xxx11xx11xx11xx11b
                                SetMaskValue(0xFFFF, 0x3333, 4);
                                // The same code goes to register 5 for AI5 to AI8. Code 3 in every
                                // nibble is combo index 2, 0-1600 Ohm, by the mapping in
                                // ReadAIRange.
                                SetMaskValue(0xFFFF, 0x3333, 5);


                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                // Settle time at zero output before the module is signalled.
                                System.Threading.Thread.Sleep(delayshort);

                                // Sets bit 0x80 of register 2, then puts 2 into bits 4–7, while
                                // the output is zero. Each is its own read-modify-write, so the
                                // 0x80 bit set first is kept by the second.
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x20, 2);
                                System.Threading.Thread.Sleep(delaylong);
                                CalibratorSerialPort.Write("OUT +1.6000e+0003\n");
                                System.Threading.Thread.Sleep(delayshort);

                                // The same pair of writes with 4 in bits 4–7, made while the
                                // output is at full scale (1600 Ohm).
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x40, 2);
                                System.Threading.Thread.Sleep(delaylong);
                                // Half scale, 800 Ohm, is the check point read back below.
                                CalibratorSerialPort.Write("OUT +8.0000e+0002\n");
                                System.Threading.Thread.Sleep(delayshort);
                                System.Threading.Thread.Sleep(delaylong);
                                //end of range

                                //read and compare
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                // The short cast treats the register as signed, so 0xFFFF reads as
                                // −1 rather than 65535.
                                longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                // Expected count 8000 for 800 Ohm at 0.1 Ohm per count, the scale
                                // tm_Tick_Tick uses. Example: a reading of 8007 is 7 counts and
                                // 0.7 Ohm, OK; 7985 is 15 counts and −1.5 Ohm, BAD. Only a
                                // deviation strictly below 10 counts passes.
                                double devipieces = Math.Abs(longvalue - 8000);
                                double deviwalue = longvalue - 8000;
                                deviwalue = deviwalue / 10;
                                string deviwalueS = String.Format("{0:F1}", deviwalue);


                                if (devipieces < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|BAD|\r\n");
                                }
                                // The calibrator is put back to a voltage range at 0 before it is
                                // released with LOC.
                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }

                            //    *MEATEST kalibrator*
                            if (kalibratorread.Contains("MEATE"))
                            {
                                // Branch for the second reply string, reached only if the first
                                // string is not in the same reply. Its commands are FO, FS, F0 and
                                // A followed by the value, with delayshortest as the settle time.
                                CalibratorSerialPort.Write("FO\n");
                                // 3333h, xxx11xx11xx11xx11b
                                SetMaskValue(0xFFFF, 0x3333, 4);
                                SetMaskValue(0xFFFF, 0x3333, 5);
  

                                CalibratorSerialPort.Write("FS\n");
                                System.Threading.Thread.Sleep(delayshortest);


                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x20, 2);
                                System.Threading.Thread.Sleep(delaylong);
                                CalibratorSerialPort.Write("F0\n");
                                // Full scale 1600.0, matching the other branch.
                                CalibratorSerialPort.Write("A1600.0\n");
                                System.Threading.Thread.Sleep(delayshortest);

                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x40, 2);
                                System.Threading.Thread.Sleep(delaylong);
                                // Half scale 800.0, the check point.
                                CalibratorSerialPort.Write("A800.0\n");
                                System.Threading.Thread.Sleep(delayshortest);
                                System.Threading.Thread.Sleep(delaylong);
                                //end of range

                                //read and compare

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                // Same check as the other branch: 8000 counts expected, fewer than
                                // 10 counts of deviation pass.
                                double devipieces = Math.Abs(longvalue - 8000);
                                double deviwalue = longvalue - 8000;
                                deviwalue = deviwalue / 10;
                                string deviwalueS = String.Format("{0:F1}", deviwalue);


                                if (devipieces < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-1600 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|BAD|\r\n");
                                }

                                // FO closes this calibrator's sequence before the loop ends.
                                CalibratorSerialPort.Write("FO\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }//end of foreach
                    if (!calibratorfound)
                        TbInfo.AppendText("None connected calibrator!\r\n");
                }



                // 0-5000 Ohm pass: same structure as 0-1600 Ohm, with code 5 in every nibble
                // (combo index 4, 0-5000 Ohm), full scale 5000 Ohm and the check at 2500 Ohm.
                if (ChBInitializationRange0_5000Ohm.Checked == true)
                {
                    bool calibratorfound = false;
                    foreach (string item in ports)
                    {
                        try
                        {
                            // Reopens the port used by the previous range, after closing it and
                            // pausing.
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }

                            CalibratorSerialPort.PortName = item;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readkalibtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string kalibratorread = CalibratorSerialPort.ReadLine();

                            //    *CALYS 10 kalibrator*
                            if (kalibratorread.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                // In this pass an extra settle time follows REM before the range
                                // registers are written.
                                System.Threading.Thread.Sleep(delayshort);
                                //5555h,xxx01xx01xx01xx01b
                                SetMaskValue(0xFFFF, 0x5555, 4);
                                // Code 5 in every nibble of register 5 as well; register 4
                                // received the same value just before.
                                SetMaskValue(0xFFFF, 0x5555, 5);
             
                                CalibratorSerialPort.Write("RANGE_OUT OHM5000\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(delayshort);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x20, 2);

                                System.Threading.Thread.Sleep(delaylong);
                                // Full scale 5000 Ohm, at which the second pair of register 2
                                // writes is made.
                                CalibratorSerialPort.Write("OUT +5.0000e+0003\n");
                                System.Threading.Thread.Sleep(delayshort);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x40, 2);

                                System.Threading.Thread.Sleep(delaylong);
                                // Half scale 2500 Ohm, the check point.
                                CalibratorSerialPort.Write("OUT +2.5000e+0003\n");
                                System.Threading.Thread.Sleep(delayshort);
                                System.Threading.Thread.Sleep(delaylong);
                                //end of range

                                //read and compare
                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                // Expected count 25000 for 2500 Ohm at 0.1 Ohm per count. Example:
                                // 25012 is 12 counts and 1.2 Ohm, BAD; 24995 is 5 counts and −0.5
                                // Ohm, OK. 25000 still fits the signed 16-bit range of the cast.
                                double devipieces = Math.Abs(longvalue - 25000);
                                double deviwalue = longvalue - 25000;
                                deviwalue = deviwalue / 10;
                                string deviwalueS = String.Format("{0:F1}", deviwalue);


                                if (devipieces < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|BAD|\r\n");
                                }

                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }

                            //    *MEATEST kalibrator*
                            if (kalibratorread.Contains("MEATE"))
                            {
                                CalibratorSerialPort.Write("FO\n");
                                // Same range codes as the first branch, code 5 in every nibble of
                                // registers 4 and 5.
                                SetMaskValue(0xFFFF, 0x5555, 4);
                                SetMaskValue(0xFFFF, 0x5555, 5);

                                CalibratorSerialPort.Write("FS\n");
                                System.Threading.Thread.Sleep(delayshortest);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x20, 2);
                                System.Threading.Thread.Sleep(delaylong);
                                CalibratorSerialPort.Write("F0\n");
                                // Full scale 5000.0 on this calibrator.
                                CalibratorSerialPort.Write("A5000.0\n");
                                System.Threading.Thread.Sleep(delayshortest);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x40, 2);
                                System.Threading.Thread.Sleep(delaylong);

                                // Half scale 2500.0, the check point.
                                CalibratorSerialPort.Write("A2500.0\n");
                                System.Threading.Thread.Sleep(delayshortest);
                                System.Threading.Thread.Sleep(delaylong);
                                //end of range

                                //read and compare

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                // Same 25000-count expectation and 10-count threshold as the first
                                // branch.
                                double devipieces = Math.Abs(longvalue - 25000);
                                double deviwalue = longvalue - 25000;
                                deviwalue = deviwalue / 10;
                                string deviwalueS = String.Format("{0:F1}", deviwalue);


                                if (devipieces < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-5000 Ohm)\tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " Ohm\t|BAD|\r\n");
                                }

                                CalibratorSerialPort.Write("FO\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }


                    }//end of foreach

                    if (!calibratorfound)
                        TbInfo.AppendText("None connected calibrator!\r\n");
                }



                //ai 10V
                //10 V
                if (ChBInitializationRange0_10V.Checked == true)
                {
                    // 0-10 V pass: code 2 in every nibble (combo index 1, 0-10 V), zero, 10 V full
                    // scale and a 5 V check. The first loop accepts only the first reply string;
                    // if nothing is found, a second loop probes for the third reply string.
                    bool calibratorfound = false;
                    foreach (string item in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }

                            CalibratorSerialPort.PortName = item;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readkalibtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string kalibratorread = CalibratorSerialPort.ReadLine();


                            //    *CALYS 10 kalibrator*
                            if (kalibratorread.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                System.Threading.Thread.Sleep(delayshort);
                                //0x2222
                                SetMaskValue(0xFFFF, 0x2222, 4);
                                SetMaskValue(0xFFFF, 0x2222, 5);
             
                                // This calibrator is set to a wider voltage range before the
                                // output is driven to zero.
                                CalibratorSerialPort.Write("RANGE_OUT V50\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(delayshort);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x20, 2);

                                System.Threading.Thread.Sleep(delaylong);
                                // Full scale 10 V, at which the second pair of register 2 writes
                                // is made.
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                System.Threading.Thread.Sleep(delayshort);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x40, 2);

                                System.Threading.Thread.Sleep(delaylong);
                                // Half scale 5 V, the check point.
                                CalibratorSerialPort.Write("OUT +5.0000e+0000\n");
                                System.Threading.Thread.Sleep(delayshort);
                                System.Threading.Thread.Sleep(delaylong);
                                // end of range

                                //read and compare

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                // Expected count 5000 for 5 V at 1 mV per count, the scale
                                // tm_Tick_Tick uses. Example: 5004 is 4 counts and 0.004 V, OK;
                                // 4988 is 12 counts and −0.012 V, BAD.
                                double devipieces = Math.Abs(longvalue - 5000);
                                double deviwalue = longvalue - 5000;
                                deviwalue = deviwalue / 1000;
                                string deviwalueS = String.Format("{0:F3}", deviwalue);


                                if (devipieces < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " V\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " V\t|BAD|\r\n");
                                }

                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                calibratorfound = true;
                                break;
                            }
                        }
                        catch
                        {
                        }

                    }


                    // Second probe, for a reply containing the third string; that calibrator takes
                    // SOUR: commands and uses delaymiddle as its settle time.
                    if (!calibratorfound)
                    {
                        foreach (string item in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }

                                CalibratorSerialPort.PortName = item;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = readkalibtimeout;
                                CalibratorSerialPort.Write("*IDN?\n");
                                string kalibratorread = CalibratorSerialPort.ReadLine();

                                //    *Calys 75 kalibrator*
                                if (kalibratorread.Contains("Calys 75"))
                                {
                                    CalibratorSerialPort.Write("REM\n");
                                    System.Threading.Thread.Sleep(delayshort);
                                    // Same range code as the first branch, 2 in every nibble of
                                    // both range registers.
                                    SetMaskValue(0xFFFF, 0x2222, 4);
                                    SetMaskValue(0xFFFF, 0x2222, 5);

                                    // A 20 V source range, then 0 V as the zero point.
                                    CalibratorSerialPort.Write("SOUR:VOLT:RANG 20V\n");
                                    CalibratorSerialPort.Write("SOUR:VOLT 0.0V\n");
                                    System.Threading.Thread.Sleep(delaymiddle);
                                    SetMaskValue(0x80, 0x80, 2);
                                    SetMaskValue(0xF0, 0x20, 2);

                                    System.Threading.Thread.Sleep(delaylong);
                                    // Full scale 10 V for the second pair of register 2 writes.
                                    CalibratorSerialPort.Write("SOUR:VOLT 10.0V\n");
                                    System.Threading.Thread.Sleep(delaymiddle);
                                    SetMaskValue(0x80, 0x80, 2);
                                    SetMaskValue(0xF0, 0x40, 2);

                                    System.Threading.Thread.Sleep(delaylong);
                                    // Half scale 5 V for the check.
                                    CalibratorSerialPort.Write("SOUR:VOLT 5.0V\n");
                                    System.Threading.Thread.Sleep(delaymiddle);
                                    System.Threading.Thread.Sleep(delaylong);
                                    //end of range

                                    //read and compare

                                    CreateAndRegisterVariables(6);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                    // Same 5000-count expectation and 10-count threshold.
                                    double devipieces = Math.Abs(longvalue - 5000);
                                    double deviwalue = longvalue - 5000;
                                    deviwalue = deviwalue / 1000;
                                    string deviwalueS = String.Format("{0:F3}", deviwalue);


                                    if (devipieces < 10)
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " V\t|OK|\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-10 V)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " V\t|BAD|\r\n");
                                    }

                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                    CalibratorSerialPort.Write("LOC\n");
                                    calibratorfound = true;
                                    break;
                                }
                            }
                            catch
                            {
                            }

                        }
                    }
                    // Logged only when neither probe loop found a calibrator.
                    if (!calibratorfound)
                        TbInfo.AppendText("None connected calibrator!\r\n");
                }


                //20 mA
                if (ChBInitializationRange0_20mA.Checked == true)
                {
                    // 0-20 mA pass: code 4 in every nibble (combo index 3, 0-20 mA), zero, 20 mA
                    // full scale and a 10 mA check. The user is asked to plug the current range in
                    // before the steps and to unplug it afterwards; the fallback loop probes for
                    // the third reply string.
                    bool calibratorfound = false;
                    foreach (string item in ports)
                    {
                        try
                        {
                            if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }

                            CalibratorSerialPort.PortName = item;
                            CalibratorSerialPort.BaudRate = 9600;
                            CalibratorSerialPort.Open();
                            CalibratorSerialPort.ReadTimeout = readkalibtimeout;
                            CalibratorSerialPort.Write("*IDN?\n");
                            string kalibratorread = CalibratorSerialPort.ReadLine();


                            //    *CALYS 10 kalibrator*
                            if (kalibratorread.Contains("CALYS10"))
                            {
                                CalibratorSerialPort.Write("REM\n");
                                // Here the plug prompt comes after REM and before the range code
                                // is written.
                                string message = "Plug current range!";
                                string caption = "Plug current range!";
                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                DialogResult result = MessageBox.Show(message, caption, buttons);
                                //4444h
                                SetMaskValue(0xFFFF, 0x4444, 4);
                                SetMaskValue(0xFFFF, 0x4444, 5);
             
                                // Current source range, then 0 mA as the zero point.
                                CalibratorSerialPort.Write("RANGE_OUT MA24\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                System.Threading.Thread.Sleep(delayshort);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x20, 2);

                                System.Threading.Thread.Sleep(delaylong);
                                // Full scale 20 mA for the second pair of register 2 writes.
                                CalibratorSerialPort.Write("OUT +2.0000e+0001\n");
                                System.Threading.Thread.Sleep(delayshort);
                                SetMaskValue(0x80, 0x80, 2);
                                SetMaskValue(0xF0, 0x40, 2);

                                System.Threading.Thread.Sleep(delaylong);
                                // Half scale 10 mA, the check point.
                                CalibratorSerialPort.Write("OUT +1.0000e+0001\n");
                                System.Threading.Thread.Sleep(delayshort);
                                System.Threading.Thread.Sleep(delaylong);
                                //end of range

                                //read and compare

                                CreateAndRegisterVariables(6);
                                mDriver.UpdateItem(mStatusItem);
                                longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                // Expected count 10000 for 10 mA at 1 µA per count, the scale
                                // tm_Tick_Tick uses. Example: 9991 is 9 counts and −0.009 mA, OK;
                                // 10015 is 15 counts and 0.015 mA, BAD.
                                double devipieces = Math.Abs(longvalue - 10000);
                                double deviwalue = longvalue - 10000;
                                deviwalue = deviwalue / 1000;
                                string deviwalueS = String.Format("{0:F3}", deviwalue);


                                if (devipieces < 10)
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " mA\t|OK|\r\n");
                                }
                                else
                                {
                                    TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " mA\t|BAD|\r\n");
                                }

                                CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                CalibratorSerialPort.Write("LOC\n");
                                // The unplug prompt comes only after the calibrator output has
                                // been set back to 0 V.
                                message = "Unplug current range!";
                                caption = "Unplug current range!";
                                result = MessageBox.Show(message, caption, buttons);
                                calibratorfound = true;
                                break;
                            }
                        }
                                       
                        catch (Exception ex)
                        {
                            //comport error
                            TbInfo.AppendText(ex.Message + "\r\n");

                        }

                    }


                    // Fallback probe for the third reply string, with the SOUR:CURR command set.
                    if (!calibratorfound)
                    {
                        foreach (string item in ports)
                        {
                            try
                            {
                                if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }

                                CalibratorSerialPort.PortName = item;
                                CalibratorSerialPort.BaudRate = 9600;
                                CalibratorSerialPort.Open();
                                CalibratorSerialPort.ReadTimeout = readkalibtimeout;
                                CalibratorSerialPort.Write("*IDN?\n");
                                string kalibratorread = CalibratorSerialPort.ReadLine();

                                //    *Calys 75 kalibrator*
                                if (kalibratorread.Contains("Calys 75"))
                                {
                                    // In this branch the plug prompt comes before REM is sent.
                                    string message = "Plug current range!";
                                    string caption = "Plug current range!";
                                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                                    DialogResult result = MessageBox.Show(message, caption, buttons);
                                    CalibratorSerialPort.Write("REM\n");
                                    SetMaskValue(0xFFFF, 0x4444, 4);
                                    SetMaskValue(0xFFFF, 0x4444, 5);
        
                                    // 24 mA source range, then 0 mA as the zero point.
                                    CalibratorSerialPort.Write("SOUR:CURR:RANG 24mA\n");
                                    CalibratorSerialPort.Write("SOUR:CURR 0.0 mA\n");
                                    System.Threading.Thread.Sleep(delaymiddle);
                                    SetMaskValue(0x80, 0x80, 2);
                                    SetMaskValue(0xF0, 0x20, 2);

                                    System.Threading.Thread.Sleep(delaylong);
                                    // Full scale 20 mA for the second pair of register 2 writes.
                                    CalibratorSerialPort.Write("SOUR:CURR 20.0 mA\n");
                                    System.Threading.Thread.Sleep(delaymiddle);
                                    SetMaskValue(0x80, 0x80, 2);
                                    SetMaskValue(0xF0, 0x40, 2);

                                    System.Threading.Thread.Sleep(delaylong);
                                    // Half scale 10 mA, the check point.
                                    CalibratorSerialPort.Write("SOUR:CURR 10.0 mA\n");
                                    System.Threading.Thread.Sleep(delaymiddle);
                                    System.Threading.Thread.Sleep(delaylong);
                                    //end of range

                                    //read and compare

                                    CreateAndRegisterVariables(6);
                                    mDriver.UpdateItem(mStatusItem);
                                    longvalue = (short)mStatus.GetInt64(ValueSelection.CurrentValue, out calibattributes);

                                    // Same 10000-count expectation and 10-count threshold as the
                                    // first branch.
                                    double devipieces = Math.Abs(longvalue - 10000);
                                    double deviwalue = longvalue - 10000;
                                    deviwalue = deviwalue / 1000;
                                    string deviwalueS = String.Format("{0:F3}", deviwalue);


                                    if (devipieces < 10)
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " mA\t|OK|\r\n");
                                    }
                                    else
                                    {
                                        TbInfo.AppendText("AI1-AI8 (0-20 mA)   \tDev. pieces: " + devipieces.ToString() + "\tDevi. range: " + deviwalueS + " mA\t|BAD|\r\n");
                                    }

                                    CalibratorSerialPort.Write("RANGE_OUT V5\n");
                                    CalibratorSerialPort.Write("OUT 0.0000e+0000\n");
                                    CalibratorSerialPort.Write("LOC\n");

                                    message = "Unplug current range!";
                                    caption = "Unplug current range!";
                                    buttons = MessageBoxButtons.OK;
                                    result = MessageBox.Show(message, caption, buttons);
                                    calibratorfound = true;
                                    break;
                                }
                            }
                            catch
                            {
                            }

                        }
                    }
                    // Logged only when neither probe loop found a calibrator for this range.
                    if (!calibratorfound)
                        TbInfo.AppendText("None connected calibrator!\r\n");
                }



                // The port is closed once all ranges are done, with the same 1 s pause.
                if (CalibratorSerialPort.IsOpen == true) { CalibratorSerialPort.Close(); System.Threading.Thread.Sleep(1000); }

                //2222h
                SetMaskValue(0xFFFF, 0x2222, 4);
                // Both range registers go back to code 2 in every nibble, 0-10 V on all eight
                // inputs, whichever ranges were calibrated; register 4 is written just before this
                // one.
                SetMaskValue(0xFFFF, 0x2222, 5);
                // Pause before the ranges are read back.
                System.Threading.Thread.Sleep(1000);

                allowwrite = false;
                // Reloads the combo boxes from registers 4 and 5 with writes suppressed; the
                // finally sets allowwrite true even if the read throws.
                try { ReadAIRange(); } finally { allowwrite = true; }

            }
                
            
            catch (Exception ex)
            {
                // Exceptions from the driver, SetMaskValue or the UI end up here; the remaining
                // ranges and the final range reset are skipped, but the message is logged.
                TbInfo.AppendText(ex.Message + "\r\n");
            }


            // The timer restarts on every path out of the try; BtInitialization_Click enables it
            // again afterwards.
            ReadingTimer.Enabled = true;
        }








        /// <summary>
        /// Writes 0x0010 to the whole of register 2; this write is not masked, so all other bits of
        /// the register are replaced. The value read first is overwritten at once, and only its
        /// attributes are passed on. Each attempt calls WriteItem twice and judges by the second
        /// call's result, with up to three attempts and a log line for each failure.
        /// </summary>
        private void iniceprom()
        {
            CreateAndRegisterVariables(2);
            long value = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes);
            value = 0x0010;
            mStatus.SetInt64Value(ValueSelection.NewValue, value, attributes);
            mDriver.WriteItem(mStatusItem);

            // WriteItem returns false on failure; the negation turns that into comerr.
            bool comerr = !mDriver.WriteItem(mStatusItem);
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 1... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                comerr = !mDriver.WriteItem(mStatusItem);
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 2... write once more!(write inic. eeprom)\r\n");
                mDriver.WriteItem(mStatusItem);
                comerr = !mDriver.WriteItem(mStatusItem);
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(write inic. eeprom)\r\n");
            }
            
        }



        /// <summary>
        /// Reads register 2 unscaled into vysledek, retrying up to twice on CommunicationError and
        /// re-registering a fresh variable for each retry. After the third failure it only logs,
        /// and vysledek keeps the text of the last read.
        /// </summary>
        private void readiniceprom()
        {
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            // Read unscaled so the raw bit pattern reaches the 0x0400 test in
            // BtInitialization_Click.
            vysledek = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Unscaled).ToString();

            bool comerr = (attributes.Quality & ValueQualityDescription.CommunicationError)
                    == ValueQualityDescription.CommunicationError ? true : false;
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Unscaled).ToString();
                comerr = (attributes.Quality & ValueQualityDescription.CommunicationError)
                        == ValueQualityDescription.CommunicationError ? true : false;
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read inic. eeprom)\r\n");
                CreateAndRegisterVariables(2);
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Unscaled).ToString();
                mDriver.UpdateItem(mStatusItem);
                comerr = (attributes.Quality & ValueQualityDescription.CommunicationError)
                        == ValueQualityDescription.CommunicationError ? true : false;
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 3... write once more!(read inic. eeprom)\r\n");
            }
            


        }



        /// <summary>
        /// Reads register 6, the value the calibration compares, unscaled into vysledek, with up to
        /// two retries on CommunicationError. Unlike readiniceprom, the retries reuse the same
        /// registered variable.
        /// </summary>
        private void hodnotachannelu()
        {
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            vysledek = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Unscaled).ToString();
            bool comerr = (attributes.Quality & ValueQualityDescription.CommunicationError)
                    == ValueQualityDescription.CommunicationError ? true : false;
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 1... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Unscaled).ToString();
                comerr = (attributes.Quality & ValueQualityDescription.CommunicationError)
                        == ValueQualityDescription.CommunicationError ? true : false;
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 2... read once more!(read half value)\r\n");
                mDriver.UpdateItem(mStatusItem);
                vysledek = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes, ValueTransformation.Unscaled).ToString();
                comerr = (attributes.Quality & ValueQualityDescription.CommunicationError)
                        == ValueQualityDescription.CommunicationError ? true : false;
            }
            if (comerr == true)
            {
                TbInfo.AppendText("Com error 3... read once more!(read half value)\r\n");
            }


            
            

        }







        /// <summary>
        /// Timer poll, every 250 ms per the designer. It reads cached register values from
        /// FormMain.Blocks rather than querying the module. Register 2 bit 8 drives the Init label,
        /// and the block's error flag drives Connected/Disconnected.
        /// </summary>
        private void tm_Tick_Tick(object sender, EventArgs e)
        {

            // Register 3's block supplies the error flag for the status label; both lookups use
            // the address read from register 3.
            Register register = new Register(channel, readadresamodulu560, 3);
            Register init = new Register(channel, readadresamodulu560, 2);
            // One Popis object carries all eight updates of this tick.
            Popis popis = new Popis();
            //stahnuti registru

            if (register.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = System.Drawing.Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            if ((init.LongValue & 256) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }



            {
                // Takes the form's lock for the channel and status updates; it is released at the
                // end of the block.
                System.Threading.Monitor.Enter(this);


                //readError AI1
                register.Update(channel, readadresamodulu560, 7);
                // Raw register value as stored in the block; the Pt1000 branch re-reads it as
                // signed, the others use it unsigned.
                vyctena = Convert.ToDouble(register.LongValue);


                double value;
                // The scale is chosen by the range combo text. With no item selected the text
                // matches no branch, so the value, hex and unit labels keep their previous text,
                // and Popis.Update still copies that old text.
                if (CbRangeAI1.Text == "Pt1000/3850")
                {
                    // Signed hundredths of a degree: 0x0A0F = 2575 shows 25.750 °C, 0xFF9C = −100
                    // shows −1.000 °C.
                    value = ((short)register.LongValue) / 100.0;

                    LbValueAI1.Text = String.Format("{0:F3}", value);
                    LbHexValueAI1.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI1.Text = "°C";
                }
                else if (CbRangeAI1.Text == "0-10 V")
                {
                    // 1 mV per count: 7350 shows 7.350 V.
                    LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI1.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI1.Text = "V";
                }

                else if (CbRangeAI1.Text == "0-1600 Ohm")
                {
                    // 0.1 Ohm per count: 8000 shows 800.000.
                    LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI1.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI1.Text = "Ohm";
                }

                else if (CbRangeAI1.Text == "0-20 mA")
                {
                    // 1 µA per count: 12345 shows 12.345 mA.
                    LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI1.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI1.Text = "mA";
                }
                else if (CbRangeAI1.Text == "0-5000 Ohm")
                {
                    // Same 0.1 Ohm per count as the 0-1600 Ohm range: 25000 shows 2500.000.
                    LbValueAI1.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI1.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI1.Text = "Ohm";
                }
                // Column 0 of the resume entry's value row.
                popis.Update(channel, readadresamodulu560, LbValueAI1.Text, 0);



                //readError AI2
                register.Update(channel, readadresamodulu560, 8);
                // Input n is at register 6+n, register 8 for AI2 through register 14 for AI8, and
                // its text goes to resume column n−1; every section below follows the same range
                // branches.
                vyctena = Convert.ToDouble(register.LongValue);

                if (CbRangeAI2.Text == "Pt1000/3850")
                {
                    value = ((short)register.LongValue) / 100.0;
                    LbValueAI2.Text = String.Format("{0:F3}", value);
                    LbHexValueAI2.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI2.Text = "°C";
                }
                else if (CbRangeAI2.Text == "0-10 V")
                {
                    LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI2.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI2.Text = "V";
                }

                else if (CbRangeAI2.Text == "0-1600 Ohm")
                {
                    LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI2.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI2.Text = "Ohm";
                }

                else if (CbRangeAI2.Text == "0-20 mA")
                {
                    LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI2.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI2.Text = "mA";
                }
                else if (CbRangeAI2.Text == "0-5000 Ohm")
                {
                    LbValueAI2.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI2.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI2.Text = "Ohm";
                }
                // Column 1 for AI2.
                popis.Update(channel, readadresamodulu560, LbValueAI2.Text, 1);


                //readError AI3
                register.Update(channel, readadresamodulu560, 9);
                vyctena = Convert.ToDouble(register.LongValue);

                if (CbRangeAI3.Text == "Pt1000/3850")
                {
                    value = ((short)register.LongValue) / 100.0;
                    LbValueAI3.Text = String.Format("{0:F3}", value);
                    LbHexValueAI3.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI3.Text = "°C";
                }
                else if (CbRangeAI3.Text == "0-10 V")
                {
                    LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI3.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI3.Text = "V";
                }

                else if (CbRangeAI3.Text == "0-1600 Ohm")
                {
                    LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI3.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI3.Text = "Ohm";
                }

                else if (CbRangeAI3.Text == "0-20 mA")
                {
                    LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI3.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI3.Text = "mA";
                }
                else if (CbRangeAI3.Text == "0-5000 Ohm")
                {
                    LbValueAI3.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI3.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI3.Text = "Ohm";
                }
                // Column 2 for AI3, read from register 9.
                popis.Update(channel, readadresamodulu560, LbValueAI3.Text, 2);


                //readError AI4
                register.Update(channel, readadresamodulu560, 10);
                vyctena = Convert.ToDouble(register.LongValue);

                if (CbRangeAI4.Text == "Pt1000/3850")
                {
                    value = ((short)register.LongValue) / 100.0;
                    LbValueAI4.Text = String.Format("{0:F3}", value);
                    LbHexValueAI4.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI4.Text = "°C";
                }
                else if (CbRangeAI4.Text == "0-10 V")
                {
                    LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI4.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI4.Text = "V";
                }

                else if (CbRangeAI4.Text == "0-1600 Ohm")
                {
                    LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI4.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI4.Text = "Ohm";
                }

                else if (CbRangeAI4.Text == "0-20 mA")
                {
                    LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI4.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI4.Text = "mA";
                }
                else if (CbRangeAI4.Text == "0-5000 Ohm")
                {
                    LbValueAI4.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI4.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI4.Text = "Ohm";
                }
                // Column 3 for AI4, read from register 10.
                popis.Update(channel, readadresamodulu560, LbValueAI4.Text, 3);

                //readError AI5
                register.Update(channel, readadresamodulu560, 11);
                vyctena = Convert.ToDouble(register.LongValue);

                if (CbRangeAI5.Text == "Pt1000/3850")
                {
                    value = ((short)register.LongValue) / 100.0;
                    LbValueAI5.Text = String.Format("{0:F3}", value);
                    LbHexValueAI5.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI5.Text = "°C";
                }
                else if (CbRangeAI5.Text == "0-10 V")
                {
                    LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI5.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI5.Text = "V";
                }

                else if (CbRangeAI5.Text == "0-1600 Ohm")
                {
                    LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI5.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI5.Text = "Ohm";
                }

                else if (CbRangeAI5.Text == "0-20 mA")
                {
                    LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI5.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI5.Text = "mA";
                }
                else if (CbRangeAI5.Text == "0-5000 Ohm")
                {
                    LbValueAI5.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI5.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI5.Text = "Ohm";
                }
                // Column 4 for AI5, read from register 11.
                popis.Update(channel, readadresamodulu560, LbValueAI5.Text, 4);


                //readError AI6
                register.Update(channel, readadresamodulu560, 12);
                vyctena = Convert.ToDouble(register.LongValue);

                if (CbRangeAI6.Text == "Pt1000/3850")
                {
                    value = ((short)register.LongValue) / 100.0;
                    LbValueAI6.Text = String.Format("{0:F3}", value);
                    LbHexValueAI6.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI6.Text = "°C";
                }
                else if (CbRangeAI6.Text == "0-10 V")
                {
                    LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI6.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI6.Text = "V";
                }

                else if (CbRangeAI6.Text == "0-1600 Ohm")
                {
                    LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI6.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI6.Text = "Ohm";
                }

                else if (CbRangeAI6.Text == "0-20 mA")
                {
                    LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI6.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI6.Text = "mA";
                }
                else if (CbRangeAI6.Text == "0-5000 Ohm")
                {
                    LbValueAI6.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI6.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI6.Text = "Ohm";
                }
                // Column 5 for AI6, read from register 12.
                popis.Update(channel, readadresamodulu560, LbValueAI6.Text, 5);


                //readError AI7

                register.Update(channel, readadresamodulu560, 13);
                vyctena = Convert.ToDouble(register.LongValue);
                if (CbRangeAI7.Text == "Pt1000/3850")
                {
                    value = ((short)register.LongValue) / 100.0;
                    LbValueAI7.Text = String.Format("{0:F3}", value);
                    LbHexValueAI7.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI7.Text = "°C";
                }
                else if (CbRangeAI7.Text == "0-10 V")
                {
                    LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI7.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI7.Text = "V";
                }

                else if (CbRangeAI7.Text == "0-1600 Ohm")
                {
                    LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI7.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI7.Text = "Ohm";
                }

                else if (CbRangeAI7.Text == "0-20 mA")
                {
                    LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI7.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI7.Text = "mA";
                }
                else if (CbRangeAI7.Text == "0-5000 Ohm")
                {
                    LbValueAI7.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI7.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI7.Text = "Ohm";
                }
                // Column 6 for AI7, read from register 13.
                popis.Update(channel, readadresamodulu560, LbValueAI7.Text, 6);


                //readError AI8
                register.Update(channel, readadresamodulu560, 14);
                vyctena = Convert.ToDouble(register.LongValue);

                if (CbRangeAI8.Text == "Pt1000/3850")
                {
                    value = ((short)register.LongValue) / 100.0;
                    LbValueAI8.Text = String.Format("{0:F3}", value);
                    LbHexValueAI8.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI8.Text = "°C";
                }
                else if (CbRangeAI8.Text == "0-10 V")
                {
                    LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //napeti
                    LbHexValueAI8.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI8.Text = "V";
                }

                else if (CbRangeAI8.Text == "0-1600 Ohm")
                {
                    LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm
                    LbHexValueAI8.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI8.Text = "Ohm";
                }

                else if (CbRangeAI8.Text == "0-20 mA")
                {
                    LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 1000.0)); //miliampery
                    LbHexValueAI8.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI8.Text = "mA";
                }
                else if (CbRangeAI8.Text == "0-5000 Ohm")
                {
                    LbValueAI8.Text = String.Format("{0:F3}", (vyctena / 10.0)); //ohm velky
                    LbHexValueAI8.Text = String.Format("{0:X}", (register.LongValue));
                    LbUnitAI8.Text = "Ohm";
                }
                // Column 7, the last of the eight columns created by createresumedata.
                popis.Update(channel, readadresamodulu560, LbValueAI8.Text, 7);


                //stav modulu

                register.Update(channel, realadresamodulu560, 16);
                // The status registers are looked up by the station number in use, while the
                // inputs above use the address read from register 3; both give the same block when
                // the module's stored address equals the station in use.
                uptime = System.Convert.ToInt64(register.LongValue);

                register.Update(channel, realadresamodulu560, 17);
                // Register 16 is the low word and register 17 the high word: 0x0010 and 0x0002
                // give 16 + (2 << 16) = 131088.
                toolStripStatusUPTIME.Text = System.Convert.ToString(uptime + System.Convert.ToInt64(register.LongValue << 16));

                register.Update(channel, realadresamodulu560, 18);
                writes = System.Convert.ToInt64(register.LongValue);

                register.Update(channel, realadresamodulu560, 19);
                // Shown as "register 18/register 19", e.g. 12 and 34 give "12/34".
                toolStripStatusEEPROMWRITE.Text = System.Convert.ToString(writes.ToString()+"/"+ register.LongValue.ToString());   
                
                // Releases the lock taken before the channel updates.
                System.Threading.Monitor.Exit(this);
            }
        }






        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a separate chart window; nothing about this module is passed to it.
            graph_demo.FormGraph chart = new graph_demo.FormGraph();
            chart.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the register list window in create mode (last argument false) for this
            // module's label text, station number and channel.
            FormRegisterList createregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu560, channel, false);
            createregisterlist.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same window in open mode (last argument true).
            FormRegisterList createregisterlist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu560, channel, true);
            createregisterlist.Show();
        }

        /// <summary>
        /// Partial refresh of module id, firmware, baud code and ranges. It skips the address and
        /// the user-mode layout that readsettings also handles; the F5 key runs the full
        /// readsettings instead.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readmodule();
            readfirmware();
            readbaudrate();
            readnastaveni();
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Compact layout, 310×300, settings and inputs only: the icons swap and the
            // initialization group is hidden.
            ChangeFormSize(310, 300);
            PbMinSize.Visible = false;
            PbMaxSize.Visible = true;
            GbInitialization.Visible = false;
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            // Expanded layout, 470×300 for every mode, widened to 640×455 with the initialization
            // group only in service mode.
            ChangeFormSize(470, 300);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 455);
                GbInitialization.Visible = true;
            }
        }

        /// <summary>
        /// Initialization sequence. The timer is stopped, the button hidden so it cannot be pressed
        /// again, the log cleared and the telegram limit set to 200 ms. Register 2 is written with
        /// the init value and read back; only if bit 0x0400 is then set are the settings reloaded
        /// and the calibration run. Afterwards the button comes back, the telegram limit becomes
        /// 100 ms and the timer restarts.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            
            ReadingTimer.Enabled = false;
            BtInitialization.Visible = false;
            TbInfo.Text = "";
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(200);

           


            //ini eeprom
            iniceprom();
            readiniceprom();

            // Parses the text left by readiniceprom. Example: register 2 at 0x0510 has 0x0400 set,
            // so calibration runs; 0x0110 does not, so the run stops with "Must set init mode!".
            if ((Convert.ToInt32(vysledek) & 0x0400) > 0)
            {
                // Reloading settings here also reads the address and ranges before calibration
                // changes them.
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");

                //kalibrujnew
                kalibrujnew();
            }
            else
            {
                TbInfo.AppendText("Must set init mode!\r\n");
                TbInfo.AppendText("Calibration break!\r\n");
            }

            TbInfo.AppendText("Finish!\r\n");
            BtInitialization.Visible = true;
            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(100);
            ReadingTimer.Enabled = true;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Maps the chosen rate to code 10–17, shifts it into the high byte and writes it with mask
        /// 0xFF00, keeping the address byte. Example: 19200 gives 14, so 0x0E00, and register 3 at
        /// 0x0D05 becomes 0x0E05. Skipped while allowwrite is false. The DropDownList style limits
        /// the text to the eight entries, so exactly one branch matches.
        /// </summary>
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

                // The largest code, 17, gives 0x1100, which fits in the ushort.
                ushort valuetowrite = (ushort)(br << 8);
                SetMaskValue(0xFF00, (long)valuetowrite, 3);
                // A successful choice clears any red mark left by readbaudrate.
                CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            }
        }



        /// <summary>
        /// Pins the window to width plus FormMain.BorderWidth by height, setting the minimum, the
        /// maximum and the current size to the same value, so the user cannot resize it.
        /// </summary>
        private void ChangeFormSize(int width, int height)
        {
            
            // MinimumSize is set first; the maximum and the current size are then copied from it.
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
            
        }

        /// <summary>
        /// AI1 range: index+1 goes into the lowest nibble of register 4. Example: "0-20 mA" is
        /// index 3, so code 4 is written as 0x0004 under mask 0x0F. For index 3 the prompt appears
        /// after the write.
        /// </summary>
        private void CbRangeAI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI1.SelectedIndex + 1;
                SetMaskValue(0x0F, value, 4);

                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI1.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI2 uses bits 4–7: "0-5000 Ohm" is index 4, so code 5 is written as 5 &lt;&lt; 4 = 0x50.
        /// </summary>
        private void CbRangeAI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI2.SelectedIndex + 1) << 4;
                SetMaskValue(0xF0, value, 4);

                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI2.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI3 uses bits 8–11: "0-20 mA" is index 3, so code 4 is written as 4 &lt;&lt; 8 = 0x400.
        /// </summary>
        private void CbRangeAI3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI3.SelectedIndex + 1) << 8;
                SetMaskValue(0xF00, value, 4);

                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI3.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI4 uses bits 12–15: "0-10 V" is index 1, so code 2 is written as 2 &lt;&lt; 12 =
        /// 0x2000.
        /// </summary>
        private void CbRangeAI4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI4.SelectedIndex + 1) << 12;
                SetMaskValue(0xF000, value, 4);

                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI4.SelectedIndex == 3)
                {
                    string message = "Plug current range!";
                    string caption = "Plug current range!";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI5 uses the lowest nibble of register 5. For index 3 its prompt asks for an external
        /// 125 Ohm resistor, unlike the plug prompt of AI1 to AI4.
        /// </summary>
        private void CbRangeAI5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = CbRangeAI5.SelectedIndex + 1;
                SetMaskValue(0x0F, value, 5);

                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI5.SelectedIndex == 3)
                {
                    string message = "Connect with an external resistor 125 Ohm";
                    string caption = "Connect with an external resistor 125 Ohm";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI6 uses bits 4–7 of register 5, with the same resistor prompt for index 3.
        /// </summary>
        private void CbRangeAI6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI6.SelectedIndex + 1) << 4;
                SetMaskValue(0xF0, value, 5);

                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI6.SelectedIndex == 3)
                {
                    string message = "Connect with an external resistor 125 Ohm";
                    string caption = "Connect with an external resistor 125 Ohm";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI7 uses bits 8–11 of register 5: "Pt1000/3850" is index 0, so code 1 is written as
        /// 0x100.
        /// </summary>
        private void CbRangeAI7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI7.SelectedIndex + 1) << 8;
                SetMaskValue(0xF00, value, 5);

                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI7.SelectedIndex == 3)
                {
                    string message = "Connect with an external resistor 125 Ohm";
                    string caption = "Connect with an external resistor 125 Ohm";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }

        /// <summary>
        /// AI8 uses bits 12–15 of register 5: "0-1600 Ohm" is index 2, so code 3 is written as
        /// 0x3000.
        /// </summary>
        private void CbRangeAI8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                value = (CbRangeAI8.SelectedIndex + 1) << 12;
                SetMaskValue(0xF000, value, 5);


                // 0 = Pt1000/3850
                // 1 = 0-10 V
                // 2 = 0-1600 Ohm
                // 3 = 0-20 mA
                // 4 = 0-5000 Ohm

                if (CbRangeAI8.SelectedIndex == 3)
                {
                    string message = "Connect with an external resistor 125 Ohm";
                    string caption = "Connect with an external resistor 125 Ohm";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                }
            }
        }




    }

}
