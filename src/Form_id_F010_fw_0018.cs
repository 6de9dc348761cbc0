/*
 * Configures and monitors one Modbus module with two relays and two digital inputs, on a serial,
 * gateway or TCP channel picked by a shared channel index. The constructor builds a
 * ModbusUpdateDriver for that channel. Load reads the module's identity, address, baudrate and
 * every setting register into the controls, adds a summary row to FormMain.FormResume and starts a
 * 500 ms timer. The timer sends no requests: the nested Register class looks values up in the
 * cached blocks in FormMain.Blocks, and Popis copies relay, input and latch bits into the summary
 * row. Most user edits go through SetMaskValue, which rebuilds the shared mStatus variable for one
 * holding register, reads it, replaces the masked bits and writes the register back. Closing the
 * form stops the timer and removes this station's block and summary row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;



namespace Caldelio
{
    public class Form_id_F010_fw_0018 : Form
    {
        /// <summary>
        /// Single-register variable that every read and write works through.
        /// CreateAndRegisterVariables and CreateAndRegisterVariables100 replace it on each call, so
        /// a caller must create it, call UpdateItem and then read it, with no other create in
        /// between; otherwise it reads a different register.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        /// <summary>
        /// Updater item that wraps the current mStatus. It is the handle passed to UpdateItem for
        /// reads and to WriteItem for writes, and it is replaced together with mStatus.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Driver built once by the constructor and bound to the channel's serial or TCP object.
        /// All register access in the form goes through it.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Read methods set it false on entry and true on exit, so control values assigned from
        /// device data do not trigger the handlers that test it. It starts false, so nothing
        /// guarded by it is written before the first full read in Load.
        /// </summary>
        public bool AllowWrite = false;

        // Define read and write varibles and communication parameters
        private Int64CommunicationVariable[] m100Variables;



        // Define lists
        private List<int> fwlist = new List<int> { 18 };
        /// <summary>
        /// Baudrate code kept in the high byte of register 3, from 10 for 1200 up to 17 for 115200.
        /// readbaudrate and the baudrate combo set it, and WriteAllToEeprom writes it back together
        /// with the new address.
        /// </summary>
        private int br;
        /// <summary>
        /// Channel index copied from the static FormTransferChannel.kanal. It selects the row in
        /// FormMain.COMCHANNEL, the channel object, the block list in FormMain.Blocks and the first
        /// key of the summary row.
        /// </summary>
        private int channel;
        /// <summary>
        /// Static, so every open instance of this form shares it. Enter handlers store the field's
        /// text here, and invalid input is restored from it.
        /// </summary>
        static string lastvalue;
        /// <summary>
        /// Scratch holder for register values read in several methods; it carries no meaning
        /// between calls.
        /// </summary>
        private long longvalue = 0;
        /// <summary>
        /// Address as the module reports it, taken from the low byte of register 3 in readaddress.
        /// </summary>
        private int readadresamoduluMW240;
        /// <summary>
        /// Station number used in every Modbus request the form builds, copied from
        /// FormTransferChannel.adress in Load. It stays 0 until then, so Load must run before any
        /// register read.
        /// </summary>
        private int realadresamoduluMW240;
        /// <summary>
        /// Owning transfer form. It receives BlockRemove when this form closes and is handed to the
        /// register list windows.
        /// </summary>
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Filled by each GetInt64 call. Its Quality flags decide the error handling in
        /// SetMaskValue and readfirmware, and it is passed back unchanged to SetInt64Value.
        /// </summary>
        RuntimeValueAttributes attributes;

        private GroupBox groupBox1;
        /// <summary>
        /// Interval is 500 ms. It is first enabled at the end of Load, after the summary row it
        /// updates exists.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        private Button BtDI2;
        private Button BtDI1;
        private Button BtRelay2;
        private Button BtRelay1;
        private ComboBox CbRelay1StartAction;
        private ComboBox CbRelay2StartAction;
        private ToolTip toolTip1;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private TextBox textBox5;
        private GroupBox GbInitialization;
        private Button BtInicialization;
        private GroupBox groupBox4;
        private Label LbModul;
        private ComboBox CbBaudrate;
        private Label LbAddress;
        private Label LbFirmware;
        private Label LbNewAddress;
        private ComboBox CbNewAddress;
        private Label LbBaudrate;
        private Button BtWriteAllToEeprom;
        private GroupBox groupBox5;
        private Label label13;
        private Label label14;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mainToolStripMenuItem;
        private ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        private ToolStripMenuItem closeToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem graphToolStripMenuItem;
        private ToolStripMenuItem createRegisterFileToolStripMenuItem;
        private ToolStripMenuItem openSettingFileToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusSTATUS;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusINIT;
        private Label LbRelay2;
        private Label LbRelay1;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private PictureBox PbMaxSize;
        private PictureBox PbMinSize;
        private ComboBox CbToggleOutputDI1;
        private ComboBox CbToggleOutputDI2;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private ComboBox CbRelay1OfflineAction;
        private ComboBox CbRelay2OfflineAction;
        private GroupBox groupBox6;
        private GroupBox GbConfig1;
        private GroupBox GbConfig2;
        private ComboBox CbCopyInToOutEdgeDI1;
        private ComboBox CbCopyInToOutEdgeDI2;
        private GroupBox GbConfig3;
        private ComboBox CbCopyInToOutLevelDI1;
        private ComboBox CbCopyInToOutLevelDI2;
        private GroupBox GbConfig4;
        private ComboBox CbEdgeSettings;
        private Label LbRelay4;
        private Label LbRelay3;
        private Label label6;
        private Label label5;
        private Label label8;
        private Label label7;
        private Label label10;
        private Label label9;
        private GroupBox groupBox11;
        private ComboBox CbLatchStateDI1;
        private ComboBox CbLatchStateDI2;
        private Label label20;
        private Label label15;
        private GroupBox groupBox12;
        private Button BtLatchDI2;
        private Button BtLatchDI1;
        private Button BtLatchDI2Zero;
        private Button BtLatchDI1Zero;
        private Label label27;
        private ComboBox CbTime;
        private TabControl tabControl1;
        private TabPage tabPageRelayAction;
        private TabPage tabPageLatch;
        private TabPage tabPageFunction;
        private TabPage tabPage1;
        private Label label12;
        private Label label4;
        private TextBox TbDownLongPushes;
        private TextBox TbUpLongPushes;
        private Label label11;
        private TextBox TbDownShortPushes;
        private Label label3;
        private TextBox TbUpShortPushes;
        private TextBox TbPositionCommand;
        private TextBox TbActualPosition;
        private Label label17;
        private Label label16;
        private ComboBox CbAllowFunction;
        private ComboBox CbManualControl;
        private Label label18;
        private ComboBox CbStartAction;
        private TextBox TbWaitTimeUpDown;
        private TextBox MoveShortTime;
        private TextBox TbSwitchShortTime;
        private TextBox TbWholePositionTime;
        private TextBox TbRotationTime;
        private Label label24;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label19;
        private Label label26;
        private Label label25;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label33;
        private Label label29;
        private Label label28;
        private Label TbAddress;
        private Label TbFirmwareHex;
        private Label TbModulHexa;
        /// <summary>
        /// Container that owns the timer and tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;














        // Get channel and address 
        public Form_id_F010_fw_0018(FormTransferChannel frmTransfer)
        {
            // The channel comes from the static FormTransferChannel.kanal, not from the
            // frmTransfer argument. The form therefore binds to whichever channel that static held
            // at construction.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;

            // The controls exist before the driver is built. No register is read here; the first
            // reads happen in Load.
            InitializeComponent();
            CreateAndOpenChannelAndDriver();

        }




        // create and open channel and driver
        private void CreateAndOpenChannelAndDriver()
        {

            // Serial uses mSerialChannel, while TCPGate and TCP both use mTCPChannel. COMCHANNEL
            // must hold one of these three texts: with any other text mDriver stays null, and
            // setting MaxTelegramDuration after these branches throws NullReferenceException.
            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ModbusUpdateDriver()
                {
                    AssociatedChannel = FormTransferChannel.mSerialChannel[channel],  // asosiate serial channel 
                };
                // The channel is assigned in the object initializer, so it is already set when
                // InitDriver runs.
                mDriver.InitDriver(null);               // init driver for channel
            }


            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ModbusUpdateDriver()
                {
                    AssociatedChannel = FormTransferChannel.mTCPChannel[channel],
                };
                mDriver.InitDriver(null);
            }

            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ModbusUpdateDriver()
                {
                    AssociatedChannel = FormTransferChannel.mTCPChannel[channel],
                };
                mDriver.InitDriver(null);

            }

            // Enlarge or shrink timeout
            ((ModbusDriverParameters)mDriver.DriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
            
        }




        /// <summary>
        /// Reads registers 2 and 3 in one block and shows the module's own address. An active INIT
        /// flag turns the field yellow, and a mismatch with the station used for requests turns it
        /// red. The reported address also becomes the starting value of the new-address combo.
        /// </summary>
        private void readaddress()
        {
            // Start 2, length 2: m100Variables[0] is register 2 (status flags) and
            // m100Variables[1] is register 3 (baudrate code in the high byte, address in the low
            // byte).
            CreateAndRegisterVariables100(2, 2);
            // The read is issued through mStatusItem, the entry built for index 0, whose request
            // covers both registers.
            mDriver.UpdateItem(mStatusItem);
            
            var m200data1 = m100Variables[0].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);
            var m200data2 = m100Variables[1].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);

            
            // Only the low byte is the address. For register 3 = 0x0D05 this gives 5, while the
            // high byte 0x0D is baudrate code 13, which readbaudrate decodes as 9600.
            readadresamoduluMW240 = Convert.ToInt32((m200data2 & 0x00FF));
            // Bit 0x100 of register 2 is the INIT flag that the timer also watches. While it is
            // set, the mismatch check is skipped.
            if ((m200data1 & 0x0100) > 0)
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluMW240) + " (INIT)";
                this.TbAddress.BackColor = Color.Yellow;
            }
            else
            {
                this.TbAddress.Text = Convert.ToString(readadresamoduluMW240);
                this.TbAddress.BackColor = SystemColors.Control;
                // Example: the form was opened for station 7 but register 3 reports 5, so the
                // field turns red.
                if (readadresamoduluMW240 != realadresamoduluMW240)
                {
                    this.TbAddress.BackColor = Color.Red;
                }




            }
            // Setting Text raises CbNewAddress_TextChanged, which forces any value outside 1..255
            // to "1".
            CbNewAddress.Text = Convert.ToString(readadresamoduluMW240);
        }

        // Read actual state
        private void readnastaveni()
        {
            // Cleared so that the SelectedIndex assignments below, which raise the combos' change
            // handlers, do not write values back. It is set true again at the end.
            AllowWrite = false;
            // Register 6 bits 0x01 and 0x02 choose the latched level for DI1 and DI2: Log(1)
            // (index 2) when set, Log(0) (index 1) when clear. Register 6 is read again further
            // down for its high byte.
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                 ValueTransformation.None);
            if ((longvalue & 1) > 0)
            {
                this.CbLatchStateDI1.SelectedIndex = 2;

            }
            if ((longvalue & 2) > 0)
            {
                this.CbLatchStateDI2.SelectedIndex = 2;

            }
            if ((longvalue & 1) == 0)
            {
                this.CbLatchStateDI1.SelectedIndex = 1;

            }
            if ((longvalue & 2) == 0)
            {
                this.CbLatchStateDI2.SelectedIndex = 1;

            }


            // A clear bit 0x100 or 0x200 in register 10 means latching is off, and it overrides
            // the level taken from register 6 with Disabled (index 0). Example: register 6 =
            // 0x0001 and register 10 = 0x0200 give DI1 Disabled and DI2 Log(0).
            CreateAndRegisterVariables(10);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                 ValueTransformation.None);
            if ((longvalue & 0x100) == 0)
            {
                this.CbLatchStateDI1.SelectedIndex = 0;

            }
            if ((longvalue & 0x200) == 0)
            {
                this.CbLatchStateDI2.SelectedIndex = 0;

            }



            // Register 8 holds the start action: bits 0x01/0x02 enable it and bits 0x100/0x200
            // pick on or off. A clear enable bit is tested last and wins. For relay 1, 0x0101
            // gives Relay On, 0x0001 gives Relay Off and 0x0100 gives None.
            CreateAndRegisterVariables(8);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                 ValueTransformation.None);
            if ((longvalue & 0x100) > 0)
            {
                this.CbRelay1StartAction.SelectedIndex = 2;

            }
            if ((longvalue & 0x200) > 0)
            {
                this.CbRelay2StartAction.SelectedIndex = 2;

            }
            if ((longvalue & 0x100) == 0)
            {
                this.CbRelay1StartAction.SelectedIndex = 1;

            }
            if ((longvalue & 0x200) == 0)
            {
                this.CbRelay2StartAction.SelectedIndex = 1;

            }
            if ((longvalue & 0x01) == 0)
            {
                this.CbRelay1StartAction.SelectedIndex = 0;

            }
            if ((longvalue & 0x02) == 0)
            {
                this.CbRelay2StartAction.SelectedIndex = 0;

            }



            // Register 7: bits 0x01/0x02 are each relay's offline state (set gives Relay On, clear
            // gives Relay Off), and the high byte is the time shown in CbTime.
            CreateAndRegisterVariables(7);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                 ValueTransformation.None);
            if ((longvalue & 0x01) > 0)
            {
                this.CbRelay1OfflineAction.SelectedIndex = 2;

            }
            if ((longvalue & 0x02) > 0)
            {
                this.CbRelay2OfflineAction.SelectedIndex = 2;

            }
            if ((longvalue & 0x01) == 0)
            {
                this.CbRelay1OfflineAction.SelectedIndex = 1;

            }
            if ((longvalue & 0x02) == 0)
            {
                this.CbRelay2OfflineAction.SelectedIndex = 1;

            }

            // Shifting out the low byte leaves the high byte of the 16-bit register. For 0x0A01
            // this shows "10", and relay 1 gets Relay On. The TextChanged handler that fires here
            // writes nothing, because AllowWrite is false.
            this.CbTime.Text = Convert.ToString(longvalue >> 8);


            // Register 6 is read again for its high byte. A clear bit 0x100 or 0x200 means no
            // offline action for that relay and overrides the On/Off choice from register 7 with
            // None.
            CreateAndRegisterVariables(6);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                 ValueTransformation.None);
            if ((longvalue & 0x100) == 0)
            {
                this.CbRelay1OfflineAction.SelectedIndex = 0;

            }
            if ((longvalue & 0x200) == 0)
            {
                this.CbRelay2OfflineAction.SelectedIndex = 0;

            }


            // readconfig and readsunblind each clear AllowWrite on entry and set it on exit.
            readconfig();

            readsunblind();


            AllowWrite = true;
        }


        // Read actual state for configuration
        private void readconfig()
        {
            // Rebuilds the Function tab and the allow-function combo from register 4, and the edge
            // combo from register 5. All combos are first reset to None and enabled. Then
            // level-driven, edge-driven and toggle bits are applied in that order, and each later
            // kind disables the earlier kinds' combos for the same input, so toggle outranks edge
            // and edge outranks level.
            AllowWrite = false;
            CreateAndRegisterVariables(4);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                 ValueTransformation.None);
            // The reset matters because the bit checks below only move a combo away from None and
            // only disable it. Without the reset, a cleared bit would leave the previous choice
            // and a disabled combo in place.
            this.CbCopyInToOutEdgeDI1.Enabled = true;
            this.CbCopyInToOutLevelDI1.Enabled = true;
            this.CbCopyInToOutEdgeDI2.Enabled = true;
            this.CbCopyInToOutLevelDI2.Enabled = true;
            this.CbToggleOutputDI1.SelectedIndex = 0;
            this.CbToggleOutputDI2.SelectedIndex = 0;
            this.CbCopyInToOutEdgeDI1.SelectedIndex = 0;
            this.CbCopyInToOutEdgeDI2.SelectedIndex = 0;
            this.CbCopyInToOutLevelDI1.SelectedIndex = 0;
            this.CbCopyInToOutLevelDI2.SelectedIndex = 0;
            // Both relay buttons are re-enabled on every read; nothing in this method disables
            // them.
            this.BtRelay1.Enabled = true;
            this.BtRelay2.Enabled = true;



            // Each input has a pair of bits per kind. DI1 uses 0x100/0x400, 0x10/0x40 and
            // 0x01/0x04; DI2 uses 0x200/0x800, 0x20/0x80 and 0x02/0x08. The lower bit alone gives
            // index 1, the upper bit alone index 2, and both give index 3, because the combined
            // test comes last.
            if ((longvalue & 0x100) > 0)
            {
                this.CbCopyInToOutLevelDI1.SelectedIndex = 1;
            }
            if ((longvalue & 0x400) > 0)
            {
                this.CbCopyInToOutLevelDI1.SelectedIndex = 2;
            }
            // The single & is the non-short-circuit boolean AND. Both sides are evaluated, and the
            // result is the same as with &&.
            if ((longvalue & 0x100) > 0 & (longvalue & 0x400) > 0)
            {
                this.CbCopyInToOutLevelDI1.SelectedIndex = 3;

            }
            if ((longvalue & 0x200) > 0)
            {
                this.CbCopyInToOutLevelDI2.SelectedIndex = 1;

            }
            if ((longvalue & 0x800) > 0)
            {
                this.CbCopyInToOutLevelDI2.SelectedIndex = 2;

            }
            if ((longvalue & 0x200) > 0 & (longvalue & 0x800) > 0)
            {
                this.CbCopyInToOutLevelDI2.SelectedIndex = 3;

            }
            // Example: register 4 = 0x0050 sets both DI1 edge bits, so the edge combo ends at
            // index 3 ("Relay1+Relay2 On ") and the DI1 level combo is disabled.
            if ((longvalue & 0x10) > 0)
            {
                this.CbCopyInToOutEdgeDI1.SelectedIndex = 1;
                this.CbCopyInToOutLevelDI1.Enabled = false;

            }
            if ((longvalue & 0x40) > 0)
            {
                this.CbCopyInToOutEdgeDI1.SelectedIndex = 2;
                this.CbCopyInToOutLevelDI1.Enabled = false;


            }
            if ((longvalue & 0x10) > 0 & (longvalue & 0x40) > 0)
            {
                this.CbCopyInToOutEdgeDI1.SelectedIndex = 3;
                this.CbCopyInToOutLevelDI1.Enabled = false;

            }
            if ((longvalue & 0x20) > 0)
            {
                // The DI2 combos list "Relay2 On" first, so index 1, from the lower bit 0x20, is
                // shown as Relay2 On.
                this.CbCopyInToOutEdgeDI2.SelectedIndex = 1;
                this.CbCopyInToOutLevelDI2.Enabled = false;

            }

            if ((longvalue & 0x80) > 0)
            {
                this.CbCopyInToOutEdgeDI2.SelectedIndex = 2;
                this.CbCopyInToOutLevelDI2.Enabled = false;

            }
            if ((longvalue & 0x20) > 0 & (longvalue & 0x80) > 0)
            {
                this.CbCopyInToOutEdgeDI2.SelectedIndex = 3;
                this.CbCopyInToOutLevelDI2.Enabled = false;

            }

            // Toggle bits are applied last. With 0x01 set, both copy combos for DI1 are disabled
            // even if their own bits are set.
            if ((longvalue & 0x01) > 0)
            {
                this.CbToggleOutputDI1.SelectedIndex = 1;
                this.CbCopyInToOutEdgeDI1.Enabled = false;
                this.CbCopyInToOutLevelDI1.Enabled = false;


            }
            if ((longvalue & 0x04) > 0)
            {
                this.CbToggleOutputDI1.SelectedIndex = 2;
                this.CbCopyInToOutEdgeDI1.Enabled = false;
                this.CbCopyInToOutLevelDI1.Enabled = false;

            }

            if ((longvalue & 0x01) > 0 & (longvalue & 0x04) > 0)
            {
                this.CbToggleOutputDI1.SelectedIndex = 3;
                this.CbCopyInToOutEdgeDI1.Enabled = false;
                this.CbCopyInToOutLevelDI1.Enabled = false;

            }
            if ((longvalue & 0x02) > 0)
            {
                this.CbToggleOutputDI2.SelectedIndex = 1;
                this.CbCopyInToOutEdgeDI2.Enabled = false;
                this.CbCopyInToOutLevelDI2.Enabled = false;

            }

            if ((longvalue & 0x08) > 0)
            {
                this.CbToggleOutputDI2.SelectedIndex = 2;
                this.CbCopyInToOutEdgeDI2.Enabled = false;
                this.CbCopyInToOutLevelDI2.Enabled = false;

            }

            if ((longvalue & 0x02) > 0 & (longvalue & 0x08) > 0)
            {
                this.CbToggleOutputDI2.SelectedIndex = 3;
                this.CbCopyInToOutEdgeDI2.Enabled = false;
                this.CbCopyInToOutLevelDI2.Enabled = false;

            }

            // Setting Text on a drop-down-list combo selects the matching item. If that changes
            // the selection, CbAllowFunction_SelectedIndexChanged runs; it does not test
            // AllowWrite, so it writes bit 0x8000 back with the same value.
            if ((longvalue & 0x8000) > 0)
            {
                this.CbAllowFunction.Text = "Enable";
            }
            else
            {
                this.CbAllowFunction.Text = "Disable";
            }


            // Register 5 bit 0 selects the edge: clear is index 0 (Rising edge), set is index 1
            // (Falling edge).
            CreateAndRegisterVariables(5);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                 ValueTransformation.None);



            if ((longvalue & 0x01) > 0)
            {
                this.CbEdgeSettings.SelectedIndex = 1;

            }
            else
            {
                this.CbEdgeSettings.SelectedIndex = 0;

            }




            AllowWrite = true;
        }

        private void readsunblind()
        {
            // Reads the seven Sun blind registers, 13 to 19, in one block and unpacks their bytes
            // into the tab. Assigning TextBox.Text raises neither KeyDown nor Leave, so these
            // fields are filled without writes.
            AllowWrite = false;
            // Start 13, length 7: m100Variables[0..6] are registers 13..19.
            CreateAndRegisterVariables100(13, 7);
            mDriver.UpdateItem(mStatusItem);

            var m200data1 = m100Variables[0].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);
            // Register 13: the low byte is the up short push count and the high byte the up long
            // push count, so 0x0502 shows 2 and 5.
            this.TbUpShortPushes.Text = Convert.ToString(m200data1 & 0x00FF);
            this.TbUpLongPushes.Text = Convert.ToString((m200data1 & 0xFF00) >> 8);

            m200data1 = m100Variables[1].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);
            // Register 14 has the same layout for the down pushes.
            this.TbDownShortPushes.Text = Convert.ToString(m200data1 & 0x00FF);
            this.TbDownLongPushes.Text = Convert.ToString((m200data1 & 0xFF00) >> 8);

            m200data1 = m100Variables[2].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);
            // Register 15: only the low byte is shown, as the actual position.
            this.TbActualPosition.Text = Convert.ToString(m200data1 & 0x00FF);

            m200data1 = m100Variables[3].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);

            // Register 16: bit 0 set means Remote and clear means User; the high byte is the
            // position command. A changed selection here reaches
            // CbManualControl_SelectedIndexChanged.
            if ((m200data1 & 0x0001) > 0)
            {
                this.CbManualControl.Text = "Remote";
            }
            else
            {
                this.CbManualControl.Text = "User";
               
            }
            this.TbPositionCommand.Text = Convert.ToString((m200data1 & 0xFF00) >> 8);

            m200data1 = m100Variables[4].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);

            // Register 17 bits 0 and 1 select the start action: 0 None, 1 Up, 2 Down. The value 3
            // matches no branch and leaves the combo as it was.
            if ((m200data1 & 0x0003) == 0)
            {
                this.CbStartAction.Text = "None";
            }
            else if ((m200data1 & 0x0003) == 1)
            {
                this.CbStartAction.Text = "Up";
            }
            else if ((m200data1 & 0x0003) == 2)
            {
                this.CbStartAction.Text = "Down";
            }

            // The high byte of register 17 is the rotation time in tenths of a second. A byte of
            // 25 gives 2.5, shown with one decimal and the current culture's separator.
            double m = Convert.ToDouble((m200data1 & 0xFF00) >> 8);
            m /= 10;
            // The inner Format produces the text. The outer Format treats that text as a format
            // string with no placeholders and returns it unchanged.
            this.TbRotationTime.Text = string.Format(string.Format("{0:F1}", m));

            m200data1 = m100Variables[5].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);
            // Register 18: the low byte is the whole position time in whole units, the high byte
            // the switch short time in tenths.
            this.TbWholePositionTime.Text = Convert.ToString(m200data1 & 0x00FF);

            m = Convert.ToDouble((m200data1 & 0xFF00) >> 8);
            m /= 10;
            this.TbSwitchShortTime.Text = string.Format(string.Format("{0:F1}", m));

            m200data1 = m100Variables[6].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);

            // Register 19: the low byte is the move short time and the high byte the wait time,
            // both in tenths, so 0x0F05 shows 0.5 and 1.5.
            m = Convert.ToDouble(m200data1 & 0x00FF);
            m /= 10;
            this.MoveShortTime.Text = string.Format(string.Format("{0:F1}", m));

            m = Convert.ToDouble((m200data1 & 0xFF00) >> 8);
            m /= 10;
            this.TbWaitTimeUpDown.Text = string.Format(string.Format("{0:F1}", m));



            AllowWrite = true;
        }

        // Set mask value
        private void SetMaskValue(long mask, ushort setvalue, int adress)
        {

            // Read-modify-write of one holding register: a fresh variable for register adress is
            // read, the bits in mask are cleared and setvalue is ORed in. setvalue is not masked,
            // so callers keep it inside mask. Example: value 0x0302 with mask 0x0101 and setvalue
            // 0x0001 gives 0x0302 & ~0x0101 = 0x0202, then 0x0203.
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            var value = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                               ValueTransformation.None);
            // ok is true when the read came back with NoContact. That branch only shows an error,
            // so a read flagged NoContact never leads to a write.
            var ok = ((attributes.Quality & HardwareQuality.NoContact) == HardwareQuality.NoContact);
            if (ok)
            {
                var p = "Set error!";
                const string s = "Set error!";
                var v = MessageBoxButtons.OK;
                var x = MessageBox.Show(p, s, v);
            }
            else
            {

                value &= ~mask;

                value |= setvalue;
                // The new value goes into NewValue with the attributes from the read. WriteItem
                // then sends it to the same register with the write-multiple function.
                mStatus.SetInt64Value(ValueSelection.NewValue, value, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);

            }
        }


        // Create variables and register them to driver
        private void CreateAndRegisterVariables(int register)
        {
            // Create variables
            mStatus = new Int64CommunicationVariable("", "",
                                                     ValueAccess.Read, 0, Guid.Empty);
            // Create list for variables
            var statusitems = new UpdaterItemsList();

            // Create communication informations and asociate variables to them

            var statusaddress = new ModbusHWAddress();

            // Replaces mStatus and mStatusItem with a variable for one holding register and
            // registers it with the driver; every SetMaskValue call, relay toggle and
            // single-register read starts here. The station is realadresamoduluMW240, and
            // Convert.ToByte throws OverflowException outside 0..255.
            statusaddress.StationNumber = Convert.ToByte(realadresamoduluMW240);
            statusaddress.AnalogType = AnalogType.Input;

            // One register is read with the read-holding-registers function.
            statusaddress.ReadFunctionCode = FunctionCode.ReadHoldingRegisters;
            statusaddress.ReadStartingAddress = register;
            statusaddress.ReadQuantityInputs = 1;

            // Writes target the same address with write-multiple-registers, so SetMaskValue writes
            // back exactly the register it read.
            statusaddress.WriteStartingAddress = register;
            statusaddress.WriteFunctionCode = FunctionCode.WritemultipleRegisters;
            mStatus.CommunicationParameters = statusaddress;


            // Create list of variables and add variables and communication info to list
            mStatusItem = new UpdaterItem(mStatus);
            statusitems.Add(mStatusItem);

            // register data to driver
            mDriver.RegisterData(statusitems);

        }


        // Create variables and register them to driver
        private void CreateAndRegisterVariables100(int startadress, int length)
        {

            // Builds length read variables for consecutive registers from startadress and
            // registers them in one list. Item i reads from startadress + i to the end of the
            // block, so its quantity is length - i: for (13, 7), item 0 reads 13..19 and item 6
            // reads only 19. No write function is set on these variables.
            m100Variables = new Int64CommunicationVariable[length];
            var statusitems = new UpdaterItemsList();

            for (int i = 0; i < length; i++)
            {
                // For index 0 a separate mStatus that shares the same address object is created
                // and added first. mStatusItem therefore requests the whole block, and the list
                // holds length + 1 items.
                if (i == 0)
                {
                    mStatus = new Int64CommunicationVariable("M200 Stavy", "", ValueAccess.Read,
                                                            0, Guid.Empty);
                }
                m100Variables[i] = new Int64CommunicationVariable(i.ToString(), "", ValueAccess.Read,
                                                                    0, Guid.Empty);

                var m100address = new ModbusHWAddress
                {
                    StationNumber = Convert.ToByte(realadresamoduluMW240),
                    AnalogType = AnalogType.Input,

                    ReadFunctionCode = FunctionCode.ReadHoldingRegisters,
                    ReadStartingAddress = startadress + i,
                    ReadQuantityInputs = length - i

                };

                if (i == 0)
                {
                    mStatus.CommunicationParameters = m100address;
                    mStatusItem = new UpdaterItem(mStatus);
                    statusitems.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = m100address;
                var m100updateritem = new UpdaterItem(m100Variables[i]);
                statusitems.Add(m100updateritem);

            }

            // register data to driver
            mDriver.RegisterData(statusitems);
        }

        // Set relay value
        private void SetRelayValue(int adress, long mask)
        {


            // Toggles the mask bits of one register: if any of them is set, all are cleared;
            // otherwise all are set. Example: register 9 = 0x0003 with mask 0x0002 becomes 0x0001.
            // Monitor.Enter on the form instance is re-entrant for the same thread and makes other
            // threads locking this form wait until Monitor.Exit.
            Monitor.Enter(this); // ochrana proti blikani pro trend

            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            var value = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                                ValueTransformation.None);
            var ok = ((attributes.Quality & HardwareQuality.NoContact) == HardwareQuality.NoContact);
            if (ok)
            {
                var p = "Set error!";
                const string s = "Set error!";
                var v = MessageBoxButtons.OK;
                var x = MessageBox.Show(p, s, v);
            }
            else
            {

                // True when any bit of mask is set in the value just read.
                if ((value & mask) > 0)
                {
                    value &= ~mask;
                }
                else
                {
                    value |= mask;
                }
                mStatus.SetInt64Value(ValueSelection.NewValue, value, attributes, ValueTransformation.None);
                mDriver.WriteItem(mStatusItem);
                Monitor.Exit(this); //ochrana proti blikani pro trend
            }
        }


        #region Forms

        private void Form200_Load(object sender, EventArgs e)
        {
            // Must come first, because every request uses this value as the station number. The
            // order after it matters too: layout, then identity and address, then the settings
            // read that ends with AllowWrite true, then the summary row, and the timer last, so
            // its Popis updates find the row.
            realadresamoduluMW240 = FormTransferChannel.adress;
            readusermode();
            readsettings();
            readnastaveni();
            createresumedata();
            this.ReadingTimer.Enabled = true;
        }

        // Create data for resume
        private void createresumedata()
        {

            // Summary row for this station. Row 0 holds channel, station, module caption and the
            // count "6"; row 1 holds the six signal names; row 2 holds the live "0"/"1" values the
            // timer writes through Popis at indexes 0..5, in the same order. Popis finds the row
            // by comparing row 0 columns 0 and 1 as strings, so these must stay channel.ToString()
            // and the station's ToString().
            var resumedata = new string[3, 6];
            resumedata[0, 0] = channel.ToString();
            resumedata[0, 1] = realadresamoduluMW240.ToString();
            // LbModul.Text is "Module id:" after a matching module id in readmodule; otherwise it
            // keeps its initial text.
            resumedata[0, 2] = LbModul.Text;
            // "6" equals the number of signal names in row 1.
            resumedata[0, 3] = "6";
            resumedata[1, 0] = "Relay1";
            resumedata[1, 1] = "Relay2";
            resumedata[1, 2] = "DI1";
            resumedata[1, 3] = "DI2";
            resumedata[1, 4] = "LatchDI1";
            resumedata[1, 5] = "LatchDI2";
            FormMain.FormResume.Add(resumedata);
        }

        private void readsettings()
        {
            // Identity first (firmware, then module id), then address and baudrate. The same
            // sequence runs after eeprom initialization and on refresh.
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();

        }

        // Read baudrate
        private void readbaudrate()
        {
            // Register 3, high byte: codes 10..17 map to 1200..115200 baud. Example: 0x0E05 gives
            // code 14, shown as 19200.
            CreateAndRegisterVariables100(3, 1);
            mDriver.UpdateItem(mStatusItem);
            // Reset before decoding, so an earlier red mark does not stick after a valid read.
            CbBaudrate.BackColor = SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);
            br = Convert.ToInt16((longvalue & 0xFF00) >> 8);
            // Any code outside 10..17 leaves the text unchanged, marks the combo red and keeps
            // that code in br. Setting Text on a known code can raise
            // CbBaudrate_SelectedIndexChanged, which writes the same code back to register 3.
            if (br == 10) { CbBaudrate.Text = "1200"; }
            else if (br == 11) { CbBaudrate.Text = "2400"; }
            else if (br == 12) { CbBaudrate.Text = "4800"; }
            else if (br == 13) { CbBaudrate.Text = "9600"; }
            else if (br == 14) { CbBaudrate.Text = "19200"; }
            else if (br == 15) { CbBaudrate.Text = "38400"; }
            else if (br == 16) { CbBaudrate.Text = "57600"; }
            else if (br == 17) { CbBaudrate.Text = "115200"; }
            else
                CbBaudrate.BackColor = Color.Red;

            toolTip1.SetToolTip(this.CbBaudrate, "Set baudrate");
        }

        private void readmodule()
        {
            // Register 0 is compared with a fixed module id. On a match the caption becomes
            // "Module id:" and the field stays grey; otherwise the field turns red. Both branches
            // show the value in decimal followed by hex, for example 255 as "255(FF)".
            CreateAndRegisterVariables100(0, 1);
            mDriver.UpdateItem(mStatusItem);
            var m200data = m100Variables[0].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);


            if (m200data == 61456)
            {
                string[] split = Text.Split(new Char[] { '(' });
                LbModul.Text = "Module id:";
                TbModulHexa.Text = Convert.ToString(m200data) + "(" + string.Format("{0:X}", m200data) + ")";
                this.TbModulHexa.BackColor = SystemColors.Control;
            }
            else
            {
                TbModulHexa.Text = Convert.ToString(m200data) + "(" + string.Format("{0:X}", m200data) + ")";
                this.TbModulHexa.BackColor = Color.Red;
            }

            toolTip1.SetToolTip(this.TbModulHexa, "IDdecimal (IDhexa)");
        }


        private void readfirmware()
        {
            // Reads register 1 as the firmware number. A read whose quality carries Bad shows an
            // error and returns before the list check. Otherwise the value is shown in decimal
            // plus hex, for example 18 as "18 (12)": green when it is in fwlist, red with a
            // warning dialog when it is not.
            CreateAndRegisterVariables100(1, 1);
            mDriver.UpdateItem(mStatusItem);

            var m200data = (int)m100Variables[0].GetInt64(ValueSelection.CurrentValue,
                                                     out attributes, ValueTransformation.None);
            // This check uses ValueQuality.Bad, while SetMaskValue tests
            // HardwareQuality.NoContact.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }

            if (fwlist.Contains(m200data))
            {
                this.TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");

            }
            else
            {
                const string m = "Unsupported version of firmware! Some functions may not be available.";
                const string t = "Unsupported version of firmware!";
                var b = MessageBoxButtons.OK;
                var result = MessageBox.Show(m, t, b);
                this.TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");

            }


            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = Convert.ToString(m200data) + " (" + string.Format("{0:X}", m200data) + ")";

        }

        // user mode select
        private void readusermode()
        {




            // Stations above 1 get the Initialization group disabled, though service mode may
            // still show it.
            if (realadresamoduluMW240 > 1)
            {
                this.GbInitialization.Enabled = false;
            }


            // FormMain.programuser picks the layout. lite is 310 wide and hides the config groups
            // and both resize pictures. service is 640 x 480 and shows the baudrate,
            // initialization and start-action groups. user is 640 x 360 without initialization.
            // Any other value keeps the initial layout, in which those groups and the baudrate
            // fields start hidden.
            if (FormMain.programuser == "lite") // lite
            {
                ChangeFormSize(310, 360);
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbConfig1.Visible = false;
                GbConfig2.Visible = false;
                GbConfig3.Visible = false;
                GbConfig4.Visible = false;
            }
            if (FormMain.programuser == "service") // service
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                GbInitialization.Visible = true;
                groupBox5.Visible = true;
                ChangeFormSize(640, 480);
                PbMinSize.Visible = true;

            }
            if (FormMain.programuser == "user") // user
            {
                LbBaudrate.Visible = true;
                CbBaudrate.Visible = true;
                groupBox5.Visible = true;
                ChangeFormSize(640, 360);
                PbMinSize.Visible = true;
            }

        }

        // closing form
        private void Form200_FormClosed(object sender, FormClosedEventArgs e)
        {

            // The timer stops first, so no tick runs after the summary row is gone. The transfer
            // form then drops this station's block, and the summary row for this channel and
            // station is removed.
            this.ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamoduluMW240);
            var po = new Popis();
            po.Remove(channel, realadresamoduluMW240);

        }

        // Timer tick
        private void tmTick_Tick(object sender, EventArgs e)
        {
            // Live values come from the shared block cache in FormMain.Blocks, not from a new
            // Modbus read. Register 3 gives the connection error flag, register 2 the INIT bit.
            var reg = new Register(channel, realadresamoduluMW240, 3);
            var init = new Register(channel, realadresamoduluMW240, 2);
            var popis = new Popis();
            // ErrorValue is the error flag of the cached block that covers register 3. If no block
            // for this station covers it, the fields keep their default 0 and the status shows
            // Connected.
            if (reg.ErrorValue == 1)
            {

                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {

                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }


            // Bit 0x100 of register 2 is the same INIT flag that readaddress shows.
            if ((init.LongValue & 0x100) == 0)
            {
                toolStripStatusINIT.Visible = false;
            }
            else
            {
                toolStripStatusINIT.Visible = true;
            }

            // Register 10 bits 0x01 and 0x02 drive the relay colours and summary indexes 0 and 1.
            // Update keeps the previous values when no block covers the register, so LongValue
            // would then still hold register 3.
            reg.Update(channel, realadresamoduluMW240, 10);
            if ((reg.LongValue & 1) > 0)
            {
                BtRelay1.BackColor = Color.LightGreen;

                // The last argument is the column in summary row 2, matching Relay1, Relay2, DI1,
                // DI2, LatchDI1 and LatchDI2 at indexes 0..5.
                popis.Update(channel, realadresamoduluMW240, "1", 0);
            }
            else
            {
                // Color.Empty returns the button to its default background.
                BtRelay1.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluMW240, "0", 0);

            }
            if ((reg.LongValue & 2) > 0)
            {
                BtRelay2.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluMW240, "1", 1);
            }
            else
            {
                BtRelay2.BackColor = Color.Empty;
                popis.Update(channel, realadresamoduluMW240, "0", 1);

            }


            // Register 12: bits 0x01/0x02 are DI1/DI2 and bits 0x100/0x200 are the latched states,
            // summary indexes 2..5.
            reg.Update(channel, realadresamoduluMW240, 12);

            if ((reg.LongValue & 1) > 0)
            {


                BtDI1.BackColor = Color.LightGreen;
                popis.Update(channel, realadresamoduluMW240, "1", 2);

            }
            else
            {
                BtDI1.BackColor = Color.Empty;

                popis.Update(channel, realadresamoduluMW240, "0", 2);

            }

            if ((reg.LongValue & 2) > 0)
            {
                BtDI2.BackColor = Color.LightGreen;

                popis.Update(channel, realadresamoduluMW240, "1", 3);

            }
            else
            {
                BtDI2.BackColor = Color.Empty;

                popis.Update(channel, realadresamoduluMW240, "0", 3);

            }



            if ((reg.LongValue & 0x100) > 0)
            {
                BtLatchDI1.BackColor = Color.LightGreen;

                popis.Update(channel, realadresamoduluMW240, "1", 4);

            }
            else
            {
                BtLatchDI1.BackColor = Color.Empty;

                popis.Update(channel, realadresamoduluMW240, "0", 4);

            }

            if ((reg.LongValue & 0x200) > 0)
            {
                BtLatchDI2.BackColor = Color.LightGreen;

                popis.Update(channel, realadresamoduluMW240, "1", 5);

            }
            else
            {
                BtLatchDI2.BackColor = Color.Empty;

                popis.Update(channel, realadresamoduluMW240, "0", 5);

            }
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Eeprom initialization: writes 0x0010 into register 2, reads register 2 back and
            // reports success when bit 0x0400 is set. On success it then re-reads the identity and
            // address fields.
            textBox5.AppendText("");
            textBox5.AppendText("Initializating eeprom...\r\n");
            long m = 0x0010;
            CreateAndRegisterVariables(2);
            var attributes = default(RuntimeValueAttributes);
            m = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                            ValueTransformation.None);

            // The whole register is replaced by 0x0010, not masked, so every other bit of register
            // 2 is written as 0.
            m = 0x0010;


            mStatus.SetInt64Value(ValueSelection.NewValue, m, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);

            // The read-back uses a freshly registered variable followed by UpdateItem.
            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            string s;
            // The Format transformation yields a value whose text Convert.ToInt32 parses below.
            // Text that is not an integer throws FormatException, and this handler does not catch
            // it.
            s = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                           ValueTransformation.Format).ToString();



            // Example: a read-back of 1040 (0x0410) has bit 0x0400 set and counts as OK; 16
            // (0x0010) does not and reports Failed.
            if ((Convert.ToInt32(s) & 0x0400) > 0)
            {

                readsettings();
                textBox5.AppendText("Initialization eeprom: OK!\r\n");

            }
            else
            {
                textBox5.AppendText("Initialization eeprom: Failed!\r\n");
            }
        }

        // Write all to eeprom
        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            WriteAllToEeprom();
        }

        // Set all values to eeprom
        private void WriteAllToEeprom()
        {
            // The timer stays off during the writes and is turned back on before the confirmation
            // dialog.
            ReadingTimer.Enabled = false;
            // Sets bit 0 of register 2 before register 3 is written.
            SetMaskValue(0x0001, 0x0001, 2);

            // Holds the form's monitor while register 3 is read and written, as SetRelayValue
            // does.
            Monitor.Enter(this); // ochrana proti blikani pro trend
            CreateAndRegisterVariables(3);
            mDriver.UpdateItem(mStatusItem);
            var value = mStatus.GetInt64(ValueSelection.CurrentValue, out attributes,
                                               ValueTransformation.None);
            // Register 3 is rebuilt with the baudrate code in the high byte and the new address in
            // the low byte, replacing the value just read. Example: br 13 and address "5" give
            // 0x0D05 (3333). CbNewAddress_TextChanged keeps the text within 1..255, so the address
            // fits the low byte.
            value = (br << 8) + Convert.ToInt16(CbNewAddress.Text);
            mStatus.SetInt64Value(ValueSelection.NewValue, value, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);
            Monitor.Exit(this); //ochrana proti blikani pro trend
            ReadingTimer.Enabled = true;

            var m = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            const string t = "Writing to EEPROM finished";
            var b = MessageBoxButtons.OK;
            var result = MessageBox.Show(m, t, b);

            ReadingTimer.Enabled = true;
        }

        #endregion

        #region Change selected index


        // Change selected index settings
        private void CbRelay1StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Register 8 holds the start actions: bit 0x0001 enables relay 1's action and bit
            // 0x0100 selects on. None clears only the enable bit and leaves the on/off bit as it
            // was. readnastaveni decodes the same bits.
            if (AllowWrite)
            {
                if (CbRelay1StartAction.Text == "None")
                    SetMaskValue(0x0001, 0x0000, 8);
                if (CbRelay1StartAction.Text == "Relay Off")
                    SetMaskValue(0x0101, 0x0001, 8);
                if (CbRelay1StartAction.Text == "Relay On")
                    SetMaskValue(0x0101, 0x0101, 8);
            }
        }
        private void CbRelay2StartAction_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Relay 2 uses bits 0x0002 and 0x0200 of register 8 in the same way.
            if (AllowWrite)
            {
                if (CbRelay2StartAction.Text == "None")
                    SetMaskValue(0x0002, 0x0000, 8);
                if (CbRelay2StartAction.Text == "Relay Off")
                    SetMaskValue(0x0202, 0x0002, 8);
                if (CbRelay2StartAction.Text == "Relay On")
                    SetMaskValue(0x0202, 0x0202, 8);
            }
        }


        // menu items
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which stops the timer and removes this station's entries.
            Close();
        }
        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WriteAllToEeprom();
        }
        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph o = new graph_demo.FormGraph();
            o.Show();
        }

        private void createRegisterFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The register list window receives the module caption, station and channel. The
            // create and open menu items differ only in the last argument.
            var plist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMW240, channel, false);
            plist.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var plist = new FormRegisterList(frmTransfer, LbModul.Text, realadresamoduluMW240, channel, true);
            plist.Show();
        }

        // Refresh - F5 command
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Re-reads identity, address, baudrate and all settings; the timer keeps running
            // meanwhile.
            readsettings();
            readnastaveni();
        }
        private void Form200_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so F5, F8 and F1 reach this handler even
            // when a child control has focus.
            if (e.KeyCode == Keys.F5)
            {
                readsettings();
                readnastaveni();
            }
            if (e.KeyCode == Keys.F8)
            {
                WriteAllToEeprom();
            }
            if (e.KeyCode == Keys.F1)
            {
                // Opens the help file next to the executable at a fixed topic id.
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm", HelpNavigator.TopicId, "400");  //uvodni 

            }
        }

        // Resize window buttons
        private void BtMinSize_Click(object sender, EventArgs e)
        {
            // Shrinks to the 310-wide layout, hides the initialization and config groups, and
            // swaps which resize picture is visible.
            ChangeFormSize(310, 360);


            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;
            GbConfig1.Visible = false;
            GbConfig2.Visible = false;
            GbConfig3.Visible = false;
            GbConfig4.Visible = false;
        }

        private void BtMaxSize_Click(object sender, EventArgs e)
        {
            // Restores 640 x 360. Only service mode gets 640 x 480 and the config and
            // initialization groups back, so in user mode the config groups hidden by the shrink
            // stay hidden.
            ChangeFormSize(640, 360);

            PbMinSize.Visible = true;
            PbMaxSize.Visible = false;

            if (FormMain.programuser == "service")
            {
                ChangeFormSize(640, 480);
                GbInitialization.Visible = true;
                GbConfig1.Visible = true;
                GbConfig2.Visible = true;
                GbConfig3.Visible = true;
                GbConfig4.Visible = true;
            }
        }

        // Reset DI1 latch counter
        private void BtLatchDI1Zero_Click(object sender, EventArgs e)
        {
            // Clears bit 0 of register 10 and sets it again 200 ms later. Thread.Sleep runs on the
            // UI thread, so the window and timer are blocked for about 400 ms.
            SetMaskValue(0x0001, 0x0000, 10);
            System.Threading.Thread.Sleep(200);
            SetMaskValue(0x0001, 0x0001, 10);
            System.Threading.Thread.Sleep(200);
        }

        // Reset DI2 latch counter
        private void BtLatchDI2Zero_Click(object sender, EventArgs e)
        {
            // Same pulse on bit 1 of register 10, for DI2.
            SetMaskValue(0x0002, 0x0000, 10);
            System.Threading.Thread.Sleep(200);
            SetMaskValue(0x0002, 0x0002, 10);
            System.Threading.Thread.Sleep(200);
        }




        // Reset after change
        private void CbLatchStateDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabled clears bit 0x0001 in register 10. Log(0) sets it there and clears the same
            // bit in register 6. Log(1) sets it in both. Each write is followed by a 200 ms pause
            // on the UI thread.
            if (AllowWrite)
            {
                if (CbLatchStateDI1.SelectedIndex == 0)
                {
                    SetMaskValue(0x0001, 0x0000, 10);
                    System.Threading.Thread.Sleep(200);

                }
                if (CbLatchStateDI1.SelectedIndex == 1)
                {
                    SetMaskValue(0x0001, 0x0001, 10);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0001, 0x0000, 6);
                    System.Threading.Thread.Sleep(200);
                }
                if (CbLatchStateDI1.SelectedIndex == 2)
                {
                    SetMaskValue(0x0001, 0x0001, 10);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0001, 0x0001, 6);
                    System.Threading.Thread.Sleep(200);
                }
            }
        }
        // Reset after change
        private void CbLatchStateDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DI2 uses bit 0x0002 of registers 10 and 6 in the same way.
            if (AllowWrite)
            {
                if (CbLatchStateDI2.SelectedIndex == 0)
                {
                    SetMaskValue(0x0002, 0x0000, 10);
                    System.Threading.Thread.Sleep(200);

                }
                if (CbLatchStateDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x0002, 0x0002, 10);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0002, 0x0000, 6);
                    System.Threading.Thread.Sleep(200);
                }
                if (CbLatchStateDI2.SelectedIndex == 2)
                {
                    SetMaskValue(0x0002, 0x0002, 10);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0002, 0x0002, 6);
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        private void CbRelay1OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // None clears the enable bit 0x0100 in register 6. Relay Off and Relay On set that bit
            // and then clear or set bit 0x0001 of register 7. readnastaveni reads the same bits
            // back.
            if (AllowWrite)
            {
                if (CbRelay1OfflineAction.Text == "None")
                {
                    SetMaskValue(0x0100, 0x0000, 6);
                    System.Threading.Thread.Sleep(200);
                }
                if (CbRelay1OfflineAction.Text == "Relay Off")
                {
                    SetMaskValue(0x0100, 0x0100, 6);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0001, 0x0000, 7);
                    System.Threading.Thread.Sleep(200);
                }
                if (CbRelay1OfflineAction.Text == "Relay On")
                {
                    SetMaskValue(0x0100, 0x0100, 6);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0001, 0x0001, 7);
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        private void CbRelay2OfflineAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relay 2 uses bit 0x0200 of register 6 and bit 0x0002 of register 7.
            if (AllowWrite)
            {
                if (CbRelay2OfflineAction.Text == "None")
                {
                    SetMaskValue(0x0200, 0x0000, 6);
                    System.Threading.Thread.Sleep(200);
                }
                if (CbRelay2OfflineAction.Text == "Relay Off")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0002, 0x0000, 7);
                    System.Threading.Thread.Sleep(200);
                }
                if (CbRelay2OfflineAction.Text == "Relay On")
                {
                    SetMaskValue(0x0200, 0x0200, 6);
                    System.Threading.Thread.Sleep(200);
                    SetMaskValue(0x0002, 0x0002, 7);
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        private void CbToggleOutputDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes DI1's toggle pair, bits 0x01 and 0x04 of register 4: index 1 sets the lower
            // bit, index 2 the upper, index 3 both. readconfig then re-reads register 4 so the
            // copy combos' enable states follow. Its own index assignments re-enter these handlers
            // but find AllowWrite false.
            if (AllowWrite)
            {
                if (CbToggleOutputDI1.SelectedIndex == 0)
                {
                    SetMaskValue(0x0005, 0x0000, 4);
                }
                if (CbToggleOutputDI1.SelectedIndex == 1)
                {
                    SetMaskValue(0x0005, 0x0001, 4);
                }
                if (CbToggleOutputDI1.SelectedIndex == 2)
                {
                    SetMaskValue(0x0005, 0x0004, 4);
                }
                if (CbToggleOutputDI1.SelectedIndex == 3)
                {
                    SetMaskValue(0x0005, 0x0005, 4);
                }
                readconfig();
            }
        }

        private void CbToggleOutputDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AllowWrite)
            {
                // DI2's toggle pair is 0x02 and 0x08 (mask 0x000A).
                if (CbToggleOutputDI2.SelectedIndex == 0)
                {
                    SetMaskValue(0x000A, 0x0000, 4);
                }
                if (CbToggleOutputDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x000A, 0x0002, 4);
                }
                if (CbToggleOutputDI2.SelectedIndex == 2)
                {
                    SetMaskValue(0x000A, 0x0008, 4);
                }
                if (CbToggleOutputDI2.SelectedIndex == 3)
                {
                    SetMaskValue(0x000A, 0x000A, 4);
                }
                readconfig();
            }
        }

        private void CbCopyINToOUTDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AllowWrite)
            {
                // The edge-driven copy for DI1 uses bits 0x10 and 0x40 (mask 0x0050) of register
                // 4, with the same index-to-bit rule.
                if (CbCopyInToOutEdgeDI1.SelectedIndex == 0)
                {
                    SetMaskValue(0x0050, 0x0000, 4);
                }
                if (CbCopyInToOutEdgeDI1.SelectedIndex == 1)
                {
                    SetMaskValue(0x0050, 0x0010, 4);
                }
                if (CbCopyInToOutEdgeDI1.SelectedIndex == 2)
                {
                    SetMaskValue(0x0050, 0x0040, 4);
                }
                if (CbCopyInToOutEdgeDI1.SelectedIndex == 3)
                {
                    SetMaskValue(0x0050, 0x0050, 4);
                }
                readconfig();
            }
        }

        private void CbCopyINToOUTDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AllowWrite)
            {
                // DI2's edge-driven pair is 0x20 and 0x80 (mask 0x00A0).
                if (CbCopyInToOutEdgeDI2.SelectedIndex == 0)
                {
                    SetMaskValue(0x00A0, 0x0000, 4);
                }
                if (CbCopyInToOutEdgeDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x00A0, 0x0020, 4);
                }
                if (CbCopyInToOutEdgeDI2.SelectedIndex == 2)
                {
                    SetMaskValue(0x00A0, 0x0080, 4);
                }
                if (CbCopyInToOutEdgeDI2.SelectedIndex == 3)
                {
                    SetMaskValue(0x00A0, 0x00A0, 4);
                }
                readconfig();
            }
        }

        private void CbCopyInToOutLevelDI1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AllowWrite)
            {
                // The level-driven copy for DI1 uses bits 0x100 and 0x400 (mask 0x0500).
                if (CbCopyInToOutLevelDI1.SelectedIndex == 0)
                {
                    SetMaskValue(0x0500, 0x0000, 4);
                }
                if (CbCopyInToOutLevelDI1.SelectedIndex == 1)
                {
                    SetMaskValue(0x0500, 0x0100, 4);
                }
                if (CbCopyInToOutLevelDI1.SelectedIndex == 2)
                {
                    SetMaskValue(0x0500, 0x0400, 4);
                }
                if (CbCopyInToOutLevelDI1.SelectedIndex == 3)
                {
                    SetMaskValue(0x0500, 0x0500, 4);
                }
                readconfig();
            }
        }

        private void CbCopyInToOutLevelDI2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AllowWrite)
            {
                // DI2's level-driven pair is 0x200 and 0x800 (mask 0x0A00).
                if (CbCopyInToOutLevelDI2.SelectedIndex == 0)
                {
                    SetMaskValue(0x0A00, 0x0000, 4);
                }
                if (CbCopyInToOutLevelDI2.SelectedIndex == 1)
                {
                    SetMaskValue(0x0A00, 0x0200, 4);
                }
                if (CbCopyInToOutLevelDI2.SelectedIndex == 2)
                {
                    SetMaskValue(0x0A00, 0x0800, 4);
                }
                if (CbCopyInToOutLevelDI2.SelectedIndex == 3)
                {
                    SetMaskValue(0x0A00, 0x0A00, 4);
                }
                readconfig();
            }
        }

        private void CbEdgeSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AllowWrite)
            {
                // Register 5 bit 0: Rising edge writes 0, Falling edge writes 1.
                if (CbEdgeSettings.SelectedIndex == 0)
                {
                    SetMaskValue(0x0001, 0x0000, 5);
                }
                if (CbEdgeSettings.SelectedIndex == 1)
                {
                    SetMaskValue(0x0001, 0x0001, 5);
                }
            }
        }
        // Check for address or error
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Accepts 1..255. Anything else, including text Convert.ToInt16 cannot parse, shows a
            // warning and restores the station address used for requests.
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    var result = MessageBox.Show("Only number <1 - 255>", "Warning", MessageBoxButtons.OK);
                    CbNewAddress.Text = Convert.ToString(realadresamoduluMW240);
                }
            }
            catch (Exception)
            {
                var result = MessageBox.Show("Only number <1 - 255>", "Warning", MessageBoxButtons.OK);
                CbNewAddress.Text = Convert.ToString(realadresamoduluMW240);
            }
        }

        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the chosen rate to its code 10..17 and writes it into the high byte of register
            // 3, keeping the address byte. Example: "9600" gives 13, written as 0x0D00 under mask
            // 0xFF00. There is no AllowWrite test.
            if (CbBaudrate.Text == "1200") { br = 10; }
            if (CbBaudrate.Text == "2400") { br = 11; }
            if (CbBaudrate.Text == "4800") { br = 12; }
            if (CbBaudrate.Text == "9600") { br = 13; }
            if (CbBaudrate.Text == "19200") { br = 14; }
            if (CbBaudrate.Text == "38400") { br = 15; }
            if (CbBaudrate.Text == "57600") { br = 16; }
            if (CbBaudrate.Text == "115200") { br = 17; }
            // br is at most 17 here, so br << 8 fits in a ushort.
            ushort hovno = (ushort)(br << 8);
            SetMaskValue(0xFF00, hovno, 3);
            CbBaudrate.BackColor = SystemColors.Window;
        }

        // Check for address field
        private void CbNewAddress_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit. Empty, non-numeric or out-of-range text becomes "1" without a
            // message. Setting Text here raises this handler once more with "1", which passes.
            try
            {
                if (Convert.ToInt16(CbNewAddress.Text) > 255 || Convert.ToInt16(CbNewAddress.Text) <= 0)
                {
                    CbNewAddress.Text = "1";
                }
            }
            catch (Exception)
            {
                CbNewAddress.Text = "1";
            }
        }
        #endregion


        #region Buttons

        private void BtRelay1_Click(object sender, EventArgs e)
        {
            // Toggles register 9 bit 0x0001 for relay 1 and bit 0x0002 for relay 2. The button
            // colours come from register 10 in the timer.
            SetRelayValue(0x009, 0x0001);
        }

        private void BtRelay2_Click(object sender, EventArgs e)
        {
            SetRelayValue(0x009, 0x0002);
        }





        private void CbTime_TextChanged(object sender, EventArgs e)
        {
            // Writes on every text change while AllowWrite is true, so typing "12" writes 1 and
            // then 12. Empty text is skipped, so the field can be cleared while typing.
            if (AllowWrite)
            {
                if (CbTime.Text == "") { }
                else
                {
                    try
                    {
                        // The range is tested as a double, but Convert.ToInt64 on the string then
                        // needs an integer. "2.5" passes the check, throws FormatException and
                        // restores lastvalue.
                        if (Convert.ToDouble(CbTime.Text) <= 255 & Convert.ToDouble(CbTime.Text) >= 1)
                        {
                            // The time goes into the high byte of register 7, so "10" becomes
                            // 0x0A00. The 0xFF00 mask keeps the relay bits in the low byte.
                            longvalue = Convert.ToInt64(CbTime.Text) << 8;
                            SetMaskValue(0xFF00, Convert.ToUInt16(longvalue), 7);


                            lastvalue = CbTime.Text;
                        }
                        else
                        {

                            CbTime.Text = lastvalue;


                        }
                    }
                    catch (Exception)
                    {
                        CbTime.Text = lastvalue;

                    }
                }

            }
        }

        private void CbTime_Enter(object sender, EventArgs e)
        {
            lastvalue = CbTime.Text;
        }
        private void CbAllowFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets or clears bit 0x8000 of register 4. There is no AllowWrite test.
            if (CbAllowFunction.Text == "Enable")
            {
                SetMaskValue(0x8000, 0x8000, 4);
            }
            else
            {
                SetMaskValue(0x8000, 0x0000, 4);

            }
        }

        /// <summary>
        /// Enter and Leave both write, so pressing Enter and then leaving the field sends the same
        /// value twice. InitializeComponent creates this box disabled, as it does the other
        /// push-count boxes.
        /// </summary>
        private void TbUpShortPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Convert.ToByte accepts 0..255 and throws otherwise, which leads to the catch
                    // and restores lastvalue. The value goes into the low byte of register 13.
                    var byt = Convert.ToByte(TbUpShortPushes.Text);
                    ushort registerValue = byt;
                    SetMaskValue(0xFF, registerValue, 13);
                    lastvalue = TbUpShortPushes.Text;

                }
                catch
                {
                    const string s = "Only value 0-255";
                    const string l = "Only value 0-255";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbUpShortPushes.Text = lastvalue;
                }
            }
        }
        private void TbUpShortPushes_Enter(object sender, EventArgs e)
        {

            lastvalue = TbUpShortPushes.Text;
        }
        private void TbUpShortPushes_Leave(object sender, EventArgs e)
        {
            try
            {
                var byt = Convert.ToByte(TbUpShortPushes.Text);
                ushort registerValue = byt;
                SetMaskValue(0xFF, registerValue, 13);
                lastvalue = TbUpShortPushes.Text;
            }
            catch
            {
                const string s = "Only value 0-255";
                const string l = "Only value 0-255";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbUpShortPushes.Text = lastvalue;
            }
        }

        private void TbUpLongPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    var byt = Convert.ToByte(TbUpLongPushes.Text);
                    // The long push count goes into the high byte of register 13: 3 becomes 0x0300
                    // under mask 0xFF00.
                    ushort registerValue = (ushort)(byt << 8);
                    SetMaskValue(0xFF00, registerValue, 13);
                    lastvalue = TbUpShortPushes.Text;
                }
                catch
                {
                    const string s = "Only value 0-255";
                    const string l = "Only value 0-255";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbUpLongPushes.Text = lastvalue;
                }
            }
        }
        private void TbUpLongPushes_Enter(object sender, EventArgs e)
        {
            lastvalue = TbUpLongPushes.Text;
        }
        private void TbUpLongPushes_Leave(object sender, EventArgs e)
        {

            try
            {
                var byt = Convert.ToUInt16(TbUpLongPushes.Text);
                ushort registerValue = (ushort)(byt << 8);
                SetMaskValue(0xFF00, registerValue, 13);
                lastvalue = TbUpShortPushes.Text;
            }
            catch
            {
                const string s = "Only value 0-255";
                const string l = "Only value 0-255";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbUpLongPushes.Text = lastvalue;
            }
        }


        private void TbDownShortPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The low byte of register 14 holds the down short pushes.
                    var byt = Convert.ToByte(TbDownShortPushes.Text);
                    ushort registerValue = byt;
                    SetMaskValue(0xFF, registerValue, 14);
                    lastvalue = TbDownShortPushes.Text;
                }
                catch
                {
                    const string s = "Only value 0-255";
                    const string l = "Only value 0-255";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbDownShortPushes.Text = lastvalue;
                }
            }
        }
        private void TbDownShortPushes_Enter(object sender, EventArgs e)
        {

            lastvalue = TbDownShortPushes.Text;
        }
        private void TbDownShortPushes_Leave(object sender, EventArgs e)
        {
            try
            {
                var byt = Convert.ToByte(TbDownShortPushes.Text);
                ushort registerValue = byt;
                SetMaskValue(0xFF, registerValue, 14);
                lastvalue = TbDownShortPushes.Text;
            }
            catch
            {
                const string s = "Only value 0-255";
                const string l = "Only value 0-255";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbDownShortPushes.Text = lastvalue;
            }
        }


        private void TbDownLongPushes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    var byt = Convert.ToByte(TbDownLongPushes.Text);
                    // The high byte of register 14 holds the down long pushes.
                    ushort registerValue = (ushort)(byt << 8);
                    SetMaskValue(0xFF00, registerValue, 14);
                    lastvalue = TbDownLongPushes.Text;
                }
                catch
                {
                    const string s = "Only value 0-255";
                    const string l = "Only value 0-255";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbDownLongPushes.Text = lastvalue;
                }
            }
        }
        private void TbDownLongPushes_Enter(object sender, EventArgs e)
        {
            lastvalue = TbDownLongPushes.Text;
        }
        private void TbDownLongPushes_Leave(object sender, EventArgs e)
        {

            try
            {
                var byt = Convert.ToByte(TbDownLongPushes.Text);
                ushort registerValue = (ushort)(byt << 8);
                SetMaskValue(0xFF00, registerValue, 14);
                lastvalue = TbDownLongPushes.Text;
            }
            catch
            {
                const string s = "Only value 0-255";
                const string l = "Only value 0-255";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbDownLongPushes.Text = lastvalue;
            }
        }




        private void CbManualControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bit 0 of register 16: User writes 0, any other selection writes 1. There is no
            // AllowWrite test, so readsunblind's Text assignment can trigger this write.
            if (CbManualControl.Text=="User")
            {
                SetMaskValue(0x0001, 0x0000, 16);
            }
            else
            {
                SetMaskValue(0x0001, 0x0001, 16);
            }

        }

        private void CbStartAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bits 0 and 1 of register 17: None 0, Up 1, Down 2.
            if (AllowWrite)
            {
                if (CbStartAction.Text == "None")
                {
                    SetMaskValue(0x0003, 0x0000, 17);
                }
                else if (CbStartAction.Text == "Up")
                {
                    SetMaskValue(0x0003, 0x0001, 17);
                }
                else if (CbStartAction.Text == "Down")
                {
                    SetMaskValue(0x0003, 0x0002, 17);
                }
            }
        }

        private void TbPositionCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // On Enter the value is limited to 100 by a double comparison and then must be
                    // a whole byte; a fraction or a negative number throws and restores lastvalue.
                    // It goes into the high byte of register 16, so 50 becomes 0x3200.
                    if (Convert.ToDouble(TbPositionCommand.Text) < 100.001)
                    {
                        ushort b = (ushort)(Convert.ToByte(TbPositionCommand.Text) << 8);
                        SetMaskValue(0xFF00, b, 16);
                        lastvalue = TbPositionCommand.Text;
                    }
                    else
                    {
                        const string s = "Only value 0-100";
                        const string l = "Only value 0-100";
                        var m = MessageBoxButtons.OK;
                        var result = MessageBox.Show(s, l, m);
                        TbPositionCommand.Text = lastvalue;
                    }
                }
                catch
                {
                    const string s = "Only value 0-100";
                    const string l = "Only value 0-100";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbPositionCommand.Text = lastvalue;
                }


            }
        }
        private void TbPositionCommand_Enter(object sender, EventArgs e)
        {
            lastvalue = TbPositionCommand.Text;
        }
        private void TbPositionCommand_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving the field only Convert.ToByte checks the value, so 0..255 is accepted
                // here.
                var byt = Convert.ToByte(TbPositionCommand.Text);
                ushort registerValue = (ushort)(byt << 8);
                SetMaskValue(0xFF00, registerValue, 16);
                lastvalue = TbPositionCommand.Text;
            }
            catch
            {
                const string s = "Only value 0-255";
                const string l = "Only value 0-255";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbPositionCommand.Text = lastvalue;
            }

        }

        private void TbRotationTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The rotation time is stored in tenths in the high byte of register 17: "2.5"
                    // gives 25, written as 0x1900. Parsing uses the current culture's decimal
                    // separator. Convert.ToByte rounds the product and throws when the rounded
                    // value exceeds 255, which restores lastvalue.
                    if (TbRotationTime.Text != "0")
                    {
                        var protoc = Convert.ToByte(Convert.ToDouble(TbRotationTime.Text) * 10);
                        ushort registerValue = (ushort)(protoc << 8);
                        SetMaskValue(0xFF00, registerValue, 17);
                        lastvalue = TbRotationTime.Text;
                    }
                    else
                    {
                        const string s = "Only value 1-25,5";
                        const string l = "Only value 1-25,5";
                        var m = MessageBoxButtons.OK;
                        var result = MessageBox.Show(s, l, m);
                        TbRotationTime.Text = lastvalue;
                    }
                }
                catch
                {
                    const string s = "Only value 1-25,5";
                    const string l = "Only value 1-25,5";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbRotationTime.Text = lastvalue;
                }
            }
        }
        private void TbRotationTime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbRotationTime.Text;
        }
        private void TbRotationTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (TbRotationTime.Text != "0")
                {
                    var protoc = Convert.ToByte(Convert.ToDouble(TbRotationTime.Text) * 10);
                    ushort registerValue = (ushort)(protoc << 8);
                    SetMaskValue(0xFF00, registerValue, 17);
                    lastvalue = TbRotationTime.Text;
                }
                else
                {
                    const string s = "Only value 1-25,5";
                    const string l = "Only value 1-25,5";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbRotationTime.Text = lastvalue;
                }
            }
            catch
            {
                const string s = "Only value 1-25,5";
                const string l = "Only value 1-25,5";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbRotationTime.Text = lastvalue;
            }
        }

        private void TbWholePositionTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The whole position time is a whole number in the low byte of register 18.
                    // The first test rejects only the exact text "0"; Convert.ToByte rejects other
                    // invalid text.
                    if (TbWholePositionTime.Text != "0")
                    {
                        var protoc = Convert.ToByte(TbWholePositionTime.Text);
                        ushort registerValue = protoc;
                        SetMaskValue(0xFF, registerValue, 18);
                        lastvalue = TbWholePositionTime.Text;
                    }
                    else
                    {
                        const string s = "Only value 1-255";
                        const string l = "Only value 1-255";
                        var m = MessageBoxButtons.OK;
                        var result = MessageBox.Show(s, l, m);
                        TbWholePositionTime.Text = lastvalue;
                    }
                }
                catch
                {
                    const string s = "Only value 1-255";
                    const string l = "Only value 1-255";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbWholePositionTime.Text = lastvalue;
                }
            }
        }
        private void TbWholePositionTime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbWholePositionTime.Text;

        }
        private void TbWholePositionTime_Leave(object sender, EventArgs e)
        {

            try
            {
                if (TbWholePositionTime.Text != "0")
                {
                    var protoc = Convert.ToByte(TbWholePositionTime.Text);
                    ushort registerValue = protoc;
                    SetMaskValue(0xFF, registerValue, 18);
                    lastvalue = TbWholePositionTime.Text;
                }
                else
                {
                    const string s = "Only value 1-255";
                    const string l = "Only value 1-255";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbWholePositionTime.Text = lastvalue;
                }
            }
            catch
            {
                const string s = "Only value 1-255";
                const string l = "Only value 1-255";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbWholePositionTime.Text = lastvalue;

            }
        }

        private void TbSwitchShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The switch short time, in tenths, goes into the high byte of register 18:
                    // "0.3" gives 3, written as 0x0300.
                    if (TbSwitchShortTime.Text != "0")
                    {
                        var protoc = Convert.ToByte(Convert.ToDouble(TbSwitchShortTime.Text) * 10);
                        ushort registerValue = (ushort)(protoc << 8);
                        SetMaskValue(0xFF00, registerValue, 18);
                        lastvalue = TbSwitchShortTime.Text;
                    }
                    else
                    {
                        const string s = "Only value 0,1-25,5";
                        const string l = "Only value 0,1-25,5";
                        var m = MessageBoxButtons.OK;
                        var result = MessageBox.Show(s, l, m);
                        TbSwitchShortTime.Text = lastvalue;
                    }
                }
                catch
                {
                    const string s = "Only value 0,1-25,5";
                    const string l = "Only value 0,1-25,5";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbSwitchShortTime.Text = lastvalue;
                }
            }
        }
        private void TbSwitchShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = TbSwitchShortTime.Text;
        }
        private void TbSwitchShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (TbSwitchShortTime.Text != "0")
                {
                    var protoc = Convert.ToByte(Convert.ToDouble(TbSwitchShortTime.Text) * 10);
                    ushort registerValue = (ushort)(protoc << 8);
                    SetMaskValue(0xFF00, registerValue, 18);
                    lastvalue = TbSwitchShortTime.Text;
                }
                else
                {
                    const string s = "Only value 0,1-25,5";
                    const string l = "Only value 0,1-25,5";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbSwitchShortTime.Text = lastvalue;
                }
            }
            catch
            {
                const string s = "Only value 0,1-25,5";
                const string l = "Only value 0,1-25,5";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbSwitchShortTime.Text = lastvalue;
            }
        }

        private void MoveShortTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // The move short time, in tenths, goes into the low byte of register 19: "1.2"
                    // gives 12.
                    if (MoveShortTime.Text != "0")
                    {
                        var protoc = Convert.ToByte(Convert.ToDouble(MoveShortTime.Text) * 10);
                        ushort registerValue = protoc;
                        SetMaskValue(0xFF, registerValue, 19);
                        lastvalue = MoveShortTime.Text;
                    }
                    else
                    {
                        const string s = "Only value 0,1-25,5";
                        const string l = "Only value 0,1-25,5";
                        var m = MessageBoxButtons.OK;
                        var result = MessageBox.Show(s, l, m);
                        MoveShortTime.Text = lastvalue;
                    }
                }
                catch
                {
                    const string s = "Only value 0,1-25,5";
                    const string l = "Only value 0,1-25,5";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    MoveShortTime.Text = lastvalue;
                }
            }
        }
        private void MoveShortTime_Enter(object sender, EventArgs e)
        {
            lastvalue = MoveShortTime.Text;
        }
        private void MoveShortTime_Leave(object sender, EventArgs e)
        {
            try
            {
                if (MoveShortTime.Text != "0")
                {
                    var protoc = Convert.ToByte(Convert.ToDouble(MoveShortTime.Text) * 10);
                    ushort registerValue = protoc;
                    SetMaskValue(0xFF, registerValue, 19);
                    lastvalue = MoveShortTime.Text;
                }
                else
                {
                    const string s = "Only value 1-255";
                    const string l = "Only value 1-255";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    MoveShortTime.Text = lastvalue;
                }

            }
            catch
            {
                const string s = "Only value 1-255";
                const string l = "Only value 1-255";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                MoveShortTime.Text = lastvalue;

            }
        }

        private void TbWaitTimeUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // On Enter the wait time must be above 0 and at most 3.0. It goes in tenths
                    // into the high byte of register 19, so "1.5" gives 15, written as 0x0F00.
                    if (Convert.ToDouble(TbWaitTimeUpDown.Text) > 0 & Convert.ToDouble(TbWaitTimeUpDown.Text) < 3.001)
                    {
                        var protoc = Convert.ToByte(Convert.ToDouble(TbWaitTimeUpDown.Text) * 10);
                        ushort registerValue = (ushort)(protoc << 8);
                        SetMaskValue(0xFF00, registerValue, 19);
                        lastvalue = TbWaitTimeUpDown.Text;
                    }
                    else
                    {
                        const string s = "Only value 0,1-3,0";
                        const string l = "Only value 0,1-3,0";
                        var m = MessageBoxButtons.OK;
                        var result = MessageBox.Show(s, l, m);
                        TbWaitTimeUpDown.Text = lastvalue;
                    }
                }
                catch
                {
                    const string s = "Only value 0,1-3,0";
                    const string l = "Only value 0,1-3,0";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbWaitTimeUpDown.Text = lastvalue;
                }
            }
        }
        private void TbWaitTimeUpDown_Enter(object sender, EventArgs e)
        {
            lastvalue = TbWaitTimeUpDown.Text;
        }
        private void TbWaitTimeUpDown_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving the field only the text "0" is rejected, so values up to 25.5 pass
                // Convert.ToByte here.
                if (TbWaitTimeUpDown.Text != "0")
                {
                    var protoc = Convert.ToByte(Convert.ToDouble(TbWaitTimeUpDown.Text) * 10);
                    ushort registerValue = (ushort)(protoc << 8);
                    SetMaskValue(0xFF00, registerValue, 19);
                    lastvalue = TbWaitTimeUpDown.Text;
                }
                else
                {
                    const string s = "Only value 0,1-3,0";
                    const string l = "Only value 0,1-3,0";
                    var m = MessageBoxButtons.OK;
                    var result = MessageBox.Show(s, l, m);
                    TbWaitTimeUpDown.Text = lastvalue;
                }
            }
            catch
            {
                const string s = "Only value 0,1-3,0";
                const string l = "Only value 0,1-3,0";
                var m = MessageBoxButtons.OK;
                var result = MessageBox.Show(s, l, m);
                TbWaitTimeUpDown.Text = lastvalue;

            }
        }
        #endregion



        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every tab switch re-reads the Function and Sun blind registers from the device. Both
            // methods bracket their control updates with AllowWrite.
            readconfig();
            readsunblind();
        }

        private void ChangeFormSize(int width, int height)
        {
            // Setting the minimum and maximum to the same size fixes the window size.
            // FormMain.BorderWidth is added to the width only.
            MinimumSize = new Size(width + FormMain.BorderWidth, height);
            MaximumSize = MinimumSize;
            Size = MinimumSize;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the timer and tooltip through their container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its items and position, and wires the event handlers used
        /// above. The combo item order fixes the SelectedIndex values that the read and write
        /// methods rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_F010_fw_0018));
            this.groupBox1 = new GroupBox();
            this.LbRelay2 = new Label();
            this.LbRelay1 = new Label();
            this.BtRelay2 = new Button();
            this.BtRelay1 = new Button();
            this.PbMinSize = new PictureBox();
            this.PbMaxSize = new PictureBox();
            this.BtDI1 = new Button();
            this.BtDI2 = new Button();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.CbRelay1StartAction = new ComboBox();
            this.CbRelay2StartAction = new ComboBox();
            this.toolTip1 = new ToolTip(this.components);
            this.CbBaudrate = new ComboBox();
            this.CbNewAddress = new ComboBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.textBox5 = new TextBox();
            this.GbInitialization = new GroupBox();
            this.BtInicialization = new Button();
            this.groupBox4 = new GroupBox();
            this.TbAddress = new Label();
            this.BtWriteAllToEeprom = new Button();
            this.TbFirmwareHex = new Label();
            this.LbModul = new Label();
            this.TbModulHexa = new Label();
            this.LbAddress = new Label();
            this.LbBaudrate = new Label();
            this.LbFirmware = new Label();
            this.LbNewAddress = new Label();
            this.groupBox5 = new GroupBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.menuStrip1 = new MenuStrip();
            this.mainToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new ToolStripMenuItem();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.toolsToolStripMenuItem = new ToolStripMenuItem();
            this.graphToolStripMenuItem = new ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusSTATUS = new ToolStripStatusLabel();
            this.toolStripStatusINIT = new ToolStripStatusLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.CbToggleOutputDI2 = new ComboBox();
            this.CbToggleOutputDI1 = new ComboBox();
            this.groupBox2 = new GroupBox();
            this.label27 = new Label();
            this.CbTime = new ComboBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.CbRelay1OfflineAction = new ComboBox();
            this.CbRelay2OfflineAction = new ComboBox();
            this.groupBox6 = new GroupBox();
            this.LbRelay4 = new Label();
            this.LbRelay3 = new Label();
            this.GbConfig1 = new GroupBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.GbConfig2 = new GroupBox();
            this.CbCopyInToOutEdgeDI1 = new ComboBox();
            this.CbCopyInToOutEdgeDI2 = new ComboBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.GbConfig3 = new GroupBox();
            this.CbCopyInToOutLevelDI1 = new ComboBox();
            this.CbCopyInToOutLevelDI2 = new ComboBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.GbConfig4 = new GroupBox();
            this.CbEdgeSettings = new ComboBox();
            this.groupBox11 = new GroupBox();
            this.CbLatchStateDI1 = new ComboBox();
            this.CbLatchStateDI2 = new ComboBox();
            this.label20 = new Label();
            this.label15 = new Label();
            this.groupBox12 = new GroupBox();
            this.BtLatchDI2 = new Button();
            this.BtLatchDI1 = new Button();
            this.BtLatchDI2Zero = new Button();
            this.BtLatchDI1Zero = new Button();
            this.tabControl1 = new TabControl();
            this.tabPageRelayAction = new TabPage();
            this.tabPageLatch = new TabPage();
            this.tabPageFunction = new TabPage();
            this.tabPage1 = new TabPage();
            this.label32 = new Label();
            this.label31 = new Label();
            this.label30 = new Label();
            this.label33 = new Label();
            this.label29 = new Label();
            this.label28 = new Label();
            this.CbAllowFunction = new ComboBox();
            this.CbManualControl = new ComboBox();
            this.label18 = new Label();
            this.CbStartAction = new ComboBox();
            this.TbWaitTimeUpDown = new TextBox();
            this.MoveShortTime = new TextBox();
            this.TbSwitchShortTime = new TextBox();
            this.TbWholePositionTime = new TextBox();
            this.TbRotationTime = new TextBox();
            this.TbPositionCommand = new TextBox();
            this.TbActualPosition = new TextBox();
            this.label24 = new Label();
            this.TbDownLongPushes = new TextBox();
            this.label23 = new Label();
            this.label22 = new Label();
            this.TbUpLongPushes = new TextBox();
            this.label21 = new Label();
            this.TbDownShortPushes = new TextBox();
            this.label19 = new Label();
            this.label17 = new Label();
            this.TbUpShortPushes = new TextBox();
            this.label16 = new Label();
            this.label12 = new Label();
            this.label4 = new Label();
            this.label11 = new Label();
            this.label26 = new Label();
            this.label25 = new Label();
            this.label3 = new Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.GbConfig1.SuspendLayout();
            this.GbConfig2.SuspendLayout();
            this.GbConfig3.SuspendLayout();
            this.GbConfig4.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageRelayAction.SuspendLayout();
            this.tabPageLatch.SuspendLayout();
            this.tabPageFunction.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.LbRelay2);
            this.groupBox1.Controls.Add(this.LbRelay1);
            this.groupBox1.Controls.Add(this.BtRelay2);
            this.groupBox1.Controls.Add(this.BtRelay1);
            this.groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Location = new Point(159, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(150, 102);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Digital outputs";
            // 
            // LbRelay2
            // 
            this.LbRelay2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay2.Location = new Point(6, 40);
            this.LbRelay2.Name = "LbRelay2";
            this.LbRelay2.Size = new Size(41, 13);
            this.LbRelay2.TabIndex = 0;
            this.LbRelay2.Text = "Relay2";
            // 
            // LbRelay1
            // 
            this.LbRelay1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay1.Location = new Point(6, 19);
            this.LbRelay1.Name = "LbRelay1";
            this.LbRelay1.Size = new Size(41, 13);
            this.LbRelay1.TabIndex = 0;
            this.LbRelay1.Text = "Relay1";
            // 
            // BtRelay2
            // 
            this.BtRelay2.BackColor = SystemColors.Control;
            this.BtRelay2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay2.ForeColor = SystemColors.ControlText;
            this.BtRelay2.Location = new Point(74, 37);
            this.BtRelay2.Name = "BtRelay2";
            this.BtRelay2.Size = new Size(70, 21);
            this.BtRelay2.TabIndex = 11;
            this.BtRelay2.Text = "Relay 2";
            this.toolTip1.SetToolTip(this.BtRelay2, "Switch relay");
            this.BtRelay2.UseVisualStyleBackColor = false;
            this.BtRelay2.Click += new EventHandler(this.BtRelay2_Click);
            // 
            // BtRelay1
            // 
            this.BtRelay1.BackColor = SystemColors.Control;
            this.BtRelay1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtRelay1.ForeColor = SystemColors.ControlText;
            this.BtRelay1.Location = new Point(74, 16);
            this.BtRelay1.Name = "BtRelay1";
            this.BtRelay1.Size = new Size(70, 21);
            this.BtRelay1.TabIndex = 10;
            this.BtRelay1.Text = "Relay 1";
            this.toolTip1.SetToolTip(this.BtRelay1, "Switch relay");
            this.BtRelay1.UseVisualStyleBackColor = false;
            this.BtRelay1.Click += new EventHandler(this.BtRelay1_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new Point(127, 133);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new Size(21, 21);
            this.PbMinSize.TabIndex = 37;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new EventHandler(this.BtMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new Point(127, 133);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new Size(21, 21);
            this.PbMaxSize.TabIndex = 37;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new EventHandler(this.BtMaxSize_Click);
            // 
            // BtDI1
            // 
            this.BtDI1.BackColor = SystemColors.Control;
            this.BtDI1.FlatStyle = FlatStyle.Flat;
            this.BtDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtDI1.ForeColor = SystemColors.ControlText;
            this.BtDI1.Location = new Point(74, 21);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new Size(70, 21);
            this.BtDI1.TabIndex = 12;
            this.BtDI1.Text = "DI1";
            this.toolTip1.SetToolTip(this.BtDI1, "DI1");
            this.BtDI1.UseVisualStyleBackColor = false;
            // 
            // BtDI2
            // 
            this.BtDI2.BackColor = SystemColors.Control;
            this.BtDI2.FlatStyle = FlatStyle.Flat;
            this.BtDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtDI2.ForeColor = SystemColors.ControlText;
            this.BtDI2.Location = new Point(74, 42);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new Size(70, 21);
            this.BtDI2.TabIndex = 13;
            this.BtDI2.Text = "DI2";
            this.toolTip1.SetToolTip(this.BtDI2, "DI2");
            this.BtDI2.UseVisualStyleBackColor = false;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 500;
            this.ReadingTimer.Tick += new EventHandler(this.tmTick_Tick);
            // 
            // CbRelay1StartAction
            // 
            this.CbRelay1StartAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRelay1StartAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRelay1StartAction.FormattingEnabled = true;
            this.CbRelay1StartAction.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.CbRelay1StartAction.Location = new Point(74, 17);
            this.CbRelay1StartAction.Name = "CbRelay1StartAction";
            this.CbRelay1StartAction.Size = new Size(70, 21);
            this.CbRelay1StartAction.TabIndex = 26;
            this.toolTip1.SetToolTip(this.CbRelay1StartAction, "Start action");
            this.CbRelay1StartAction.SelectedIndexChanged += new EventHandler(this.CbRelay1StartAction_SelectedIndexChanged);
            // 
            // CbRelay2StartAction
            // 
            this.CbRelay2StartAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRelay2StartAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRelay2StartAction.FormattingEnabled = true;
            this.CbRelay2StartAction.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.CbRelay2StartAction.Location = new Point(74, 38);
            this.CbRelay2StartAction.Name = "CbRelay2StartAction";
            this.CbRelay2StartAction.Size = new Size(70, 21);
            this.CbRelay2StartAction.TabIndex = 27;
            this.toolTip1.SetToolTip(this.CbRelay2StartAction, "Start action");
            this.CbRelay2StartAction.SelectedIndexChanged += new EventHandler(this.CbRelay2StartAction_SelectedIndexChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 4000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = FlatStyle.Flat;
            this.CbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbBaudrate.FormattingEnabled = true;
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Location = new Point(75, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new Size(69, 21);
            this.CbBaudrate.TabIndex = 19;
            this.toolTip1.SetToolTip(this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
            this.CbBaudrate.Visible = false;
            this.CbBaudrate.SelectedIndexChanged += new EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = FlatStyle.Flat;
            this.CbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbNewAddress.FormattingEnabled = true;
            this.CbNewAddress.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.CbNewAddress.Location = new Point(76, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new Size(69, 21);
            this.CbNewAddress.TabIndex = 18;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.TextChanged += new EventHandler(this.CbNewAddress_TextChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // textBox5
            // 
            this.textBox5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.textBox5.Location = new Point(6, 19);
            this.textBox5.Multiline = true;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(475, 85);
            this.textBox5.TabIndex = 0;
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInicialization);
            this.GbInitialization.Controls.Add(this.textBox5);
            this.GbInitialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new Point(3, 297);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new Size(637, 110);
            this.GbInitialization.TabIndex = 5;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // BtInicialization
            // 
            this.BtInicialization.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtInicialization.Location = new Point(487, 81);
            this.BtInicialization.Name = "BtInicialization";
            this.BtInicialization.Size = new Size(144, 23);
            this.BtInicialization.TabIndex = 35;
            this.BtInicialization.Text = "Initialization";
            this.BtInicialization.UseVisualStyleBackColor = true;
            this.BtInicialization.Click += new EventHandler(this.button13_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TbAddress);
            this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox4.Controls.Add(this.TbFirmwareHex);
            this.groupBox4.Controls.Add(this.LbModul);
            this.groupBox4.Controls.Add(this.TbModulHexa);
            this.groupBox4.Controls.Add(this.CbBaudrate);
            this.groupBox4.Controls.Add(this.LbAddress);
            this.groupBox4.Controls.Add(this.LbBaudrate);
            this.groupBox4.Controls.Add(this.LbFirmware);
            this.groupBox4.Controls.Add(this.CbNewAddress);
            this.groupBox4.Controls.Add(this.LbNewAddress);
            this.groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.Location = new Point(3, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(150, 264);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = BorderStyle.Fixed3D;
            this.TbAddress.Location = new Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new Size(69, 21);
            this.TbAddress.TabIndex = 163;
            this.TbAddress.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 20;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new Size(69, 21);
            this.TbFirmwareHex.TabIndex = 162;
            this.TbFirmwareHex.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = SystemColors.ControlText;
            this.LbModul.Location = new Point(6, 17);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new Size(45, 13);
            this.LbModul.TabIndex = 0;
            this.LbModul.Text = "Module:";
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new Size(69, 21);
            this.TbModulHexa.TabIndex = 161;
            this.TbModulHexa.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = SystemColors.ControlText;
            this.LbAddress.Location = new Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new Size(48, 13);
            this.LbAddress.TabIndex = 0;
            this.LbAddress.Text = "Address:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new Size(53, 13);
            this.LbBaudrate.TabIndex = 0;
            this.LbBaudrate.Text = "Baudrate:";
            this.LbBaudrate.Visible = false;
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = SystemColors.ControlText;
            this.LbFirmware.Location = new Point(6, 40);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new Size(52, 13);
            this.LbFirmware.TabIndex = 0;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new Size(72, 13);
            this.LbNewAddress.TabIndex = 0;
            this.LbNewAddress.Text = "New address:";
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = Color.Transparent;
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.CbRelay1StartAction);
            this.groupBox5.Controls.Add(this.CbRelay2StartAction);
            this.groupBox5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox5.Location = new Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(150, 102);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Start action";
            this.groupBox5.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new Point(5, 20);
            this.label13.Name = "label13";
            this.label13.Size = new Size(43, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Relay 1";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label14.Location = new Point(5, 41);
            this.label14.Name = "label14";
            this.label14.Size = new Size(43, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Relay 2";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.mainToolStripMenuItem, this.toolsToolStripMenuItem });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(644, 24);
            this.menuStrip1.TabIndex = 118;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.refreshToolStripMenuItem, this.writeAllToEepromToolStripMenuItem, this.closeToolStripMenuItem });
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new Size(46, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new Size(202, 26);
            this.refreshToolStripMenuItem.Text = "Refresh (F5)";
            this.refreshToolStripMenuItem.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new Size(202, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom (F8)";
            this.writeAllToEepromToolStripMenuItem.Click += new EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new Size(202, 26);
            this.closeToolStripMenuItem.Text = "Close (Alt+F4)";
            this.closeToolStripMenuItem.Click += new EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.graphToolStripMenuItem, this.createRegisterFileToolStripMenuItem, this.openSettingFileToolStripMenuItem });
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new Size(172, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new Size(172, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new Size(172, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusSTATUS, this.toolStripStatusINIT, this.toolStripProgressBar1 });
            this.statusStrip1.Location = new Point(0, 417);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(644, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 119;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.Image = ((Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new Size(58, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Image = ((Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new Size(44, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 12;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // CbToggleOutputDI2
            // 
            this.CbToggleOutputDI2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbToggleOutputDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbToggleOutputDI2.FormattingEnabled = true;
            this.CbToggleOutputDI2.Items.AddRange(new object[] { "None", "Relay2 On", "Relay1 On", "Relay1+Relay2 On " });
            this.CbToggleOutputDI2.Location = new Point(44, 64);
            this.CbToggleOutputDI2.Name = "CbToggleOutputDI2";
            this.CbToggleOutputDI2.Size = new Size(100, 21);
            this.CbToggleOutputDI2.TabIndex = 23;
            this.CbToggleOutputDI2.SelectedIndexChanged += new EventHandler(this.CbToggleOutputDI2_SelectedIndexChanged);
            // 
            // CbToggleOutputDI1
            // 
            this.CbToggleOutputDI1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbToggleOutputDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbToggleOutputDI1.FormattingEnabled = true;
            this.CbToggleOutputDI1.Items.AddRange(new object[] { "None", "Relay1 On", "Relay2 On", "Relay1+Relay2 On " });
            this.CbToggleOutputDI1.Location = new Point(44, 43);
            this.CbToggleOutputDI1.Name = "CbToggleOutputDI1";
            this.CbToggleOutputDI1.Size = new Size(100, 21);
            this.CbToggleOutputDI1.TabIndex = 22;
            this.CbToggleOutputDI1.SelectedIndexChanged += new EventHandler(this.CbToggleOutputDI1_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.CbTime);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.CbRelay1OfflineAction);
            this.groupBox2.Controls.Add(this.CbRelay2OfflineAction);
            this.groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new Point(162, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(150, 102);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Offline action";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label27.Location = new Point(5, 65);
            this.label27.Name = "label27";
            this.label27.Size = new Size(30, 13);
            this.label27.TabIndex = 41;
            this.label27.Text = "Time";
            // 
            // CbTime
            // 
            this.CbTime.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbTime.FormattingEnabled = true;
            this.CbTime.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.CbTime.Location = new Point(74, 62);
            this.CbTime.Name = "CbTime";
            this.CbTime.Size = new Size(70, 21);
            this.CbTime.TabIndex = 42;
            this.CbTime.TextChanged += new EventHandler(this.CbTime_TextChanged);
            this.CbTime.Enter += new EventHandler(this.CbTime_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new Point(5, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Relay 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(5, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(43, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Relay 2";
            // 
            // CbRelay1OfflineAction
            // 
            this.CbRelay1OfflineAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRelay1OfflineAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRelay1OfflineAction.FormattingEnabled = true;
            this.CbRelay1OfflineAction.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.CbRelay1OfflineAction.Location = new Point(74, 17);
            this.CbRelay1OfflineAction.Name = "CbRelay1OfflineAction";
            this.CbRelay1OfflineAction.Size = new Size(70, 21);
            this.CbRelay1OfflineAction.TabIndex = 26;
            this.CbRelay1OfflineAction.SelectedIndexChanged += new EventHandler(this.CbRelay1OfflineAction_SelectedIndexChanged);
            // 
            // CbRelay2OfflineAction
            // 
            this.CbRelay2OfflineAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbRelay2OfflineAction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbRelay2OfflineAction.FormattingEnabled = true;
            this.CbRelay2OfflineAction.Items.AddRange(new object[] { "None", "Relay Off", "Relay On" });
            this.CbRelay2OfflineAction.Location = new Point(74, 38);
            this.CbRelay2OfflineAction.Name = "CbRelay2OfflineAction";
            this.CbRelay2OfflineAction.Size = new Size(70, 21);
            this.CbRelay2OfflineAction.TabIndex = 27;
            this.CbRelay2OfflineAction.SelectedIndexChanged += new EventHandler(this.CbRelay2OfflineAction_SelectedIndexChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = Color.Transparent;
            this.groupBox6.Controls.Add(this.PbMinSize);
            this.groupBox6.Controls.Add(this.PbMaxSize);
            this.groupBox6.Controls.Add(this.BtDI1);
            this.groupBox6.Controls.Add(this.BtDI2);
            this.groupBox6.Controls.Add(this.LbRelay4);
            this.groupBox6.Controls.Add(this.LbRelay3);
            this.groupBox6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox6.Location = new Point(159, 135);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(150, 156);
            this.groupBox6.TabIndex = 120;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Digital inputs";
            // 
            // LbRelay4
            // 
            this.LbRelay4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay4.Location = new Point(6, 45);
            this.LbRelay4.Name = "LbRelay4";
            this.LbRelay4.Size = new Size(41, 13);
            this.LbRelay4.TabIndex = 0;
            this.LbRelay4.Text = "DI2";
            // 
            // LbRelay3
            // 
            this.LbRelay3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.LbRelay3.Location = new Point(6, 24);
            this.LbRelay3.Name = "LbRelay3";
            this.LbRelay3.Size = new Size(41, 13);
            this.LbRelay3.TabIndex = 0;
            this.LbRelay3.Text = "DI1";
            // 
            // GbConfig1
            // 
            this.GbConfig1.BackColor = Color.Transparent;
            this.GbConfig1.Controls.Add(this.CbToggleOutputDI1);
            this.GbConfig1.Controls.Add(this.CbToggleOutputDI2);
            this.GbConfig1.Controls.Add(this.label6);
            this.GbConfig1.Controls.Add(this.label5);
            this.GbConfig1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbConfig1.Location = new Point(3, 5);
            this.GbConfig1.Name = "GbConfig1";
            this.GbConfig1.Size = new Size(150, 102);
            this.GbConfig1.TabIndex = 121;
            this.GbConfig1.TabStop = false;
            this.GbConfig1.Text = "Toggle output if rising or falling edge at input";
            // 
            // label6
            // 
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new Point(5, 67);
            this.label6.Name = "label6";
            this.label6.Size = new Size(25, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "DI2";
            // 
            // label5
            // 
            this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new Point(5, 46);
            this.label5.Name = "label5";
            this.label5.Size = new Size(25, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "DI1";
            // 
            // GbConfig2
            // 
            this.GbConfig2.BackColor = Color.Transparent;
            this.GbConfig2.Controls.Add(this.CbCopyInToOutEdgeDI1);
            this.GbConfig2.Controls.Add(this.CbCopyInToOutEdgeDI2);
            this.GbConfig2.Controls.Add(this.label8);
            this.GbConfig2.Controls.Add(this.label7);
            this.GbConfig2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbConfig2.Location = new Point(159, 5);
            this.GbConfig2.Name = "GbConfig2";
            this.GbConfig2.Size = new Size(150, 102);
            this.GbConfig2.TabIndex = 121;
            this.GbConfig2.TabStop = false;
            this.GbConfig2.Text = "Copy input to output (edge/driven)";
            // 
            // CbCopyInToOutEdgeDI1
            // 
            this.CbCopyInToOutEdgeDI1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbCopyInToOutEdgeDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbCopyInToOutEdgeDI1.FormattingEnabled = true;
            this.CbCopyInToOutEdgeDI1.Items.AddRange(new object[] { "None", "Relay1 On", "Relay2 On", "Relay1+Relay2 On " });
            this.CbCopyInToOutEdgeDI1.Location = new Point(44, 43);
            this.CbCopyInToOutEdgeDI1.Name = "CbCopyInToOutEdgeDI1";
            this.CbCopyInToOutEdgeDI1.Size = new Size(100, 21);
            this.CbCopyInToOutEdgeDI1.TabIndex = 22;
            this.CbCopyInToOutEdgeDI1.SelectedIndexChanged += new EventHandler(this.CbCopyINToOUTDI1_SelectedIndexChanged);
            // 
            // CbCopyInToOutEdgeDI2
            // 
            this.CbCopyInToOutEdgeDI2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbCopyInToOutEdgeDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbCopyInToOutEdgeDI2.FormattingEnabled = true;
            this.CbCopyInToOutEdgeDI2.Items.AddRange(new object[] { "None", "Relay2 On", "Relay1 On", "Relay1+Relay2 On " });
            this.CbCopyInToOutEdgeDI2.Location = new Point(44, 64);
            this.CbCopyInToOutEdgeDI2.Name = "CbCopyInToOutEdgeDI2";
            this.CbCopyInToOutEdgeDI2.Size = new Size(100, 21);
            this.CbCopyInToOutEdgeDI2.TabIndex = 23;
            this.CbCopyInToOutEdgeDI2.SelectedIndexChanged += new EventHandler(this.CbCopyINToOUTDI2_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new Point(6, 67);
            this.label8.Name = "label8";
            this.label8.Size = new Size(25, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "DI2";
            // 
            // label7
            // 
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new Point(6, 46);
            this.label7.Name = "label7";
            this.label7.Size = new Size(25, 14);
            this.label7.TabIndex = 0;
            this.label7.Text = "DI1";
            // 
            // GbConfig3
            // 
            this.GbConfig3.BackColor = Color.Transparent;
            this.GbConfig3.Controls.Add(this.CbCopyInToOutLevelDI1);
            this.GbConfig3.Controls.Add(this.CbCopyInToOutLevelDI2);
            this.GbConfig3.Controls.Add(this.label10);
            this.GbConfig3.Controls.Add(this.label9);
            this.GbConfig3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbConfig3.Location = new Point(3, 113);
            this.GbConfig3.Name = "GbConfig3";
            this.GbConfig3.Size = new Size(150, 102);
            this.GbConfig3.TabIndex = 121;
            this.GbConfig3.TabStop = false;
            this.GbConfig3.Text = "Copy input to output (level driven)";
            // 
            // CbCopyInToOutLevelDI1
            // 
            this.CbCopyInToOutLevelDI1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbCopyInToOutLevelDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbCopyInToOutLevelDI1.FormattingEnabled = true;
            this.CbCopyInToOutLevelDI1.Items.AddRange(new object[] { "None", "Relay1 On", "Relay2 On", "Relay1+Relay2 On " });
            this.CbCopyInToOutLevelDI1.Location = new Point(42, 43);
            this.CbCopyInToOutLevelDI1.Name = "CbCopyInToOutLevelDI1";
            this.CbCopyInToOutLevelDI1.Size = new Size(100, 21);
            this.CbCopyInToOutLevelDI1.TabIndex = 22;
            this.CbCopyInToOutLevelDI1.SelectedIndexChanged += new EventHandler(this.CbCopyInToOutLevelDI1_SelectedIndexChanged);
            // 
            // CbCopyInToOutLevelDI2
            // 
            this.CbCopyInToOutLevelDI2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbCopyInToOutLevelDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbCopyInToOutLevelDI2.FormattingEnabled = true;
            this.CbCopyInToOutLevelDI2.Items.AddRange(new object[] { "None", "Relay2 On", "Relay1 On", "Relay1+Relay2 On " });
            this.CbCopyInToOutLevelDI2.Location = new Point(42, 64);
            this.CbCopyInToOutLevelDI2.Name = "CbCopyInToOutLevelDI2";
            this.CbCopyInToOutLevelDI2.Size = new Size(100, 21);
            this.CbCopyInToOutLevelDI2.TabIndex = 23;
            this.CbCopyInToOutLevelDI2.SelectedIndexChanged += new EventHandler(this.CbCopyInToOutLevelDI2_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new Point(6, 67);
            this.label10.Name = "label10";
            this.label10.Size = new Size(25, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "DI2";
            // 
            // label9
            // 
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new Point(6, 46);
            this.label9.Name = "label9";
            this.label9.Size = new Size(25, 14);
            this.label9.TabIndex = 0;
            this.label9.Text = "DI1";
            // 
            // GbConfig4
            // 
            this.GbConfig4.BackColor = Color.Transparent;
            this.GbConfig4.Controls.Add(this.CbEdgeSettings);
            this.GbConfig4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.GbConfig4.Location = new Point(159, 115);
            this.GbConfig4.Name = "GbConfig4";
            this.GbConfig4.Size = new Size(150, 102);
            this.GbConfig4.TabIndex = 121;
            this.GbConfig4.TabStop = false;
            this.GbConfig4.Text = "Edge settings";
            // 
            // CbEdgeSettings
            // 
            this.CbEdgeSettings.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbEdgeSettings.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbEdgeSettings.FormattingEnabled = true;
            this.CbEdgeSettings.Items.AddRange(new object[] { "Rising edge", "Falling edge" });
            this.CbEdgeSettings.Location = new Point(10, 41);
            this.CbEdgeSettings.Name = "CbEdgeSettings";
            this.CbEdgeSettings.Size = new Size(134, 21);
            this.CbEdgeSettings.TabIndex = 22;
            this.CbEdgeSettings.SelectedIndexChanged += new EventHandler(this.CbEdgeSettings_SelectedIndexChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = Color.Transparent;
            this.groupBox11.Controls.Add(this.CbLatchStateDI1);
            this.groupBox11.Controls.Add(this.CbLatchStateDI2);
            this.groupBox11.Controls.Add(this.label20);
            this.groupBox11.Controls.Add(this.label15);
            this.groupBox11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox11.Location = new Point(162, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(150, 102);
            this.groupBox11.TabIndex = 123;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Latch state";
            // 
            // CbLatchStateDI1
            // 
            this.CbLatchStateDI1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbLatchStateDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbLatchStateDI1.FormattingEnabled = true;
            this.CbLatchStateDI1.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLatchStateDI1.Location = new Point(79, 22);
            this.CbLatchStateDI1.Name = "CbLatchStateDI1";
            this.CbLatchStateDI1.Size = new Size(65, 21);
            this.CbLatchStateDI1.TabIndex = 30;
            this.CbLatchStateDI1.SelectedIndexChanged += new EventHandler(this.CbLatchStateDI1_SelectedIndexChanged);
            // 
            // CbLatchStateDI2
            // 
            this.CbLatchStateDI2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbLatchStateDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.CbLatchStateDI2.FormattingEnabled = true;
            this.CbLatchStateDI2.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLatchStateDI2.Location = new Point(79, 43);
            this.CbLatchStateDI2.Name = "CbLatchStateDI2";
            this.CbLatchStateDI2.Size = new Size(65, 21);
            this.CbLatchStateDI2.TabIndex = 31;
            this.CbLatchStateDI2.SelectedIndexChanged += new EventHandler(this.CbLatchStateDI2_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label20.Location = new Point(7, 25);
            this.label20.Name = "label20";
            this.label20.Size = new Size(24, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "DI1";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label15.Location = new Point(7, 46);
            this.label15.Name = "label15";
            this.label15.Size = new Size(24, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "DI2";
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = Color.Transparent;
            this.groupBox12.Controls.Add(this.BtLatchDI2);
            this.groupBox12.Controls.Add(this.BtLatchDI1);
            this.groupBox12.Controls.Add(this.BtLatchDI2Zero);
            this.groupBox12.Controls.Add(this.BtLatchDI1Zero);
            this.groupBox12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.groupBox12.Location = new Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(150, 102);
            this.groupBox12.TabIndex = 122;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Latch";
            // 
            // BtLatchDI2
            // 
            this.BtLatchDI2.Enabled = false;
            this.BtLatchDI2.FlatStyle = FlatStyle.Flat;
            this.BtLatchDI2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtLatchDI2.Location = new Point(9, 41);
            this.BtLatchDI2.Name = "BtLatchDI2";
            this.BtLatchDI2.Size = new Size(65, 21);
            this.BtLatchDI2.TabIndex = 0;
            this.BtLatchDI2.Text = "LDI2";
            this.BtLatchDI2.UseVisualStyleBackColor = true;
            // 
            // BtLatchDI1
            // 
            this.BtLatchDI1.Enabled = false;
            this.BtLatchDI1.FlatStyle = FlatStyle.Flat;
            this.BtLatchDI1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtLatchDI1.Location = new Point(9, 20);
            this.BtLatchDI1.Name = "BtLatchDI1";
            this.BtLatchDI1.Size = new Size(65, 21);
            this.BtLatchDI1.TabIndex = 0;
            this.BtLatchDI1.Text = "LDI1";
            this.BtLatchDI1.UseVisualStyleBackColor = true;
            // 
            // BtLatchDI2Zero
            // 
            this.BtLatchDI2Zero.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtLatchDI2Zero.Location = new Point(80, 42);
            this.BtLatchDI2Zero.Name = "BtLatchDI2Zero";
            this.BtLatchDI2Zero.Size = new Size(65, 20);
            this.BtLatchDI2Zero.TabIndex = 23;
            this.BtLatchDI2Zero.Text = "Zero";
            this.BtLatchDI2Zero.UseVisualStyleBackColor = true;
            this.BtLatchDI2Zero.Click += new EventHandler(this.BtLatchDI2Zero_Click);
            // 
            // BtLatchDI1Zero
            // 
            this.BtLatchDI1Zero.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.BtLatchDI1Zero.Location = new Point(80, 21);
            this.BtLatchDI1Zero.Name = "BtLatchDI1Zero";
            this.BtLatchDI1Zero.Size = new Size(65, 20);
            this.BtLatchDI1Zero.TabIndex = 22;
            this.BtLatchDI1Zero.Text = "Zero";
            this.BtLatchDI1Zero.UseVisualStyleBackColor = true;
            this.BtLatchDI1Zero.Click += new EventHandler(this.BtLatchDI1Zero_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageRelayAction);
            this.tabControl1.Controls.Add(this.tabPageLatch);
            this.tabControl1.Controls.Add(this.tabPageFunction);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new Point(315, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(325, 264);
            this.tabControl1.TabIndex = 124;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageRelayAction
            // 
            this.tabPageRelayAction.Controls.Add(this.groupBox5);
            this.tabPageRelayAction.Controls.Add(this.groupBox2);
            this.tabPageRelayAction.Location = new Point(4, 22);
            this.tabPageRelayAction.Name = "tabPageRelayAction";
            this.tabPageRelayAction.Padding = new Padding(3);
            this.tabPageRelayAction.Size = new Size(317, 238);
            this.tabPageRelayAction.TabIndex = 0;
            this.tabPageRelayAction.Text = "Relay action";
            this.tabPageRelayAction.UseVisualStyleBackColor = true;
            // 
            // tabPageLatch
            // 
            this.tabPageLatch.Controls.Add(this.groupBox12);
            this.tabPageLatch.Controls.Add(this.groupBox11);
            this.tabPageLatch.Location = new Point(4, 22);
            this.tabPageLatch.Name = "tabPageLatch";
            this.tabPageLatch.Padding = new Padding(3);
            this.tabPageLatch.Size = new Size(317, 238);
            this.tabPageLatch.TabIndex = 1;
            this.tabPageLatch.Text = "Latch";
            this.tabPageLatch.UseVisualStyleBackColor = true;
            // 
            // tabPageFunction
            // 
            this.tabPageFunction.Controls.Add(this.GbConfig1);
            this.tabPageFunction.Controls.Add(this.GbConfig2);
            this.tabPageFunction.Controls.Add(this.GbConfig3);
            this.tabPageFunction.Controls.Add(this.GbConfig4);
            this.tabPageFunction.Location = new Point(4, 22);
            this.tabPageFunction.Name = "tabPageFunction";
            this.tabPageFunction.Size = new Size(317, 238);
            this.tabPageFunction.TabIndex = 2;
            this.tabPageFunction.Text = "Function";
            this.tabPageFunction.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label32);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.label30);
            this.tabPage1.Controls.Add(this.label33);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.label28);
            this.tabPage1.Controls.Add(this.CbAllowFunction);
            this.tabPage1.Controls.Add(this.CbManualControl);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.CbStartAction);
            this.tabPage1.Controls.Add(this.TbWaitTimeUpDown);
            this.tabPage1.Controls.Add(this.MoveShortTime);
            this.tabPage1.Controls.Add(this.TbSwitchShortTime);
            this.tabPage1.Controls.Add(this.TbWholePositionTime);
            this.tabPage1.Controls.Add(this.TbRotationTime);
            this.tabPage1.Controls.Add(this.TbPositionCommand);
            this.tabPage1.Controls.Add(this.TbActualPosition);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.TbDownLongPushes);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.TbUpLongPushes);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.TbDownShortPushes);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.TbUpShortPushes);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(317, 238);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Sun blind";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(299, 156);
            this.label32.Name = "label32";
            this.label32.Size = new Size(12, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "s";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(299, 138);
            this.label31.Name = "label31";
            this.label31.Size = new Size(12, 13);
            this.label31.TabIndex = 6;
            this.label31.Text = "s";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(299, 116);
            this.label30.Name = "label30";
            this.label30.Size = new Size(12, 13);
            this.label30.TabIndex = 6;
            this.label30.Text = "s";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(298, 77);
            this.label33.Name = "label33";
            this.label33.Size = new Size(15, 13);
            this.label33.TabIndex = 6;
            this.label33.Text = "%";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(299, 98);
            this.label29.Name = "label29";
            this.label29.Size = new Size(12, 13);
            this.label29.TabIndex = 6;
            this.label29.Text = "s";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(299, 176);
            this.label28.Name = "label28";
            this.label28.Size = new Size(12, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "s";
            // 
            // CbAllowFunction
            // 
            this.CbAllowFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbAllowFunction.FormattingEnabled = true;
            this.CbAllowFunction.Items.AddRange(new object[] { "Enable", "Disable" });
            this.CbAllowFunction.Location = new Point(249, 10);
            this.CbAllowFunction.Name = "CbAllowFunction";
            this.CbAllowFunction.Size = new Size(64, 21);
            this.CbAllowFunction.TabIndex = 5;
            this.CbAllowFunction.SelectedIndexChanged += new EventHandler(this.CbAllowFunction_SelectedIndexChanged);
            // 
            // CbManualControl
            // 
            this.CbManualControl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbManualControl.FormattingEnabled = true;
            this.CbManualControl.Items.AddRange(new object[] { "User", "Remote" });
            this.CbManualControl.Location = new Point(249, 31);
            this.CbManualControl.Name = "CbManualControl";
            this.CbManualControl.Size = new Size(64, 21);
            this.CbManualControl.TabIndex = 5;
            this.CbManualControl.SelectedIndexChanged += new EventHandler(this.CbManualControl_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new Point(151, 55);
            this.label18.Name = "label18";
            this.label18.Size = new Size(61, 13);
            this.label18.TabIndex = 4;
            this.label18.Text = "Start action";
            // 
            // CbStartAction
            // 
            this.CbStartAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CbStartAction.FormattingEnabled = true;
            this.CbStartAction.Items.AddRange(new object[] { "None", "Up", "Down" });
            this.CbStartAction.Location = new Point(249, 52);
            this.CbStartAction.Name = "CbStartAction";
            this.CbStartAction.Size = new Size(64, 21);
            this.CbStartAction.TabIndex = 3;
            this.CbStartAction.SelectedIndexChanged += new EventHandler(this.CbStartAction_SelectedIndexChanged);
            // 
            // TbWaitTimeUpDown
            // 
            this.TbWaitTimeUpDown.Location = new Point(249, 173);
            this.TbWaitTimeUpDown.Name = "TbWaitTimeUpDown";
            this.TbWaitTimeUpDown.Size = new Size(47, 20);
            this.TbWaitTimeUpDown.TabIndex = 1;
            this.TbWaitTimeUpDown.Enter += new EventHandler(this.TbWaitTimeUpDown_Enter);
            this.TbWaitTimeUpDown.KeyDown += new KeyEventHandler(this.TbWaitTimeUpDown_KeyDown);
            this.TbWaitTimeUpDown.Leave += new EventHandler(this.TbWaitTimeUpDown_Leave);
            // 
            // MoveShortTime
            // 
            this.MoveShortTime.Location = new Point(249, 153);
            this.MoveShortTime.Name = "MoveShortTime";
            this.MoveShortTime.Size = new Size(47, 20);
            this.MoveShortTime.TabIndex = 1;
            this.MoveShortTime.Enter += new EventHandler(this.MoveShortTime_Enter);
            this.MoveShortTime.KeyDown += new KeyEventHandler(this.MoveShortTime_KeyDown);
            this.MoveShortTime.Leave += new EventHandler(this.MoveShortTime_Leave);
            // 
            // TbSwitchShortTime
            // 
            this.TbSwitchShortTime.Location = new Point(249, 133);
            this.TbSwitchShortTime.Name = "TbSwitchShortTime";
            this.TbSwitchShortTime.Size = new Size(47, 20);
            this.TbSwitchShortTime.TabIndex = 1;
            this.TbSwitchShortTime.Enter += new EventHandler(this.TbSwitchShortTime_Enter);
            this.TbSwitchShortTime.KeyDown += new KeyEventHandler(this.TbSwitchShortTime_KeyDown);
            this.TbSwitchShortTime.Leave += new EventHandler(this.TbSwitchShortTime_Leave);
            // 
            // TbWholePositionTime
            // 
            this.TbWholePositionTime.Location = new Point(249, 113);
            this.TbWholePositionTime.Name = "TbWholePositionTime";
            this.TbWholePositionTime.Size = new Size(47, 20);
            this.TbWholePositionTime.TabIndex = 1;
            this.TbWholePositionTime.Enter += new EventHandler(this.TbWholePositionTime_Enter);
            this.TbWholePositionTime.KeyDown += new KeyEventHandler(this.TbWholePositionTime_KeyDown);
            this.TbWholePositionTime.Leave += new EventHandler(this.TbWholePositionTime_Leave);
            // 
            // TbRotationTime
            // 
            this.TbRotationTime.Location = new Point(249, 93);
            this.TbRotationTime.Name = "TbRotationTime";
            this.TbRotationTime.Size = new Size(47, 20);
            this.TbRotationTime.TabIndex = 1;
            this.TbRotationTime.Enter += new EventHandler(this.TbRotationTime_Enter);
            this.TbRotationTime.KeyDown += new KeyEventHandler(this.TbRotationTime_KeyDown);
            this.TbRotationTime.Leave += new EventHandler(this.TbRotationTime_Leave);
            // 
            // TbPositionCommand
            // 
            this.TbPositionCommand.Location = new Point(249, 73);
            this.TbPositionCommand.Name = "TbPositionCommand";
            this.TbPositionCommand.Size = new Size(47, 20);
            this.TbPositionCommand.TabIndex = 1;
            this.TbPositionCommand.Enter += new EventHandler(this.TbPositionCommand_Enter);
            this.TbPositionCommand.KeyDown += new KeyEventHandler(this.TbPositionCommand_KeyDown);
            this.TbPositionCommand.Leave += new EventHandler(this.TbPositionCommand_Leave);
            // 
            // TbActualPosition
            // 
            this.TbActualPosition.Enabled = false;
            this.TbActualPosition.Location = new Point(106, 91);
            this.TbActualPosition.Name = "TbActualPosition";
            this.TbActualPosition.Size = new Size(39, 20);
            this.TbActualPosition.TabIndex = 1;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(151, 176);
            this.label24.Name = "label24";
            this.label24.Size = new Size(97, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Wait time up/down";
            // 
            // TbDownLongPushes
            // 
            this.TbDownLongPushes.Enabled = false;
            this.TbDownLongPushes.Location = new Point(106, 71);
            this.TbDownLongPushes.Name = "TbDownLongPushes";
            this.TbDownLongPushes.Size = new Size(39, 20);
            this.TbDownLongPushes.TabIndex = 1;
            this.TbDownLongPushes.Enter += new EventHandler(this.TbDownLongPushes_Enter);
            this.TbDownLongPushes.KeyDown += new KeyEventHandler(this.TbDownLongPushes_KeyDown);
            this.TbDownLongPushes.Leave += new EventHandler(this.TbDownLongPushes_Leave);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(151, 156);
            this.label23.Name = "label23";
            this.label23.Size = new Size(82, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Move short time";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(151, 136);
            this.label22.Name = "label22";
            this.label22.Size = new Size(87, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Switch short time";
            // 
            // TbUpLongPushes
            // 
            this.TbUpLongPushes.Enabled = false;
            this.TbUpLongPushes.Location = new Point(106, 31);
            this.TbUpLongPushes.Name = "TbUpLongPushes";
            this.TbUpLongPushes.Size = new Size(39, 20);
            this.TbUpLongPushes.TabIndex = 1;
            this.TbUpLongPushes.Enter += new EventHandler(this.TbUpLongPushes_Enter);
            this.TbUpLongPushes.KeyDown += new KeyEventHandler(this.TbUpLongPushes_KeyDown);
            this.TbUpLongPushes.Leave += new EventHandler(this.TbUpLongPushes_Leave);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(152, 116);
            this.label21.Name = "label21";
            this.label21.Size = new Size(99, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Whole position time";
            // 
            // TbDownShortPushes
            // 
            this.TbDownShortPushes.Enabled = false;
            this.TbDownShortPushes.Location = new Point(106, 51);
            this.TbDownShortPushes.Name = "TbDownShortPushes";
            this.TbDownShortPushes.Size = new Size(39, 20);
            this.TbDownShortPushes.TabIndex = 1;
            this.TbDownShortPushes.Enter += new EventHandler(this.TbDownShortPushes_Enter);
            this.TbDownShortPushes.KeyDown += new KeyEventHandler(this.TbDownShortPushes_KeyDown);
            this.TbDownShortPushes.Leave += new EventHandler(this.TbDownShortPushes_Leave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(151, 96);
            this.label19.Name = "label19";
            this.label19.Size = new Size(69, 13);
            this.label19.TabIndex = 2;
            this.label19.Text = "Rotation time";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(152, 76);
            this.label17.Name = "label17";
            this.label17.Size = new Size(93, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Position command";
            // 
            // TbUpShortPushes
            // 
            this.TbUpShortPushes.Enabled = false;
            this.TbUpShortPushes.Location = new Point(106, 11);
            this.TbUpShortPushes.Name = "TbUpShortPushes";
            this.TbUpShortPushes.Size = new Size(39, 20);
            this.TbUpShortPushes.TabIndex = 1;
            this.TbUpShortPushes.Enter += new EventHandler(this.TbUpShortPushes_Enter);
            this.TbUpShortPushes.KeyDown += new KeyEventHandler(this.TbUpShortPushes_KeyDown);
            this.TbUpShortPushes.Leave += new EventHandler(this.TbUpShortPushes_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(9, 95);
            this.label16.Name = "label16";
            this.label16.Size = new Size(76, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Actual position";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(9, 75);
            this.label12.Name = "label12";
            this.label12.Size = new Size(95, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Down long pushes";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(9, 35);
            this.label4.Name = "label4";
            this.label4.Size = new Size(81, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Up long pushes";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(9, 55);
            this.label11.Name = "label11";
            this.label11.Size = new Size(98, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Down short pushes";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(152, 14);
            this.label26.Name = "label26";
            this.label26.Size = new Size(73, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Allow function";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(151, 34);
            this.label25.Name = "label25";
            this.label25.Size = new Size(77, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Manual control";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Up short pushes";
            // 
            // Form_id_F010_fw_0018
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(644, 442);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new Size(320, 290);
            this.Name = "Form_id_F010_fw_0018";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MW240 (?)";
            this.FormClosed += new FormClosedEventHandler(this.Form200_FormClosed);
            this.Load += new EventHandler(this.Form200_Load);
            this.KeyDown += new KeyEventHandler(this.Form200_KeyDown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.GbConfig1.ResumeLayout(false);
            this.GbConfig2.ResumeLayout(false);
            this.GbConfig3.ResumeLayout(false);
            this.GbConfig4.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageRelayAction.ResumeLayout(false);
            this.tabPageLatch.ResumeLayout(false);
            this.tabPageFunction.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Read register//
        private class Register
        {
            /// <summary>
            /// State of one lookup into the cached register blocks; only the constructor stores
            /// channel.
            /// </summary>
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;
            /// <summary>
            /// Scans FormMain.Blocks[channel] for the first block whose row 0 column 0 equals the
            /// station and whose range covers the register. In a block, row 0 holds station, first
            /// register, register count and error flag; row 1 holds one value per register; row 2
            /// holds a second value per register, which StringValue returns as text. Example: a
            /// block starting at 2 with 11 registers covers 2..12, and register 12 sits at column
            /// 10. With no match the fields stay 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {

                this.adress = adress;
                this.register = register;
                this.channel = channel;
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive: start + count does not pass.
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
                        {
                            this.longvalue = block[1, register - block[0, 1]];
                            this.stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            // The error flag belongs to the whole block, so every register in it
                            // reports the same ErrorValue.
                            this.errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }

            }
            /// <summary>
            /// Same lookup for another register, reusing the instance. When nothing matches, the
            /// previous values remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {

                this.adress = adress;
                this.register = register;

                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register & register < block[0, 2] + block[0, 1])
                        {
                            this.longvalue = block[1, register - block[0, 1]];
                            this.stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            this.errorvalue = Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }

            }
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
        }
        /// <summary>
        /// Writes into and removes rows of FormMain.FormResume, the summary grid that
        /// createresumedata fills.
        /// </summary>
        private class Popis
        {
            string statusvalue;
            int channel;
            int adress;
            int statusindex;
            public Popis()
            {
            }
            /// <summary>
            /// Finds the first summary row whose row 0 holds this channel and station as text, and
            /// sets row 2 at statusindex. No match changes nothing, and a statusindex above 5 is
            /// outside the six columns.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] block in FormMain.FormResume)
                {
                    if (block[0, 0] == channel.ToString())
                    {
                        if (block[0, 1] == adress.ToString())
                        {
                            block[2, statusindex] = statusvalue;

                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Removes the first matching row and returns at once, so the loop never continues over
            /// the modified collection. If the same station was opened twice, each close removes
            /// one row.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] block in FormMain.FormResume)
                {
                    if (block[0, 0] == channel.ToString())
                    {
                        if (block[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(block);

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
    }

}
