namespace Caldelio
{
    partial class FormR430_fw_0101
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.CbLDI1 = new System.Windows.Forms.ComboBox();
            this.CbLDI2 = new System.Windows.Forms.ComboBox();
            this.CbLDI3 = new System.Windows.Forms.ComboBox();
            this.CbLDI4 = new System.Windows.Forms.ComboBox();
            this.CbLDI5 = new System.Windows.Forms.ComboBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.BtDI6 = new System.Windows.Forms.Button();
            this.BtDI7 = new System.Windows.Forms.Button();
            this.BtDI8 = new System.Windows.Forms.Button();
            this.BtDI9 = new System.Windows.Forms.Button();
            this.BtDI10 = new System.Windows.Forms.Button();
            this.BtDI11 = new System.Windows.Forms.Button();
            this.BtDI12 = new System.Windows.Forms.Button();
            this.BtDI13 = new System.Windows.Forms.Button();
            this.BtDI14 = new System.Windows.Forms.Button();
            this.BtDI15 = new System.Windows.Forms.Button();
            this.BtDI16 = new System.Windows.Forms.Button();
            this.BtDI17 = new System.Windows.Forms.Button();
            this.BtDI18 = new System.Windows.Forms.Button();
            this.toolStripStatusSTATUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtDI19 = new System.Windows.Forms.Button();
            this.BtDI20 = new System.Windows.Forms.Button();
            this.BtDI21 = new System.Windows.Forms.Button();
            this.BtDI22 = new System.Windows.Forms.Button();
            this.BtDI23 = new System.Windows.Forms.Button();
            this.BtDI24 = new System.Windows.Forms.Button();
            this.BtDI25 = new System.Windows.Forms.Button();
            this.BtDI26 = new System.Windows.Forms.Button();
            this.BtDI27 = new System.Windows.Forms.Button();
            this.BtDI28 = new System.Windows.Forms.Button();
            this.toolStripStatusINIT = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtDI29 = new System.Windows.Forms.Button();
            this.BtDI30 = new System.Windows.Forms.Button();
            this.BtDI31 = new System.Windows.Forms.Button();
            this.BtDI32 = new System.Windows.Forms.Button();
            this.BtLDI1 = new System.Windows.Forms.Button();
            this.BtLDI2 = new System.Windows.Forms.Button();
            this.BtLDI3 = new System.Windows.Forms.Button();
            this.BtLDI4 = new System.Windows.Forms.Button();
            this.BtLDI5 = new System.Windows.Forms.Button();
            this.BtLDI6 = new System.Windows.Forms.Button();
            this.BtLDI7 = new System.Windows.Forms.Button();
            this.BtDI1 = new System.Windows.Forms.Button();
            this.BtLDI8 = new System.Windows.Forms.Button();
            this.BtLDI9 = new System.Windows.Forms.Button();
            this.BtLDI10 = new System.Windows.Forms.Button();
            this.BtLDI11 = new System.Windows.Forms.Button();
            this.BtLDI12 = new System.Windows.Forms.Button();
            this.BtLDI13 = new System.Windows.Forms.Button();
            this.BtLDI14 = new System.Windows.Forms.Button();
            this.BtLDI15 = new System.Windows.Forms.Button();
            this.BtLDI16 = new System.Windows.Forms.Button();
            this.BtLDI17 = new System.Windows.Forms.Button();
            this.BtLDI18 = new System.Windows.Forms.Button();
            this.BtDI2 = new System.Windows.Forms.Button();
            this.BtLDI19 = new System.Windows.Forms.Button();
            this.BtLDI20 = new System.Windows.Forms.Button();
            this.BtLDI21 = new System.Windows.Forms.Button();
            this.BtLDI22 = new System.Windows.Forms.Button();
            this.BtLDI23 = new System.Windows.Forms.Button();
            this.BtLDI24 = new System.Windows.Forms.Button();
            this.BtLDI25 = new System.Windows.Forms.Button();
            this.BtLDI26 = new System.Windows.Forms.Button();
            this.BtLDI27 = new System.Windows.Forms.Button();
            this.BtLDI28 = new System.Windows.Forms.Button();
            this.BtLDI29 = new System.Windows.Forms.Button();
            this.BtLDI30 = new System.Windows.Forms.Button();
            this.BtDI3 = new System.Windows.Forms.Button();
            this.BtLDI31 = new System.Windows.Forms.Button();
            this.BtLDI32 = new System.Windows.Forms.Button();
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEEPROMWRITE = new System.Windows.Forms.ToolStripStatusLabel();
            this.TbInfo = new System.Windows.Forms.TextBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.BtDI4 = new System.Windows.Forms.Button();
            this.BtDI5 = new System.Windows.Forms.Button();
            this.CbLDI8 = new System.Windows.Forms.ComboBox();
            this.CbLDI7 = new System.Windows.Forms.ComboBox();
            this.CbLDI6 = new System.Windows.Forms.ComboBox();
            this.CbLDI9 = new System.Windows.Forms.ComboBox();
            this.CbLDI16 = new System.Windows.Forms.ComboBox();
            this.CbLDI12 = new System.Windows.Forms.ComboBox();
            this.CbLDI15 = new System.Windows.Forms.ComboBox();
            this.CbLDI11 = new System.Windows.Forms.ComboBox();
            this.CbLDI14 = new System.Windows.Forms.ComboBox();
            this.CbLDI13 = new System.Windows.Forms.ComboBox();
            this.CbLDI10 = new System.Windows.Forms.ComboBox();
            this.CbLDI25 = new System.Windows.Forms.ComboBox();
            this.CbLDI32 = new System.Windows.Forms.ComboBox();
            this.CbLDI28 = new System.Windows.Forms.ComboBox();
            this.CbLDI31 = new System.Windows.Forms.ComboBox();
            this.CbLDI27 = new System.Windows.Forms.ComboBox();
            this.CbLDI30 = new System.Windows.Forms.ComboBox();
            this.CbLDI29 = new System.Windows.Forms.ComboBox();
            this.CbLDI26 = new System.Windows.Forms.ComboBox();
            this.CbLDI17 = new System.Windows.Forms.ComboBox();
            this.CbLDI24 = new System.Windows.Forms.ComboBox();
            this.CbLDI20 = new System.Windows.Forms.ComboBox();
            this.CbLDI23 = new System.Windows.Forms.ComboBox();
            this.CbLDI19 = new System.Windows.Forms.ComboBox();
            this.CbLDI22 = new System.Windows.Forms.ComboBox();
            this.CbLDI21 = new System.Windows.Forms.ComboBox();
            this.CbLDI18 = new System.Windows.Forms.ComboBox();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.BtZeroDI1 = new System.Windows.Forms.Button();
            this.BtZeroDI2 = new System.Windows.Forms.Button();
            this.BtZeroDI3 = new System.Windows.Forms.Button();
            this.BtZeroDI4 = new System.Windows.Forms.Button();
            this.BtZeroDI5 = new System.Windows.Forms.Button();
            this.BtZeroDI6 = new System.Windows.Forms.Button();
            this.BtZeroDI7 = new System.Windows.Forms.Button();
            this.BtZeroDI8 = new System.Windows.Forms.Button();
            this.BtZeroDI9 = new System.Windows.Forms.Button();
            this.BtZeroDI10 = new System.Windows.Forms.Button();
            this.BtZeroDI11 = new System.Windows.Forms.Button();
            this.BtZeroDI12 = new System.Windows.Forms.Button();
            this.BtZeroDI13 = new System.Windows.Forms.Button();
            this.BtZeroDI14 = new System.Windows.Forms.Button();
            this.BtZeroDI15 = new System.Windows.Forms.Button();
            this.BtZeroDI16 = new System.Windows.Forms.Button();
            this.BtZeroDI17 = new System.Windows.Forms.Button();
            this.BtZeroDI18 = new System.Windows.Forms.Button();
            this.BtZeroDI19 = new System.Windows.Forms.Button();
            this.BtZeroDI20 = new System.Windows.Forms.Button();
            this.BtZeroDI21 = new System.Windows.Forms.Button();
            this.BtZeroDI22 = new System.Windows.Forms.Button();
            this.BtZeroDI23 = new System.Windows.Forms.Button();
            this.BtZeroDI24 = new System.Windows.Forms.Button();
            this.BtZeroDI25 = new System.Windows.Forms.Button();
            this.BtZeroDI26 = new System.Windows.Forms.Button();
            this.BtZeroDI27 = new System.Windows.Forms.Button();
            this.BtZeroDI28 = new System.Windows.Forms.Button();
            this.BtZeroDI29 = new System.Windows.Forms.Button();
            this.BtZeroDI30 = new System.Windows.Forms.Button();
            this.BtZeroDI31 = new System.Windows.Forms.Button();
            this.BtZeroDI32 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SuspendLayout();
            // 
            // CbNewAddress
            // 
            this.CbNewAddress.Location = new System.Drawing.Point(12, 12);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(150, 20);
            this.CbNewAddress.TabIndex = 0;
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CBnewadress_SelectedIndexChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CBnewadress_Enter);
            this.CbNewAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBnewadress_KeyDown);
            this.CbNewAddress.Leave += new System.EventHandler(this.CBnewadress_Leave);
            // 
            // CbBaudrate
            // 
            this.CbBaudrate.Location = new System.Drawing.Point(172, 12);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CbBaudrate.Size = new System.Drawing.Size(150, 20);
            this.CbBaudrate.TabIndex = 1;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            // 
            // CbLDI1
            // 
            this.CbLDI1.Location = new System.Drawing.Point(332, 12);
            this.CbLDI1.Name = "CbLDI1";
            this.CbLDI1.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI1.Size = new System.Drawing.Size(150, 20);
            this.CbLDI1.TabIndex = 2;
            this.CbLDI1.SelectedIndexChanged += new System.EventHandler(this.CbLDI1_SelectedIndexChanged);
            // 
            // CbLDI2
            // 
            this.CbLDI2.Location = new System.Drawing.Point(492, 12);
            this.CbLDI2.Name = "CbLDI2";
            this.CbLDI2.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI2.Size = new System.Drawing.Size(150, 20);
            this.CbLDI2.TabIndex = 3;
            this.CbLDI2.SelectedIndexChanged += new System.EventHandler(this.CbLDI2_SelectedIndexChanged);
            // 
            // CbLDI3
            // 
            this.CbLDI3.Location = new System.Drawing.Point(652, 12);
            this.CbLDI3.Name = "CbLDI3";
            this.CbLDI3.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI3.Size = new System.Drawing.Size(150, 20);
            this.CbLDI3.TabIndex = 4;
            this.CbLDI3.SelectedIndexChanged += new System.EventHandler(this.CbLDI3_SelectedIndexChanged);
            // 
            // CbLDI4
            // 
            this.CbLDI4.Location = new System.Drawing.Point(12, 38);
            this.CbLDI4.Name = "CbLDI4";
            this.CbLDI4.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI4.Size = new System.Drawing.Size(150, 20);
            this.CbLDI4.TabIndex = 5;
            this.CbLDI4.SelectedIndexChanged += new System.EventHandler(this.CbLDI4_SelectedIndexChanged);
            // 
            // CbLDI5
            // 
            this.CbLDI5.Location = new System.Drawing.Point(172, 38);
            this.CbLDI5.Name = "CbLDI5";
            this.CbLDI5.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI5.Size = new System.Drawing.Size(150, 20);
            this.CbLDI5.TabIndex = 6;
            this.CbLDI5.SelectedIndexChanged += new System.EventHandler(this.CbLDI5_SelectedIndexChanged);
            // 
            // BtDI6
            // 
            this.BtDI6.Location = new System.Drawing.Point(332, 38);
            this.BtDI6.Name = "BtDI6";
            this.BtDI6.Size = new System.Drawing.Size(150, 20);
            this.BtDI6.TabIndex = 7;
            this.BtDI6.Text = "BtDI6";
            // 
            // BtDI7
            // 
            this.BtDI7.Location = new System.Drawing.Point(492, 38);
            this.BtDI7.Name = "BtDI7";
            this.BtDI7.Size = new System.Drawing.Size(150, 20);
            this.BtDI7.TabIndex = 8;
            this.BtDI7.Text = "BtDI7";
            // 
            // BtDI8
            // 
            this.BtDI8.Location = new System.Drawing.Point(652, 38);
            this.BtDI8.Name = "BtDI8";
            this.BtDI8.Size = new System.Drawing.Size(150, 20);
            this.BtDI8.TabIndex = 9;
            this.BtDI8.Text = "BtDI8";
            // 
            // BtDI9
            // 
            this.BtDI9.Location = new System.Drawing.Point(12, 64);
            this.BtDI9.Name = "BtDI9";
            this.BtDI9.Size = new System.Drawing.Size(150, 20);
            this.BtDI9.TabIndex = 10;
            this.BtDI9.Text = "BtDI9";
            // 
            // BtDI10
            // 
            this.BtDI10.Location = new System.Drawing.Point(172, 64);
            this.BtDI10.Name = "BtDI10";
            this.BtDI10.Size = new System.Drawing.Size(150, 20);
            this.BtDI10.TabIndex = 11;
            this.BtDI10.Text = "BtDI10";
            // 
            // BtDI11
            // 
            this.BtDI11.Location = new System.Drawing.Point(332, 64);
            this.BtDI11.Name = "BtDI11";
            this.BtDI11.Size = new System.Drawing.Size(150, 20);
            this.BtDI11.TabIndex = 12;
            this.BtDI11.Text = "BtDI11";
            // 
            // BtDI12
            // 
            this.BtDI12.Location = new System.Drawing.Point(492, 64);
            this.BtDI12.Name = "BtDI12";
            this.BtDI12.Size = new System.Drawing.Size(150, 20);
            this.BtDI12.TabIndex = 13;
            this.BtDI12.Text = "BtDI12";
            // 
            // BtDI13
            // 
            this.BtDI13.Location = new System.Drawing.Point(652, 64);
            this.BtDI13.Name = "BtDI13";
            this.BtDI13.Size = new System.Drawing.Size(150, 20);
            this.BtDI13.TabIndex = 14;
            this.BtDI13.Text = "BtDI13";
            // 
            // BtDI14
            // 
            this.BtDI14.Location = new System.Drawing.Point(12, 90);
            this.BtDI14.Name = "BtDI14";
            this.BtDI14.Size = new System.Drawing.Size(150, 20);
            this.BtDI14.TabIndex = 15;
            this.BtDI14.Text = "BtDI14";
            // 
            // BtDI15
            // 
            this.BtDI15.Location = new System.Drawing.Point(172, 90);
            this.BtDI15.Name = "BtDI15";
            this.BtDI15.Size = new System.Drawing.Size(150, 20);
            this.BtDI15.TabIndex = 16;
            this.BtDI15.Text = "BtDI15";
            // 
            // BtDI16
            // 
            this.BtDI16.Location = new System.Drawing.Point(332, 90);
            this.BtDI16.Name = "BtDI16";
            this.BtDI16.Size = new System.Drawing.Size(150, 20);
            this.BtDI16.TabIndex = 17;
            this.BtDI16.Text = "BtDI16";
            // 
            // BtDI17
            // 
            this.BtDI17.Location = new System.Drawing.Point(492, 90);
            this.BtDI17.Name = "BtDI17";
            this.BtDI17.Size = new System.Drawing.Size(150, 20);
            this.BtDI17.TabIndex = 18;
            this.BtDI17.Text = "BtDI17";
            // 
            // BtDI18
            // 
            this.BtDI18.Location = new System.Drawing.Point(652, 90);
            this.BtDI18.Name = "BtDI18";
            this.BtDI18.Size = new System.Drawing.Size(150, 20);
            this.BtDI18.TabIndex = 19;
            this.BtDI18.Text = "BtDI18";
            // 
            // BtDI19
            // 
            this.BtDI19.Location = new System.Drawing.Point(12, 116);
            this.BtDI19.Name = "BtDI19";
            this.BtDI19.Size = new System.Drawing.Size(150, 20);
            this.BtDI19.TabIndex = 20;
            this.BtDI19.Text = "BtDI19";
            // 
            // BtDI20
            // 
            this.BtDI20.Location = new System.Drawing.Point(172, 116);
            this.BtDI20.Name = "BtDI20";
            this.BtDI20.Size = new System.Drawing.Size(150, 20);
            this.BtDI20.TabIndex = 21;
            this.BtDI20.Text = "BtDI20";
            // 
            // BtDI21
            // 
            this.BtDI21.Location = new System.Drawing.Point(332, 116);
            this.BtDI21.Name = "BtDI21";
            this.BtDI21.Size = new System.Drawing.Size(150, 20);
            this.BtDI21.TabIndex = 22;
            this.BtDI21.Text = "BtDI21";
            // 
            // BtDI22
            // 
            this.BtDI22.Location = new System.Drawing.Point(492, 116);
            this.BtDI22.Name = "BtDI22";
            this.BtDI22.Size = new System.Drawing.Size(150, 20);
            this.BtDI22.TabIndex = 23;
            this.BtDI22.Text = "BtDI22";
            // 
            // BtDI23
            // 
            this.BtDI23.Location = new System.Drawing.Point(652, 116);
            this.BtDI23.Name = "BtDI23";
            this.BtDI23.Size = new System.Drawing.Size(150, 20);
            this.BtDI23.TabIndex = 24;
            this.BtDI23.Text = "BtDI23";
            // 
            // BtDI24
            // 
            this.BtDI24.Location = new System.Drawing.Point(12, 142);
            this.BtDI24.Name = "BtDI24";
            this.BtDI24.Size = new System.Drawing.Size(150, 20);
            this.BtDI24.TabIndex = 25;
            this.BtDI24.Text = "BtDI24";
            // 
            // BtDI25
            // 
            this.BtDI25.Location = new System.Drawing.Point(172, 142);
            this.BtDI25.Name = "BtDI25";
            this.BtDI25.Size = new System.Drawing.Size(150, 20);
            this.BtDI25.TabIndex = 26;
            this.BtDI25.Text = "BtDI25";
            // 
            // BtDI26
            // 
            this.BtDI26.Location = new System.Drawing.Point(332, 142);
            this.BtDI26.Name = "BtDI26";
            this.BtDI26.Size = new System.Drawing.Size(150, 20);
            this.BtDI26.TabIndex = 27;
            this.BtDI26.Text = "BtDI26";
            // 
            // BtDI27
            // 
            this.BtDI27.Location = new System.Drawing.Point(492, 142);
            this.BtDI27.Name = "BtDI27";
            this.BtDI27.Size = new System.Drawing.Size(150, 20);
            this.BtDI27.TabIndex = 28;
            this.BtDI27.Text = "BtDI27";
            // 
            // BtDI28
            // 
            this.BtDI28.Location = new System.Drawing.Point(652, 142);
            this.BtDI28.Name = "BtDI28";
            this.BtDI28.Size = new System.Drawing.Size(150, 20);
            this.BtDI28.TabIndex = 29;
            this.BtDI28.Text = "BtDI28";
            // 
            // BtDI29
            // 
            this.BtDI29.Location = new System.Drawing.Point(12, 168);
            this.BtDI29.Name = "BtDI29";
            this.BtDI29.Size = new System.Drawing.Size(150, 20);
            this.BtDI29.TabIndex = 30;
            this.BtDI29.Text = "BtDI29";
            // 
            // BtDI30
            // 
            this.BtDI30.Location = new System.Drawing.Point(172, 168);
            this.BtDI30.Name = "BtDI30";
            this.BtDI30.Size = new System.Drawing.Size(150, 20);
            this.BtDI30.TabIndex = 31;
            this.BtDI30.Text = "BtDI30";
            // 
            // BtDI31
            // 
            this.BtDI31.Location = new System.Drawing.Point(332, 168);
            this.BtDI31.Name = "BtDI31";
            this.BtDI31.Size = new System.Drawing.Size(150, 20);
            this.BtDI31.TabIndex = 32;
            this.BtDI31.Text = "BtDI31";
            // 
            // BtDI32
            // 
            this.BtDI32.Location = new System.Drawing.Point(492, 168);
            this.BtDI32.Name = "BtDI32";
            this.BtDI32.Size = new System.Drawing.Size(150, 20);
            this.BtDI32.TabIndex = 33;
            this.BtDI32.Text = "BtDI32";
            // 
            // BtLDI1
            // 
            this.BtLDI1.Location = new System.Drawing.Point(652, 168);
            this.BtLDI1.Name = "BtLDI1";
            this.BtLDI1.Size = new System.Drawing.Size(150, 20);
            this.BtLDI1.TabIndex = 34;
            this.BtLDI1.Text = "BtLDI1";
            // 
            // BtLDI2
            // 
            this.BtLDI2.Location = new System.Drawing.Point(12, 194);
            this.BtLDI2.Name = "BtLDI2";
            this.BtLDI2.Size = new System.Drawing.Size(150, 20);
            this.BtLDI2.TabIndex = 35;
            this.BtLDI2.Text = "BtLDI2";
            // 
            // BtLDI3
            // 
            this.BtLDI3.Location = new System.Drawing.Point(172, 194);
            this.BtLDI3.Name = "BtLDI3";
            this.BtLDI3.Size = new System.Drawing.Size(150, 20);
            this.BtLDI3.TabIndex = 36;
            this.BtLDI3.Text = "BtLDI3";
            // 
            // BtLDI4
            // 
            this.BtLDI4.Location = new System.Drawing.Point(332, 194);
            this.BtLDI4.Name = "BtLDI4";
            this.BtLDI4.Size = new System.Drawing.Size(150, 20);
            this.BtLDI4.TabIndex = 37;
            this.BtLDI4.Text = "BtLDI4";
            // 
            // BtLDI5
            // 
            this.BtLDI5.Location = new System.Drawing.Point(492, 194);
            this.BtLDI5.Name = "BtLDI5";
            this.BtLDI5.Size = new System.Drawing.Size(150, 20);
            this.BtLDI5.TabIndex = 38;
            this.BtLDI5.Text = "BtLDI5";
            // 
            // BtLDI6
            // 
            this.BtLDI6.Location = new System.Drawing.Point(652, 194);
            this.BtLDI6.Name = "BtLDI6";
            this.BtLDI6.Size = new System.Drawing.Size(150, 20);
            this.BtLDI6.TabIndex = 39;
            this.BtLDI6.Text = "BtLDI6";
            // 
            // BtLDI7
            // 
            this.BtLDI7.Location = new System.Drawing.Point(12, 220);
            this.BtLDI7.Name = "BtLDI7";
            this.BtLDI7.Size = new System.Drawing.Size(150, 20);
            this.BtLDI7.TabIndex = 40;
            this.BtLDI7.Text = "BtLDI7";
            // 
            // BtDI1
            // 
            this.BtDI1.Location = new System.Drawing.Point(172, 220);
            this.BtDI1.Name = "BtDI1";
            this.BtDI1.Size = new System.Drawing.Size(150, 20);
            this.BtDI1.TabIndex = 41;
            this.BtDI1.Text = "BtDI1";
            // 
            // BtLDI8
            // 
            this.BtLDI8.Location = new System.Drawing.Point(332, 220);
            this.BtLDI8.Name = "BtLDI8";
            this.BtLDI8.Size = new System.Drawing.Size(150, 20);
            this.BtLDI8.TabIndex = 42;
            this.BtLDI8.Text = "BtLDI8";
            // 
            // BtLDI9
            // 
            this.BtLDI9.Location = new System.Drawing.Point(492, 220);
            this.BtLDI9.Name = "BtLDI9";
            this.BtLDI9.Size = new System.Drawing.Size(150, 20);
            this.BtLDI9.TabIndex = 43;
            this.BtLDI9.Text = "BtLDI9";
            // 
            // BtLDI10
            // 
            this.BtLDI10.Location = new System.Drawing.Point(652, 220);
            this.BtLDI10.Name = "BtLDI10";
            this.BtLDI10.Size = new System.Drawing.Size(150, 20);
            this.BtLDI10.TabIndex = 44;
            this.BtLDI10.Text = "BtLDI10";
            // 
            // BtLDI11
            // 
            this.BtLDI11.Location = new System.Drawing.Point(12, 246);
            this.BtLDI11.Name = "BtLDI11";
            this.BtLDI11.Size = new System.Drawing.Size(150, 20);
            this.BtLDI11.TabIndex = 45;
            this.BtLDI11.Text = "BtLDI11";
            // 
            // BtLDI12
            // 
            this.BtLDI12.Location = new System.Drawing.Point(172, 246);
            this.BtLDI12.Name = "BtLDI12";
            this.BtLDI12.Size = new System.Drawing.Size(150, 20);
            this.BtLDI12.TabIndex = 46;
            this.BtLDI12.Text = "BtLDI12";
            // 
            // BtLDI13
            // 
            this.BtLDI13.Location = new System.Drawing.Point(332, 246);
            this.BtLDI13.Name = "BtLDI13";
            this.BtLDI13.Size = new System.Drawing.Size(150, 20);
            this.BtLDI13.TabIndex = 47;
            this.BtLDI13.Text = "BtLDI13";
            // 
            // BtLDI14
            // 
            this.BtLDI14.Location = new System.Drawing.Point(492, 246);
            this.BtLDI14.Name = "BtLDI14";
            this.BtLDI14.Size = new System.Drawing.Size(150, 20);
            this.BtLDI14.TabIndex = 48;
            this.BtLDI14.Text = "BtLDI14";
            // 
            // BtLDI15
            // 
            this.BtLDI15.Location = new System.Drawing.Point(652, 246);
            this.BtLDI15.Name = "BtLDI15";
            this.BtLDI15.Size = new System.Drawing.Size(150, 20);
            this.BtLDI15.TabIndex = 49;
            this.BtLDI15.Text = "BtLDI15";
            // 
            // BtLDI16
            // 
            this.BtLDI16.Location = new System.Drawing.Point(12, 272);
            this.BtLDI16.Name = "BtLDI16";
            this.BtLDI16.Size = new System.Drawing.Size(150, 20);
            this.BtLDI16.TabIndex = 50;
            this.BtLDI16.Text = "BtLDI16";
            // 
            // BtLDI17
            // 
            this.BtLDI17.Location = new System.Drawing.Point(172, 272);
            this.BtLDI17.Name = "BtLDI17";
            this.BtLDI17.Size = new System.Drawing.Size(150, 20);
            this.BtLDI17.TabIndex = 51;
            this.BtLDI17.Text = "BtLDI17";
            // 
            // BtLDI18
            // 
            this.BtLDI18.Location = new System.Drawing.Point(332, 272);
            this.BtLDI18.Name = "BtLDI18";
            this.BtLDI18.Size = new System.Drawing.Size(150, 20);
            this.BtLDI18.TabIndex = 52;
            this.BtLDI18.Text = "BtLDI18";
            // 
            // BtDI2
            // 
            this.BtDI2.Location = new System.Drawing.Point(492, 272);
            this.BtDI2.Name = "BtDI2";
            this.BtDI2.Size = new System.Drawing.Size(150, 20);
            this.BtDI2.TabIndex = 53;
            this.BtDI2.Text = "BtDI2";
            // 
            // BtLDI19
            // 
            this.BtLDI19.Location = new System.Drawing.Point(652, 272);
            this.BtLDI19.Name = "BtLDI19";
            this.BtLDI19.Size = new System.Drawing.Size(150, 20);
            this.BtLDI19.TabIndex = 54;
            this.BtLDI19.Text = "BtLDI19";
            // 
            // BtLDI20
            // 
            this.BtLDI20.Location = new System.Drawing.Point(12, 298);
            this.BtLDI20.Name = "BtLDI20";
            this.BtLDI20.Size = new System.Drawing.Size(150, 20);
            this.BtLDI20.TabIndex = 55;
            this.BtLDI20.Text = "BtLDI20";
            // 
            // BtLDI21
            // 
            this.BtLDI21.Location = new System.Drawing.Point(172, 298);
            this.BtLDI21.Name = "BtLDI21";
            this.BtLDI21.Size = new System.Drawing.Size(150, 20);
            this.BtLDI21.TabIndex = 56;
            this.BtLDI21.Text = "BtLDI21";
            // 
            // BtLDI22
            // 
            this.BtLDI22.Location = new System.Drawing.Point(332, 298);
            this.BtLDI22.Name = "BtLDI22";
            this.BtLDI22.Size = new System.Drawing.Size(150, 20);
            this.BtLDI22.TabIndex = 57;
            this.BtLDI22.Text = "BtLDI22";
            // 
            // BtLDI23
            // 
            this.BtLDI23.Location = new System.Drawing.Point(492, 298);
            this.BtLDI23.Name = "BtLDI23";
            this.BtLDI23.Size = new System.Drawing.Size(150, 20);
            this.BtLDI23.TabIndex = 58;
            this.BtLDI23.Text = "BtLDI23";
            // 
            // BtLDI24
            // 
            this.BtLDI24.Location = new System.Drawing.Point(652, 298);
            this.BtLDI24.Name = "BtLDI24";
            this.BtLDI24.Size = new System.Drawing.Size(150, 20);
            this.BtLDI24.TabIndex = 59;
            this.BtLDI24.Text = "BtLDI24";
            // 
            // BtLDI25
            // 
            this.BtLDI25.Location = new System.Drawing.Point(12, 324);
            this.BtLDI25.Name = "BtLDI25";
            this.BtLDI25.Size = new System.Drawing.Size(150, 20);
            this.BtLDI25.TabIndex = 60;
            this.BtLDI25.Text = "BtLDI25";
            // 
            // BtLDI26
            // 
            this.BtLDI26.Location = new System.Drawing.Point(172, 324);
            this.BtLDI26.Name = "BtLDI26";
            this.BtLDI26.Size = new System.Drawing.Size(150, 20);
            this.BtLDI26.TabIndex = 61;
            this.BtLDI26.Text = "BtLDI26";
            // 
            // BtLDI27
            // 
            this.BtLDI27.Location = new System.Drawing.Point(332, 324);
            this.BtLDI27.Name = "BtLDI27";
            this.BtLDI27.Size = new System.Drawing.Size(150, 20);
            this.BtLDI27.TabIndex = 62;
            this.BtLDI27.Text = "BtLDI27";
            // 
            // BtLDI28
            // 
            this.BtLDI28.Location = new System.Drawing.Point(492, 324);
            this.BtLDI28.Name = "BtLDI28";
            this.BtLDI28.Size = new System.Drawing.Size(150, 20);
            this.BtLDI28.TabIndex = 63;
            this.BtLDI28.Text = "BtLDI28";
            // 
            // BtLDI29
            // 
            this.BtLDI29.Location = new System.Drawing.Point(652, 324);
            this.BtLDI29.Name = "BtLDI29";
            this.BtLDI29.Size = new System.Drawing.Size(150, 20);
            this.BtLDI29.TabIndex = 64;
            this.BtLDI29.Text = "BtLDI29";
            // 
            // BtLDI30
            // 
            this.BtLDI30.Location = new System.Drawing.Point(12, 350);
            this.BtLDI30.Name = "BtLDI30";
            this.BtLDI30.Size = new System.Drawing.Size(150, 20);
            this.BtLDI30.TabIndex = 65;
            this.BtLDI30.Text = "BtLDI30";
            // 
            // BtDI3
            // 
            this.BtDI3.Location = new System.Drawing.Point(172, 350);
            this.BtDI3.Name = "BtDI3";
            this.BtDI3.Size = new System.Drawing.Size(150, 20);
            this.BtDI3.TabIndex = 66;
            this.BtDI3.Text = "BtDI3";
            // 
            // BtLDI31
            // 
            this.BtLDI31.Location = new System.Drawing.Point(332, 350);
            this.BtLDI31.Name = "BtLDI31";
            this.BtLDI31.Size = new System.Drawing.Size(150, 20);
            this.BtLDI31.TabIndex = 67;
            this.BtLDI31.Text = "BtLDI31";
            // 
            // BtLDI32
            // 
            this.BtLDI32.Location = new System.Drawing.Point(492, 350);
            this.BtLDI32.Name = "BtLDI32";
            this.BtLDI32.Size = new System.Drawing.Size(150, 20);
            this.BtLDI32.TabIndex = 68;
            this.BtLDI32.Text = "BtLDI32";
            // 
            // TbInfo
            // 
            this.TbInfo.Location = new System.Drawing.Point(652, 350);
            this.TbInfo.Name = "TbInfo";
            this.TbInfo.Size = new System.Drawing.Size(150, 20);
            this.TbInfo.TabIndex = 69;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Location = new System.Drawing.Point(332, 688);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(150, 20);
            this.BtInitialization.TabIndex = 133;
            this.BtInitialization.Text = "BtInitialization";
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // BtDI4
            // 
            this.BtDI4.Location = new System.Drawing.Point(12, 376);
            this.BtDI4.Name = "BtDI4";
            this.BtDI4.Size = new System.Drawing.Size(150, 20);
            this.BtDI4.TabIndex = 70;
            this.BtDI4.Text = "BtDI4";
            // 
            // BtDI5
            // 
            this.BtDI5.Location = new System.Drawing.Point(172, 376);
            this.BtDI5.Name = "BtDI5";
            this.BtDI5.Size = new System.Drawing.Size(150, 20);
            this.BtDI5.TabIndex = 71;
            this.BtDI5.Text = "BtDI5";
            // 
            // CbLDI8
            // 
            this.CbLDI8.Location = new System.Drawing.Point(332, 376);
            this.CbLDI8.Name = "CbLDI8";
            this.CbLDI8.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI8.Size = new System.Drawing.Size(150, 20);
            this.CbLDI8.TabIndex = 72;
            this.CbLDI8.SelectedIndexChanged += new System.EventHandler(this.CbLDI8_SelectedIndexChanged);
            // 
            // CbLDI7
            // 
            this.CbLDI7.Location = new System.Drawing.Point(492, 376);
            this.CbLDI7.Name = "CbLDI7";
            this.CbLDI7.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI7.Size = new System.Drawing.Size(150, 20);
            this.CbLDI7.TabIndex = 73;
            this.CbLDI7.SelectedIndexChanged += new System.EventHandler(this.CbLDI7_SelectedIndexChanged);
            // 
            // CbLDI6
            // 
            this.CbLDI6.Location = new System.Drawing.Point(652, 376);
            this.CbLDI6.Name = "CbLDI6";
            this.CbLDI6.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI6.Size = new System.Drawing.Size(150, 20);
            this.CbLDI6.TabIndex = 74;
            this.CbLDI6.SelectedIndexChanged += new System.EventHandler(this.CbLDI6_SelectedIndexChanged);
            // 
            // CbLDI9
            // 
            this.CbLDI9.Location = new System.Drawing.Point(12, 402);
            this.CbLDI9.Name = "CbLDI9";
            this.CbLDI9.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI9.Size = new System.Drawing.Size(150, 20);
            this.CbLDI9.TabIndex = 75;
            this.CbLDI9.SelectedIndexChanged += new System.EventHandler(this.CbLDI9_SelectedIndexChanged);
            // 
            // CbLDI16
            // 
            this.CbLDI16.Location = new System.Drawing.Point(172, 402);
            this.CbLDI16.Name = "CbLDI16";
            this.CbLDI16.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI16.Size = new System.Drawing.Size(150, 20);
            this.CbLDI16.TabIndex = 76;
            this.CbLDI16.SelectedIndexChanged += new System.EventHandler(this.CbLDI16_SelectedIndexChanged);
            // 
            // CbLDI12
            // 
            this.CbLDI12.Location = new System.Drawing.Point(332, 402);
            this.CbLDI12.Name = "CbLDI12";
            this.CbLDI12.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI12.Size = new System.Drawing.Size(150, 20);
            this.CbLDI12.TabIndex = 77;
            this.CbLDI12.SelectedIndexChanged += new System.EventHandler(this.CbLDI12_SelectedIndexChanged);
            // 
            // CbLDI15
            // 
            this.CbLDI15.Location = new System.Drawing.Point(492, 402);
            this.CbLDI15.Name = "CbLDI15";
            this.CbLDI15.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI15.Size = new System.Drawing.Size(150, 20);
            this.CbLDI15.TabIndex = 78;
            this.CbLDI15.SelectedIndexChanged += new System.EventHandler(this.CbLDI15_SelectedIndexChanged);
            // 
            // CbLDI11
            // 
            this.CbLDI11.Location = new System.Drawing.Point(652, 402);
            this.CbLDI11.Name = "CbLDI11";
            this.CbLDI11.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI11.Size = new System.Drawing.Size(150, 20);
            this.CbLDI11.TabIndex = 79;
            this.CbLDI11.SelectedIndexChanged += new System.EventHandler(this.CbLDI11_SelectedIndexChanged);
            // 
            // CbLDI14
            // 
            this.CbLDI14.Location = new System.Drawing.Point(12, 428);
            this.CbLDI14.Name = "CbLDI14";
            this.CbLDI14.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI14.Size = new System.Drawing.Size(150, 20);
            this.CbLDI14.TabIndex = 80;
            this.CbLDI14.SelectedIndexChanged += new System.EventHandler(this.CbLDI14_SelectedIndexChanged);
            // 
            // CbLDI13
            // 
            this.CbLDI13.Location = new System.Drawing.Point(172, 428);
            this.CbLDI13.Name = "CbLDI13";
            this.CbLDI13.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI13.Size = new System.Drawing.Size(150, 20);
            this.CbLDI13.TabIndex = 81;
            this.CbLDI13.SelectedIndexChanged += new System.EventHandler(this.CbLDI13_SelectedIndexChanged);
            // 
            // CbLDI10
            // 
            this.CbLDI10.Location = new System.Drawing.Point(332, 428);
            this.CbLDI10.Name = "CbLDI10";
            this.CbLDI10.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI10.Size = new System.Drawing.Size(150, 20);
            this.CbLDI10.TabIndex = 82;
            this.CbLDI10.SelectedIndexChanged += new System.EventHandler(this.CbLDI10_SelectedIndexChanged);
            // 
            // CbLDI25
            // 
            this.CbLDI25.Location = new System.Drawing.Point(492, 428);
            this.CbLDI25.Name = "CbLDI25";
            this.CbLDI25.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI25.Size = new System.Drawing.Size(150, 20);
            this.CbLDI25.TabIndex = 83;
            this.CbLDI25.SelectedIndexChanged += new System.EventHandler(this.CbLDI25_SelectedIndexChanged);
            // 
            // CbLDI32
            // 
            this.CbLDI32.Location = new System.Drawing.Point(652, 428);
            this.CbLDI32.Name = "CbLDI32";
            this.CbLDI32.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI32.Size = new System.Drawing.Size(150, 20);
            this.CbLDI32.TabIndex = 84;
            this.CbLDI32.SelectedIndexChanged += new System.EventHandler(this.CbLDI32_SelectedIndexChanged);
            // 
            // CbLDI28
            // 
            this.CbLDI28.Location = new System.Drawing.Point(12, 454);
            this.CbLDI28.Name = "CbLDI28";
            this.CbLDI28.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI28.Size = new System.Drawing.Size(150, 20);
            this.CbLDI28.TabIndex = 85;
            this.CbLDI28.SelectedIndexChanged += new System.EventHandler(this.CbLDI28_SelectedIndexChanged);
            // 
            // CbLDI31
            // 
            this.CbLDI31.Location = new System.Drawing.Point(172, 454);
            this.CbLDI31.Name = "CbLDI31";
            this.CbLDI31.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI31.Size = new System.Drawing.Size(150, 20);
            this.CbLDI31.TabIndex = 86;
            this.CbLDI31.SelectedIndexChanged += new System.EventHandler(this.CbLDI31_SelectedIndexChanged);
            // 
            // CbLDI27
            // 
            this.CbLDI27.Location = new System.Drawing.Point(332, 454);
            this.CbLDI27.Name = "CbLDI27";
            this.CbLDI27.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI27.Size = new System.Drawing.Size(150, 20);
            this.CbLDI27.TabIndex = 87;
            this.CbLDI27.SelectedIndexChanged += new System.EventHandler(this.CbLDI27_SelectedIndexChanged);
            // 
            // CbLDI30
            // 
            this.CbLDI30.Location = new System.Drawing.Point(492, 454);
            this.CbLDI30.Name = "CbLDI30";
            this.CbLDI30.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI30.Size = new System.Drawing.Size(150, 20);
            this.CbLDI30.TabIndex = 88;
            this.CbLDI30.SelectedIndexChanged += new System.EventHandler(this.CbLDI30_SelectedIndexChanged);
            // 
            // CbLDI29
            // 
            this.CbLDI29.Location = new System.Drawing.Point(652, 454);
            this.CbLDI29.Name = "CbLDI29";
            this.CbLDI29.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI29.Size = new System.Drawing.Size(150, 20);
            this.CbLDI29.TabIndex = 89;
            this.CbLDI29.SelectedIndexChanged += new System.EventHandler(this.CbLDI29_SelectedIndexChanged);
            // 
            // CbLDI26
            // 
            this.CbLDI26.Location = new System.Drawing.Point(12, 480);
            this.CbLDI26.Name = "CbLDI26";
            this.CbLDI26.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI26.Size = new System.Drawing.Size(150, 20);
            this.CbLDI26.TabIndex = 90;
            this.CbLDI26.SelectedIndexChanged += new System.EventHandler(this.CbLDI26_SelectedIndexChanged);
            // 
            // CbLDI17
            // 
            this.CbLDI17.Location = new System.Drawing.Point(172, 480);
            this.CbLDI17.Name = "CbLDI17";
            this.CbLDI17.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI17.Size = new System.Drawing.Size(150, 20);
            this.CbLDI17.TabIndex = 91;
            this.CbLDI17.SelectedIndexChanged += new System.EventHandler(this.CbLDI17_SelectedIndexChanged);
            // 
            // CbLDI24
            // 
            this.CbLDI24.Location = new System.Drawing.Point(332, 480);
            this.CbLDI24.Name = "CbLDI24";
            this.CbLDI24.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI24.Size = new System.Drawing.Size(150, 20);
            this.CbLDI24.TabIndex = 92;
            this.CbLDI24.SelectedIndexChanged += new System.EventHandler(this.CbLDI24_SelectedIndexChanged);
            // 
            // CbLDI20
            // 
            this.CbLDI20.Location = new System.Drawing.Point(492, 480);
            this.CbLDI20.Name = "CbLDI20";
            this.CbLDI20.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI20.Size = new System.Drawing.Size(150, 20);
            this.CbLDI20.TabIndex = 93;
            this.CbLDI20.SelectedIndexChanged += new System.EventHandler(this.CbLDI20_SelectedIndexChanged);
            // 
            // CbLDI23
            // 
            this.CbLDI23.Location = new System.Drawing.Point(652, 480);
            this.CbLDI23.Name = "CbLDI23";
            this.CbLDI23.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI23.Size = new System.Drawing.Size(150, 20);
            this.CbLDI23.TabIndex = 94;
            this.CbLDI23.SelectedIndexChanged += new System.EventHandler(this.CbLDI23_SelectedIndexChanged);
            // 
            // CbLDI19
            // 
            this.CbLDI19.Location = new System.Drawing.Point(12, 506);
            this.CbLDI19.Name = "CbLDI19";
            this.CbLDI19.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI19.Size = new System.Drawing.Size(150, 20);
            this.CbLDI19.TabIndex = 95;
            this.CbLDI19.SelectedIndexChanged += new System.EventHandler(this.CbLDI19_SelectedIndexChanged);
            // 
            // CbLDI22
            // 
            this.CbLDI22.Location = new System.Drawing.Point(172, 506);
            this.CbLDI22.Name = "CbLDI22";
            this.CbLDI22.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI22.Size = new System.Drawing.Size(150, 20);
            this.CbLDI22.TabIndex = 96;
            this.CbLDI22.SelectedIndexChanged += new System.EventHandler(this.CbLDI22_SelectedIndexChanged);
            // 
            // CbLDI21
            // 
            this.CbLDI21.Location = new System.Drawing.Point(332, 506);
            this.CbLDI21.Name = "CbLDI21";
            this.CbLDI21.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI21.Size = new System.Drawing.Size(150, 20);
            this.CbLDI21.TabIndex = 97;
            this.CbLDI21.SelectedIndexChanged += new System.EventHandler(this.CbLDI21_SelectedIndexChanged);
            // 
            // CbLDI18
            // 
            this.CbLDI18.Location = new System.Drawing.Point(492, 506);
            this.CbLDI18.Name = "CbLDI18";
            this.CbLDI18.Items.AddRange(new object[] { "Disabled", "Log(0)", "Log(1)" });
            this.CbLDI18.Size = new System.Drawing.Size(150, 20);
            this.CbLDI18.TabIndex = 98;
            this.CbLDI18.SelectedIndexChanged += new System.EventHandler(this.CbLDI18_SelectedIndexChanged);
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(652, 506);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(150, 20);
            this.BtWriteAllToEeprom.TabIndex = 99;
            this.BtWriteAllToEeprom.Text = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // BtZeroDI1
            // 
            this.BtZeroDI1.Location = new System.Drawing.Point(12, 532);
            this.BtZeroDI1.Name = "BtZeroDI1";
            this.BtZeroDI1.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI1.TabIndex = 100;
            this.BtZeroDI1.Text = "BtZeroDI1";
            this.BtZeroDI1.Click += new System.EventHandler(this.BtZeroDI1_Click);
            // 
            // BtZeroDI2
            // 
            this.BtZeroDI2.Location = new System.Drawing.Point(172, 532);
            this.BtZeroDI2.Name = "BtZeroDI2";
            this.BtZeroDI2.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI2.TabIndex = 101;
            this.BtZeroDI2.Text = "BtZeroDI2";
            this.BtZeroDI2.Click += new System.EventHandler(this.BtZeroDI2_Click);
            // 
            // BtZeroDI3
            // 
            this.BtZeroDI3.Location = new System.Drawing.Point(332, 532);
            this.BtZeroDI3.Name = "BtZeroDI3";
            this.BtZeroDI3.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI3.TabIndex = 102;
            this.BtZeroDI3.Text = "BtZeroDI3";
            this.BtZeroDI3.Click += new System.EventHandler(this.BtZeroDI3_Click);
            // 
            // BtZeroDI4
            // 
            this.BtZeroDI4.Location = new System.Drawing.Point(492, 532);
            this.BtZeroDI4.Name = "BtZeroDI4";
            this.BtZeroDI4.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI4.TabIndex = 103;
            this.BtZeroDI4.Text = "BtZeroDI4";
            this.BtZeroDI4.Click += new System.EventHandler(this.BtZeroDI4_Click);
            // 
            // BtZeroDI5
            // 
            this.BtZeroDI5.Location = new System.Drawing.Point(652, 532);
            this.BtZeroDI5.Name = "BtZeroDI5";
            this.BtZeroDI5.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI5.TabIndex = 104;
            this.BtZeroDI5.Text = "BtZeroDI5";
            this.BtZeroDI5.Click += new System.EventHandler(this.BtZeroDI5_Click);
            // 
            // BtZeroDI6
            // 
            this.BtZeroDI6.Location = new System.Drawing.Point(12, 558);
            this.BtZeroDI6.Name = "BtZeroDI6";
            this.BtZeroDI6.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI6.TabIndex = 105;
            this.BtZeroDI6.Text = "BtZeroDI6";
            this.BtZeroDI6.Click += new System.EventHandler(this.BtZeroDI6_Click);
            // 
            // BtZeroDI7
            // 
            this.BtZeroDI7.Location = new System.Drawing.Point(172, 558);
            this.BtZeroDI7.Name = "BtZeroDI7";
            this.BtZeroDI7.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI7.TabIndex = 106;
            this.BtZeroDI7.Text = "BtZeroDI7";
            this.BtZeroDI7.Click += new System.EventHandler(this.BtZeroDI7_Click);
            // 
            // BtZeroDI8
            // 
            this.BtZeroDI8.Location = new System.Drawing.Point(332, 558);
            this.BtZeroDI8.Name = "BtZeroDI8";
            this.BtZeroDI8.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI8.TabIndex = 107;
            this.BtZeroDI8.Text = "BtZeroDI8";
            this.BtZeroDI8.Click += new System.EventHandler(this.BtZeroDI8_Click);
            // 
            // BtZeroDI9
            // 
            this.BtZeroDI9.Location = new System.Drawing.Point(492, 558);
            this.BtZeroDI9.Name = "BtZeroDI9";
            this.BtZeroDI9.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI9.TabIndex = 108;
            this.BtZeroDI9.Text = "BtZeroDI9";
            this.BtZeroDI9.Click += new System.EventHandler(this.BtZeroDI9_Click);
            // 
            // BtZeroDI10
            // 
            this.BtZeroDI10.Location = new System.Drawing.Point(652, 558);
            this.BtZeroDI10.Name = "BtZeroDI10";
            this.BtZeroDI10.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI10.TabIndex = 109;
            this.BtZeroDI10.Text = "BtZeroDI10";
            this.BtZeroDI10.Click += new System.EventHandler(this.BtZeroDI10_Click);
            // 
            // BtZeroDI11
            // 
            this.BtZeroDI11.Location = new System.Drawing.Point(12, 584);
            this.BtZeroDI11.Name = "BtZeroDI11";
            this.BtZeroDI11.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI11.TabIndex = 110;
            this.BtZeroDI11.Text = "BtZeroDI11";
            this.BtZeroDI11.Click += new System.EventHandler(this.BtZeroDI11_Click);
            // 
            // BtZeroDI12
            // 
            this.BtZeroDI12.Location = new System.Drawing.Point(172, 584);
            this.BtZeroDI12.Name = "BtZeroDI12";
            this.BtZeroDI12.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI12.TabIndex = 111;
            this.BtZeroDI12.Text = "BtZeroDI12";
            this.BtZeroDI12.Click += new System.EventHandler(this.BtZeroDI12_Click);
            // 
            // BtZeroDI13
            // 
            this.BtZeroDI13.Location = new System.Drawing.Point(332, 584);
            this.BtZeroDI13.Name = "BtZeroDI13";
            this.BtZeroDI13.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI13.TabIndex = 112;
            this.BtZeroDI13.Text = "BtZeroDI13";
            this.BtZeroDI13.Click += new System.EventHandler(this.BtZeroDI13_Click);
            // 
            // BtZeroDI14
            // 
            this.BtZeroDI14.Location = new System.Drawing.Point(492, 584);
            this.BtZeroDI14.Name = "BtZeroDI14";
            this.BtZeroDI14.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI14.TabIndex = 113;
            this.BtZeroDI14.Text = "BtZeroDI14";
            this.BtZeroDI14.Click += new System.EventHandler(this.BtZeroDI14_Click);
            // 
            // BtZeroDI15
            // 
            this.BtZeroDI15.Location = new System.Drawing.Point(652, 584);
            this.BtZeroDI15.Name = "BtZeroDI15";
            this.BtZeroDI15.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI15.TabIndex = 114;
            this.BtZeroDI15.Text = "BtZeroDI15";
            this.BtZeroDI15.Click += new System.EventHandler(this.BtZeroDI15_Click);
            // 
            // BtZeroDI16
            // 
            this.BtZeroDI16.Location = new System.Drawing.Point(12, 610);
            this.BtZeroDI16.Name = "BtZeroDI16";
            this.BtZeroDI16.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI16.TabIndex = 115;
            this.BtZeroDI16.Text = "BtZeroDI16";
            this.BtZeroDI16.Click += new System.EventHandler(this.BtZeroDI16_Click);
            // 
            // BtZeroDI17
            // 
            this.BtZeroDI17.Location = new System.Drawing.Point(172, 610);
            this.BtZeroDI17.Name = "BtZeroDI17";
            this.BtZeroDI17.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI17.TabIndex = 116;
            this.BtZeroDI17.Text = "BtZeroDI17";
            this.BtZeroDI17.Click += new System.EventHandler(this.BtZeroDI17_Click);
            // 
            // BtZeroDI18
            // 
            this.BtZeroDI18.Location = new System.Drawing.Point(332, 610);
            this.BtZeroDI18.Name = "BtZeroDI18";
            this.BtZeroDI18.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI18.TabIndex = 117;
            this.BtZeroDI18.Text = "BtZeroDI18";
            this.BtZeroDI18.Click += new System.EventHandler(this.BtZeroDI18_Click);
            // 
            // BtZeroDI19
            // 
            this.BtZeroDI19.Location = new System.Drawing.Point(492, 610);
            this.BtZeroDI19.Name = "BtZeroDI19";
            this.BtZeroDI19.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI19.TabIndex = 118;
            this.BtZeroDI19.Text = "BtZeroDI19";
            this.BtZeroDI19.Click += new System.EventHandler(this.BtZeroDI19_Click);
            // 
            // BtZeroDI20
            // 
            this.BtZeroDI20.Location = new System.Drawing.Point(652, 610);
            this.BtZeroDI20.Name = "BtZeroDI20";
            this.BtZeroDI20.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI20.TabIndex = 119;
            this.BtZeroDI20.Text = "BtZeroDI20";
            this.BtZeroDI20.Click += new System.EventHandler(this.BtZeroDI20_Click);
            // 
            // BtZeroDI21
            // 
            this.BtZeroDI21.Location = new System.Drawing.Point(12, 636);
            this.BtZeroDI21.Name = "BtZeroDI21";
            this.BtZeroDI21.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI21.TabIndex = 120;
            this.BtZeroDI21.Text = "BtZeroDI21";
            this.BtZeroDI21.Click += new System.EventHandler(this.BtZeroDI21_Click);
            // 
            // BtZeroDI22
            // 
            this.BtZeroDI22.Location = new System.Drawing.Point(172, 636);
            this.BtZeroDI22.Name = "BtZeroDI22";
            this.BtZeroDI22.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI22.TabIndex = 121;
            this.BtZeroDI22.Text = "BtZeroDI22";
            this.BtZeroDI22.Click += new System.EventHandler(this.BtZeroDI22_Click);
            // 
            // BtZeroDI23
            // 
            this.BtZeroDI23.Location = new System.Drawing.Point(332, 636);
            this.BtZeroDI23.Name = "BtZeroDI23";
            this.BtZeroDI23.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI23.TabIndex = 122;
            this.BtZeroDI23.Text = "BtZeroDI23";
            this.BtZeroDI23.Click += new System.EventHandler(this.BtZeroDI23_Click);
            // 
            // BtZeroDI24
            // 
            this.BtZeroDI24.Location = new System.Drawing.Point(492, 636);
            this.BtZeroDI24.Name = "BtZeroDI24";
            this.BtZeroDI24.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI24.TabIndex = 123;
            this.BtZeroDI24.Text = "BtZeroDI24";
            this.BtZeroDI24.Click += new System.EventHandler(this.BtZeroDI24_Click);
            // 
            // BtZeroDI25
            // 
            this.BtZeroDI25.Location = new System.Drawing.Point(652, 636);
            this.BtZeroDI25.Name = "BtZeroDI25";
            this.BtZeroDI25.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI25.TabIndex = 124;
            this.BtZeroDI25.Text = "BtZeroDI25";
            this.BtZeroDI25.Click += new System.EventHandler(this.BtZeroDI25_Click);
            // 
            // BtZeroDI26
            // 
            this.BtZeroDI26.Location = new System.Drawing.Point(12, 662);
            this.BtZeroDI26.Name = "BtZeroDI26";
            this.BtZeroDI26.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI26.TabIndex = 125;
            this.BtZeroDI26.Text = "BtZeroDI26";
            this.BtZeroDI26.Click += new System.EventHandler(this.BtZeroDI26_Click);
            // 
            // BtZeroDI27
            // 
            this.BtZeroDI27.Location = new System.Drawing.Point(172, 662);
            this.BtZeroDI27.Name = "BtZeroDI27";
            this.BtZeroDI27.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI27.TabIndex = 126;
            this.BtZeroDI27.Text = "BtZeroDI27";
            this.BtZeroDI27.Click += new System.EventHandler(this.BtZeroDI27_Click);
            // 
            // BtZeroDI28
            // 
            this.BtZeroDI28.Location = new System.Drawing.Point(332, 662);
            this.BtZeroDI28.Name = "BtZeroDI28";
            this.BtZeroDI28.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI28.TabIndex = 127;
            this.BtZeroDI28.Text = "BtZeroDI28";
            this.BtZeroDI28.Click += new System.EventHandler(this.BtZeroDI28_Click);
            // 
            // BtZeroDI29
            // 
            this.BtZeroDI29.Location = new System.Drawing.Point(492, 662);
            this.BtZeroDI29.Name = "BtZeroDI29";
            this.BtZeroDI29.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI29.TabIndex = 128;
            this.BtZeroDI29.Text = "BtZeroDI29";
            this.BtZeroDI29.Click += new System.EventHandler(this.BtZeroDI29_Click);
            // 
            // BtZeroDI30
            // 
            this.BtZeroDI30.Location = new System.Drawing.Point(652, 662);
            this.BtZeroDI30.Name = "BtZeroDI30";
            this.BtZeroDI30.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI30.TabIndex = 129;
            this.BtZeroDI30.Text = "BtZeroDI30";
            this.BtZeroDI30.Click += new System.EventHandler(this.BtZeroDI30_Click);
            // 
            // BtZeroDI31
            // 
            this.BtZeroDI31.Location = new System.Drawing.Point(12, 688);
            this.BtZeroDI31.Name = "BtZeroDI31";
            this.BtZeroDI31.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI31.TabIndex = 130;
            this.BtZeroDI31.Text = "BtZeroDI31";
            this.BtZeroDI31.Click += new System.EventHandler(this.BtZeroDI31_Click);
            // 
            // BtZeroDI32
            // 
            this.BtZeroDI32.Location = new System.Drawing.Point(172, 688);
            this.BtZeroDI32.Name = "BtZeroDI32";
            this.BtZeroDI32.Size = new System.Drawing.Size(150, 20);
            this.BtZeroDI32.TabIndex = 131;
            this.BtZeroDI32.Text = "BtZeroDI32";
            this.BtZeroDI32.Click += new System.EventHandler(this.BtZeroDI32_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusSTATUS,
            this.toolStripStatusINIT,
            this.toolStripStatusUPTIME,
            this.toolStripStatusEEPROMWRITE});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 132;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusSTATUS
            // 
            this.toolStripStatusSTATUS.Name = "toolStripStatusSTATUS";
            this.toolStripStatusSTATUS.Text = "toolStripStatusSTATUS";
            // 
            // toolStripStatusINIT
            // 
            this.toolStripStatusINIT.Name = "toolStripStatusINIT";
            this.toolStripStatusINIT.Text = "toolStripStatusINIT";
            // 
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Text = "toolStripStatusUPTIME";
            // 
            // toolStripStatusEEPROMWRITE
            // 
            this.toolStripStatusEEPROMWRITE.Name = "toolStripStatusEEPROMWRITE";
            this.toolStripStatusEEPROMWRITE.Text = "toolStripStatusEEPROMWRITE";
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // FormR430_fw_0101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(844, 760);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CbNewAddress);
            this.Controls.Add(this.CbBaudrate);
            this.Controls.Add(this.CbLDI1);
            this.Controls.Add(this.CbLDI2);
            this.Controls.Add(this.CbLDI3);
            this.Controls.Add(this.CbLDI4);
            this.Controls.Add(this.CbLDI5);
            this.Controls.Add(this.BtDI6);
            this.Controls.Add(this.BtDI7);
            this.Controls.Add(this.BtDI8);
            this.Controls.Add(this.BtDI9);
            this.Controls.Add(this.BtDI10);
            this.Controls.Add(this.BtDI11);
            this.Controls.Add(this.BtDI12);
            this.Controls.Add(this.BtDI13);
            this.Controls.Add(this.BtDI14);
            this.Controls.Add(this.BtDI15);
            this.Controls.Add(this.BtDI16);
            this.Controls.Add(this.BtDI17);
            this.Controls.Add(this.BtDI18);
            this.Controls.Add(this.BtDI19);
            this.Controls.Add(this.BtDI20);
            this.Controls.Add(this.BtDI21);
            this.Controls.Add(this.BtDI22);
            this.Controls.Add(this.BtDI23);
            this.Controls.Add(this.BtDI24);
            this.Controls.Add(this.BtDI25);
            this.Controls.Add(this.BtDI26);
            this.Controls.Add(this.BtDI27);
            this.Controls.Add(this.BtDI28);
            this.Controls.Add(this.BtDI29);
            this.Controls.Add(this.BtDI30);
            this.Controls.Add(this.BtDI31);
            this.Controls.Add(this.BtDI32);
            this.Controls.Add(this.BtLDI1);
            this.Controls.Add(this.BtLDI2);
            this.Controls.Add(this.BtLDI3);
            this.Controls.Add(this.BtLDI4);
            this.Controls.Add(this.BtLDI5);
            this.Controls.Add(this.BtLDI6);
            this.Controls.Add(this.BtLDI7);
            this.Controls.Add(this.BtDI1);
            this.Controls.Add(this.BtLDI8);
            this.Controls.Add(this.BtLDI9);
            this.Controls.Add(this.BtLDI10);
            this.Controls.Add(this.BtLDI11);
            this.Controls.Add(this.BtLDI12);
            this.Controls.Add(this.BtLDI13);
            this.Controls.Add(this.BtLDI14);
            this.Controls.Add(this.BtLDI15);
            this.Controls.Add(this.BtLDI16);
            this.Controls.Add(this.BtLDI17);
            this.Controls.Add(this.BtLDI18);
            this.Controls.Add(this.BtDI2);
            this.Controls.Add(this.BtLDI19);
            this.Controls.Add(this.BtLDI20);
            this.Controls.Add(this.BtLDI21);
            this.Controls.Add(this.BtLDI22);
            this.Controls.Add(this.BtLDI23);
            this.Controls.Add(this.BtLDI24);
            this.Controls.Add(this.BtLDI25);
            this.Controls.Add(this.BtLDI26);
            this.Controls.Add(this.BtLDI27);
            this.Controls.Add(this.BtLDI28);
            this.Controls.Add(this.BtLDI29);
            this.Controls.Add(this.BtLDI30);
            this.Controls.Add(this.BtDI3);
            this.Controls.Add(this.BtLDI31);
            this.Controls.Add(this.BtLDI32);
            this.Controls.Add(this.TbInfo);
            this.Controls.Add(this.BtInitialization);
            this.Controls.Add(this.BtDI4);
            this.Controls.Add(this.BtDI5);
            this.Controls.Add(this.CbLDI8);
            this.Controls.Add(this.CbLDI7);
            this.Controls.Add(this.CbLDI6);
            this.Controls.Add(this.CbLDI9);
            this.Controls.Add(this.CbLDI16);
            this.Controls.Add(this.CbLDI12);
            this.Controls.Add(this.CbLDI15);
            this.Controls.Add(this.CbLDI11);
            this.Controls.Add(this.CbLDI14);
            this.Controls.Add(this.CbLDI13);
            this.Controls.Add(this.CbLDI10);
            this.Controls.Add(this.CbLDI25);
            this.Controls.Add(this.CbLDI32);
            this.Controls.Add(this.CbLDI28);
            this.Controls.Add(this.CbLDI31);
            this.Controls.Add(this.CbLDI27);
            this.Controls.Add(this.CbLDI30);
            this.Controls.Add(this.CbLDI29);
            this.Controls.Add(this.CbLDI26);
            this.Controls.Add(this.CbLDI17);
            this.Controls.Add(this.CbLDI24);
            this.Controls.Add(this.CbLDI20);
            this.Controls.Add(this.CbLDI23);
            this.Controls.Add(this.CbLDI19);
            this.Controls.Add(this.CbLDI22);
            this.Controls.Add(this.CbLDI21);
            this.Controls.Add(this.CbLDI18);
            this.Controls.Add(this.BtWriteAllToEeprom);
            this.Controls.Add(this.BtZeroDI1);
            this.Controls.Add(this.BtZeroDI2);
            this.Controls.Add(this.BtZeroDI3);
            this.Controls.Add(this.BtZeroDI4);
            this.Controls.Add(this.BtZeroDI5);
            this.Controls.Add(this.BtZeroDI6);
            this.Controls.Add(this.BtZeroDI7);
            this.Controls.Add(this.BtZeroDI8);
            this.Controls.Add(this.BtZeroDI9);
            this.Controls.Add(this.BtZeroDI10);
            this.Controls.Add(this.BtZeroDI11);
            this.Controls.Add(this.BtZeroDI12);
            this.Controls.Add(this.BtZeroDI13);
            this.Controls.Add(this.BtZeroDI14);
            this.Controls.Add(this.BtZeroDI15);
            this.Controls.Add(this.BtZeroDI16);
            this.Controls.Add(this.BtZeroDI17);
            this.Controls.Add(this.BtZeroDI18);
            this.Controls.Add(this.BtZeroDI19);
            this.Controls.Add(this.BtZeroDI20);
            this.Controls.Add(this.BtZeroDI21);
            this.Controls.Add(this.BtZeroDI22);
            this.Controls.Add(this.BtZeroDI23);
            this.Controls.Add(this.BtZeroDI24);
            this.Controls.Add(this.BtZeroDI25);
            this.Controls.Add(this.BtZeroDI26);
            this.Controls.Add(this.BtZeroDI27);
            this.Controls.Add(this.BtZeroDI28);
            this.Controls.Add(this.BtZeroDI29);
            this.Controls.Add(this.BtZeroDI30);
            this.Controls.Add(this.BtZeroDI31);
            this.Controls.Add(this.BtZeroDI32);
            this.Name = "FormR430_fw_0101";
            this.Text = "FormR430_fw_0101";
            this.Load += new System.EventHandler(this.FormR430_fw_0101_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormR430_fw_0101_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CbNewAddress;
        private System.Windows.Forms.ComboBox CbBaudrate;
        private System.Windows.Forms.ComboBox CbLDI1;
        private System.Windows.Forms.ComboBox CbLDI2;
        private System.Windows.Forms.ComboBox CbLDI3;
        private System.Windows.Forms.ComboBox CbLDI4;
        private System.Windows.Forms.ComboBox CbLDI5;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.Button BtDI6;
        private System.Windows.Forms.Button BtDI7;
        private System.Windows.Forms.Button BtDI8;
        private System.Windows.Forms.Button BtDI9;
        private System.Windows.Forms.Button BtDI10;
        private System.Windows.Forms.Button BtDI11;
        private System.Windows.Forms.Button BtDI12;
        private System.Windows.Forms.Button BtDI13;
        private System.Windows.Forms.Button BtDI14;
        private System.Windows.Forms.Button BtDI15;
        private System.Windows.Forms.Button BtDI16;
        private System.Windows.Forms.Button BtDI17;
        private System.Windows.Forms.Button BtDI18;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusSTATUS;
        private System.Windows.Forms.Button BtDI19;
        private System.Windows.Forms.Button BtDI20;
        private System.Windows.Forms.Button BtDI21;
        private System.Windows.Forms.Button BtDI22;
        private System.Windows.Forms.Button BtDI23;
        private System.Windows.Forms.Button BtDI24;
        private System.Windows.Forms.Button BtDI25;
        private System.Windows.Forms.Button BtDI26;
        private System.Windows.Forms.Button BtDI27;
        private System.Windows.Forms.Button BtDI28;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusINIT;
        private System.Windows.Forms.Button BtDI29;
        private System.Windows.Forms.Button BtDI30;
        private System.Windows.Forms.Button BtDI31;
        private System.Windows.Forms.Button BtDI32;
        private System.Windows.Forms.Button BtLDI1;
        private System.Windows.Forms.Button BtLDI2;
        private System.Windows.Forms.Button BtLDI3;
        private System.Windows.Forms.Button BtLDI4;
        private System.Windows.Forms.Button BtLDI5;
        private System.Windows.Forms.Button BtLDI6;
        private System.Windows.Forms.Button BtLDI7;
        private System.Windows.Forms.Button BtDI1;
        private System.Windows.Forms.Button BtLDI8;
        private System.Windows.Forms.Button BtLDI9;
        private System.Windows.Forms.Button BtLDI10;
        private System.Windows.Forms.Button BtLDI11;
        private System.Windows.Forms.Button BtLDI12;
        private System.Windows.Forms.Button BtLDI13;
        private System.Windows.Forms.Button BtLDI14;
        private System.Windows.Forms.Button BtLDI15;
        private System.Windows.Forms.Button BtLDI16;
        private System.Windows.Forms.Button BtLDI17;
        private System.Windows.Forms.Button BtLDI18;
        private System.Windows.Forms.Button BtDI2;
        private System.Windows.Forms.Button BtLDI19;
        private System.Windows.Forms.Button BtLDI20;
        private System.Windows.Forms.Button BtLDI21;
        private System.Windows.Forms.Button BtLDI22;
        private System.Windows.Forms.Button BtLDI23;
        private System.Windows.Forms.Button BtLDI24;
        private System.Windows.Forms.Button BtLDI25;
        private System.Windows.Forms.Button BtLDI26;
        private System.Windows.Forms.Button BtLDI27;
        private System.Windows.Forms.Button BtLDI28;
        private System.Windows.Forms.Button BtLDI29;
        private System.Windows.Forms.Button BtLDI30;
        private System.Windows.Forms.Button BtDI3;
        private System.Windows.Forms.Button BtLDI31;
        private System.Windows.Forms.Button BtLDI32;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusUPTIME;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private System.Windows.Forms.TextBox TbInfo;
        private System.Windows.Forms.Button BtInitialization;
        private System.Windows.Forms.Button BtDI4;
        private System.Windows.Forms.Button BtDI5;
        private System.Windows.Forms.Button BtWriteAllToEeprom;
        private System.Windows.Forms.Button BtZeroDI1;
        private System.Windows.Forms.Button BtZeroDI2;
        private System.Windows.Forms.Button BtZeroDI3;
        private System.Windows.Forms.Button BtZeroDI4;
        private System.Windows.Forms.Button BtZeroDI5;
        private System.Windows.Forms.Button BtZeroDI6;
        private System.Windows.Forms.Button BtZeroDI7;
        private System.Windows.Forms.Button BtZeroDI8;
        private System.Windows.Forms.Button BtZeroDI9;
        private System.Windows.Forms.Button BtZeroDI10;
        private System.Windows.Forms.Button BtZeroDI11;
        private System.Windows.Forms.Button BtZeroDI12;
        private System.Windows.Forms.Button BtZeroDI13;
        private System.Windows.Forms.Button BtZeroDI14;
        private System.Windows.Forms.Button BtZeroDI15;
        private System.Windows.Forms.Button BtZeroDI16;
        private System.Windows.Forms.Button BtZeroDI17;
        private System.Windows.Forms.Button BtZeroDI18;
        private System.Windows.Forms.Button BtZeroDI19;
        private System.Windows.Forms.Button BtZeroDI20;
        private System.Windows.Forms.Button BtZeroDI21;
        private System.Windows.Forms.Button BtZeroDI22;
        private System.Windows.Forms.Button BtZeroDI23;
        private System.Windows.Forms.Button BtZeroDI24;
        private System.Windows.Forms.Button BtZeroDI25;
        private System.Windows.Forms.Button BtZeroDI26;
        private System.Windows.Forms.Button BtZeroDI27;
        private System.Windows.Forms.Button BtZeroDI28;
        private System.Windows.Forms.Button BtZeroDI29;
        private System.Windows.Forms.Button BtZeroDI30;
        private System.Windows.Forms.Button BtZeroDI31;
        private System.Windows.Forms.Button BtZeroDI32;
        private System.Windows.Forms.StatusStrip statusStrip1;
    }
}
