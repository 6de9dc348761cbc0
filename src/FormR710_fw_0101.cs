/*
 * Provides a Windows Forms panel for one Modbus module, picked by a channel index and a station
 * address. The panel shows the module's identity, its address and baud settings, four counters,
 * actual and last values, a quarter-time value and the module clock. Settings are read and written
 * directly through a ModbusUpdateDriver: each access builds fresh communication variables for the
 * target holding registers and registers them with the driver, and every write is a read, mask, OR
 * and write of one register in SetMaskValue. Live values are not polled here; the timer copies
 * them from the shared FormMain.Blocks cache through the nested Register class and passes them on
 * to a summary row in FormMain.FormResume through Popis. The constructor builds the driver, Load
 * then sets the station address, runs readsettings and createresumedata, and closing the form
 * stops the timer and drops this address's block and summary row.
 */
using System;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Caldelio
{
    public class FormR710_fw_0101 : Form
    {
        /// <summary>
        /// Variable for the single register being read or written. Each call to
        /// CreateAndRegisterVariables or CreateAndRegisterVariables100 replaces it, so it always
        /// refers to the most recently registered register.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        /// <summary>
        /// Per-register variables from the latest CreateAndRegisterVariables100 call; element 0
        /// shares its address object with mStatus.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Updater item wrapping mStatus; every UpdateItem and WriteItem call on the driver goes
        /// through it.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        FormTransferChannel frmTransfer;
        /// <summary>
        /// Driver bound to this form's channel in CreateAndOpenChannelAndDriver and used for all
        /// direct register access.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        /// <summary>
        /// Attributes from the most recent GetInt64 call. Its Quality is tested for the Bad flag,
        /// and it is passed back unchanged when a value is set.
        /// </summary>
        ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
        /// <summary>
        /// realadresamodulu710 is the station address this form talks to, set in Form710_Load;
        /// readadresamodulu710 is the address the module reports in the low byte of register 3.
        /// </summary>
        int realadresamodulu710, readadresamodulu710;
        int channel;
        /// <summary>
        /// Baud-rate code held in the high byte of register 3, from 10 for 1200 up to 17 for
        /// 115200; shared by readbaudrate and CbBaudrate_SelectedIndexChanged.
        /// </summary>
        int br;
        /// <summary>
        /// Scratch value for the read-modify-write in SetMaskValue and for the register read in
        /// readbaudrate.
        /// </summary>
        long longvalue;
        /// <summary>
        /// Address text put back into CbNewAddress when an entered address is rejected.
        /// </summary>
        public string lastvalue;
        /// <summary>
        /// Zero-padded minute and second strings rebuilt on each timer tick; the ctvrt pair is for
        /// the seconds count in registers 13 and 14, the cas pair for the clock.
        /// </summary>
        public string ctvrtmin;
        public string ctvrtsec;
        public string cassec;
        public string casmin;
        /// <summary>
        /// Firmware numbers that readfirmware accepts; any other value is shown red with a warning.
        /// </summary>
        List<int> fwlist = new List<int>() {101};
        /// <summary>
        /// Expected value of register 0; readmodule paints the module field red when it differs.
        /// 0x8071 is 32881 decimal.
        /// </summary>
        int moduleid = 0x8071;

        Button BtClearCNT1;
        Button BtClearCNT2;
        GroupBox GbCounters;
        Timer ReadingTimer;
        TextBox TbTimeQuarter;
        TextBox TbLAST;
        TextBox TbACTUAL;
        TextBox TbCNT2;
        TextBox TbCNT1;
        ToolTip toolTip1;
        TextBox TbTime;
        TextBox TbDay;
        TextBox TbDate;
        GroupBox GbInitialization;
        TextBox TbInfo;
        Button BtInitialization;
        GroupBox groupBox3;
        Label LbAddress;
        Label LbBaudrate;
        Label LbModul;
        Label LbFirmware;
        Label LbNewAddress;
        ComboBox CbBaudrate;
        ComboBox CbNewAddress;
        Button BtWriteAllToEeprom;
        OpenFileDialog openFileDialog1;
        SaveFileDialog saveFileDialog1;

        GroupBox GbCountersClear;
        TextBox TbCNT4;
        TextBox TbCNT3;
        Button BtClearCNT3;
        Button BtClearCNT4;

        MenuStrip menuStrip1;
        ToolStripMenuItem mainToolStripMenuItem;
        ToolStripMenuItem writeAllToEepromToolStripMenuItem;
        ToolStripMenuItem closeToolStripMenuItem;
        ToolStripMenuItem toolsToolStripMenuItem;
        ToolStripMenuItem graphToolStripMenuItem;
        ToolStripMenuItem createRegisterFileToolStripMenuItem;
        ToolStripMenuItem openSettingFileToolStripMenuItem;

        StatusStrip statusStrip1;
        ToolStripStatusLabel toolStripStatusSTATUS;
        private ToolStripProgressBar toolStripProgressBar1;
        private OpenFileDialog openFileDialog2;
        private ToolStripStatusLabel toolStripStatusINIT;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private Label label11;
        private Label label9;
        private Label label10;
        private Label label4;
        private Label label2;
        private Label label7;
        private Label LbAnalogInput2;
        private Label label1;
        private Label label6;
        private Label LbAnalogInput1;
        private ToolStripMenuItem refreshToolStripMenuItem;
        Label TbAddress;
        Label TbFirmwareHex;
        Label TbModulHexa;

        private Container components = null;

        /// <summary>
        /// Disposes the designer container, which owns ReadingTimer and toolTip1, only on an
        /// explicit dispose, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. ReadingTimer starts enabled with no Interval set, so it uses the Timer
        /// default. KeyPreview sends F1, F5 and F8 to Form710_KeyDown before the focused control
        /// sees them. CbNewAddress is wired to selection, Enter, KeyDown and Leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormR710_fw_0101));
            this.BtClearCNT1 = new System.Windows.Forms.Button();
            this.BtClearCNT2 = new System.Windows.Forms.Button();
            this.GbCounters = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.TbDate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TbDay = new System.Windows.Forms.TextBox();
            this.TbTime = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TbTimeQuarter = new System.Windows.Forms.TextBox();
            this.TbLAST = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TbCNT4 = new System.Windows.Forms.TextBox();
            this.TbACTUAL = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.LbAnalogInput2 = new System.Windows.Forms.Label();
            this.TbCNT3 = new System.Windows.Forms.TextBox();
            this.TbCNT2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TbCNT1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LbAnalogInput1 = new System.Windows.Forms.Label();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.GbCountersClear = new System.Windows.Forms.GroupBox();
            this.BtClearCNT3 = new System.Windows.Forms.Button();
            this.BtClearCNT4 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeAllToEepromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createRegisterFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSettingFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.GbCounters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.GbCountersClear.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtClearCNT1
            // 
            this.BtClearCNT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT1.Location = new System.Drawing.Point(20, 15);
            this.BtClearCNT1.Name = "BtClearCNT1";
            this.BtClearCNT1.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT1.TabIndex = 6;
            this.BtClearCNT1.Text = "Clear CNT1";
            this.BtClearCNT1.UseVisualStyleBackColor = true;
            this.BtClearCNT1.Click += new System.EventHandler(this.BtClearCNT1_Click);
            // 
            // BtClearCNT2
            // 
            this.BtClearCNT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT2.Location = new System.Drawing.Point(20, 36);
            this.BtClearCNT2.Name = "BtClearCNT2";
            this.BtClearCNT2.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT2.TabIndex = 7;
            this.BtClearCNT2.Text = "Clear CNT2";
            this.BtClearCNT2.UseVisualStyleBackColor = true;
            this.BtClearCNT2.Click += new System.EventHandler(this.BtClearCNT2_Click);
            // 
            // GbCounters
            // 
            this.GbCounters.BackColor = System.Drawing.Color.Transparent;
            this.GbCounters.Controls.Add(this.label11);
            this.GbCounters.Controls.Add(this.PbMinSize);
            this.GbCounters.Controls.Add(this.label9);
            this.GbCounters.Controls.Add(this.PbMaxSize);
            this.GbCounters.Controls.Add(this.TbDate);
            this.GbCounters.Controls.Add(this.label10);
            this.GbCounters.Controls.Add(this.TbDay);
            this.GbCounters.Controls.Add(this.TbTime);
            this.GbCounters.Controls.Add(this.label4);
            this.GbCounters.Controls.Add(this.TbTimeQuarter);
            this.GbCounters.Controls.Add(this.TbLAST);
            this.GbCounters.Controls.Add(this.label2);
            this.GbCounters.Controls.Add(this.TbCNT4);
            this.GbCounters.Controls.Add(this.TbACTUAL);
            this.GbCounters.Controls.Add(this.label7);
            this.GbCounters.Controls.Add(this.LbAnalogInput2);
            this.GbCounters.Controls.Add(this.TbCNT3);
            this.GbCounters.Controls.Add(this.TbCNT2);
            this.GbCounters.Controls.Add(this.label1);
            this.GbCounters.Controls.Add(this.TbCNT1);
            this.GbCounters.Controls.Add(this.label6);
            this.GbCounters.Controls.Add(this.LbAnalogInput1);
            this.GbCounters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbCounters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GbCounters.Location = new System.Drawing.Point(159, 27);
            this.GbCounters.Name = "GbCounters";
            this.GbCounters.Size = new System.Drawing.Size(150, 247);
            this.GbCounters.TabIndex = 2;
            this.GbCounters.TabStop = false;
            this.GbCounters.Text = "Counters";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.Location = new System.Drawing.Point(6, 206);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 155;
            this.label11.Text = "Date:";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(127, 224);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 59;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize");
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(6, 165);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(33, 13);
            this.label9.TabIndex = 154;
            this.label9.Text = "Time:";
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(127, 224);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 58;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize");
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // TbDate
            // 
            this.TbDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbDate.Location = new System.Drawing.Point(65, 203);
            this.TbDate.Name = "TbDate";
            this.TbDate.ReadOnly = true;
            this.TbDate.Size = new System.Drawing.Size(78, 20);
            this.TbDate.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.Location = new System.Drawing.Point(6, 185);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 157;
            this.label10.Text = "Day:";
            // 
            // TbDay
            // 
            this.TbDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbDay.Location = new System.Drawing.Point(65, 182);
            this.TbDay.Name = "TbDay";
            this.TbDay.ReadOnly = true;
            this.TbDay.Size = new System.Drawing.Size(78, 20);
            this.TbDay.TabIndex = 18;
            // 
            // TbTime
            // 
            this.TbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbTime.Location = new System.Drawing.Point(65, 161);
            this.TbTime.Name = "TbTime";
            this.TbTime.ReadOnly = true;
            this.TbTime.Size = new System.Drawing.Size(78, 20);
            this.TbTime.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(6, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 156;
            this.label4.Text = "Time 1/4:";
            // 
            // TbTimeQuarter
            // 
            this.TbTimeQuarter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbTimeQuarter.Location = new System.Drawing.Point(65, 140);
            this.TbTimeQuarter.Name = "TbTimeQuarter";
            this.TbTimeQuarter.ReadOnly = true;
            this.TbTimeQuarter.Size = new System.Drawing.Size(78, 20);
            this.TbTimeQuarter.TabIndex = 9;
            // 
            // TbLAST
            // 
            this.TbLAST.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbLAST.Location = new System.Drawing.Point(65, 119);
            this.TbLAST.Name = "TbLAST";
            this.TbLAST.ReadOnly = true;
            this.TbLAST.Size = new System.Drawing.Size(78, 20);
            this.TbLAST.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(6, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 151;
            this.label2.Text = "Last:";
            // 
            // TbCNT4
            // 
            this.TbCNT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT4.Location = new System.Drawing.Point(65, 77);
            this.TbCNT4.Name = "TbCNT4";
            this.TbCNT4.ReadOnly = true;
            this.TbCNT4.Size = new System.Drawing.Size(78, 20);
            this.TbCNT4.TabIndex = 6;
            // 
            // TbACTUAL
            // 
            this.TbACTUAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbACTUAL.Location = new System.Drawing.Point(65, 98);
            this.TbACTUAL.Name = "TbACTUAL";
            this.TbACTUAL.ReadOnly = true;
            this.TbACTUAL.Size = new System.Drawing.Size(78, 20);
            this.TbACTUAL.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(6, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 150;
            this.label7.Text = "CNT 4:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new System.Drawing.Point(6, 39);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size(41, 13);
            this.LbAnalogInput2.TabIndex = 150;
            this.LbAnalogInput2.Text = "CNT 2:";
            // 
            // TbCNT3
            // 
            this.TbCNT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT3.Location = new System.Drawing.Point(65, 56);
            this.TbCNT3.Name = "TbCNT3";
            this.TbCNT3.ReadOnly = true;
            this.TbCNT3.Size = new System.Drawing.Size(78, 20);
            this.TbCNT3.TabIndex = 5;
            // 
            // TbCNT2
            // 
            this.TbCNT2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT2.Location = new System.Drawing.Point(65, 36);
            this.TbCNT2.Name = "TbCNT2";
            this.TbCNT2.ReadOnly = true;
            this.TbCNT2.Size = new System.Drawing.Size(78, 20);
            this.TbCNT2.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(6, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 153;
            this.label1.Text = "Actual:";
            // 
            // TbCNT1
            // 
            this.TbCNT1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbCNT1.Location = new System.Drawing.Point(65, 15);
            this.TbCNT1.Name = "TbCNT1";
            this.TbCNT1.ReadOnly = true;
            this.TbCNT1.Size = new System.Drawing.Size(78, 20);
            this.TbCNT1.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(6, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 152;
            this.label6.Text = "CNT 3:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new System.Drawing.Point(6, 18);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size(41, 13);
            this.LbAnalogInput1.TabIndex = 152;
            this.LbAnalogInput1.Text = "CNT 1:";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Enabled = true;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.toolTip1.AutoPopDelay = 4000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 40;
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbNewAddress.FormattingEnabled = true;
            this.CbNewAddress.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.CbNewAddress.Location = new System.Drawing.Point(84, 83);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(60, 21);
            this.CbNewAddress.TabIndex = 34;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.TbInfo);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(0, 280);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(618, 119);
            this.GbInitialization.TabIndex = 14;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // TbInfo
            // 
            this.TbInfo.Location = new System.Drawing.Point(6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(456, 94);
            this.TbInfo.TabIndex = 1;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(468, 90);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(144, 23);
            this.BtInitialization.TabIndex = 0;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CbNewAddress);
            this.groupBox3.Controls.Add(this.TbAddress);
            this.groupBox3.Controls.Add(this.TbFirmwareHex);
            this.groupBox3.Controls.Add(this.TbModulHexa);
            this.groupBox3.Controls.Add(this.LbAddress);
            this.groupBox3.Controls.Add(this.LbBaudrate);
            this.groupBox3.Controls.Add(this.LbModul);
            this.groupBox3.Controls.Add(this.CbBaudrate);
            this.groupBox3.Controls.Add(this.LbFirmware);
            this.groupBox3.Controls.Add(this.LbNewAddress);
            this.groupBox3.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(3, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(150, 247);
            this.groupBox3.TabIndex = 17;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbAddress.Location = new System.Drawing.Point(84, 60);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(60, 21);
            this.TbAddress.TabIndex = 157;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbFirmwareHex.Location = new System.Drawing.Point(65, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(80, 21);
            this.TbFirmwareHex.TabIndex = 156;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbModulHexa.Location = new System.Drawing.Point(65, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(80, 21);
            this.TbModulHexa.TabIndex = 155;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 29;
            this.LbAddress.Text = "Address:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 31;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(56, 13);
            this.LbModul.TabIndex = 25;
            this.LbModul.Text = "Module id:";
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbBaudrate.FormattingEnabled = true;
            this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.CbBaudrate.Location = new System.Drawing.Point(84, 106);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(60, 21);
            this.CbBaudrate.TabIndex = 33;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(52, 13);
            this.LbFirmware.TabIndex = 26;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 32;
            this.LbNewAddress.Text = "New address:";
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 35;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // GbCountersClear
            // 
            this.GbCountersClear.Controls.Add(this.BtClearCNT3);
            this.GbCountersClear.Controls.Add(this.BtClearCNT4);
            this.GbCountersClear.Controls.Add(this.BtClearCNT1);
            this.GbCountersClear.Controls.Add(this.BtClearCNT2);
            this.GbCountersClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbCountersClear.Location = new System.Drawing.Point(312, 27);
            this.GbCountersClear.Name = "GbCountersClear";
            this.GbCountersClear.Size = new System.Drawing.Size(150, 105);
            this.GbCountersClear.TabIndex = 69;
            this.GbCountersClear.TabStop = false;
            this.GbCountersClear.Text = "Counters clear";
            // 
            // BtClearCNT3
            // 
            this.BtClearCNT3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT3.Location = new System.Drawing.Point(20, 57);
            this.BtClearCNT3.Name = "BtClearCNT3";
            this.BtClearCNT3.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT3.TabIndex = 6;
            this.BtClearCNT3.Text = "Clear CNT3";
            this.BtClearCNT3.UseVisualStyleBackColor = true;
            this.BtClearCNT3.Click += new System.EventHandler(this.BtClearCNT3_Click);
            // 
            // BtClearCNT4
            // 
            this.BtClearCNT4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtClearCNT4.Location = new System.Drawing.Point(20, 78);
            this.BtClearCNT4.Name = "BtClearCNT4";
            this.BtClearCNT4.Size = new System.Drawing.Size(107, 21);
            this.BtClearCNT4.TabIndex = 7;
            this.BtClearCNT4.Text = "Clear CNT4";
            this.BtClearCNT4.UseVisualStyleBackColor = true;
            this.BtClearCNT4.Click += new System.EventHandler(this.BtClearCNT4_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(625, 25);
            this.menuStrip1.TabIndex = 148;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.writeAllToEepromToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.refreshToolStripMenuItem.Text = "Refresh   (F5)";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // writeAllToEepromToolStripMenuItem
            // 
            this.writeAllToEepromToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("writeAllToEepromToolStripMenuItem.Image")));
            this.writeAllToEepromToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.writeAllToEepromToolStripMenuItem.Name = "writeAllToEepromToolStripMenuItem";
            this.writeAllToEepromToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.writeAllToEepromToolStripMenuItem.Text = "Write all to eeprom   (F8)";
            this.writeAllToEepromToolStripMenuItem.Click += new System.EventHandler(this.writeAllToEepromToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeToolStripMenuItem.Image")));
            this.closeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(227, 26);
            this.closeToolStripMenuItem.Text = "Close   (Alt+F4)";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.createRegisterFileToolStripMenuItem,
            this.openSettingFileToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(52, 21);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("graphToolStripMenuItem.Image")));
            this.graphToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.graphToolStripMenuItem.Text = "Chart";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // createRegisterFileToolStripMenuItem
            // 
            this.createRegisterFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("createRegisterFileToolStripMenuItem.Image")));
            this.createRegisterFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.createRegisterFileToolStripMenuItem.Name = "createRegisterFileToolStripMenuItem";
            this.createRegisterFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.createRegisterFileToolStripMenuItem.Text = "Create register list";
            this.createRegisterFileToolStripMenuItem.Click += new System.EventHandler(this.createRegisterFileToolStripMenuItem_Click);
            // 
            // openSettingFileToolStripMenuItem
            // 
            this.openSettingFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSettingFileToolStripMenuItem.Image")));
            this.openSettingFileToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openSettingFileToolStripMenuItem.Name = "openSettingFileToolStripMenuItem";
            this.openSettingFileToolStripMenuItem.Size = new System.Drawing.Size(187, 26);
            this.openSettingFileToolStripMenuItem.Text = "Open register list";
            this.openSettingFileToolStripMenuItem.Click += new System.EventHandler(this.openSettingFileToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripProgressBar1,
            this.toolStripStatusINIT});
            this.statusStrip1.Location = new System.Drawing.Point(0, 408);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(625, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 149;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStripStatusSTATUS.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusSTATUS.Image")));
            this.toolStripStatusSTATUS.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Size = new System.Drawing.Size(58, 20);
            this.toolStripStatusSTATUS.Text = "Status";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 22;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusINIT.Image")));
            this.toolStripStatusINIT.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusINIT.Text = "Init";
            this.toolStripStatusINIT.Visible = false;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            // 
            // FormR710_fw_0101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 433);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbCountersClear);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbCounters);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 280);
            this.Name = "FormR710_fw_0101";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "R710";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form710_FormClosed);
            this.Load += new System.EventHandler(this.Form710_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form710_KeyDown);
            this.GbCounters.ResumeLayout(false);
            this.GbCounters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.GbCountersClear.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Reads the channel index from the static FormTransferChannel.kanal at construction, so
        /// that value must already refer to this module. The driver is built here, before Load,
        /// because every later register access goes through mDriver.
        /// </summary>
        public FormR710_fw_0101(FormTransferChannel frmTransfer)
        {
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            CreateAndOpenChannelAndDriver();
        }
        /// <summary>
        /// Performs a read-modify-write of one holding register. A fresh variable is registered for
        /// adress and read through the driver; if the read has Bad quality, a message is shown and
        /// nothing is written. Otherwise the mask bits are cleared and setvalue is ORed in, so
        /// setvalue must stay inside mask. Example: the register reads 0x0D05, mask is 0xFF and
        /// setvalue is 7; 0x0D05 &amp; ~0xFF gives 0x0D00, and the OR gives 0x0D07. With mask and
        /// setvalue both 0, the register is written back unchanged.
        /// </summary>
        void SetMaskValue(long mask, long setvalue, int adress)
        {
            CreateAndRegisterVariables(adress);
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ValueSelection.New, out attributes);
            // Quality is a flags value, so Bad is tested by masking rather than by equality.
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                string msg = "Set error!";
                string caption = "Set error!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Zobrazí MessageBox.
                result = MessageBox.Show(msg, caption, buttons);
                return;
            }
            longvalue &= ~(mask);
            longvalue |= setvalue;
            // The new value goes into the Transferred slot with the attributes just read, and
            // WriteItem sends it using the WriteMultipleRegisters code set up in
            // CreateAndRegisterVariables.
            mStatus.SetInt64Value(ValueSelection.Transferred, longvalue, attributes);
            mDriver.WriteItem(mStatusItem);
        }

        /// <summary>
        /// Chooses the channel object by the type string in FormMain.COMCHANNEL[channel, 0]. Serial
        /// uses mSerialChannel, while TCPGate and TCP both use mTCPChannel. The timeout line at the
        /// end needs one of these branches to have created mDriver.
        /// </summary>
        void CreateAndOpenChannelAndDriver()
        {

            if (FormMain.COMCHANNEL[channel, 0] == "Serial")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mSerialChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCPGate")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }
            if (FormMain.COMCHANNEL[channel, 0] == "TCP")
            {
                mDriver = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver();
                mDriver.AssociatedChannel = FormTransferChannel.mTCPChannel[channel];
                mDriver.InitDriver(null);
            }

            (mDriver.DriverParameters as ModbusDriverParameters).MaxTelegramDuration = TimeSpan.FromMilliseconds(FormTransferChannel.timeout);
        }

        /// <summary>
        /// Builds a one-register variable for the given holding register at station
        /// realadresamodulu710, reading with ReadHoldingRegisters and writing with
        /// WriteMultipleRegisters at the same address, and registers it alone with the driver.
        /// realadresamodulu710 must already hold the form's address, and Convert.ToByte throws for
        /// values outside 0 to 255.
        /// </summary>
        void CreateAndRegisterVariables(int register)
        {
            mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
            ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress modbusHWAddress1 = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
            modbusHWAddress1.StationNumber = System.Convert.ToByte(realadresamodulu710);
            modbusHWAddress1.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.Holding;
            modbusHWAddress1.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
            modbusHWAddress1.ReadStartingAddress = register;
            modbusHWAddress1.ReadQuantityInputs = 1;
            modbusHWAddress1.WriteStartingAddress = register;
            modbusHWAddress1.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;
            mStatus.CommunicationParameters = modbusHWAddress1;

            mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList variableItemsList = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
            variableItemsList.Add(mStatusItem);
            mDriver.RegisterData(variableItemsList);
        }
        /// <summary>
        /// Builds length variables for consecutive holding registers starting at startadress and
        /// registers them with the driver in one list. Variable i reads from startadress + i with
        /// quantity length - i, and every variable writes to startadress. Element 0 is also wrapped
        /// as mStatus and mStatusItem, so callers update mStatusItem and then take values from
        /// m100Variables. Example: (2, 2) gives variables for registers 2 and 3, with quantities 2
        /// and 1.
        /// </summary>
        void CreateAndRegisterVariables100(int startadress, int length)
        {
            m100Variables = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[length];
            ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList variableItemsList = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItemsList();
            for (int i = 0; i < length; i++)
            {
                if (i == 0)
                {
                    mStatus = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable("M200 Stavy", "", ValueAccess.ReadWrite, 0, Guid.Empty);
                }
                m100Variables[i] = new ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable(i.ToString(), "", ValueAccess.ReadWrite, 0, Guid.Empty);
                ModbusHWAddress mba = new ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusHWAddress();
                mba.StationNumber = System.Convert.ToByte(realadresamodulu710);
                mba.AnalogType = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.AnalogType.Holding;
                mba.ReadFunctionCode = ESG.RcWare.SCADA.Runtime.Drivers.Modbus.FunctionCode.ReadHoldingRegisters;
                mba.ReadStartingAddress = startadress + i;
                mba.ReadQuantityInputs = length - i;
                mba.WriteStartingAddress = startadress;
                mba.WriteFunctionCode = FunctionCode.WriteMultipleRegisters;

                if (i == 0)
                {
                    mStatus.CommunicationParameters = mba;
                    mStatusItem = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(mStatus);
                    variableItemsList.Add(mStatusItem);
                }
                m100Variables[i].CommunicationParameters = mba;
                UpdaterItem mItem100 = new ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem(m100Variables[i]);
                variableItemsList.Add(mItem100);
            }
            mDriver.RegisterData(variableItemsList);
        }

        /// <summary>
        /// Refreshes every settings field from the device in a fixed order, then applies the layout
        /// for the user level. The initialization group is disabled when the form's address is
        /// above 1, so the EEPROM initialization button is usable only at address 1 or lower.
        /// </summary>
        void readsettings()
        {
            readfirmware();
            readmodule();
            readaddress();
            readbaudrate();
            readusermode();
            readnastaveni();
         
            if (realadresamodulu710 > 1)
            {
                GbInitialization.Enabled = false;
            }
        }

        /// <summary>
        /// Reads register 1 and shows it as decimal with hex in brackets, so 101 is shown as 101
        /// (65). A Bad read shows a message, marks the field red and returns before the support
        /// check.
        /// </summary>
        void readfirmware()
        {
            CreateAndRegisterVariables100(1, 1);

            mDriver.UpdateItem(mStatusItem);
            int value = (int)m100Variables[0].GetInt64(ValueSelection.New, out attributes);
            if ((attributes.Quality & RuntimeValueQuality.Bad) == RuntimeValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                LbFirmware.Text = "Firmware: ";
                TbFirmwareHex.Text = "Read error!";
                TbFirmwareHex.BackColor = Color.Red;
                return;
            }
            // The field turns green only when the value appears in fwlist; otherwise the user is
            // warned, but the form stays usable.
            if (fwlist.Contains(value))
            {
                TbFirmwareHex.BackColor = Color.LightGreen;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Firmware supported");
            }
            else
            {
                string msg = "Unsupported version of firmware! Some functions may not be available.";
                string caption = "Unsupported version of firmware!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // Zobrazí MessageBox.
                result = MessageBox.Show(msg, caption, buttons);
                TbFirmwareHex.BackColor = Color.Red;
                toolTip1.SetToolTip(this.TbFirmwareHex, "Unsupported version of firmware!");
            }
            LbFirmware.Text = "Firmware: ";
            TbFirmwareHex.Text = System.Convert.ToString(value) + " (" + String.Format("{0:X}", value) + ")";
        }

        /// <summary>
        /// Reads register 0 and compares it to moduleid. A match keeps the normal background and
        /// shows 32881 (8071); any other value is shown in the same decimal-and-hex form on red.
        /// </summary>
        void readmodule()
        {
            CreateAndRegisterVariables100(0, 1);
            
            mDriver.UpdateItem(mStatusItem);
            long value = m100Variables[0].GetInt64(ValueSelection.New, out attributes); //Module ID

            if (value == moduleid)
            {
                string[] formtext = this.Text.Split('(');
                LbModul.Text = "Module id:";
                TbModulHexa.Text = System.Convert.ToString(value) + " (" + String.Format("{0:X}", value) + ")";
                TbModulHexa.BackColor = System.Drawing.SystemColors.Control;

            }
            else
            {
                TbModulHexa.Text = System.Convert.ToString(value) + " (" + String.Format("{0:X}", value) + ")";
                TbModulHexa.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Reads registers 2 and 3 together. Bit 0x0100 of register 2 marks the module as being in
        /// INIT state, and the low byte of register 3 is the address the module reports.
        /// </summary>
        void readaddress()
        {
            CreateAndRegisterVariables100(2, 2);
            
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributesInit;
            long valueInit = m100Variables[0].GetInt64(ValueSelection.New, out attributesInit);//INIT BIT + NEW ADRESS
            long value = m100Variables[1].GetInt64(ValueSelection.New, out attributesInit);//CURRENT ADRESS
            
            readadresamodulu710 = System.Convert.ToInt32(value & 0xFF);
            // In INIT state the address is shown yellow with an (INIT) suffix and is not compared.
            // Otherwise it turns red when it differs from the address this form polls, for example
            // a low byte of 5 while the form was opened for address 3.
            if ((valueInit & 0x0100) > 0)
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu710) + " (INIT)";
                TbAddress.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                TbAddress.Text = System.Convert.ToString(readadresamodulu710);
                TbAddress.BackColor = System.Drawing.SystemColors.Control;
                if (readadresamodulu710 != realadresamodulu710)
                    TbAddress.BackColor = System.Drawing.Color.Red;
            }
            // Seeds the new-address box with the reported address, so edits start from the current
            // value.
            CbNewAddress.Text = System.Convert.ToString(readadresamodulu710);
        }

        /// <summary>
        /// Reads register 3 and takes its high byte as the baud code. Example: 0x0E05 gives (0x0E00
        /// &gt;&gt; 8) = 14, shown as 19200. A code outside 10 to 17 leaves the previous text in
        /// place and paints the box red.
        /// </summary>
        void readbaudrate()
        {
            CreateAndRegisterVariables100(3, 1);
            
            mDriver.UpdateItem(mStatusItem);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
            longvalue = m100Variables[0].GetInt64(ValueSelection.New, out attributes);
            br = System.Convert.ToInt16((longvalue & 0xFF00) >> 8);
            if (br == 10)
                CbBaudrate.Text = "1200";
            else if (br == 11)
                CbBaudrate.Text = "2400";
            else if (br == 12)
                CbBaudrate.Text = "4800";
            else if (br == 13)
                CbBaudrate.Text = "9600";
            else if (br == 14)
                CbBaudrate.Text = "19200";
            else if (br == 15)
                CbBaudrate.Text = "38400";
            else if (br == 16)
                CbBaudrate.Text = "57600";
            else if (br == 17)
                CbBaudrate.Text = "115200";
            else CbBaudrate.BackColor = System.Drawing.Color.Red;

        }

        /// <summary>
        /// Sets the size and visible groups from FormMain.programuser. lite gets the small layout
        /// with counters disabled and no clear buttons, user adds the clear buttons and the resize
        /// icon, and service also shows the initialization group. Any other string leaves the
        /// layout as it is.
        /// </summary>
        void readusermode()
        {
            if (FormMain.programuser == "lite")
            {
                ChangeFormSize(310, 340);
                GbInitialization.Visible = false;
                PbMinSize.Visible = false;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = false;
                GbCountersClear.Visible = false;
            }
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(620, 460);
                GbInitialization.Visible = true;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
            }
            if (FormMain.programuser == "user")
            {
                ChangeFormSize(475, 340);
                GbInitialization.Visible = false;
                PbMinSize.Visible = true;
                PbMaxSize.Visible = false;
                GbCounters.Enabled = true;
                GbCountersClear.Visible = true;
            }
        }

        void readnastaveni()
        {

        }

        /// <summary>
        /// Sets bit 0 of register 2, then rewrites register 3 unchanged. Polling is paused for the
        /// two writes and the modal confirmation, and resumes once the message box is closed.
        /// </summary>
        void writealltoeeprom()
        {
            ReadingTimer.Enabled = false;
            SetMaskValue(0x01, 0x01, 2);
            SetMaskValue(0, 0, 3);

            string msg = "Writing to EEPROM finished. To apply new address and baudrate, reboot the controller.";
            string caption = "Writing to EEPROM finished";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result;

            // Zobrazí MessageBox.
            result = MessageBox.Show(msg, caption, buttons);
            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Sets the station address from FormTransferChannel.adress before anything reads the
        /// device, because every register variable and the summary row key use it.
        /// </summary>
        void Form710_Load(object sender, System.EventArgs e)
        {
            realadresamodulu710 = FormTransferChannel.adress;
            readsettings();
            createresumedata();

            ReadingTimer.Enabled = true;
        }

        /// <summary>
        /// Stops polling first so no tick runs against the block for this address after it has been
        /// dropped, then removes this module's summary row.
        /// </summary>
        void Form710_FormClosed(object sender, FormClosedEventArgs e)
        {
            ReadingTimer.Enabled = false;
            frmTransfer.BlockRemove(realadresamodulu710);
            Popis popis = new Popis();
            popis.Remove(channel, realadresamodulu710);
        }

        /// <summary>
        /// F5 reloads the settings, F8 writes to EEPROM, and F1 opens topic 400 of modcomtool.chm
        /// in the application folder. KeyPreview lets these keys work whichever control has focus.
        /// </summary>
        private void Form710_KeyDown(object sender, KeyEventArgs e)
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
                Help.ShowHelp(this, Application.StartupPath.ToString() + "\\modcomtool.chm",
                       HelpNavigator.TopicId, "400");
            }
        }

        /// <summary>
        /// Accepts a new address from 1 to 255 and writes it into the low byte of register 3,
        /// keeping the baud code in the high byte. A value outside that range, or text that
        /// Convert.ToInt16 cannot parse, brings back lastvalue. Example: register 3 at 0x0D01 with
        /// choice 7 becomes 0x0D07.
        /// </summary>
        private void CbNewAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The two checks are joined with |, so both conversions run, and a parse failure
                // in either one throws into the catch.
                if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) | System.Convert.ToInt16(CbNewAddress.Text) <= 0)
                { CbNewAddress.Text = lastvalue; }
                else
                {
                    System.UInt16 newaddress = (System.UInt16)(System.Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, newaddress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }

        }

        /// <summary>
        /// Remembers the text on entry so a rejected edit can fall back to it.
        /// </summary>
        private void CbNewAddress_Enter(object sender, EventArgs e)
        {
            lastvalue = CbNewAddress.Text;
        }

        /// <summary>
        /// Runs the same check and write as the selection handler when Return is pressed in the
        /// box.
        /// </summary>
        private void CbNewAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) | System.Convert.ToInt16(CbNewAddress.Text) <= 0)
                    { CbNewAddress.Text = lastvalue; }
                    else
                    {
                        System.UInt16 newaddress = (System.UInt16)(System.Convert.ToInt16(CbNewAddress.Text));
                        SetMaskValue(0xFF, newaddress, 3);
                        lastvalue = CbNewAddress.Text;
                    }
                }
                catch (Exception) { CbNewAddress.Text = lastvalue; }
            }
        }

        /// <summary>
        /// Runs the same check and write again when focus leaves the box, so an address typed
        /// without Return is still applied.
        /// </summary>
        private void CbNewAddress_Leave(object sender, EventArgs e)
        {
            try
            {
                if ((System.Convert.ToInt16(CbNewAddress.Text) > 255) | System.Convert.ToInt16(CbNewAddress.Text) <= 0)
                { CbNewAddress.Text = lastvalue; }
                else
                {
                    System.UInt16 newaddress = (System.UInt16)(System.Convert.ToInt16(CbNewAddress.Text));
                    SetMaskValue(0xFF, newaddress, 3);
                    lastvalue = CbNewAddress.Text;
                }
            }
            catch (Exception) { CbNewAddress.Text = lastvalue; }
        }

        private void createresumedata()
        {
            // Row 0 holds the channel, the address, the title and the column count. Row 1 holds
            // the column labels. Row 2 is filled in on every tick by Popis.Update with the column
            // indices of those labels.
            string[,] resumearray = new string[3, 7];

            resumearray[0, 0] = channel.ToString();
            resumearray[0, 1] = realadresamodulu710.ToString();
            resumearray[0, 2] = this.Text;
            // The column count 7 matches the seven labels in row 1; Popis.Update writes into these
            // columns by index.
            resumearray[0, 3] = "7";

            resumearray[1, 0] = "COUNT 1";
            resumearray[1, 1] = "COUNT 2";
            resumearray[1, 2] = "LAST";
            resumearray[1, 3] = "LAST1/4";
            resumearray[1, 4] = "ACTUAL";
            resumearray[1, 5] = "COUNT 3";
            resumearray[1, 6] = "COUNT 4";
            // The row is keyed by the channel and address strings in row 0, which Popis.Update and
            // Popis.Remove compare against.
            FormMain.FormResume.Add(resumearray);

        }

        /// <summary>
        /// Opens a separate chart window; nothing from this form is passed to it.
        /// </summary>
        private void graphToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            graph_demo.FormGraph frmGraph = new graph_demo.FormGraph();
            frmGraph.Show();
        }

        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the register list for this module and address. The last argument is false here and
        /// true in the open-register-list handler below.
        /// </summary>
        private void createRegisterFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormRegisterList frmReg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu710, channel, false);
            frmReg.Show();
        }

        private void openSettingFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FormRegisterList frmReg = new FormRegisterList(frmTransfer, LbModul.Text, realadresamodulu710, channel, true);
            frmReg.Show();
        }

        private void writeAllToEepromToolStripMenuItem_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            readsettings();
        }

        /// <summary>
        /// Shrinks the form to the compact layout and swaps the resize icons; PbMaxSize_Click
        /// reverses this.
        /// </summary>
        private void PbMinSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(310, 340);
            PbMaxSize.Visible = true;
            PbMinSize.Visible = false;
            GbInitialization.Visible = false;

        }

        /// <summary>
        /// Restores the user-level width, and for service also the taller size with the
        /// initialization group.
        /// </summary>
        private void PbMaxSize_Click(object sender, EventArgs e)
        {
            ChangeFormSize(475, 340);
            PbMaxSize.Visible = false;
            PbMinSize.Visible = true;
            if (FormMain.programuser == "service")
            {
                ChangeFormSize(620, 460);
                GbInitialization.Visible = true;
            }
        }

        private void ReadingTimer_Tick(object sender, EventArgs e)
        {
            // Register values are not read from the device here. They come from the shared block
            // cache in FormMain.Blocks for this channel, so this view is only as fresh as that
            // cache. Register 3 gives the connection error flag, register 2 the INIT bit.
            Register registr = new Register(channel, realadresamodulu710, 3);   //adresa, registr
            Register init = new Register(channel, realadresamodulu710, 2);
            Popis popis = new Popis();

            // ErrorValue comes from the header of whichever cached block holds register 3, so it
            // equals 1 when that block's error flag is set.
            if (registr.ErrorValue == 1)
            {
                toolStripStatusSTATUS.BackColor = Color.Red;
                toolStripStatusSTATUS.Text = "Disconnected!";
            }
            else
            {
                toolStripStatusSTATUS.BackColor = Color.Transparent;
                toolStripStatusSTATUS.Text = "Connected...";
            }

            //stavy

            if ((init.LongValue & 0x0100) == 0) toolStripStatusINIT.Visible = false;
            else toolStripStatusINIT.Visible = true;


            // Each 32-bit value is the low word from the first register plus the next register
            // shifted left by 16. Example: 0x0002 in register 5 and 0x0001 in register 6 give 2 +
            // 65536 = 65538 for CNT1.
            registr.Update(channel, realadresamodulu710, 5);
            long hodnota;
            hodnota = registr.LongValue;
            registr.Update(channel, realadresamodulu710, 6);
            hodnota = hodnota + (registr.LongValue << 16);
            TbCNT1.Text = System.Convert.ToString(hodnota);
            // The last argument is the summary column: 0 for CNT1, 1 for CNT2, 4 for ACTUAL, 2 for
            // LAST, 5 for CNT3 and 6 for CNT4, matching the labels set in createresumedata.
            popis.Update(channel, realadresamodulu710, TbCNT1.Text, 0);

            registr.Update(channel, realadresamodulu710, 7);
            hodnota = registr.LongValue;
            registr.Update(channel, realadresamodulu710, 8);
            hodnota = hodnota + (registr.LongValue << 16);
            TbCNT2.Text = System.Convert.ToString(hodnota);
            popis.Update(channel, realadresamodulu710, TbCNT2.Text, 1);

            registr.Update(channel, realadresamodulu710, 9);
            hodnota = registr.LongValue;
            registr.Update(channel, realadresamodulu710, 10);
            hodnota = hodnota + (registr.LongValue << 16);
            TbACTUAL.Text = System.Convert.ToString(hodnota);
            popis.Update(channel, realadresamodulu710, TbACTUAL.Text, 4);

            registr.Update(channel, realadresamodulu710, 11);
            hodnota = registr.LongValue;
            registr.Update(channel, realadresamodulu710, 12);
            hodnota = hodnota + (registr.LongValue << 16);
            TbLAST.Text = System.Convert.ToString(hodnota);
            popis.Update(channel, realadresamodulu710, TbLAST.Text, 2);


            registr.Update(channel, realadresamodulu710, 15);    //CNT 3
            hodnota = registr.LongValue;
            registr.Update(channel, realadresamodulu710, 16);
            hodnota = hodnota + (registr.LongValue << 16);
            TbCNT3.Text = System.Convert.ToString(hodnota);
            popis.Update(channel, realadresamodulu710, TbCNT3.Text, 5);

            registr.Update(channel, realadresamodulu710, 17);    //CNT 4
            hodnota = registr.LongValue;
            registr.Update(channel, realadresamodulu710, 18);
            hodnota = hodnota + (registr.LongValue << 16);
            TbCNT4.Text = System.Convert.ToString(hodnota);
            popis.Update(channel, realadresamodulu710, TbCNT4.Text, 6);


            //TIME
            registr.Update(channel, realadresamodulu710, 19);   // CAS
            // Register 19 holds two BCD bytes, seconds in the low byte and minutes in the high
            // byte. Example: 0x4537 gives 7 + 3·10 = 37 s and 5 + 4·10 = 45 min, each padded to
            // two digits.
            double dcassec = ((registr.LongValue & 0x000F) + ((registr.LongValue & 0x00f0) >> 4) * 10);
            if (dcassec < 10) { cassec = "0" + System.Convert.ToString(dcassec); }
            else { cassec = System.Convert.ToString(dcassec); }

            double dcasmin = (((registr.LongValue & 0x0F00) >> 8) + ((registr.LongValue & 0xF000) >> 12) * 10);
            if (dcasmin < 10) { casmin = "0" + System.Convert.ToString(dcasmin); }
            else { casmin = System.Convert.ToString(dcasmin); }

            registr.Update(channel, realadresamodulu710, 20);
            // The low byte of register 20 is the BCD hour and is printed without padding, so
            // 0x0309 with the values above shows 9:45:37.
            double dcashod = (registr.LongValue & 0x000F) + ((registr.LongValue & 0x00f0) >> 4) * 10;
            TbTime.Text = System.Convert.ToString(dcashod) + ":" + casmin + ":" + cassec;

            // The high byte of register 20 is a BCD day number; 1 to 7 map to Monday through
            // Sunday, and any other value leaves TbDay unchanged.
            double den = (((registr.LongValue & 0x0F00) >> 8) + ((registr.LongValue & 0xF000) >> 12) * 10);

            registr.Update(channel, realadresamodulu710, 21);
            // Register 21 gives two BCD numbers, low byte first, and they are printed in that
            // order separated by dots.
            double dmesiac = (registr.LongValue & 0x000F) + ((registr.LongValue & 0x00f0) >> 4) * 10;
            double drok = (((registr.LongValue & 0x0F00) >> 8) + ((registr.LongValue & 0xF000) >> 12) * 10);

            registr.Update(channel, realadresamodulu710, 22);
            // The BCD low byte of register 22 is added to 2000 to finish the date text.
            double dvek = (registr.LongValue & 0x000F) + ((registr.LongValue & 0x00f0) >> 4) * 10;

            if (den == 1) TbDay.Text = "Monday";
            else if (den == 2) TbDay.Text = "Tuesday";
            else if (den == 3) TbDay.Text = "Wednesday";
            else if (den == 4) TbDay.Text = "Thursday";
            else if (den == 5) TbDay.Text = "Friday";
            else if (den == 6) TbDay.Text = "Saturday";
            else if (den == 7) TbDay.Text = "Sunday";

            TbDate.Text = System.Convert.ToString(dmesiac.ToString() + "." + drok.ToString() + ".") + System.Convert.ToString(2000 + dvek);

            // Registers 13 and 14 form a 32-bit count of seconds, which is then split into hours,
            // minutes and seconds.
            registr.Update(channel, realadresamodulu710, 13);    //ctvrthodina
            hodnota = registr.LongValue;
            registr.Update(channel, realadresamodulu710, 14);
            hodnota = hodnota + (registr.LongValue << 16);

            // The integer division on the long happens before conversion to double. Example: 3725
            // gives 1, 2 and 5, shown as 1:02:05; hours are not padded.
            dcashod = hodnota / 3600;
            dcasmin = (hodnota % 3600) / 60;
            dcassec = (hodnota % 3600) % 60;

            if (dcasmin < 10) { ctvrtmin = "0" + dcasmin.ToString(); }
            else { ctvrtmin = System.Convert.ToString(dcasmin); }

            if (dcassec < 10) { ctvrtsec = "0" + dcassec.ToString(); }
            else { ctvrtsec = System.Convert.ToString(dcassec); }

            TbTimeQuarter.Text = dcashod.ToString() + ":" + ctvrtmin + ":" + ctvrtsec;


        }

        /// <summary>
        /// Maps the selected rate to its code and writes it into the high byte of register 3,
        /// keeping the address in the low byte. Example: 38400 gives code 15, and 15 &lt;&lt; 8 =
        /// 0x0F00. The list is DropDownList, so the text is one of the eight items; with no
        /// selection, br keeps its previous value.
        /// </summary>
        private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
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
            System.UInt16 baudvalue = (System.UInt16)(br << 8);
            SetMaskValue(0xFF00, baudvalue, 3);
            CbBaudrate.BackColor = System.Drawing.SystemColors.Window;
        }
        /// <summary>
        /// Pins the form to one size by setting the minimum, maximum and current size to the same
        /// value. The width has FormMain.BorderWidth added; the height is used as given.
        /// </summary>
        void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new Size(width + FormMain.BorderWidth, height);
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }

        private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
        {
            writealltoeeprom();
        }

        /// <summary>
        /// Writes 16 (0x0010) to register 2, then reads register 2 back through a freshly
        /// registered variable and treats bit 0x0400 as success. On success all settings are
        /// reloaded, so the fields show the values after initialization.
        /// </summary>
        private void BtInitialization_Click(object sender, EventArgs e)
        {
            TbInfo.AppendText("");
            TbInfo.AppendText("Initializating eeprom...\r\n");
            long register01value = 16;
            CreateAndRegisterVariables(2);

            // This read only fills attributes for the set that follows; its value is discarded.
            mStatus.GetInt64(ValueSelection.New, out attributes);
            mStatus.SetInt64Value(ValueSelection.Transferred, register01value, attributes, ValueTransformation.None);
            mDriver.WriteItem(mStatusItem);

            CreateAndRegisterVariables(2);
            mDriver.UpdateItem(mStatusItem);
            string value = mStatus.GetInt64(ValueSelection.New, out attributes, ValueTransformation.Raw).ToString();

            // Example: a read-back of 0x0410 has bit 0x0400 set and counts as OK, while 0x0010
            // does not.
            if ((System.Convert.ToInt32(value) & 0x0400) > 0)
            {
                readsettings();
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
            }
            else TbInfo.AppendText("Initialization eeprom: Failed!\r\n");

        }

        /// <summary>
        /// Writes 0x0010 and then 0x0000 to register 4, then does the same to register 5. The mask
        /// 0xFFFF replaces the whole register each time. Each write is its own read-modify-write,
        /// so a Bad read skips only that write and shows a message.
        /// </summary>
        private void BtClearCNT1_Click(object sender, EventArgs e)
        {

            SetMaskValue(0xFFFF, 0x0010, 4);
            SetMaskValue(0xFFFF, 0x0000, 4);
            SetMaskValue(0xFFFF, 0x0010, 5);
            SetMaskValue(0xFFFF, 0x0000, 5);
        }

        /// <summary>
        /// Same pulse sequence on registers 6 and 7.
        /// </summary>
        private void BtClearCNT2_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0x0010, 6);
            SetMaskValue(0xFFFF, 0x0000, 6);
            SetMaskValue(0xFFFF, 0x0010, 7);
            SetMaskValue(0xFFFF, 0x0000, 7);
        }

        /// <summary>
        /// Same pulse sequence on registers 14 and 15.
        /// </summary>
        private void BtClearCNT3_Click(object sender, EventArgs e)
        {

            SetMaskValue(0xFFFF, 0x0010, 14);
            SetMaskValue(0xFFFF, 0x0000, 14);
            SetMaskValue(0xFFFF, 0x0010, 15);
            SetMaskValue(0xFFFF, 0x0000, 15);
        }

        /// <summary>
        /// Same pulse sequence on registers 16 and 17.
        /// </summary>
        private void BtClearCNT4_Click(object sender, EventArgs e)
        {
            SetMaskValue(0xFFFF, 0x0010, 16);
            SetMaskValue(0xFFFF, 0x0000, 16);
            SetMaskValue(0xFFFF, 0x0010, 17);
            SetMaskValue(0xFFFF, 0x0000, 17);
        }

        #region Nested types

        /// <summary>
        /// Read-only view of one register in the shared FormMain.Blocks cache. Row 0 of each
        /// long[,] block holds the address, first register, count and error flag; row 1 holds the
        /// values, and row 2 holds the values used for StringValue. The register's offset from the
        /// first register selects the column.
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
            /// Looks up the register when constructed, and the first matching block wins. If no
            /// block for the address covers the register, the fields keep their defaults: 0 for
            /// LongValue and ErrorValue, null for StringValue. Example: a block with first register
            /// 2 and count 21 holds register 5 in column 3.
            /// </summary>
            public Register(int channel, int adress, int register)
            {

                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The upper bound first + count is excluded, so one register past the
                        // counted range is not accepted.
                        if ((block[0, 1] <= register) & (register < (block[0, 2] + block[0, 1])))
                        {

                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = System.Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = System.Convert.ToInt32(block[0, 3]);
                            return;
                        }
                    }
                }
            }



            /// <summary>
            /// Points the same object at another register. If nothing matches, the values from the
            /// previous lookup stay in place, so a missing register repeats the last value instead
            /// of reading 0.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((block[0, 1] <= register) & (register < (block[0, 2] + block[0, 1])))
                        {

                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = System.Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = System.Convert.ToInt32(block[0, 3]);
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


        /// <summary>
        /// Writes to and removes this form's row in the shared FormMain.FormResume list, matching
        /// rows by the channel and address strings in row 0.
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
            /// Stores statusvalue in row 2, column statusindex, of the first matching row; if no
            /// row matches, nothing happens. statusindex must be below the row width of 7 set in
            /// createresumedata.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)  //textbox
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] resume in FormMain.FormResume)
                {
                    if (resume[0, 0] == channel.ToString())
                    {
                        if (resume[0, 1] == adress.ToString())
                        {
                            resume[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }

            }

            /// <summary>
            /// Removes the first matching row and returns right away, so the loop never continues
            /// over the collection it has just changed.
            /// </summary>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] resume in FormMain.FormResume)
                {
                    if (resume[0, 0] == channel.ToString())
                    {
                        if (resume[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(resume);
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



        #endregion Nested types
    }
}
