using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormM500_fw_0107 : Form
    {
        /// <summary>
        /// Channels 5-8 have no mA range, so their "Disable" is index 5, not 6.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormM500_fw_0107));
            this.GbAnalogInputs = new System.Windows.Forms.GroupBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LbAnalogInput4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LbAnalogInput3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LbAnalogInput2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.LbAnalogInput1 = new System.Windows.Forms.Label();
            this.AnalogInputsValue1 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit8 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit7 = new System.Windows.Forms.Label();
            this.AnalogInputsValue8 = new System.Windows.Forms.Label();
            this.AnalogInputsValue7 = new System.Windows.Forms.Label();
            this.AnalogInputsValue6 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit6 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit5 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit4 = new System.Windows.Forms.Label();
            this.AnalogInputsValue5 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit3 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit2 = new System.Windows.Forms.Label();
            this.AnalogInputsValue4 = new System.Windows.Forms.Label();
            this.AnalogInputsUnit1 = new System.Windows.Forms.Label();
            this.AnalogInputsValue3 = new System.Windows.Forms.Label();
            this.AnalogInputsValue2 = new System.Windows.Forms.Label();
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.ChBRange20_20mA = new System.Windows.Forms.CheckBox();
            this.ChBRange015_015V = new System.Windows.Forms.CheckBox();
            this.ChBRange05_05V = new System.Windows.Forms.CheckBox();
            this.ChBRange1_1V = new System.Windows.Forms.CheckBox();
            this.ChBRange5_5V = new System.Windows.Forms.CheckBox();
            this.ChBRange10_10V = new System.Windows.Forms.CheckBox();
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.GbAnalogInputsHex = new System.Windows.Forms.GroupBox();
            this.LbAnalogInputsAI8 = new System.Windows.Forms.Label();
            this.LbAnalogInputsAI7 = new System.Windows.Forms.Label();
            this.LbAnalogInputsAI4 = new System.Windows.Forms.Label();
            this.LbAnalogInputsAI6 = new System.Windows.Forms.Label();
            this.LbAnalogInputsAI3 = new System.Windows.Forms.Label();
            this.LbAnalogInputsAI5 = new System.Windows.Forms.Label();
            this.LbAnalogInputsAI2 = new System.Windows.Forms.Label();
            this.LbAnalogInputsAI1 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI1 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI2 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI3 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI4 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI5 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI6 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI8 = new System.Windows.Forms.Label();
            this.LbAnalogInputsHexAI7 = new System.Windows.Forms.Label();
            this.CbRangeAI1 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI8 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI2 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI3 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI4 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI5 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI6 = new System.Windows.Forms.ComboBox();
            this.CbRangeAI7 = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CalibratorSerialPort = new System.IO.Ports.SerialPort(this.components);
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TbAddress = new System.Windows.Forms.Label();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.LbModul = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.GbRange = new System.Windows.Forms.GroupBox();
            this.LbRangeAI8 = new System.Windows.Forms.Label();
            this.LbRangeAI7 = new System.Windows.Forms.Label();
            this.LbRangeAI4 = new System.Windows.Forms.Label();
            this.LbRangeAI6 = new System.Windows.Forms.Label();
            this.LbRangeAI3 = new System.Windows.Forms.Label();
            this.LbRangeAI5 = new System.Windows.Forms.Label();
            this.LbRangeAI2 = new System.Windows.Forms.Label();
            this.LbRangeAI1 = new System.Windows.Forms.Label();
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
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.GbAnalogInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            this.GbInitialization.SuspendLayout();
            this.GbAnalogInputsHex.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.GbRange.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GbAnalogInputs
            // 
            this.GbAnalogInputs.Controls.Add(this.PbMinSize);
            this.GbAnalogInputs.Controls.Add(this.PbMaxSize);
            this.GbAnalogInputs.Controls.Add(this.label6);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput4);
            this.GbAnalogInputs.Controls.Add(this.label5);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput3);
            this.GbAnalogInputs.Controls.Add(this.label2);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput2);
            this.GbAnalogInputs.Controls.Add(this.label1);
            this.GbAnalogInputs.Controls.Add(this.LbAnalogInput1);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue1);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit8);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit7);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue8);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue7);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue6);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit6);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit5);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit4);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue5);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit3);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit2);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue4);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsUnit1);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue3);
            this.GbAnalogInputs.Controls.Add(this.AnalogInputsValue2);
            this.GbAnalogInputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbAnalogInputs.Location = new System.Drawing.Point(159, 27);
            this.GbAnalogInputs.Name = "GbAnalogInputs";
            this.GbAnalogInputs.Size = new System.Drawing.Size(150, 210);
            this.GbAnalogInputs.TabIndex = 28;
            this.GbAnalogInputs.TabStop = false;
            this.GbAnalogInputs.Text = "Analog inputs";
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(127, 187);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 39;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(127, 187);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 38;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(12, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "AI8:";
            // 
            // LbAnalogInput4
            // 
            this.LbAnalogInput4.AutoSize = true;
            this.LbAnalogInput4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput4.Location = new System.Drawing.Point(12, 83);
            this.LbAnalogInput4.Name = "LbAnalogInput4";
            this.LbAnalogInput4.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput4.TabIndex = 34;
            this.LbAnalogInput4.Text = "AI4:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(12, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "AI7:";
            // 
            // LbAnalogInput3
            // 
            this.LbAnalogInput3.AutoSize = true;
            this.LbAnalogInput3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput3.Location = new System.Drawing.Point(12, 62);
            this.LbAnalogInput3.Name = "LbAnalogInput3";
            this.LbAnalogInput3.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput3.TabIndex = 35;
            this.LbAnalogInput3.Text = "AI3:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(12, 123);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "AI6:";
            // 
            // LbAnalogInput2
            // 
            this.LbAnalogInput2.AutoSize = true;
            this.LbAnalogInput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput2.Location = new System.Drawing.Point(12, 40);
            this.LbAnalogInput2.Name = "LbAnalogInput2";
            this.LbAnalogInput2.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput2.TabIndex = 32;
            this.LbAnalogInput2.Text = "AI2:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "AI5:";
            // 
            // LbAnalogInput1
            // 
            this.LbAnalogInput1.AutoSize = true;
            this.LbAnalogInput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInput1.Location = new System.Drawing.Point(12, 19);
            this.LbAnalogInput1.Name = "LbAnalogInput1";
            this.LbAnalogInput1.Size = new System.Drawing.Size(26, 13);
            this.LbAnalogInput1.TabIndex = 33;
            this.LbAnalogInput1.Text = "AI1:";
            // 
            // AnalogInputsValue1
            // 
            this.AnalogInputsValue1.AutoSize = true;
            this.AnalogInputsValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue1.Location = new System.Drawing.Point(68, 19);
            this.AnalogInputsValue1.Name = "AnalogInputsValue1";
            this.AnalogInputsValue1.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue1.TabIndex = 8;
            this.AnalogInputsValue1.Text = "0,000";
            // 
            // AnalogInputsUnit8
            // 
            this.AnalogInputsUnit8.AutoSize = true;
            this.AnalogInputsUnit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit8.Location = new System.Drawing.Point(122, 165);
            this.AnalogInputsUnit8.Name = "AnalogInputsUnit8";
            this.AnalogInputsUnit8.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit8.TabIndex = 31;
            this.AnalogInputsUnit8.Text = "V";
            // 
            // AnalogInputsUnit7
            // 
            this.AnalogInputsUnit7.AutoSize = true;
            this.AnalogInputsUnit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit7.Location = new System.Drawing.Point(122, 144);
            this.AnalogInputsUnit7.Name = "AnalogInputsUnit7";
            this.AnalogInputsUnit7.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit7.TabIndex = 30;
            this.AnalogInputsUnit7.Text = "V";
            // 
            // AnalogInputsValue8
            // 
            this.AnalogInputsValue8.AutoSize = true;
            this.AnalogInputsValue8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue8.Location = new System.Drawing.Point(68, 166);
            this.AnalogInputsValue8.Name = "AnalogInputsValue8";
            this.AnalogInputsValue8.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue8.TabIndex = 15;
            this.AnalogInputsValue8.Text = "0,000";
            // 
            // AnalogInputsValue7
            // 
            this.AnalogInputsValue7.AutoSize = true;
            this.AnalogInputsValue7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue7.Location = new System.Drawing.Point(68, 145);
            this.AnalogInputsValue7.Name = "AnalogInputsValue7";
            this.AnalogInputsValue7.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue7.TabIndex = 14;
            this.AnalogInputsValue7.Text = "0,000";
            // 
            // AnalogInputsValue6
            // 
            this.AnalogInputsValue6.AutoSize = true;
            this.AnalogInputsValue6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue6.Location = new System.Drawing.Point(68, 124);
            this.AnalogInputsValue6.Name = "AnalogInputsValue6";
            this.AnalogInputsValue6.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue6.TabIndex = 13;
            this.AnalogInputsValue6.Text = "0,000";
            // 
            // AnalogInputsUnit6
            // 
            this.AnalogInputsUnit6.AutoSize = true;
            this.AnalogInputsUnit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit6.Location = new System.Drawing.Point(122, 123);
            this.AnalogInputsUnit6.Name = "AnalogInputsUnit6";
            this.AnalogInputsUnit6.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit6.TabIndex = 29;
            this.AnalogInputsUnit6.Text = "V";
            // 
            // AnalogInputsUnit5
            // 
            this.AnalogInputsUnit5.AutoSize = true;
            this.AnalogInputsUnit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit5.Location = new System.Drawing.Point(122, 102);
            this.AnalogInputsUnit5.Name = "AnalogInputsUnit5";
            this.AnalogInputsUnit5.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit5.TabIndex = 28;
            this.AnalogInputsUnit5.Text = "V";
            // 
            // AnalogInputsUnit4
            // 
            this.AnalogInputsUnit4.AutoSize = true;
            this.AnalogInputsUnit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit4.Location = new System.Drawing.Point(122, 81);
            this.AnalogInputsUnit4.Name = "AnalogInputsUnit4";
            this.AnalogInputsUnit4.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit4.TabIndex = 27;
            this.AnalogInputsUnit4.Text = "V";
            // 
            // AnalogInputsValue5
            // 
            this.AnalogInputsValue5.AutoSize = true;
            this.AnalogInputsValue5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue5.Location = new System.Drawing.Point(68, 103);
            this.AnalogInputsValue5.Name = "AnalogInputsValue5";
            this.AnalogInputsValue5.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue5.TabIndex = 12;
            this.AnalogInputsValue5.Text = "0,000";
            // 
            // AnalogInputsUnit3
            // 
            this.AnalogInputsUnit3.AutoSize = true;
            this.AnalogInputsUnit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit3.Location = new System.Drawing.Point(122, 60);
            this.AnalogInputsUnit3.Name = "AnalogInputsUnit3";
            this.AnalogInputsUnit3.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit3.TabIndex = 26;
            this.AnalogInputsUnit3.Text = "V";
            // 
            // AnalogInputsUnit2
            // 
            this.AnalogInputsUnit2.AutoSize = true;
            this.AnalogInputsUnit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit2.Location = new System.Drawing.Point(122, 39);
            this.AnalogInputsUnit2.Name = "AnalogInputsUnit2";
            this.AnalogInputsUnit2.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit2.TabIndex = 25;
            this.AnalogInputsUnit2.Text = "V";
            // 
            // AnalogInputsValue4
            // 
            this.AnalogInputsValue4.AutoSize = true;
            this.AnalogInputsValue4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue4.Location = new System.Drawing.Point(68, 82);
            this.AnalogInputsValue4.Name = "AnalogInputsValue4";
            this.AnalogInputsValue4.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue4.TabIndex = 11;
            this.AnalogInputsValue4.Text = "0,000";
            // 
            // AnalogInputsUnit1
            // 
            this.AnalogInputsUnit1.AutoSize = true;
            this.AnalogInputsUnit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsUnit1.Location = new System.Drawing.Point(122, 18);
            this.AnalogInputsUnit1.Name = "AnalogInputsUnit1";
            this.AnalogInputsUnit1.Size = new System.Drawing.Size(14, 13);
            this.AnalogInputsUnit1.TabIndex = 24;
            this.AnalogInputsUnit1.Text = "V";
            // 
            // AnalogInputsValue3
            // 
            this.AnalogInputsValue3.AutoSize = true;
            this.AnalogInputsValue3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue3.Location = new System.Drawing.Point(68, 61);
            this.AnalogInputsValue3.Name = "AnalogInputsValue3";
            this.AnalogInputsValue3.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue3.TabIndex = 10;
            this.AnalogInputsValue3.Text = "0,000";
            // 
            // AnalogInputsValue2
            // 
            this.AnalogInputsValue2.AutoSize = true;
            this.AnalogInputsValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.AnalogInputsValue2.Location = new System.Drawing.Point(68, 40);
            this.AnalogInputsValue2.Name = "AnalogInputsValue2";
            this.AnalogInputsValue2.Size = new System.Drawing.Size(34, 13);
            this.AnalogInputsValue2.TabIndex = 9;
            this.AnalogInputsValue2.Text = "0,000";
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.ChBRange20_20mA);
            this.GbInitialization.Controls.Add(this.ChBRange015_015V);
            this.GbInitialization.Controls.Add(this.ChBRange05_05V);
            this.GbInitialization.Controls.Add(this.ChBRange1_1V);
            this.GbInitialization.Controls.Add(this.ChBRange5_5V);
            this.GbInitialization.Controls.Add(this.ChBRange10_10V);
            this.GbInitialization.Controls.Add(this.TbInfo);
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 243);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(618, 150);
            this.GbInitialization.TabIndex = 32;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // ChBRange20_20mA
            // 
            this.ChBRange20_20mA.AutoSize = true;
            this.ChBRange20_20mA.Checked = true;
            this.ChBRange20_20mA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBRange20_20mA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBRange20_20mA.Location = new System.Drawing.Point(468, 104);
            this.ChBRange20_20mA.Name = "ChBRange20_20mA";
            this.ChBRange20_20mA.Size = new System.Drawing.Size(118, 17);
            this.ChBRange20_20mA.TabIndex = 40;
            this.ChBRange20_20mA.Text = "Range -20 + 20 mA";
            this.ChBRange20_20mA.UseVisualStyleBackColor = true;
            // 
            // ChBRange015_015V
            // 
            this.ChBRange015_015V.AutoSize = true;
            this.ChBRange015_015V.Checked = true;
            this.ChBRange015_015V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBRange015_015V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBRange015_015V.Location = new System.Drawing.Point(468, 87);
            this.ChBRange015_015V.Name = "ChBRange015_015V";
            this.ChBRange015_015V.Size = new System.Drawing.Size(125, 17);
            this.ChBRange015_015V.TabIndex = 39;
            this.ChBRange015_015V.Text = "Range -0.15 + 0.15V";
            this.ChBRange015_015V.UseVisualStyleBackColor = true;
            // 
            // ChBRange05_05V
            // 
            this.ChBRange05_05V.AutoSize = true;
            this.ChBRange05_05V.Checked = true;
            this.ChBRange05_05V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBRange05_05V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBRange05_05V.Location = new System.Drawing.Point(468, 70);
            this.ChBRange05_05V.Name = "ChBRange05_05V";
            this.ChBRange05_05V.Size = new System.Drawing.Size(113, 17);
            this.ChBRange05_05V.TabIndex = 38;
            this.ChBRange05_05V.Text = "Range -0.5 + 0.5V";
            this.ChBRange05_05V.UseVisualStyleBackColor = true;
            // 
            // ChBRange1_1V
            // 
            this.ChBRange1_1V.AutoSize = true;
            this.ChBRange1_1V.Checked = true;
            this.ChBRange1_1V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBRange1_1V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBRange1_1V.Location = new System.Drawing.Point(468, 53);
            this.ChBRange1_1V.Name = "ChBRange1_1V";
            this.ChBRange1_1V.Size = new System.Drawing.Size(92, 17);
            this.ChBRange1_1V.TabIndex = 37;
            this.ChBRange1_1V.Text = "Range -1 +1V";
            this.ChBRange1_1V.UseVisualStyleBackColor = true;
            // 
            // ChBRange5_5V
            // 
            this.ChBRange5_5V.AutoSize = true;
            this.ChBRange5_5V.Checked = true;
            this.ChBRange5_5V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBRange5_5V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBRange5_5V.Location = new System.Drawing.Point(468, 36);
            this.ChBRange5_5V.Name = "ChBRange5_5V";
            this.ChBRange5_5V.Size = new System.Drawing.Size(92, 17);
            this.ChBRange5_5V.TabIndex = 36;
            this.ChBRange5_5V.Text = "Range  -5+5V";
            this.ChBRange5_5V.UseVisualStyleBackColor = true;
            // 
            // ChBRange10_10V
            // 
            this.ChBRange10_10V.AutoSize = true;
            this.ChBRange10_10V.Checked = true;
            this.ChBRange10_10V.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBRange10_10V.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBRange10_10V.Location = new System.Drawing.Point(468, 19);
            this.ChBRange10_10V.Name = "ChBRange10_10V";
            this.ChBRange10_10V.Size = new System.Drawing.Size(107, 17);
            this.ChBRange10_10V.TabIndex = 35;
            this.ChBRange10_10V.Text = "Range -10 + 10V";
            this.ChBRange10_10V.UseVisualStyleBackColor = true;
            // 
            // TbInfo
            // 
            this.TbInfo.BackColor = System.Drawing.SystemColors.Window;
            this.TbInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInfo.Location = new System.Drawing.Point(6, 19);
            this.TbInfo.Multiline = true;
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TbInfo.Size = new System.Drawing.Size(456, 125);
            this.TbInfo.TabIndex = 31;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(468, 121);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(138, 23);
            this.BtInitialization.TabIndex = 41;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // GbAnalogInputsHex
            // 
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI8);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI7);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI4);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI6);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI3);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI5);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI2);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsAI1);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI1);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI2);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI3);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI4);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI5);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI6);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI8);
            this.GbAnalogInputsHex.Controls.Add(this.LbAnalogInputsHexAI7);
            this.GbAnalogInputsHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbAnalogInputsHex.Location = new System.Drawing.Point(315, 27);
            this.GbAnalogInputsHex.Name = "GbAnalogInputsHex";
            this.GbAnalogInputsHex.Size = new System.Drawing.Size(150, 210);
            this.GbAnalogInputsHex.TabIndex = 42;
            this.GbAnalogInputsHex.TabStop = false;
            this.GbAnalogInputsHex.Text = "Analog inputs (Hex)";
            // 
            // LbAnalogInputsAI8
            // 
            this.LbAnalogInputsAI8.AutoSize = true;
            this.LbAnalogInputsAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI8.Location = new System.Drawing.Point(6, 166);
            this.LbAnalogInputsAI8.Name = "LbAnalogInputsAI8";
            this.LbAnalogInputsAI8.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI8.TabIndex = 60;
            this.LbAnalogInputsAI8.Text = "AI 8:";
            // 
            // LbAnalogInputsAI7
            // 
            this.LbAnalogInputsAI7.AutoSize = true;
            this.LbAnalogInputsAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI7.Location = new System.Drawing.Point(6, 145);
            this.LbAnalogInputsAI7.Name = "LbAnalogInputsAI7";
            this.LbAnalogInputsAI7.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI7.TabIndex = 60;
            this.LbAnalogInputsAI7.Text = "AI 7:";
            // 
            // LbAnalogInputsAI4
            // 
            this.LbAnalogInputsAI4.AutoSize = true;
            this.LbAnalogInputsAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI4.Location = new System.Drawing.Point(6, 82);
            this.LbAnalogInputsAI4.Name = "LbAnalogInputsAI4";
            this.LbAnalogInputsAI4.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI4.TabIndex = 60;
            this.LbAnalogInputsAI4.Text = "AI 4:";
            // 
            // LbAnalogInputsAI6
            // 
            this.LbAnalogInputsAI6.AutoSize = true;
            this.LbAnalogInputsAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI6.Location = new System.Drawing.Point(6, 124);
            this.LbAnalogInputsAI6.Name = "LbAnalogInputsAI6";
            this.LbAnalogInputsAI6.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI6.TabIndex = 60;
            this.LbAnalogInputsAI6.Text = "AI 6:";
            // 
            // LbAnalogInputsAI3
            // 
            this.LbAnalogInputsAI3.AutoSize = true;
            this.LbAnalogInputsAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI3.Location = new System.Drawing.Point(6, 61);
            this.LbAnalogInputsAI3.Name = "LbAnalogInputsAI3";
            this.LbAnalogInputsAI3.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI3.TabIndex = 60;
            this.LbAnalogInputsAI3.Text = "AI 3:";
            // 
            // LbAnalogInputsAI5
            // 
            this.LbAnalogInputsAI5.AutoSize = true;
            this.LbAnalogInputsAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI5.Location = new System.Drawing.Point(6, 103);
            this.LbAnalogInputsAI5.Name = "LbAnalogInputsAI5";
            this.LbAnalogInputsAI5.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI5.TabIndex = 60;
            this.LbAnalogInputsAI5.Text = "AI 5:";
            // 
            // LbAnalogInputsAI2
            // 
            this.LbAnalogInputsAI2.AutoSize = true;
            this.LbAnalogInputsAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI2.Location = new System.Drawing.Point(6, 40);
            this.LbAnalogInputsAI2.Name = "LbAnalogInputsAI2";
            this.LbAnalogInputsAI2.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI2.TabIndex = 60;
            this.LbAnalogInputsAI2.Text = "AI 2:";
            // 
            // LbAnalogInputsAI1
            // 
            this.LbAnalogInputsAI1.AutoSize = true;
            this.LbAnalogInputsAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsAI1.Location = new System.Drawing.Point(6, 19);
            this.LbAnalogInputsAI1.Name = "LbAnalogInputsAI1";
            this.LbAnalogInputsAI1.Size = new System.Drawing.Size(29, 13);
            this.LbAnalogInputsAI1.TabIndex = 60;
            this.LbAnalogInputsAI1.Text = "AI 1:";
            // 
            // LbAnalogInputsHexAI1
            // 
            this.LbAnalogInputsHexAI1.AutoSize = true;
            this.LbAnalogInputsHexAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI1.Location = new System.Drawing.Point(67, 18);
            this.LbAnalogInputsHexAI1.Name = "LbAnalogInputsHexAI1";
            this.LbAnalogInputsHexAI1.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI1.TabIndex = 43;
            this.LbAnalogInputsHexAI1.Text = "FFFF";
            // 
            // LbAnalogInputsHexAI2
            // 
            this.LbAnalogInputsHexAI2.AutoSize = true;
            this.LbAnalogInputsHexAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI2.Location = new System.Drawing.Point(67, 39);
            this.LbAnalogInputsHexAI2.Name = "LbAnalogInputsHexAI2";
            this.LbAnalogInputsHexAI2.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI2.TabIndex = 44;
            this.LbAnalogInputsHexAI2.Text = "FFFF";
            // 
            // LbAnalogInputsHexAI3
            // 
            this.LbAnalogInputsHexAI3.AutoSize = true;
            this.LbAnalogInputsHexAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI3.Location = new System.Drawing.Point(67, 60);
            this.LbAnalogInputsHexAI3.Name = "LbAnalogInputsHexAI3";
            this.LbAnalogInputsHexAI3.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI3.TabIndex = 45;
            this.LbAnalogInputsHexAI3.Text = "FFFF";
            // 
            // LbAnalogInputsHexAI4
            // 
            this.LbAnalogInputsHexAI4.AutoSize = true;
            this.LbAnalogInputsHexAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI4.Location = new System.Drawing.Point(67, 81);
            this.LbAnalogInputsHexAI4.Name = "LbAnalogInputsHexAI4";
            this.LbAnalogInputsHexAI4.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI4.TabIndex = 46;
            this.LbAnalogInputsHexAI4.Text = "FFFF";
            // 
            // LbAnalogInputsHexAI5
            // 
            this.LbAnalogInputsHexAI5.AutoSize = true;
            this.LbAnalogInputsHexAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI5.Location = new System.Drawing.Point(67, 102);
            this.LbAnalogInputsHexAI5.Name = "LbAnalogInputsHexAI5";
            this.LbAnalogInputsHexAI5.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI5.TabIndex = 47;
            this.LbAnalogInputsHexAI5.Text = "FFFF";
            // 
            // LbAnalogInputsHexAI6
            // 
            this.LbAnalogInputsHexAI6.AutoSize = true;
            this.LbAnalogInputsHexAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI6.Location = new System.Drawing.Point(67, 123);
            this.LbAnalogInputsHexAI6.Name = "LbAnalogInputsHexAI6";
            this.LbAnalogInputsHexAI6.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI6.TabIndex = 48;
            this.LbAnalogInputsHexAI6.Text = "FFFF";
            // 
            // LbAnalogInputsHexAI8
            // 
            this.LbAnalogInputsHexAI8.AutoSize = true;
            this.LbAnalogInputsHexAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI8.Location = new System.Drawing.Point(67, 165);
            this.LbAnalogInputsHexAI8.Name = "LbAnalogInputsHexAI8";
            this.LbAnalogInputsHexAI8.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI8.TabIndex = 50;
            this.LbAnalogInputsHexAI8.Text = "FFFF";
            // 
            // LbAnalogInputsHexAI7
            // 
            this.LbAnalogInputsHexAI7.AutoSize = true;
            this.LbAnalogInputsHexAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAnalogInputsHexAI7.Location = new System.Drawing.Point(67, 144);
            this.LbAnalogInputsHexAI7.Name = "LbAnalogInputsHexAI7";
            this.LbAnalogInputsHexAI7.Size = new System.Drawing.Size(31, 13);
            this.LbAnalogInputsHexAI7.TabIndex = 49;
            this.LbAnalogInputsHexAI7.Text = "FFFF";
            // 
            // CbRangeAI1
            // 
            this.CbRangeAI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI1.FormattingEnabled = true;
            this.CbRangeAI1.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "-20+20mA",
            "Disable"});
            this.CbRangeAI1.Location = new System.Drawing.Point(70, 16);
            this.CbRangeAI1.Name = "CbRangeAI1";
            this.CbRangeAI1.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI1.TabIndex = 22;
            this.CbRangeAI1.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI1_SelectedIndexChanged);
            // 
            // CbRangeAI8
            // 
            this.CbRangeAI8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI8.FormattingEnabled = true;
            this.CbRangeAI8.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "Disable"});
            this.CbRangeAI8.Location = new System.Drawing.Point(70, 163);
            this.CbRangeAI8.Name = "CbRangeAI8";
            this.CbRangeAI8.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI8.TabIndex = 29;
            this.CbRangeAI8.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI8_SelectedIndexChanged);
            // 
            // CbRangeAI2
            // 
            this.CbRangeAI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI2.FormattingEnabled = true;
            this.CbRangeAI2.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "-20+20mA",
            "Disable"});
            this.CbRangeAI2.Location = new System.Drawing.Point(70, 37);
            this.CbRangeAI2.Name = "CbRangeAI2";
            this.CbRangeAI2.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI2.TabIndex = 23;
            this.CbRangeAI2.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI2_SelectedIndexChanged);
            // 
            // CbRangeAI3
            // 
            this.CbRangeAI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI3.FormattingEnabled = true;
            this.CbRangeAI3.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "-20+20mA",
            "Disable"});
            this.CbRangeAI3.Location = new System.Drawing.Point(70, 58);
            this.CbRangeAI3.Name = "CbRangeAI3";
            this.CbRangeAI3.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI3.TabIndex = 24;
            this.CbRangeAI3.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI3_SelectedIndexChanged);
            // 
            // CbRangeAI4
            // 
            this.CbRangeAI4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI4.FormattingEnabled = true;
            this.CbRangeAI4.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "-20+20mA",
            "Disable"});
            this.CbRangeAI4.Location = new System.Drawing.Point(70, 79);
            this.CbRangeAI4.Name = "CbRangeAI4";
            this.CbRangeAI4.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI4.TabIndex = 25;
            this.CbRangeAI4.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI4_SelectedIndexChanged);
            // 
            // CbRangeAI5
            // 
            this.CbRangeAI5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI5.FormattingEnabled = true;
            this.CbRangeAI5.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "Disable"});
            this.CbRangeAI5.Location = new System.Drawing.Point(70, 100);
            this.CbRangeAI5.Name = "CbRangeAI5";
            this.CbRangeAI5.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI5.TabIndex = 26;
            this.CbRangeAI5.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI5_SelectedIndexChanged);
            // 
            // CbRangeAI6
            // 
            this.CbRangeAI6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI6.FormattingEnabled = true;
            this.CbRangeAI6.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "Disable"});
            this.CbRangeAI6.Location = new System.Drawing.Point(70, 121);
            this.CbRangeAI6.Name = "CbRangeAI6";
            this.CbRangeAI6.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI6.TabIndex = 27;
            this.CbRangeAI6.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI6_SelectedIndexChanged);
            // 
            // CbRangeAI7
            // 
            this.CbRangeAI7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbRangeAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbRangeAI7.FormattingEnabled = true;
            this.CbRangeAI7.Items.AddRange(new object[] {
            "-10+10V",
            "-5+5V",
            "-1+1V",
            "-0.5+0.5V",
            "-0.15+0.15V",
            "Disable"});
            this.CbRangeAI7.Location = new System.Drawing.Point(70, 142);
            this.CbRangeAI7.Name = "CbRangeAI7";
            this.CbRangeAI7.Size = new System.Drawing.Size(68, 21);
            this.CbRangeAI7.TabIndex = 28;
            this.CbRangeAI7.SelectedIndexChanged += new System.EventHandler(this.CbRangeAI7_SelectedIndexChanged);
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
            this.CbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbBaudrate.FormattingEnabled = true;
            this.CbBaudrate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200"});
            this.CbBaudrate.Location = new System.Drawing.Point(75, 105);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(69, 21);
            this.CbBaudrate.TabIndex = 19;
            this.toolTip1.SetToolTip(this.CbBaudrate, "Numbers (1200,2400,4800,9600,19200)");
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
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
            this.CbNewAddress.Location = new System.Drawing.Point(75, 82);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(69, 21);
            this.CbNewAddress.TabIndex = 18;
            this.CbNewAddress.Text = "1";
            this.toolTip1.SetToolTip(this.CbNewAddress, "Number (1-255)");
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbNewAddress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // CalibratorSerialPort
            // 
            this.CalibratorSerialPort.PortName = "COM3";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TbAddress);
            this.groupBox4.Controls.Add(this.TbFirmwareHex);
            this.groupBox4.Controls.Add(this.TbModulHexa);
            this.groupBox4.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox4.Controls.Add(this.LbModul);
            this.groupBox4.Controls.Add(this.LbAddress);
            this.groupBox4.Controls.Add(this.LbBaudrate);
            this.groupBox4.Controls.Add(this.CbBaudrate);
            this.groupBox4.Controls.Add(this.LbFirmware);
            this.groupBox4.Controls.Add(this.CbNewAddress);
            this.groupBox4.Controls.Add(this.LbNewAddress);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox4.Location = new System.Drawing.Point(3, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 210);
            this.groupBox4.TabIndex = 46;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Settings";
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(75, 59);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 148;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(75, 37);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.TbFirmwareHex.Size = new System.Drawing.Size(69, 21);
            this.TbFirmwareHex.TabIndex = 147;
            this.TbFirmwareHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TbModulHexa
            // 
            this.TbModulHexa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbModulHexa.Location = new System.Drawing.Point(75, 15);
            this.TbModulHexa.Name = "TbModulHexa";
            this.TbModulHexa.Size = new System.Drawing.Size(69, 21);
            this.TbModulHexa.TabIndex = 61;
            this.TbModulHexa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(9, 129);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(135, 25);
            this.BtWriteAllToEeprom.TabIndex = 20;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // LbModul
            // 
            this.LbModul.AutoSize = true;
            this.LbModul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbModul.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbModul.Location = new System.Drawing.Point(6, 19);
            this.LbModul.Name = "LbModul";
            this.LbModul.Size = new System.Drawing.Size(45, 13);
            this.LbModul.TabIndex = 47;
            this.LbModul.Text = "Module:";
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbAddress.Location = new System.Drawing.Point(6, 63);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 52;
            this.LbAddress.Text = "Address:";
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(6, 108);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 43;
            this.LbBaudrate.Text = "Baudrate:";
            // 
            // LbFirmware
            // 
            this.LbFirmware.AutoSize = true;
            this.LbFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbFirmware.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LbFirmware.Location = new System.Drawing.Point(6, 41);
            this.LbFirmware.Name = "LbFirmware";
            this.LbFirmware.Size = new System.Drawing.Size(52, 13);
            this.LbFirmware.TabIndex = 49;
            this.LbFirmware.Text = "Firmware:";
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(6, 85);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 44;
            this.LbNewAddress.Text = "New address:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // GbRange
            // 
            this.GbRange.Controls.Add(this.LbRangeAI8);
            this.GbRange.Controls.Add(this.CbRangeAI1);
            this.GbRange.Controls.Add(this.LbRangeAI7);
            this.GbRange.Controls.Add(this.CbRangeAI7);
            this.GbRange.Controls.Add(this.LbRangeAI4);
            this.GbRange.Controls.Add(this.CbRangeAI6);
            this.GbRange.Controls.Add(this.LbRangeAI6);
            this.GbRange.Controls.Add(this.CbRangeAI5);
            this.GbRange.Controls.Add(this.LbRangeAI3);
            this.GbRange.Controls.Add(this.CbRangeAI4);
            this.GbRange.Controls.Add(this.LbRangeAI5);
            this.GbRange.Controls.Add(this.CbRangeAI3);
            this.GbRange.Controls.Add(this.LbRangeAI2);
            this.GbRange.Controls.Add(this.CbRangeAI2);
            this.GbRange.Controls.Add(this.LbRangeAI1);
            this.GbRange.Controls.Add(this.CbRangeAI8);
            this.GbRange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbRange.Location = new System.Drawing.Point(471, 27);
            this.GbRange.Name = "GbRange";
            this.GbRange.Size = new System.Drawing.Size(150, 210);
            this.GbRange.TabIndex = 49;
            this.GbRange.TabStop = false;
            this.GbRange.Text = "Range";
            // 
            // LbRangeAI8
            // 
            this.LbRangeAI8.AutoSize = true;
            this.LbRangeAI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI8.Location = new System.Drawing.Point(6, 165);
            this.LbRangeAI8.Name = "LbRangeAI8";
            this.LbRangeAI8.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI8.TabIndex = 60;
            this.LbRangeAI8.Text = "AI 8:";
            // 
            // LbRangeAI7
            // 
            this.LbRangeAI7.AutoSize = true;
            this.LbRangeAI7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI7.Location = new System.Drawing.Point(6, 144);
            this.LbRangeAI7.Name = "LbRangeAI7";
            this.LbRangeAI7.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI7.TabIndex = 60;
            this.LbRangeAI7.Text = "AI 7:";
            // 
            // LbRangeAI4
            // 
            this.LbRangeAI4.AutoSize = true;
            this.LbRangeAI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI4.Location = new System.Drawing.Point(6, 81);
            this.LbRangeAI4.Name = "LbRangeAI4";
            this.LbRangeAI4.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI4.TabIndex = 60;
            this.LbRangeAI4.Text = "AI 4:";
            // 
            // LbRangeAI6
            // 
            this.LbRangeAI6.AutoSize = true;
            this.LbRangeAI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI6.Location = new System.Drawing.Point(6, 123);
            this.LbRangeAI6.Name = "LbRangeAI6";
            this.LbRangeAI6.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI6.TabIndex = 60;
            this.LbRangeAI6.Text = "AI 6:";
            // 
            // LbRangeAI3
            // 
            this.LbRangeAI3.AutoSize = true;
            this.LbRangeAI3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI3.Location = new System.Drawing.Point(6, 60);
            this.LbRangeAI3.Name = "LbRangeAI3";
            this.LbRangeAI3.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI3.TabIndex = 60;
            this.LbRangeAI3.Text = "AI 3:";
            // 
            // LbRangeAI5
            // 
            this.LbRangeAI5.AutoSize = true;
            this.LbRangeAI5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI5.Location = new System.Drawing.Point(6, 102);
            this.LbRangeAI5.Name = "LbRangeAI5";
            this.LbRangeAI5.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI5.TabIndex = 60;
            this.LbRangeAI5.Text = "AI 5:";
            // 
            // LbRangeAI2
            // 
            this.LbRangeAI2.AutoSize = true;
            this.LbRangeAI2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI2.Location = new System.Drawing.Point(6, 40);
            this.LbRangeAI2.Name = "LbRangeAI2";
            this.LbRangeAI2.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI2.TabIndex = 60;
            this.LbRangeAI2.Text = "AI 2:";
            // 
            // LbRangeAI1
            // 
            this.LbRangeAI1.AutoSize = true;
            this.LbRangeAI1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRangeAI1.Location = new System.Drawing.Point(6, 19);
            this.LbRangeAI1.Name = "LbRangeAI1";
            this.LbRangeAI1.Size = new System.Drawing.Size(29, 13);
            this.LbRangeAI1.TabIndex = 60;
            this.LbRangeAI1.Text = "AI 1:";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(622, 25);
            this.menuStrip1.TabIndex = 143;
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
            this.closeToolStripMenuItem.Text = "Close";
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
            this.toolStripStatusINIT,
            this.toolStripStatusEEPROMWRITE,
            this.toolStripStatusUPTIME});
            this.statusStrip1.Location = new System.Drawing.Point(0, 403);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(622, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 144;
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
            this.toolStripProgressBar1.Maximum = 15;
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
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusEEPROMWRITE.Image")));
            this.toolStripStatusEEPROMWRITE.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Size = new System.Drawing.Size(112, 20);
            this.toolStripStatusEEPROMWRITE.Text = "Eeprom writes";
            this.toolStripStatusEEPROMWRITE.ToolTipText = "Eeprom writes";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(70, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            this.toolStripStatusUPTIME.ToolTipText = "Uptime";
            // 
            // FormM500_fw_0107
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 428);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.GbRange);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.GbAnalogInputsHex);
            this.Controls.Add(this.GbInitialization);
            this.Controls.Add(this.GbAnalogInputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(320, 280);
            this.Name = "FormM500_fw_0107";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "M500 (?)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form500_FormClosed);
            this.Load += new System.EventHandler(this.Form500_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form500_KeyDown);
            this.GbAnalogInputs.ResumeLayout(false);
            this.GbAnalogInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).EndInit();
            this.GbInitialization.ResumeLayout(false);
            this.GbInitialization.PerformLayout();
            this.GbAnalogInputsHex.ResumeLayout(false);
            this.GbAnalogInputsHex.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.GbRange.ResumeLayout(false);
            this.GbRange.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
