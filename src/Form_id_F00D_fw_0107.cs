/*
 * Runs one window that configures and drives a twelve-relay Modbus module at a single station
 * address on a single communication channel. The constructor builds a ModbusUpdateDriver for the
 * channel type. The Load event then reads firmware, module id, address, baudrate and the offline
 * and start actions into the controls, with writes switched off while it does so. After that, a
 * timer repaints relay colours, connection state, uptime and the EEPROM write count from the
 * shared FormMain.Blocks cache, and copies the relay states into FormMain.FormResume. User edits
 * go through SetMaskValue or SetNegativeValue, which read one holding register, change some bits
 * and write it back. Every register access replaces mStatus and mStatusItem, so each access must
 * register, update and read in that order before the next one starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Reflection;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
    public partial class Form_id_F00D_fw_0107 : Form
    {
        /// <summary>
        /// Every single-register read and write goes through this variable. Each
        /// CreateAndRegisterVariable or CreateAndRegisterVariables call replaces it with a new
        /// instance, so a value must be read from it right after the UpdateItem that follows the
        /// registration.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Holds the items from the latest CreateAndRegisterVariables call. Element 0 has the same
        /// addressing as mStatus, and callers read their results from this array after updating
        /// mStatusItem.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Always wraps the current mStatus. It is the item passed to mDriver.UpdateItem for reads
        /// and to mDriver.WriteItem for writes.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Kept so that BlockRemove can be called when the form closes, and so it can be handed to
        /// the register-list windows opened from the Tools menu.
        /// </summary>
        private FormTransferChannel frmTransfer;
        /// <summary>
        /// Created once in the constructor for the channel's transport type. Every variable built
        /// later is registered with this same driver.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Shared out-parameter for value reads. Quality is tested against it after a read, and
        /// SetMaskValue passes the attributes of its read back into the write.
        /// </summary>
        private RuntimeValueAttributes attributes;            

        /// <summary>
        /// Checked by every SelectedIndexChanged handler before it writes to the module.
        /// readsettings clears it while it fills the combo boxes, because setting a combo box's
        /// Text to one of its items changes SelectedIndex and fires SelectedIndexChanged. Without
        /// the gate, loading values would write them straight back.
        /// </summary>
        public bool allowwrite = false; //Prvni spusteni vypne odeslani dat
        
        /// <summary>
        /// Holds the module's baud code, 10 to 17, not the rate itself. readbaudrate and
        /// CbBaudrate_SelectedIndexChanged both set it, so a combo text that matches no rate leaves
        /// the previous code in place to be written.
        /// </summary>
        private int br; //Baudrate
        private int channel;              // Cislo kanalu
        /// <summary>
        /// Set in Form210_Load from FormTransferChannel.adress. It is the Modbus station number for
        /// every request and the key for entries in FormMain.Blocks and FormMain.FormResume. No
        /// register access may happen before Load sets it, or station 0 would be used.
        /// </summary>
        private int realadresamodulu;     // Aktualni adresa modulu    
        /// <summary>
        /// The address stored in the module, as read by readaddress. It is compared with
        /// realadresamodulu to flag a mismatch.
        /// </summary>
        private int readadresamodulu;   // Cislo pod kterym ma byt nova adresa ulozena
        /// <summary>
        /// Scratch value shared by SetMaskValue, readbaudrate, writealltoeeprom and reset. Each of
        /// them overwrites it before use, so it carries nothing between calls.
        /// </summary>
        private long longvalue;          // Hodnota po preobrazeni
        /// <summary>
        /// Low 16-bit word of the uptime counter. The timer adds the high word before showing the
        /// total.
        /// </summary>
        private long uptime;              // Doba behu
        /// <summary>
        /// One field shared by the new-address and offline-time combo boxes. Each Enter handler
        /// stores the current text here, and rejected input is put back from it.
        /// </summary>
        public string lastvalue;                    // Posledni hodnota

        /// <summary>
        /// Firmware version numbers that readfirmware accepts without warning. Any other version
        /// still loads, but it is shown in red with a message.
        /// </summary>
        private List<int> fwlist = new List<int>() { 107 }; //seznam verzi
        /// <summary>
        /// Register 1 holds the relay output bits, with bit n-1 for relay n. SetNegativeValue
        /// toggles bits in it directly, and the timer reads it from the block cache.
        /// </summary>
        private int regrelay = 1;                           //registr relay (neni nuti delat zvlast pro kazdy modul)
        /// <summary>
        /// All register numbers here are one-based. CreateAndRegisterVariable and
        /// CreateAndRegisterVariables subtract one to get the zero-based Modbus starting address,
        /// so 1000 is sent as 999.
        /// </summary>
        private int regfirmwareversion = 1000;              //zvys o 100 pro kazdy modul (1100,1200..)
        private int regmoduleid = 1001;                     //zvys o 100 pro kazdy modul (1101,1201..)
        private int regstatus = 1002;                       //zvys o 100 pro kazdy modul (1102,1202..)
        private int regaddress = 1003;                      //zvys o 100 pro kazdy modul (1103,1203..)
        private int regbaudrate = 1004;                     //zvys o 100 pro kazdy modul (1104,1204..)
        /// <summary>
        /// Uptime spans two 16-bit registers, low word at 1006 and high word at 1007. The timer
        /// joins them as low + (high &lt;&lt; 16).
        /// </summary>
        private int reguptime1 = 1006;                      //zvys o 100 pro kazdy modul (1106,1206..)
        private int reguptime2 = 1007;                      //zvys o 100 pro kazdy modul (1107,1207..)
        private int regeepromwrites = 1010;                 //zvys o 100 pro kazdy modul (1110,1210..)
        private int regswreset = 1011;                      //zvys o 100 pro kazdy modul (1111,1211..)
        /// <summary>
        /// For offline actions, each relay has an enable bit in this register and a level bit in
        /// regrelaystate. regrelaystartenable and regrelaystart play the same roles for start
        /// actions, using the same bit layout as regrelay.
        /// </summary>
        private int regrelaycom = 1101;                     //zvys o 100 pro kazdy modul (1201,1301..)
        private int regrelaystate = 1102;                   //zvys o 100 pro kazdy modul (1202,1302..)
        /// <summary>
        /// Holds the offline reaction time as a plain number. The combo-box handlers accept only 0
        /// to 255.
        /// </summary>
        private int regrelaytime = 1103;                    //zvys o 100 pro kazdy modul (1203,1303..)
        private int regrelaystartenable = 1104;             //zvys o 100 pro kazdy modul (1204,1304..)
        private int regrelaystart = 1105;                   //zvys o 100 pro kazdy modul (1205,1305..)


        #region FormCreation and Close
        //Constructor ("Zakladatel")
        public Form_id_F00D_fw_0107(FormTransferChannel frmTransfer)
        {
            // The channel number comes from a static field, and it must be set before
            // CreateAndOpenChannelAndDriver, which uses it to index FormMain.COMCHANNEL and the
            // channel arrays.
            this.channel = FormTransferChannel.kanal;                         // Nastaveni cisla kanalu

            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Creates the driver during construction. Register access still has to wait for
            // Form210_Load, because the station address is set there.
            CreateAndOpenChannelAndDriver();                        // Zalozeni a otevreni kanalu a vytvoreni driveru       
        }

        /// <summary>
        /// Vypocte novou hodnotu pro register
        /// </summary>
        /// <param name="mask">Maska jakych bitu hodnoty se to tyka</param>
        /// <param name="setvalue">Nova hodnota</param>
        /// <param name="adress">Registr</param>
        private void SetMaskValue(long mask, UInt16 setvalue, int adress)
        {
            // Registers a fresh single-register variable at adress, so the following UpdateItem
            // reads only that register for station realadresamodulu.
            CreateAndRegisterVariable(adress);                                     // Vytvoreni registru
            mDriver.UpdateItem(this.mStatusItem);                               // Funkce ktera precte registr

            longvalue = mStatus.GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);   // Precte registr ze zasobniku
            
            // On a bad read nothing is written, so a failed read cannot push a guessed or zero
            // value back to the module. Only the message box is shown.
            if (((attributes.Quality & ValueQuality.Bad)==ValueQuality.Bad)) // Pokud je chybna hodnota                     
            {                            
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);             
            }                                                                   
            else                                                            // Pokud je hodnota spravna
            {                               
                // Clears the masked bits, then ORs in setvalue. Example with mask 0x0004, setvalue
                // 0x0004 and register 0x0013: 0x0013 & ~0x0004 = 0x0013, then | 0x0004 = 0x0017.
                longvalue = longvalue & ~mask;                              // Smazat hodnotu
                // setvalue is not masked here, so any bits it has outside mask are set as well.
                // Whole-register writes pass mask 0xFFFF so the new value replaces the low 16
                // bits.
                longvalue = longvalue | setvalue;                           // Nova hodnota    

                // The new value goes into the variable using the attributes from the read above,
                // so the write carries that read's quality.
                mStatus.SetInt64Value(ValueSelection.Value, longvalue, attributes, ValueTransformation.User);   // Ulozit novou hodnotu do zasobniku                
                // Writes back to the same one-based register, using function
                // WriteMultipleHoldingRegisters as set in CreateAndRegisterVariable.
                mDriver.WriteItem(this.mStatusItem);                        //Zapsat novou hodnotu do pristroje
            }                                                                           
        }

        /// <summary>
        /// Zmeni hodnotu
        /// </summary>
        /// <param name="mask">Maska jakych bitu hodnoty se to tyka</param>
        private void SetNegativeValue(long mask)
        {
            // Locks on the form instance, which readnastaveni also locks. A Monitor is re-entrant,
            // so the same thread can take it again while already holding it.
            Monitor.Enter(this);
            // Always works on the relay output register. mask selects which relay to flip.
            CreateAndRegisterVariable(this.regrelay);                                    // Vytvoreni tlacitka
            mDriver.UpdateItem(this.mStatusItem);                               // Funkce ktera precte registr
            long value = mStatus.GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);  // Ulozit do zkasobniku
            // Flips only the masked bit. Example: register 0x0005 with mask 0x0004 gives 0x0001,
            // and with mask 0x0002 gives 0x0007.
            if ((value & mask) > 0)                                             // Negace relay
            {
                value = value & ~mask;

            }
            else
            {
                value = value | mask;
            }
            // The flipped value is computed even after a bad read, but it is written only when the
            // read quality is not Bad.
            if ((attributes.Quality & ValueQuality.Bad) != ValueQuality.Bad)
            {
                mStatus.SetInt64Value(ValueSelection.Value, value, attributes, ValueTransformation.User);
                mDriver.WriteItem(this.mStatusItem);                                // Zapsat novou hodnotu do pristroje
            }
            Monitor.Exit(this);
        }

        /// <summary>
        /// Vytvareni a otevireni kanalu a driveru     
        /// </summary>
        private void CreateAndOpenChannelAndDriver()
        {
            // Serialovy kanal---------------------
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")        // Aktualni cislo kanalu
            {
                // Serial channels take their channel object from
                // FormTransferChannel.mSerialChannel, indexed by this form's channel number.
                mDriver = new ModbusUpdateDriver();                 // Vytvoreni sitoveho driveru

                this.mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];    // Tomu ridici pridelim port/adresu
                // Initialises the driver with a null argument once the channel is attached.
                this.mDriver.InitDriver(null);
            }

            // TCPGate kanal----------------------
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")        // Aktualni cislo kanalu
            {
                // TCPGate and TCP channels are set up the same way, both from
                // FormTransferChannel.mTCPChannel.
                mDriver = new ModbusUpdateDriver();                 // Vytvoreni sitoveho driveru

                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];    // Tomu ridici pridelim port/adresu
                this.mDriver.InitDriver(null);
            }

            // TCP kanal---------------------------
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")        // Aktualni cislo kanalu
            {
                // The same TCP channel array is used as for TCPGate. Only the name in COMCHANNEL
                // differs.
                mDriver = new ModbusUpdateDriver();                 // Vytvoreni sitoveho driveru

                this.mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];    // Tomu ridici pridelim port/adresu
                this.mDriver.InitDriver(null);
            } 

            //Nastaveni 
            ModbusDriverParameters Param;                   //Soubor nastaveni pro modbus
            // Relies on one of the three branches above having created mDriver. The channel name
            // must be exactly "Serial", "TCPGate" or "TCP".
            Param = mDriver.DriverParameters as ModbusDriverParameters;
            // Sets the longest allowed telegram duration from the shared timeout, read as
            // milliseconds. A timeout of 500 allows 0.5 s per request.
            Param.MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Vytvareni a zapis do registru jednoho registru     
        /// </summary>
        /// <param name="register">Cislo registru</param>
        private void CreateAndRegisterVariable(int register)
        {
            // A new variable is built on every call. After this runs, mStatus no longer refers to
            // whatever an earlier call registered.
            mStatus = new Int64CommunicationVariable("", "", ValueAccess.ReadOnly, 0, Guid.Empty);                  //Volani nove komunikacni promenne

            UpdaterItemsList itemsList;                                                                             //Polozky pro pripojeni k modulu
            itemsList = new UpdaterItemsList();                                                                

            ModbusHWAddress mStatusCommParams = new ModbusHWAddress();                                              //Nastaveni jednoho registru
            // Convert.ToByte throws OverflowException when the address is negative or above 255,
            // so realadresamodulu must be between 0 and 255.
            mStatusCommParams.StationNumber = Convert.ToByte(this.realadresamodulu);
            mStatusCommParams.AnalogType = AnalogType.HoldingRegister4;
            mStatusCommParams.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            // Converts the one-based register number to the zero-based Modbus address. regstatus
            // 1002 is read from address 1001.
            mStatusCommParams.ReadStartingAddress = register-1;
            mStatusCommParams.ReadQuantityInputs = 1;
            // Writes go to the same zero-based address as reads, so a read followed by WriteItem
            // changes exactly the register that was read.
            mStatusCommParams.WriteStartingAddress = register-1;
            mStatusCommParams.WriteFunctionCode = FunctionCode.WriteMultipleHoldingRegisters;           
            mStatus.CommunicationParameters = mStatusCommParams;                                                    //Dej tyto parametry promene 

            this.mStatusItem = new UpdaterItem(this.mStatus);                                                       //Pridej

            itemsList.Add(this.mStatusItem);

            // Registers a list holding this one item, which makes it ready for UpdateItem and
            // WriteItem.
            this.mDriver.RegisterData(itemsList);                                                                   //Zaregistruj do driveru           
        }

        /// <summary>
        /// Vytvareni a zapis do registru vice registru     
        /// </summary>
        /// <param name="startadress">Cislo prvniho registru</param>
        /// <param name="length">Pocti registru ke zpracovani</param>
        private void CreateAndRegisterVariables(int startadress, int length)
        {               
            // Builds length variables for consecutive registers starting at startadress, plus
            // mStatus. Callers then call UpdateItem on mStatusItem and read from m100Variables.
            // Every call replaces the array, so indexes always refer to the latest call.
            m100Variables = new Int64CommunicationVariable[length];                //Volani novych komunikacnich promenych                       

            UpdaterItemsList itemsList;                                                         //Polozky pro pripojeni k modulu
            itemsList = new UpdaterItemsList();

            for (int i = 0; i < length; i++)       // Postupne pridavaj promenne
            {
                // Pokud i==0 pak nova komunikacni promena 
                if (i == 0)
                {
                    // mStatus is created only once, on the first pass, and it gets the same
                    // addressing as element 0 below.
                    mStatus = new Int64CommunicationVariable("States", "", ValueAccess.ReadOnly, 0, Guid.Empty);                  //Volani nove komunikacni promenne
                }

                m100Variables[i] = new Int64CommunicationVariable(Convert.ToString(i), "", ValueAccess.ReadOnly, 0, Guid.Empty);                  //Volani nove komunikacni promenne

                //Nastaveni registru v modulu
                ModbusHWAddress m100VariablesCommParams = new ModbusHWAddress();                                              //Nastaveni jednoho registru
                m100VariablesCommParams.StationNumber = Convert.ToByte(this.realadresamodulu);
                m100VariablesCommParams.AnalogType = AnalogType.HoldingRegister4;
                m100VariablesCommParams.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
                // Element i starts at register startadress + i. For readaddress, with startadress
                // 1002 and length 2, element 0 reads from zero-based address 1001 and element 1
                // from 1002.
                m100VariablesCommParams.ReadStartingAddress = startadress + i-1;
                // The quantity shrinks with i, so each element's request ends at the last register
                // of the block. Element 0 and mStatus request all length registers.
                m100VariablesCommParams.ReadQuantityInputs = length - i;           
                
                // Pokud i == 0 pak stavova promena m100Variables[0] == mStatus
                if (i == 0)
                {
                    // mStatus and element 0 share this parameter object. mStatusItem, which
                    // callers update, therefore requests the whole block from startadress.
                    mStatus.CommunicationParameters = m100VariablesCommParams;
                    mStatusItem = new UpdaterItem(this.mStatus);                                                       //Pridej
                    itemsList.Add(this.mStatusItem);
                }

                m100Variables[i].CommunicationParameters = m100VariablesCommParams;
                UpdaterItem item = new UpdaterItem(this.m100Variables[i]);                                        //Pridej
                // Each array element gets its own updater item in the same list, so everything
                // registers in one call.
                itemsList.Add(item);
           }    
            // Registers mStatusItem and every element together, so for length n the list holds n +
            // 1 items.
            this.mDriver.RegisterData(itemsList);                                                                   //Zaregistruj do driveru  
        }

        /// <summary>
        /// Zeptej se modulu na nastaveni
        /// </summary>
        private void readsettings()
        {
            // Cleared before any control is filled, so the SelectedIndexChanged handlers that fire
            // while values load do not write anything to the module.
            allowwrite = false;

            // Fills the Settings group first: firmware, module id, address and baudrate.
            // readusermode then sets the layout for the current user profile.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();


            //Read from registers of new firmware
            readnastaveni();
            

            // The initialization group stays enabled only when the module is opened at address 0
            // or 1. Any higher address disables it.
            if (realadresamodulu > 1)
            {
                GbInitialization.Enabled = false;
            }
            // Turned back on only after every control has been filled, so later user changes are
            // written again.
            allowwrite = true;
        }

        /// <summary>
        /// Precte nastaveni verze firmware z registru z modulu
        /// </summary>
        private void readfirmware()
        {
            //Aktualni verze firmware
            CreateAndRegisterVariables(regfirmwareversion, 1);                 // VERZE1 (cislo + refresh!)           
            // Reads the firmware version register. The value is then taken from m100Variables[0],
            // which shares its addressing with mStatusItem.
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte verzi hw                                            
            int version = Convert.ToInt32(m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User));    // Zjisteni hodnoty verze
            // On a bad read the form shows an error and returns before the version check, so no
            // version number is displayed.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // Only versions in fwlist get a green field. Example: 107 is in the list, so the field
            // turns green with the tooltip "Firmware supported".
            if (fwlist.Contains(version))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(TbFirmwareHex, "Firmware supported"); 
            }
            else
            {
                MessageBox.Show("Unsupported version of firmware! Some functions may not be available.", "Unsupported version of firmware!", MessageBoxButtons.OK);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(TbFirmwareHex, "Unsupported version of firmware!");

            };
            LbFirmware.Text = "Firmware: ";
            // Shows the decimal value followed by the hexadecimal one. Version 107 is displayed as
            // "107 (6B)".
            TbFirmwareHex.Text = Convert.ToString(version) + " (" + String.Format("{0:X}", version) + ")"; //Zobrazeni verze                                       
        }

        /// <summary>
        /// Precte nastaveni vydefinovaneho typu modulu
        /// </summary>
        private void readmodule()
        {
            //Get type of module
            CreateAndRegisterVariables(regmoduleid, 1);                // Modul ID  (cislo + refresh!)
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte Station ID
            // The module id comes from the single register at regmoduleid.
            long module = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni typu modulu
            // Only the id 61453 is accepted. It gets the normal control colour, and the label
            // changes to "Module id:". Any other id is shown in red, and the label keeps its
            // designer text "Module:".
            if (module==61453)
            {
                string[] mod = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {               
                // The value is displayed the same way as in the accepted case. Only the background
                // colour differs.
                TbModulHexa.Text = Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")";
                toolTip1.SetToolTip(TbModulHexa, Convert.ToString(module) + " (" + String.Format("{0:X}", module) + ")");
                TbModulHexa.BackColor = Color.Red;
            }            
        }
                
        /// <summary>
        /// Precte nastaveni stavu a aktualni adresy z registru z modulu
        /// </summary>
        private void readaddress()
        {
            System.Threading.Thread.Sleep(100);
            // Starts one register below regaddress, so one request gets both the status register
            // (1002, element 0) and the address register (1003, element 1).
            CreateAndRegisterVariables(regaddress-1, 2);                          // Cislo stanice readadresamodulu (cislo + refresh!)
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte readadresamodulu
         

            // Cteni adresy 
            RuntimeValueAttributes attributes;
            // The local attributes hides the field of the same name, so the quality of these reads
            // is neither checked nor stored on the form.
            long value = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni hodnoty stavu
            long address = m100Variables[1].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni hodnoty adresy
            readadresamodulu = Convert.ToInt32(address);
            // Bit 8 (0x0100) of the status register marks the module as in its initial state. The
            // address is then shown in yellow with "(INIT)", and the mismatch check is skipped.
            if ((value & 256) > 0)                                                                               // Pokud je ctena adresa init
            { 
                TbAddress.Text = Convert.ToString(readadresamodulu) + " (INIT)";
                TbAddress.BackColor = Color.Yellow;                                                    // Nastavuj default
            }
            else
            {
                TbAddress.Text = Convert.ToString(readadresamodulu);
                TbAddress.BackColor = SystemColors.Control;
                // A red address field means the module reports a different address from the one
                // the form was opened with.
                if (readadresamodulu != realadresamodulu)
                {
                    TbAddress.BackColor = Color.Red; 
                }
            }
            // Copies the stored address into the editable combo box. allowwrite is false during
            // readsettings, so this does not trigger a write.
            CbNewAddress.Text = Convert.ToString(readadresamodulu);
        }

        /// <summary>
        /// Precte nastaveni baudrate z registru z modulu
        /// </summary>
        private void readbaudrate()
        {
            CreateAndRegisterVariables(regbaudrate, 1);                 // Cislo baudratu (cislo + refresh!)
            
            // Reads the single baudrate register for this station.
            mDriver.UpdateItem(mStatusItem);               // Funkce ktera precte baudrate
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User); // Zjisteni hodnoty baudrate
            // Keeps the low 16 bits as the baud code. Example: a register value of 0x000D gives
            // code 13, which is shown as "9600".
            br = Convert.ToInt16(longvalue & 0xFFFF);                                  // Vyfiltrovani nevyznamnych bitu
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else CbBaudrate.BackColor = Color.Red;                                      // Nezname baudrate - zvyraznit
        }

        /// <summary>
        /// Precte nastaveni nastaveni uzivatelskeho profilu na form
        /// </summary>
        private void readusermode() 
        {      
            // Only "lite", "service" and "user" are handled. Any other profile keeps the current
            // visibility and size, including the designer defaults where the initialization,
            // offline and start groups are hidden.
            if (FormMain.programuser == "lite")
            {
                GbInitialization.Visible = false;                                       // Skryj tlacitko inicializace v liteversion
                PbMinSize.Visible = false;                                              // Zakaz pouzivani zvetseni okna
                PbMaxSize.Visible = false;
                GbDigitalOutputs.Enabled = false;                                       // Zakaz nastavovat digitalni vystupy
                GbOfflineAction.Visible = false;                                        // Skryj offline akci
                GbStartAction.Visible = false;                                          // Skryj start akci
                // The narrow layout, 320 wide plus the border, shows only the settings and digital
                // output groups.
                ChangeFormSize(320, 390);                                               // Zmensi celkove okno
            }

            if (FormMain.programuser == "service")
            {
                // The service profile shows every group. The form is made 625 by 515 so the
                // initialization group below fits.
                PbMinSize.Visible = true;
                GbInitialization.Visible = true;
                GbOfflineAction.Visible = true;                                        // Zobraz offline akci
                GbStartAction.Visible = true; 
                GbInitialization.Visible = true;
                GbDigitalOutputs.Enabled = true;
                ChangeFormSize(625, 515);                                               // Zvetsi celkove okno
            }

            if (FormMain.programuser == "user")
            {
                // The user profile shows everything except initialization, at the shorter height
                // of 390.
                PbMinSize.Visible = true;                                              // Povol pouzivani zvetseni okna
                GbInitialization.Visible = false;                                       // Skryj tlacitko inicializace v liteversion
                GbDigitalOutputs.Enabled = true;                                        // Povol nastavovat digitalni vystupy
                GbOfflineAction.Visible = true;                                        // Zobraz offline akci
                GbStartAction.Visible = true;                                          // Zobraz start akcu
                ChangeFormSize(625, 390);                                               // Zvetsi celkove okno              
            } 
        }

        /// <summary>
        /// Precte stav z modulu
        /// </summary>
        private void readnastaveni()
        {
            //Cteni stavu rele
            Monitor.Enter(this);
            // Reads the offline level bits first. Each relay combo is set to "Relay On" or "Relay
            // Off" according to its bit.
            CreateAndRegisterVariables(regrelaystate, 1);               // Stav rele(p2) (cislo + refresh!)
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte registry pro stav           
            long value = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni hodnoty stavu

            // Bit n-1 belongs to relay n, so 0x0001 is relay 1 and 0x0800 is relay 12, matching
            // the masks in the change handlers.
            if ((value & 0x0001) > 0) { TbOfflineActionRelay1.Text = "Relay On"; }
            if ((value & 0x0002) > 0) { TbOfflineActionRelay2.Text = "Relay On"; }
            if ((value & 0x0004) > 0) { TbOfflineActionRelay3.Text = "Relay On"; }
            if ((value & 0x0008) > 0) { TbOfflineActionRelay4.Text = "Relay On"; }
            if ((value & 0x0010) > 0) { TbOfflineActionRelay5.Text = "Relay On"; }
            if ((value & 0x0020) > 0) { TbOfflineActionRelay6.Text = "Relay On"; }
            if ((value & 0x0040) > 0) { TbOfflineActionRelay7.Text = "Relay On"; }
            if ((value & 0x0080) > 0) { TbOfflineActionRelay8.Text = "Relay On"; }
            if ((value & 0x0100) > 0) { TbOfflineActionRelay9.Text = "Relay On"; }
            if ((value & 0x0200) > 0) { TbOfflineActionRelay10.Text = "Relay On"; }
            if ((value & 0x0400) > 0) { TbOfflineActionRelay11.Text = "Relay On"; }
            if ((value & 0x0800) > 0) { TbOfflineActionRelay12.Text = "Relay On"; }

            // Together with the block above, every relay combo ends up with exactly one of "Relay
            // On" or "Relay Off".
            if ((value & 0x0001)==0 ) { TbOfflineActionRelay1.Text = "Relay Off"; }
            if ((value & 0x0002)==0) { TbOfflineActionRelay2.Text = "Relay Off"; }
            if ((value & 0x0004)==0) { TbOfflineActionRelay3.Text = "Relay Off"; }
            if ((value & 0x0008)==0) { TbOfflineActionRelay4.Text = "Relay Off"; }
            if ((value & 0x0010)==0) { TbOfflineActionRelay5.Text = "Relay Off"; }
            if ((value & 0x0020)==0) { TbOfflineActionRelay6.Text = "Relay Off"; }
            if ((value & 0x0040)==0) { TbOfflineActionRelay7.Text = "Relay Off"; }
            if ((value & 0x0080) == 0) { TbOfflineActionRelay8.Text = "Relay Off"; }
            if ((value & 0x0100) == 0) { TbOfflineActionRelay9.Text = "Relay Off"; }
            if ((value & 0x0200) == 0) { TbOfflineActionRelay10.Text = "Relay Off"; }
            if ((value & 0x0400) == 0) { TbOfflineActionRelay11.Text = "Relay Off"; }
            if ((value & 0x0800) == 0) { TbOfflineActionRelay12.Text = "Relay Off"; }

            //Cteni komunikace
            CreateAndRegisterVariables(regrelaycom, 1);               // Stav komunikace(p3) (cislo + refresh!)
            // The enable register is read second, so a cleared enable bit overrides the level
            // shown above. Example: enable 0x0001 and level 0x0003 show relay 1 as "Relay On" and
            // relay 2 as "None".
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte registry pro stav           
            value = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni hodnoty stavu
                     
            if ((value & 0x0001) == 0) { TbOfflineActionRelay1.Text = "None"; }
            if ((value & 0x0002) == 0) { TbOfflineActionRelay2.Text = "None"; }
            if ((value & 0x0004) == 0) { TbOfflineActionRelay3.Text = "None"; }
            if ((value & 0x0008) == 0) { TbOfflineActionRelay4.Text = "None"; }
            if ((value & 0x0010) == 0) { TbOfflineActionRelay5.Text = "None"; }
            if ((value & 0x0020) == 0) { TbOfflineActionRelay6.Text = "None"; }
            if ((value & 0x0040) == 0) { TbOfflineActionRelay7.Text = "None"; }
            if ((value & 0x0080) == 0) { TbOfflineActionRelay8.Text = "None"; }
            if ((value & 0x0100) == 0) { TbOfflineActionRelay9.Text = "None"; }
            if ((value & 0x0200) == 0) { TbOfflineActionRelay10.Text = "None"; }
            if ((value & 0x0400) == 0) { TbOfflineActionRelay11.Text = "None"; }
            if ((value & 0x0800) == 0) { TbOfflineActionRelay12.Text = "None"; }

            //Cteni doby offline reakce
            CreateAndRegisterVariables(regrelaytime, 1);               // Doba offline reakce (cislo + refresh!)
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte registry pro stav           
            value = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni hodnoty stavu

            // The offline time is shown as the raw register value. The time combo box is not a
            // drop-down list, so any number can appear in it.
            TbOfflineActionRelayTime.Text = Convert.ToString(value);

            //Cteni akce start
            CreateAndRegisterVariables(regrelaystart, 1);                // Stav start(p2) (cislo + refresh!)
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte registry pro stav           
            // The start levels are applied the same way as the offline levels: On or Off from each
            // bit first.
            value = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni hodnoty stavu

            if ((value & 0x0001) > 0) { TbStartActionRelay1.Text = "Relay On"; }
            if ((value & 0x0002) > 0) { TbStartActionRelay2.Text = "Relay On"; }
            if ((value & 0x0004) > 0) { TbStartActionRelay3.Text = "Relay On"; }
            if ((value & 0x0008) > 0) { TbStartActionRelay4.Text = "Relay On"; }
            if ((value & 0x0010) > 0) { TbStartActionRelay5.Text = "Relay On"; }
            if ((value & 0x0020) > 0) { TbStartActionRelay6.Text = "Relay On"; }
            if ((value & 0x0040) > 0) { TbStartActionRelay7.Text = "Relay On"; }
            if ((value & 0x0080) > 0) { TbStartActionRelay8.Text = "Relay On"; }
            if ((value & 0x0100) > 0) { TbStartActionRelay9.Text = "Relay On"; }
            if ((value & 0x0200) > 0) { TbStartActionRelay10.Text = "Relay On"; }
            if ((value & 0x0400) > 0) { TbStartActionRelay11.Text = "Relay On"; }
            if ((value & 0x0800) > 0) { TbStartActionRelay12.Text = "Relay On"; }

            if ((value & 0x0001) == 0) { TbStartActionRelay1.Text = "Relay Off"; }
            if ((value & 0x0002) == 0) { TbStartActionRelay2.Text = "Relay Off"; }
            if ((value & 0x0004) == 0) { TbStartActionRelay3.Text = "Relay Off"; }
            if ((value & 0x0008) == 0) { TbStartActionRelay4.Text = "Relay Off"; }
            if ((value & 0x0010) == 0) { TbStartActionRelay5.Text = "Relay Off"; }
            if ((value & 0x0020) == 0) { TbStartActionRelay6.Text = "Relay Off"; }
            if ((value & 0x0040) == 0) { TbStartActionRelay7.Text = "Relay Off"; }
            if ((value & 0x0080) == 0) { TbStartActionRelay8.Text = "Relay Off"; }
            if ((value & 0x0100) == 0) { TbStartActionRelay9.Text = "Relay Off"; }
            if ((value & 0x0200) == 0) { TbStartActionRelay10.Text = "Relay Off"; }
            if ((value & 0x0400) == 0) { TbStartActionRelay11.Text = "Relay Off"; }
            if ((value & 0x0800) == 0) { TbStartActionRelay12.Text = "Relay Off"; }

            //Cteni povoleni akce start
            CreateAndRegisterVariables(regrelaystartenable, 1);               // Povoleni akce start (cislo + refresh!)
            mDriver.UpdateItem(this.mStatusItem);       // Funkce ktera precte registry pro stav           
            // The start-enable bits are applied last, so a relay whose enable bit is clear shows
            // "None" whatever its start level bit is.
            value = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);    // Zjisteni hodnoty stavu

            if ((value & 0x0001) == 0) { TbStartActionRelay1.Text = "None"; }
            if ((value & 0x0002) == 0) { TbStartActionRelay2.Text = "None"; }
            if ((value & 0x0004) == 0) { TbStartActionRelay3.Text = "None"; }
            if ((value & 0x0008) == 0) { TbStartActionRelay4.Text = "None"; }
            if ((value & 0x0010) == 0) { TbStartActionRelay5.Text = "None"; }
            if ((value & 0x0020) == 0) { TbStartActionRelay6.Text = "None"; }
            if ((value & 0x0040) == 0) { TbStartActionRelay7.Text = "None"; }
            if ((value & 0x0080) == 0) { TbStartActionRelay8.Text = "None"; }
            if ((value & 0x0100) == 0) { TbStartActionRelay9.Text = "None"; }
            if ((value & 0x0200) == 0) { TbStartActionRelay10.Text = "None"; }
            if ((value & 0x0400) == 0) { TbStartActionRelay11.Text = "None"; }
            if ((value & 0x0800) == 0) { TbStartActionRelay12.Text = "None"; }
            // Releases the lock taken at the start of this method, which SetNegativeValue also
            // uses.
            Monitor.Exit(this);
        }

        /// <summary>
        /// Zapise akt.adresu do eepromu
        /// </summary>
        private void writealltoeeprom()
        {
            // MessageBox.Show runs a message loop, so the UI timer could tick while the message
            // box is open. Switching the timer off keeps polling out of this sequence.
            ReadingTimer.Enabled = false;                                   // Vypni citac

            // Sets bit 0 of the status register to request the EEPROM write.
            SetMaskValue(0x0001, 1, regstatus);           //Pozadavek na zapis do eepromu
            // Polls up to three times, 100 ms apart, so it waits about 300 ms in all for the
            // module to confirm.
            for(byte i=0;i<3;i++) //Kontroluj eeprom 3 krat
            {
                CreateAndRegisterVariables(regstatus, 1);                      // Ctena adresa (cislo + refresh!)
                mDriver.UpdateItem(this.mStatusItem);               // Funkce ktera precte registr
                longvalue = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);   // Zjisteni hodnoty stavu
                // Bit 9 (0x0200) of the status register signals that the write has finished.
                if ((longvalue & 0x0200) > 0)
                {
                    // With mask 0 and value 0, SetMaskValue computes longvalue & ~0 | 0, which
                    // equals what it read. The address register is therefore read and written back
                    // unchanged.
                    SetMaskValue(0x0000, 0, regaddress);         // Reset nastaveni eepromu 
                    MessageBox.Show("Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.", "Writing to EEPROM finished", MessageBoxButtons.OK);
                    break;
                }
                // If none of the three reads shows the finished bit, the loop ends without any
                // message.
                System.Threading.Thread.Sleep(100);
            }
            // Polling starts again whether or not the write was confirmed.
            ReadingTimer.Enabled = true;                                    // Spust citac
        }
        #endregion FormCreation and Close

        #region FormEvents
        /// <summary>
        /// Udalost nacteni okna, priprav vsechny prvky a bud pri prvním spusteni aktivni
        /// </summary>
        private void Form210_Load(object sender, EventArgs e)
        {
            // The station address must be set before readsettings, because every register request
            // uses it.
            realadresamodulu = FormTransferChannel.adress;             
            readsettings();                                                         // Precti data z registru
            // The summary entry is added before the timer starts, because each tick updates row 2
            // of that entry through Popis.Update.
            createresumedata();
            ReadingTimer.Enabled = true;                                            // Spust ctec
        }
       
        /// <summary>
        /// Udalost opusteni okna
        /// </summary>
        private void Form210_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first, so no tick runs after the block and summary entries
            // below are removed.
            ReadingTimer.Enabled = false;
            // Removes this station's entry from the channel's block data.
            frmTransfer.BlockRemove(realadresamodulu);                                        //Odstran z pole
            Popis CPOP = new Popis();
            // Removes this form's entry from FormMain.FormResume, matched by channel and address.
            CPOP.Remove(channel,realadresamodulu); 
        }

        /// <summary>
        /// Udalost on key down
        /// </summary>
        private void Form210_KeyDown(object sender, KeyEventArgs e)
	    {
	        // The designer sets KeyPreview to true, so these keys reach the form even when a child
	        // control has focus.
	        if (e.KeyCode == Keys.F5)
	        {
	            readsettings();
	        }
	        else if (e.KeyCode == Keys.F8)
	        {
	            writealltoeeprom();
	        }
            else if (e.KeyCode == Keys.F9)
            {
                reset();
            }

            // F1 is checked separately from the other keys. It opens help topic 400 from
            // modcomtool.chm in the application's startup folder.
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");
            }

	    }

        /// <summary>
        /// Create new resume
        /// </summary>
        private void createresumedata()
        {
            // Builds the summary entry. Row 0 holds channel, address, window title and output
            // count. Row 1 holds the relay names. Row 2 holds the states, which the timer fills by
            // index 0 to 11.
            string[,] value = new String[3, 12];
            value[0, 0] = channel.ToString();                   //Channel
            value[0, 1] = realadresamodulu.ToString();          //Address
            value[0, 2] = this.Text;                            //Module type
            // The output count is stored as the text "12" and matches the twelve relay columns.
            value[0, 3] = "12";                                 //Pocet vystupu

            value[1, 0] = "Relay1";                             //Rele1
            value[1, 1] = "Relay2";                             //Rele2
            value[1, 2] = "Relay3";                             //Rele3
            value[1, 3] = "Relay4";                             //Rele4
            value[1, 4] = "Relay5";                             //Rele5
            value[1, 5] = "Relay6";                             //Rele6
            value[1, 6] = "Relay7";                             //Rele7
            value[1, 7] = "Relay8";                             //Rele8
            value[1, 8] = "Relay9";                             //Rele9
            value[1, 9] = "Relay10";                            //Rele10
            value[1, 10] = "Relay11";                           //Rele11
            value[1, 11] = "Relay12";                           //Rele12
            // Popis.Update and Popis.Remove find this entry later by the channel and address text
            // in row 0.
            FormMain.FormResume.Add(value);
        }
        #endregion FormEvents

        #region WriteSettings
        /// <summary>
        /// Tlacitko write all to eeprom
        /// </summary>
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }     

        /// <summary>
        /// Tlacitko inicializace
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInitialization.AppendText("");
            TbInitialization.AppendText("Initializating eeprom...\r\n");
            // The whole status register is set to 0x0010, not just one bit, to request
            // initialization.
            long value = 0x0010;

            CreateAndRegisterVariable(regstatus);                                                   // Registr s iniciaci
            // The read comes from the cache without an UpdateItem first. Its value is replaced on
            // the next line, and only its attributes are carried into the write.
            long longvalue = mStatus.GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);   // Precteni hodnoty z registru
            longvalue = value;                                                           // Nova hodnota iniciace                 
            mStatus.SetInt64Value(ValueSelection.Value, longvalue, attributes, ValueTransformation.User);                          // Pridani hodnoty do zasobniku
            // Sends 0x0010 to the status register of the current station.
            mDriver.WriteItem(this.mStatusItem);  // Nastaveni hodnoty do registru

            CreateAndRegisterVariable(regstatus);                                                   // Registr iniciace
            mDriver.UpdateItem(this.mStatusItem);                                                   // Funkce ktera precte registr   
            // Reads the status again in Raw form, converts it to text and then to an int for the
            // bit test.
            string gtest = mStatus.GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.Raw).ToString();  // Zjisteni hodnoty
            // Bit 10 (0x0400) confirms the initialization. Only then does readsettings reload the
            // form, and "OK!" is logged.
            if ((Convert.ToInt32(gtest) & 0x0400) > 0)
            {
                readsettings();
                TbInitialization.AppendText("Initialization eeprom: OK!\r\n");
            }
            else
            {
                TbInitialization.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        #endregion WriteSettings

        #region ReadSettings

        /// <summary>
        /// Auto refreshovaci funkce
        /// </summary>
        private void ReadingTimer_Tick(object sender, EventArgs e)
        {

            // Reads register 3 of this station from the shared FormMain.Blocks data, not through
            // mDriver. ErrorValue comes from the matching block's header.
            Register CR = new Register(channel, realadresamodulu, 3);     //Modbus status
            Popis CPOP = new Popis();
            
            // An ErrorValue of 1 marks the station as offline. Any other value counts as
            // connected.
            if (CR.ErrorValue == 1)                                 //Pokud je to offline
            {
                toolStripStatusSTATUS.BackColor = Color.Red;        //Barva
                toolStripStatusSTATUS.Text = "Disconnected!";       //Popis
            }
            else                                                    //Pokud je to online
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;//Barva    
                toolStripStatusSTATUS.Text = "Connected...";        //Popis
            }

            //Init - bit 8
            if ((CR.LongValue & 0x0100) == 0)
            {
                // The Init status item is shown only while bit 8 of register 3 is set.
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                this.toolStripStatusINIT.Visible = true;
            } 
            
            
            
            // Reuses the same lookup object for the relay register. If no block covers a register,
            // the object keeps the values from its previous lookup.
            CR.Update(channel, realadresamodulu, regrelay);
            // Relay n uses bit n-1 and summary index n-1. A set bit paints the button light green
            // and stores "1", a clear bit stores "0".
            if ((CR.LongValue & 0x0001) > 0) // relay
            {
                BtRelay1.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 0);
            }
            else
            {
                // Color.Empty returns the button to its default background.
                BtRelay1.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 0);
            }

            if ((CR.LongValue & 0x0002) > 0)// relay
            {
                BtRelay2.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 1);
            }
            if ((CR.LongValue & 0x0004) > 0)// relay
            {
                BtRelay3.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 2);
            }
            else
            {
                CPOP.Update(channel, realadresamodulu, "0", 2);
                BtRelay3.BackColor = Color.Empty;
            }

            if ((CR.LongValue & 0x0008) > 0)// relay
            {
                BtRelay4.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 3);
            }
            else
            {
                BtRelay4.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 3);
            }
            if ((CR.LongValue & 0x0010) > 0)// relay
            {
                BtRelay5.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 4);
            }
            else
            {
                BtRelay5.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 4);
            }

            if ((CR.LongValue & 0x0020) > 0)// relay
            {
                BtRelay6.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 5);
            }
            else
            {
                BtRelay6.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 5);
            }

            if ((CR.LongValue & 0x0040) > 0)// relay
            {
                BtRelay7.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 6);
            }
            else
            {
                BtRelay7.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 6);
            }

            if ((CR.LongValue & 0x0080) > 0)// relay
            {
                BtRelay8.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 7);
            }
            else
            {
                BtRelay8.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 7);
            }

            if ((CR.LongValue & 0x0100) > 0)// relay
            {
                BtRelay9.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 8);
            }
            else
            {
                BtRelay9.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 8);
            }

            if ((CR.LongValue & 0x0200) > 0)// relay
            {
                BtRelay10.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 9);
            }
            else
            {
                BtRelay10.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 9);
            }

            if ((CR.LongValue & 0x0400) > 0)// relay
            {
                BtRelay11.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 10);
            }
            else
            {
                BtRelay11.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 10);
            }

            if ((CR.LongValue & 0x0800) > 0)// relay
            {
                BtRelay12.BackColor = Color.LightGreen;
                CPOP.Update(channel, realadresamodulu, "1", 11);
            }
            else
            {
                BtRelay12.BackColor = Color.Empty;
                CPOP.Update(channel, realadresamodulu, "0", 11);
            }

            // Uptime is built from two registers. With a low word of 5 and a high word of 2, the
            // display shows 2 * 65536 + 5 = 131077.
            CR.Update(channel, realadresamodulu, reguptime1);
            uptime = Convert.ToInt64(CR.LongValue);
            CR.Update(channel, realadresamodulu, reguptime2);
            // Shifting the high word left by 16 places it above the low word before the two are
            // added.
            toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(CR.LongValue << 16));

            // Shows the EEPROM write counter exactly as it is read from the block data.
            CR.Update(channel, realadresamodulu, regeepromwrites);
            toolStripStatusEEPROMWRITE.Text = Convert.ToString(CR.LongValue);

        }
        #endregion ReadSettings

        #region Bottons

        /// <summary>
        /// Buttons menu close
        /// </summary>
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stops the timer and removes this form's shared
            // entries.
            Close();
        }
        
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new chart window on each click. Nothing from this form is passed to it.
            graph_demo.FormGraph frm = new graph_demo.FormGraph();
            frm.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            // Opens the register list in save mode. The module name passed in is LbModul's current
            // text, which is "Module id:" after an accepted id and "Module:" otherwise.
            FormRegisterList frl = new FormRegisterList(frmTransfer,
                LbModul.Text,                                       //Jmeno modulu
                realadresamodulu,                                   //Adresa modulu
                channel,                                            //Cislo kanalu
                false);                                           //Save mode
           frl.Show();
        }   
     

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
            // Does the same as the create item, but passes true to open the register list in open
            // mode.
            FormRegisterList frl = new FormRegisterList(frmTransfer,
                LbModul.Text,                                         //Jmeno modulu
                realadresamodulu,                                     //Adresa modulu
                channel,                                              //Cislo kanalu
                true);                                                //Open mode
                frl.Show();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads every setting, just as F5 does.
            readsettings();
        }

        private void PbMaxSize_Click(object sender, EventArgs e)
        {
              // PbMaxSize and PbMinSize sit at the same spot, so hiding one and showing the other
              // swaps the icon. The wide layout is 630 by 390, or 630 by 520 for service users, to
              // fit the initialization group.
              PbMaxSize.Visible = false;
             PbMinSize.Visible = true;
             ChangeFormSize(630, 390);
             if (FormMain.programuser == "service")
             {
                 GbInitialization.Visible = true;
                 ChangeFormSize(630, 520);
             }        
        }

        private void PbMinSize_Click(object sender, EventArgs e)
        {
            // Returns to the narrow layout. For service users it also hides the initialization
            // group, which the narrow window has no room for.
            ChangeFormSize(320, 390);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            if (FormMain.programuser == "service")
            {
               GbInitialization.Visible = false;
            }         
        }
      
        #endregion Bottons

        #region Onchange

        private void BtRelay1_Click(object sender, EventArgs e)
        {
            // Each relay button passes 1 << (n - 1) as its mask. Relay 1 uses 0x0001.
            SetNegativeValue(0x0001);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0002);
        }

        private void BtRelay3_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0004);
        }

        private void BtRelay4_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0008);
        }

        private void BtRelay5_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0010);
        }

        private void BtRelay6_Click(object sender, EventArgs e)
        {
            // Relay 6 uses 1 << 5 = 0x0020.
            SetNegativeValue(0x0020);
        }

        private void BtRelay7_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0040);
        }

        private void BtRelay8_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0080);
        }

        private void BtRelay9_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0100);
        }

        private void BtRelay10_Click(object sender, EventArgs e)
        {
            // Relay 10 uses 1 << 9 = 0x0200.
            SetNegativeValue(0x0200);
        }

        private void BtRelay11_Click(object sender, EventArgs e)
        {
            SetNegativeValue(0x0400);
        }

        private void BtRelay12_Click(object sender, EventArgs e)
        {
            // Relay 12 uses 1 << 11 = 0x0800, the highest bit the timer displays.
            SetNegativeValue(0x0800);
        }
        

        private void TbOfflineActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is a drop-down list, so its text is always one of the three items and
            // exactly one branch below runs. Each SetMaskValue call does its own read and write.
            if (allowwrite)
            {
                if (TbOfflineActionRelay1.Text == "None") 
                {                  
                    // "None" clears the relay's enable bit and its level bit.
                    SetMaskValue(0x0001, 0, regrelaycom);
                    SetMaskValue(0x0001, 0, regrelaystate);
                };
                if (TbOfflineActionRelay1.Text == "Relay On") 
                {                  
                   // "Relay On" sets both the enable bit and the level bit.
                   SetMaskValue(0x0001, 0x0001, regrelaycom);
                   SetMaskValue(0x0001, 0x0001, regrelaystate);
                };

                if (TbOfflineActionRelay1.Text == "Relay Off") 
                {                  
                   // "Relay Off" sets the enable bit and clears the level bit. readnastaveni reads
                   // these same two bits back to choose the combo text.
                   SetMaskValue(0x0001, 0x0001, regrelaycom);
                   SetMaskValue(0x0001, 0x0000, regrelaystate);
                };
            }
        }

        private void TbOfflineActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay2.Text == "None") 
                {                  
                    SetMaskValue(0x0002, 0, regrelaycom);
                    SetMaskValue(0x0002, 0, regrelaystate);
                };
                if (TbOfflineActionRelay2.Text == "Relay On") 
                {                  
                   SetMaskValue(0x0002, 0x0002, regrelaycom);
                   SetMaskValue(0x0002, 0x0002, regrelaystate);
                };

                if (TbOfflineActionRelay2.Text == "Relay Off") 
                {                  
                   SetMaskValue(0x0002, 0x0002, regrelaycom);
                   SetMaskValue(0x0002, 0x0000, regrelaystate);
                };
            }
        }

        /// <summary>
        /// Relay 3 uses mask 0x0004 in both the enable and level registers.
        /// </summary>
        private void TbOfflineActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay3.Text == "None") 
                {                  
                    SetMaskValue(0x0004, 0, regrelaycom);
                    SetMaskValue(0x0004, 0, regrelaystate);
                };
                if (TbOfflineActionRelay3.Text == "Relay On") 
                {                  
                   SetMaskValue(0x0004, 0x0004, regrelaycom);
                   SetMaskValue(0x0004, 0x0004, regrelaystate);
                };

                if (TbOfflineActionRelay3.Text == "Relay Off") 
                {                  
                   SetMaskValue(0x0004, 0x0004, regrelaycom);
                   SetMaskValue(0x0004, 0x0000, regrelaystate);
                };
            }
        }

        private void TbOfflineActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay4.Text == "None") 
                {                  
                    SetMaskValue(0x0008, 0, regrelaycom);
                    SetMaskValue(0x0008, 0, regrelaystate);
                };
                if (TbOfflineActionRelay4.Text == "Relay On") 
                {                  
                   SetMaskValue(0x0008, 0x0008, regrelaycom);
                   SetMaskValue(0x0008, 0x0008, regrelaystate);
                };

                if (TbOfflineActionRelay4.Text == "Relay Off") 
                {                  
                   SetMaskValue(0x0008, 0x0008, regrelaycom);
                   SetMaskValue(0x0008, 0x0000, regrelaystate);
                };
            }
        }

        /// <summary>
        /// Relay 5 uses mask 0x0010 and follows the same None, On and Off rules as relay 1.
        /// </summary>
        private void TbOfflineActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay5.Text == "None") 
                {                  
                    SetMaskValue(0x0010, 0, regrelaycom);
                    SetMaskValue(0x0010, 0, regrelaystate);
                };
                if (TbOfflineActionRelay5.Text == "Relay On") 
                {                  
                   SetMaskValue(0x0010, 0x0010, regrelaycom);
                   SetMaskValue(0x0010, 0x0010, regrelaystate);
                };

                if (TbOfflineActionRelay5.Text == "Relay Off") 
                {                  
                   SetMaskValue(0x0010, 0x0010, regrelaycom);
                   SetMaskValue(0x0010, 0x0000, regrelaystate);
                };
            }
        }

        private void TbOfflineActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay6.Text == "None") 
                {                  
                    SetMaskValue(0x0020, 0, regrelaycom);
                    SetMaskValue(0x0020, 0, regrelaystate);
                };
                if (TbOfflineActionRelay6.Text == "Relay On") 
                {                  
                   SetMaskValue(0x0020, 0x0020, regrelaycom);
                   SetMaskValue(0x0020, 0x0020, regrelaystate);
                };

                if (TbOfflineActionRelay6.Text == "Relay Off") 
                {                  
                   SetMaskValue(0x0020, 0x0020, regrelaycom);
                   SetMaskValue(0x0020, 0x0000, regrelaystate);
                };
            }
        }

        private void TbOfflineActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay7.Text == "None") 
                {                  
                    SetMaskValue(0x0040, 0, regrelaycom);
                    SetMaskValue(0x0040, 0, regrelaystate);
                };
                if (TbOfflineActionRelay7.Text == "Relay On") 
                {                  
                   SetMaskValue(0x0040, 0x0040, regrelaycom);
                   SetMaskValue(0x0040, 0x0040, regrelaystate);
                };

                if (TbOfflineActionRelay7.Text == "Relay Off") 
                {                  
                   SetMaskValue(0x0040, 0x0040, regrelaycom);
                   SetMaskValue(0x0040, 0x0000, regrelaystate);
                };
            }
        }

        private void TbOfflineActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay8.Text == "None") 
                {                  
                    SetMaskValue(0x0080, 0, regrelaycom);
                    SetMaskValue(0x0080, 0, regrelaystate);
                };
                if (TbOfflineActionRelay8.Text == "Relay On") 
                {                  
                   SetMaskValue(0x0080, 0x0080, regrelaycom);
                   SetMaskValue(0x0080, 0x0080, regrelaystate);
                };

                if (TbOfflineActionRelay8.Text == "Relay Off") 
                {                  
                   SetMaskValue(0x0080, 0x0080, regrelaycom);
                   SetMaskValue(0x0080, 0x0000, regrelaystate);
                };
            }
        }

        /// <summary>
        /// Relays 9 to 12 use the upper masks, from 0x0100 to 0x0800.
        /// </summary>
        private void TbOfflineActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay9.Text == "None")
                {
                    SetMaskValue(0x0100, 0, regrelaycom);
                    SetMaskValue(0x0100, 0, regrelaystate);
                };
                if (TbOfflineActionRelay9.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 0x0100, regrelaycom);
                    SetMaskValue(0x0100, 0x0100, regrelaystate);
                };

                if (TbOfflineActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, regrelaycom);
                    SetMaskValue(0x0100, 0x0000, regrelaystate);
                };
            }
        }

        private void TbOfflineActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay10.Text == "None")
                {
                    SetMaskValue(0x0200, 0, regrelaycom);
                    SetMaskValue(0x0200, 0, regrelaystate);
                };
                if (TbOfflineActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 0x0200, regrelaycom);
                    SetMaskValue(0x0200, 0x0200, regrelaystate);
                };

                if (TbOfflineActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 0x0200, regrelaycom);
                    SetMaskValue(0x0200, 0x0000, regrelaystate);
                };
            }
        }

        /// <summary>
        /// Relay 11 uses mask 0x0400 in both offline registers.
        /// </summary>
        private void TbOfflineActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay11.Text == "None")
                {
                    SetMaskValue(0x0400, 0, regrelaycom);
                    SetMaskValue(0x0400, 0, regrelaystate);
                };
                if (TbOfflineActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 0x0400, regrelaycom);
                    SetMaskValue(0x0400, 0x0400, regrelaystate);
                };

                if (TbOfflineActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 0x0400, regrelaycom);
                    SetMaskValue(0x0400, 0x0000, regrelaystate);
                };
            }
        }

        private void TbOfflineActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbOfflineActionRelay12.Text == "None")
                {
                    SetMaskValue(0x0800, 0, regrelaycom);
                    SetMaskValue(0x0800, 0, regrelaystate);
                };
                if (TbOfflineActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 0x0800, regrelaycom);
                    SetMaskValue(0x0800, 0x0800, regrelaystate);
                };

                if (TbOfflineActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 0x0800, regrelaycom);
                    SetMaskValue(0x0800, 0x0000, regrelaystate);
                };
            }
        }

        /// <summary>
        /// Start actions use the start-enable register for the enable bit and the start register
        /// for the level bit.
        /// </summary>
        private void TbStartActionRelay1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay1.Text == "None")
                {
                    // "None" clears only the enable bit and leaves the start level bit as it was.
                    // readnastaveni shows "None" from the enable bit alone.
                    SetMaskValue(0x0001, 0, regrelaystartenable);
                };
                if (TbStartActionRelay1.Text == "Relay On")
                {
                    // "Relay On" sets the enable bit first and then the level bit, in two separate
                    // register writes.
                    SetMaskValue(0x0001, 0x0001, regrelaystartenable);
                    SetMaskValue(0x0001, 0x0001, regrelaystart);
                };

                if (TbStartActionRelay1.Text == "Relay Off")
                {
                    // "Relay Off" sets the enable bit and clears the level bit.
                    SetMaskValue(0x0001, 0x0001, regrelaystartenable);
                    SetMaskValue(0x0001, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay2.Text == "None")
                {
                    SetMaskValue(0x0002, 0, regrelaystartenable);
                };
                if (TbStartActionRelay2.Text == "Relay On")
                {
                    SetMaskValue(0x0002, 0x0002, regrelaystartenable);
                    SetMaskValue(0x0002, 0x0002, regrelaystart);
                };

                if (TbStartActionRelay2.Text == "Relay Off")
                {
                    SetMaskValue(0x0002, 0x0002, regrelaystartenable);
                    SetMaskValue(0x0002, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay3.Text == "None")
                {
                    SetMaskValue(0x0004, 0, regrelaystartenable);
                };
                if (TbStartActionRelay3.Text == "Relay On")
                {
                    SetMaskValue(0x0004, 0x0004, regrelaystartenable);
                    SetMaskValue(0x0004, 0x0004, regrelaystart);
                };

                if (TbStartActionRelay3.Text == "Relay Off")
                {
                    SetMaskValue(0x0004, 0x0004, regrelaystartenable);
                    SetMaskValue(0x0004, 0x0000, regrelaystart);
                };
            }
        }

        /// <summary>
        /// Relay 4 uses mask 0x0008 in both start registers.
        /// </summary>
        private void TbStartActionRelay4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay4.Text == "None")
                {
                    SetMaskValue(0x0008, 0, regrelaystartenable);
                };
                if (TbStartActionRelay4.Text == "Relay On")
                {
                    SetMaskValue(0x0008, 0x0008, regrelaystartenable);
                    SetMaskValue(0x0008, 0x0008, regrelaystart);
                };

                if (TbStartActionRelay4.Text == "Relay Off")
                {
                    SetMaskValue(0x0008, 0x0008, regrelaystartenable);
                    SetMaskValue(0x0008, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay5.Text == "None")
                {
                    SetMaskValue(0x0010, 0, regrelaystartenable);
                };
                if (TbStartActionRelay5.Text == "Relay On")
                {
                    SetMaskValue(0x0010, 0x0010, regrelaystartenable);
                    SetMaskValue(0x0010, 0x0010, regrelaystart);
                };

                if (TbStartActionRelay5.Text == "Relay Off")
                {
                    SetMaskValue(0x0010, 0x0010, regrelaystartenable);
                    SetMaskValue(0x0010, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay6.Text == "None")
                {
                    SetMaskValue(0x0020, 0, regrelaystartenable);
                };
                if (TbStartActionRelay6.Text == "Relay On")
                {
                    SetMaskValue(0x0020, 0x0020, regrelaystartenable);
                    SetMaskValue(0x0020, 0x0020, regrelaystart);
                };

                if (TbStartActionRelay6.Text == "Relay Off")
                {
                    SetMaskValue(0x0020, 0x0020, regrelaystartenable);
                    SetMaskValue(0x0020, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay7.Text == "None")
                {
                    SetMaskValue(0x0040, 0, regrelaystartenable);
                };
                if (TbStartActionRelay7.Text == "Relay On")
                {
                    SetMaskValue(0x0040, 0x0040, regrelaystartenable);
                    SetMaskValue(0x0040, 0x0040, regrelaystart);
                };

                if (TbStartActionRelay7.Text == "Relay Off")
                {
                    SetMaskValue(0x0040, 0x0040, regrelaystartenable);
                    SetMaskValue(0x0040, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay8.Text == "None")
                {
                    SetMaskValue(0x0080, 0, regrelaystartenable);
                };
                if (TbStartActionRelay8.Text == "Relay On")
                {
                    SetMaskValue(0x0080, 0x0080, regrelaystartenable);
                    SetMaskValue(0x0080, 0x0080, regrelaystart);
                };

                if (TbStartActionRelay8.Text == "Relay Off")
                {
                    SetMaskValue(0x0080, 0x0080, regrelaystartenable);
                    SetMaskValue(0x0080, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay9_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay9.Text == "None")
                {
                    SetMaskValue(0x0100, 0, regrelaystartenable);
                };
                if (TbStartActionRelay9.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 0x0100, regrelaystartenable);
                    SetMaskValue(0x0100, 0x0100, regrelaystart);
                };

                if (TbStartActionRelay9.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, regrelaystartenable);
                    SetMaskValue(0x0100, 0x0000, regrelaystart);
                };
            }
        }

        /// <summary>
        /// Relay 10 uses mask 0x0200 in both start registers.
        /// </summary>
        private void TbStartActionRelay10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay10.Text == "None")
                {
                    SetMaskValue(0x0200, 0, regrelaystartenable);
                };
                if (TbStartActionRelay10.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 0x0200, regrelaystartenable);
                    SetMaskValue(0x0200, 0x0200, regrelaystart);
                };

                if (TbStartActionRelay10.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 0x0200, regrelaystartenable);
                    SetMaskValue(0x0200, 0x0000, regrelaystart);
                };
            }
        }

        private void TbStartActionRelay11_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay11.Text == "None")
                {
                    SetMaskValue(0x0400, 0, regrelaystartenable);
                };
                if (TbStartActionRelay11.Text == "Relay On")
                {
                    SetMaskValue(0x0400, 0x0400, regrelaystartenable);
                    SetMaskValue(0x0400, 0x0400, regrelaystart);
                };

                if (TbStartActionRelay11.Text == "Relay Off")
                {
                    SetMaskValue(0x0400, 0x0400, regrelaystartenable);
                    SetMaskValue(0x0400, 0x0000, regrelaystart);
                };
            }
        }

        /// <summary>
        /// Relay 12 uses mask 0x0800, the highest of the twelve start bits.
        /// </summary>
        private void TbStartActionRelay12_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (TbStartActionRelay12.Text == "None")
                {
                    SetMaskValue(0x0800, 0, regrelaystartenable);
                };
                if (TbStartActionRelay12.Text == "Relay On")
                {
                    SetMaskValue(0x0800, 0x0800, regrelaystartenable);
                    SetMaskValue(0x0800, 0x0800, regrelaystart);
                };

                if (TbStartActionRelay12.Text == "Relay Off")
                {
                    SetMaskValue(0x0800, 0x0800, regrelaystartenable);
                    SetMaskValue(0x0800, 0x0000, regrelaystart);
                };
            }
        }
        #endregion Onchange

        #region Onchangetext

        private void TbOfflineActionRelayTime_Enter(object sender, EventArgs e)
        {
            // Keeps the text from before editing, so rejected input can be put back when the user
            // presses Enter or leaves the box.
            lastvalue = TbOfflineActionRelayTime.Text;
        }

        private void TbOfflineActionRelayTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Accepts values from 0 to 255. A negative value passes this test, but
                    // Convert.ToUInt16 then throws, so the catch below restores the old text.
                    // Example: "300" is restored, and "-5" is restored by the catch.
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        // Writes the time into the whole register with mask 0xFFFF.
                        SetMaskValue(0xFFFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), regrelaytime);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    // Non-numeric text makes Convert.ToInt64 throw, and it ends up here as well.
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }

        private void TbOfflineActionRelayTime_Leave(object sender, EventArgs e)
        {
            // Leaving the box writes the value every time focus is lost, even when the value has
            // not changed. Unlike the SelectedIndexChanged handler, it does not check allowwrite.
            try
            {
                if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                {
                    SetMaskValue(0xFFFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), regrelaytime);
                    lastvalue = TbOfflineActionRelayTime.Text;
                }
                else
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
            catch (Exception)
            {
                TbOfflineActionRelayTime.Text = lastvalue;
            }
        }

        private void TbOfflineActionRelayTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing from the list writes only outside of readsettings. The range checks are the
            // same as for Enter and Leave.
            if (allowwrite)
            {
                try
                {
                    if (Convert.ToInt64(TbOfflineActionRelayTime.Text) < 256)
                    {
                        SetMaskValue(0xFFFF, Convert.ToUInt16(TbOfflineActionRelayTime.Text), regrelaytime);
                        lastvalue = TbOfflineActionRelayTime.Text;
                    }
                    else
                    {
                        TbOfflineActionRelayTime.Text = lastvalue;
                    }
                }
                catch (Exception)
                {
                    TbOfflineActionRelayTime.Text = lastvalue;
                }
            }
        }

        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                try
                {
                    // Both conditions can never be true at once, so the XOR works like an OR: only
                    // addresses from 1 to 255 pass. Example: "0" and "300" are put back, and "12"
                    // is written.
                    if ((Convert.ToInt16(CbNewAddress.Text)>255)^(Convert.ToInt16(CbNewAddress.Text)<=0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        // Convert.ToInt16 throws for non-numeric text or values outside the Int16
                        // range, and the catch restores the last value.
                        UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        // Writes the new address into the whole address register. The module's
                        // current address is not changed here. writealltoeeprom is what requests
                        // the EEPROM save.
                        SetMaskValue(0xFFFF, value, regaddress);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }

        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            // Keeps the address from before editing, for the rejection paths below.
            lastvalue = CbNewAddress.Text;
        }
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Pressing Enter applies the same 1 to 255 rule as the other two address
                    // handlers.
                    if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                    {
                        CbNewAddress.Text = lastvalue;
                    }
                    else
                    {
                        UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                        SetMaskValue(0xFFFF, value, regaddress);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception)
                {
                    CbNewAddress.Text = lastvalue;
                }
            }
        }
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            // Leaving the box writes the address every time focus is lost, and it does not check
            // allowwrite.
            try
            {
                if ((Convert.ToInt16(CbNewAddress.Text) > 255) ^ (Convert.ToInt16(CbNewAddress.Text) <= 0))
                {
                    CbNewAddress.Text = lastvalue;
                }
                else
                {
                    UInt16 value = (UInt16)Convert.ToInt16(CbNewAddress.Text);
                    SetMaskValue(0xFFFF, value, regaddress);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = lastvalue;
            }            
        }

        #endregion Onchangetext

        #region StandardItems

        private void sWResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            reset();
        }

        private void reset()
        {
            // The timer is stopped so no tick runs while the message boxes below are open.
            ReadingTimer.Enabled = false;                                   // Vypni citac
            // Sets bit 1 of the status register to request the reset.
            SetMaskValue(0x0002, 2, regstatus);           //Pozadavek na reset

            String popis1;
            String popis2;
            MessageBoxButtons tlacitko;
            DialogResult vysledek;
            bool success = false;

            // Checks up to three times, 100 ms apart, for the module to accept the request.
            for (byte i = 0; i < 3; i++) //Kontroluj stav 3 krat
            {
                CreateAndRegisterVariables(regstatus, 1);                      // Ctena adresa (cislo + refresh!)
                mDriver.UpdateItem(this.mStatusItem);               // Funkce ktera precte registr
                longvalue = m100Variables[0].GetInt64(ValueSelection.Cache, out attributes, ValueTransformation.User);   // Zjisteni hodnoty stavu
                // Bit 13 (0x2000) of the status register signals that the reset request was
                // accepted.
                if ((longvalue & 0x2000) > 0)
                {
                    // Sets bit 0 of the software-reset register to carry out the reset, then
                    // reports success.
                    SetMaskValue(0x0001, 1, regswreset);
                    MessageBox.Show("Reset OK!", "Reset", MessageBoxButtons.OK);
                    success = true;
                    break;
                }
                System.Threading.Thread.Sleep(100);
            }

            // The error is shown only when none of the three reads shows bit 13.
            if (!success)
            {
                popis1 = "Reset error!";
                popis2 = "Reset error!";
                tlacitko = MessageBoxButtons.OK;
                vysledek = MessageBox.Show(popis1, popis2, tlacitko);
            }

            // Polling resumes whether the reset succeeded or failed.
            ReadingTimer.Enabled = true;                                    // Spust citac 
        }

        #endregion StandardItems

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allowwrite) 
            {
                // Maps the rate text to the module's code, from 0x0A for 1200 up to 0x11 for
                // 115200. This is the reverse of the table in readbaudrate.
                if (CbBaudrate.Text == "1200") { br = 0x0A; }
                if (CbBaudrate.Text == "2400") { br = 0x0B; }
                if (CbBaudrate.Text == "4800") { br = 0x0C; }
                if (CbBaudrate.Text == "9600") { br = 0x0D; }
                if (CbBaudrate.Text == "19200") { br = 0x0E; }
                if (CbBaudrate.Text == "38400") { br = 0x0F; }
                if (CbBaudrate.Text == "57600") { br = 0x10; }
                if (CbBaudrate.Text == "115200") { br = 0x11; }
                // br keeps its previous code when no text matches. The combo is a drop-down list,
                // so its text is always one of the eight rates.
                UInt16 value = (UInt16)br;
                // Replaces the whole baudrate register. The new rate takes effect only after the
                // EEPROM write and a reboot, as the EEPROM message says.
                SetMaskValue(0xFFFF, value, regbaudrate);
                CbBaudrate.BackColor = SystemColors.Window;
            }
        }
        
        /// <summary>
        /// Change size of form
        /// </summary>
        private void ChangeFormSize(int width, int height) 
        {         
            // Adds the shared border width to the client width. Example: for 320 with a border
            // width of 16, the window is 336 wide.
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            // Setting the minimum and maximum to the same size locks the window at that size. This
            // overrides the designer's limits of 320 by 290 and 640 by 520.
            MaximumSize = MinimumSize;            
            this.Size = this.MinimumSize;
        } 

        //Class to read the resume
        private class Register
        {
            /// <summary>
            /// Looks up a register value for one station in FormMain.Blocks[channel]. Each block is
            /// an Int64[,] array. Row 0 holds station, start register, length and error flag. Row 1
            /// holds the values and row 2 a second value per register.
            /// </summary>
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private string stringvalue;
            private int errorvalue;
            public Register(int channel, int adress,int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // Scans the channel's blocks in order and uses the first one that has the right
                // station and covers the register.
                foreach (Int64[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0,0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive: register start+length is not accepted, so
                        // with start 1 and length 12, register 12 gives the last index, 11.
                        if ((item[0,1]<=register) & (register<(item[0,2]+item[0,1])))
                        {
                            // The column is the offset from the block's first register. With a
                            // block starting at 1, register 5 reads column 4.
                            longvalue = item[1, register - item[0,1]];                           
                            stringvalue = Convert.ToString(item[2, register - item[0,1]]);
                            // The error flag is stored once per block, so every register in the
                            // same block reports the same ErrorValue.
                            errorvalue = Convert.ToInt32(item[0,3]);
                            return;

                        }
                    }
                }
            }		
            /// <summary>
            /// Searches the channel given as the parameter, while the channel field keeps its value
            /// from the constructor. If nothing matches, the previous values stay in place.
            /// </summary>
            public void Update(int channel,int adress, int register) // Update resume
            {
                this.adress = adress;
                this.register = register;
                foreach (Int64[,] item in FormMain.Blocks[channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((item[0, 1] <= register) & (register < (item[0, 2] + item[0, 1])))
                        {
                            // Uses the same column rule as the constructor, with the offset from
                            // the block's start register.
                            longvalue = item[1, register - item[0, 1]];
                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]);
                            errorvalue = Convert.ToInt32(item[0, 3]);
                            return;

                        }
                    }
                }
            }	
            /// <summary>
            /// These return the values from the most recent successful lookup, or the defaults (0
            /// and null) if no lookup has matched.
            /// </summary>
            public Int64 LongValue { get { return longvalue; } }
            public String StringValue { get { return stringvalue; } }
            public Int32 ErrorValue { get { return errorvalue; } }	
        }

        //Class to update the resume
        private class Popis
        {
            /// <summary>
            /// Edits entries in FormMain.FormResume that were built by createresumedata. Entries
            /// are matched by the channel and address text in row 0.
            /// </summary>
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            public void Update(int channel, int adress, string statusvalue, int statusindex) // Aktualizace do resume
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                // Compares the text of channel and address with row 0, columns 0 and 1 of each
                // entry, and changes only the first match.
                foreach (String[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // Row 2 holds the relay states. statusindex 0 to 11 stands for relays
                            // 1 to 12, and the values written are "1" or "0".
                            item[2, statusindex] = statusvalue;                       
                            return;

                        }
                    }
                }
            }

            /// <summary>
            /// Removes the first summary entry with this channel and address.
            /// </summary>
            public void Remove(int channel, int adress) //Odstraneni z resume
            {
                this.adress = adress;
                this.channel = channel;

                foreach (String[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            // Returns immediately after removing the entry, so the loop does not
                            // go on over the collection it has just changed.
                            FormMain.FormResume.Remove(item);
                            return;

                        }
                    }
                }
            }

            /// <summary>
            /// Returns the status text from the last Update call, or null if Update has not been
            /// called.
            /// </summary>
            public String StringValue { get { return statusvalue; } }
        }
    }
}
