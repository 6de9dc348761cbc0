namespace Caldelio
{
    partial class FormTransferChannel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtSettings = new System.Windows.Forms.Button();
            this.BtAdressView = new System.Windows.Forms.Button();
            this.BtModulControl = new System.Windows.Forms.Button();
            this.BtDisconnect = new System.Windows.Forms.Button();
            this.BtConnect = new System.Windows.Forms.Button();
            this.TcModul_Data = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LvModulControl = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuStripModul = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modbusSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uploadRegisterListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadRegisterListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignRegistersDescriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtSearchAndOpen = new System.Windows.Forms.Button();
            this.BtStopSearch = new System.Windows.Forms.Button();
            this.BtSearchModul = new System.Windows.Forms.Button();
            this.TbEndAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TbStartAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.ColumnAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRegister = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripRegisters = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editSelectedValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replicateValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autosizeColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.BtSendDataOpenFile = new System.Windows.Forms.Button();
            this.BtAddChannel = new System.Windows.Forms.Button();
            this.DgUserBlocks = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.contextMenuStripUserBlocks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetOKCounterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetErrorCounterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCountersToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeSelectedBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openBlockListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveBlockListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.DgFormBlocks = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.contextMenuStripFormBlocks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetOKCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetErrorCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCountersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.TbReport = new System.Windows.Forms.TextBox();
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.TcModul_Data.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStripModul.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.contextMenuStripRegisters.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgUserBlocks)).BeginInit();
            this.contextMenuStripUserBlocks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgFormBlocks)).BeginInit();
            this.contextMenuStripFormBlocks.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mainToolStripMenuItem
            // 
            this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchToolStripMenuItem,
            this.closeToolStripMenuItem});
            this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
            this.mainToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.mainToolStripMenuItem.Text = "Main";
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.searchToolStripMenuItem.Text = "Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphToolStripMenuItem,
            this.webSettingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.graphToolStripMenuItem.Text = "Graph";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // webSettingsToolStripMenuItem
            // 
            this.webSettingsToolStripMenuItem.Name = "webSettingsToolStripMenuItem";
            this.webSettingsToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.webSettingsToolStripMenuItem.Text = "Web settings";
            this.webSettingsToolStripMenuItem.Click += new System.EventHandler(this.webSettingsToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtSettings);
            this.panel1.Controls.Add(this.BtAdressView);
            this.panel1.Controls.Add(this.BtModulControl);
            this.panel1.Controls.Add(this.BtDisconnect);
            this.panel1.Controls.Add(this.BtConnect);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 36);
            this.panel1.TabIndex = 1;
            // 
            // BtSettings
            // 
            this.BtSettings.Location = new System.Drawing.Point(412, 6);
            this.BtSettings.Name = "BtSettings";
            this.BtSettings.Size = new System.Drawing.Size(90, 24);
            this.BtSettings.TabIndex = 4;
            this.BtSettings.Text = "Settings";
            this.BtSettings.UseVisualStyleBackColor = true;
            this.BtSettings.Click += new System.EventHandler(this.BtSettings_Click);
            // 
            // BtAdressView
            // 
            this.BtAdressView.Location = new System.Drawing.Point(316, 6);
            this.BtAdressView.Name = "BtAdressView";
            this.BtAdressView.Size = new System.Drawing.Size(90, 24);
            this.BtAdressView.TabIndex = 3;
            this.BtAdressView.Text = "Address view";
            this.BtAdressView.UseVisualStyleBackColor = true;
            this.BtAdressView.Click += new System.EventHandler(this.BtAdressView_Click);
            // 
            // BtModulControl
            // 
            this.BtModulControl.Location = new System.Drawing.Point(220, 6);
            this.BtModulControl.Name = "BtModulControl";
            this.BtModulControl.Size = new System.Drawing.Size(90, 24);
            this.BtModulControl.TabIndex = 2;
            this.BtModulControl.Text = "Modules";
            this.BtModulControl.UseVisualStyleBackColor = true;
            this.BtModulControl.Click += new System.EventHandler(this.BtModulControl_Click);
            // 
            // BtDisconnect
            // 
            this.BtDisconnect.Enabled = false;
            this.BtDisconnect.Location = new System.Drawing.Point(104, 6);
            this.BtDisconnect.Name = "BtDisconnect";
            this.BtDisconnect.Size = new System.Drawing.Size(90, 24);
            this.BtDisconnect.TabIndex = 1;
            this.BtDisconnect.Text = "Disconnect";
            this.BtDisconnect.UseVisualStyleBackColor = true;
            this.BtDisconnect.Click += new System.EventHandler(this.BtDisconnect_Click);
            // 
            // BtConnect
            // 
            this.BtConnect.Location = new System.Drawing.Point(8, 6);
            this.BtConnect.Name = "BtConnect";
            this.BtConnect.Size = new System.Drawing.Size(90, 24);
            this.BtConnect.TabIndex = 0;
            this.BtConnect.Text = "Connect";
            this.BtConnect.UseVisualStyleBackColor = true;
            this.BtConnect.Click += new System.EventHandler(this.BtConnect_Click);
            // 
            // TcModul_Data
            // 
            this.TcModul_Data.Controls.Add(this.tabPage1);
            this.TcModul_Data.Controls.Add(this.tabPage2);
            this.TcModul_Data.Controls.Add(this.tabPage3);
            this.TcModul_Data.Controls.Add(this.tabPage4);
            this.TcModul_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TcModul_Data.Location = new System.Drawing.Point(0, 60);
            this.TcModul_Data.Name = "TcModul_Data";
            this.TcModul_Data.SelectedIndex = 0;
            this.TcModul_Data.Size = new System.Drawing.Size(784, 501);
            this.TcModul_Data.TabIndex = 2;
            this.TcModul_Data.SelectedIndexChanged += new System.EventHandler(this.TcModul_Data_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.LvModulControl);
            this.tabPage1.Controls.Add(this.BtSearchAndOpen);
            this.tabPage1.Controls.Add(this.BtStopSearch);
            this.tabPage1.Controls.Add(this.BtSearchModul);
            this.tabPage1.Controls.Add(this.TbEndAddress);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.TbStartAddress);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(776, 475);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Modules";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // LvModulControl
            // 
            this.LvModulControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LvModulControl.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.LvModulControl.ContextMenuStrip = this.contextMenuStripModul;
            this.LvModulControl.FullRowSelect = true;
            this.LvModulControl.GridLines = true;
            this.LvModulControl.HideSelection = false;
            this.LvModulControl.Location = new System.Drawing.Point(6, 36);
            this.LvModulControl.MultiSelect = false;
            this.LvModulControl.Name = "LvModulControl";
            this.LvModulControl.Size = new System.Drawing.Size(764, 433);
            this.LvModulControl.TabIndex = 7;
            this.LvModulControl.UseCompatibleStateImageBehavior = false;
            this.LvModulControl.View = System.Windows.Forms.View.Details;
            this.LvModulControl.DoubleClick += new System.EventHandler(this.LvModulControl_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Address";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Firmware";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Module";
            this.columnHeader4.Width = 300;
            // 
            // contextMenuStripModul
            // 
            this.contextMenuStripModul.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modbusSettingsToolStripMenuItem,
            this.openAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.uploadRegisterListToolStripMenuItem,
            this.downloadRegisterListToolStripMenuItem,
            this.assignRegistersDescriptionToolStripMenuItem});
            this.contextMenuStripModul.Name = "contextMenuStripModul";
            this.contextMenuStripModul.Size = new System.Drawing.Size(223, 120);
            // 
            // modbusSettingsToolStripMenuItem
            // 
            this.modbusSettingsToolStripMenuItem.Name = "modbusSettingsToolStripMenuItem";
            this.modbusSettingsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.modbusSettingsToolStripMenuItem.Text = "Open";
            this.modbusSettingsToolStripMenuItem.Click += new System.EventHandler(this.modbusSettingsToolStripMenuItem_Click);
            // 
            // openAsToolStripMenuItem
            // 
            this.openAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxFilter});
            this.openAsToolStripMenuItem.Name = "openAsToolStripMenuItem";
            this.openAsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.openAsToolStripMenuItem.Text = "Open as";
            this.openAsToolStripMenuItem.DropDownOpened += new System.EventHandler(this.openAsToolStripMenuItem_DropDownOpened);
            this.openAsToolStripMenuItem.Click += new System.EventHandler(this.openAsToolStripMenuItem_Click);
            // 
            // toolStripTextBoxFilter
            // 
            this.toolStripTextBoxFilter.Name = "toolStripTextBoxFilter";
            this.toolStripTextBoxFilter.Size = new System.Drawing.Size(150, 23);
            this.toolStripTextBoxFilter.Text = "filter...";
            this.toolStripTextBoxFilter.Click += new System.EventHandler(this.toolStripTextBoxFilter_Click);
            this.toolStripTextBoxFilter.TextChanged += new System.EventHandler(this.toolStripTextBoxFilter_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(219, 6);
            // 
            // uploadRegisterListToolStripMenuItem
            // 
            this.uploadRegisterListToolStripMenuItem.Name = "uploadRegisterListToolStripMenuItem";
            this.uploadRegisterListToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.uploadRegisterListToolStripMenuItem.Text = "Upload register list";
            this.uploadRegisterListToolStripMenuItem.Click += new System.EventHandler(this.uploadRegisterListToolStripMenuItem_Click);
            // 
            // downloadRegisterListToolStripMenuItem
            // 
            this.downloadRegisterListToolStripMenuItem.Name = "downloadRegisterListToolStripMenuItem";
            this.downloadRegisterListToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.downloadRegisterListToolStripMenuItem.Text = "Download register list";
            this.downloadRegisterListToolStripMenuItem.Click += new System.EventHandler(this.downloadRegisterListToolStripMenuItem_Click);
            // 
            // assignRegistersDescriptionToolStripMenuItem
            // 
            this.assignRegistersDescriptionToolStripMenuItem.Name = "assignRegistersDescriptionToolStripMenuItem";
            this.assignRegistersDescriptionToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.assignRegistersDescriptionToolStripMenuItem.Text = "Assign registers description";
            this.assignRegistersDescriptionToolStripMenuItem.Click += new System.EventHandler(this.assignRegistersDescriptionToolStripMenuItem_Click);
            // 
            // BtSearchAndOpen
            // 
            this.BtSearchAndOpen.Location = new System.Drawing.Point(416, 6);
            this.BtSearchAndOpen.Name = "BtSearchAndOpen";
            this.BtSearchAndOpen.Size = new System.Drawing.Size(110, 24);
            this.BtSearchAndOpen.TabIndex = 6;
            this.BtSearchAndOpen.Text = "Search and open";
            this.BtSearchAndOpen.UseVisualStyleBackColor = true;
            this.BtSearchAndOpen.Click += new System.EventHandler(this.BtSearchAndOpen_Click);
            // 
            // BtStopSearch
            // 
            this.BtStopSearch.Location = new System.Drawing.Point(320, 6);
            this.BtStopSearch.Name = "BtStopSearch";
            this.BtStopSearch.Size = new System.Drawing.Size(90, 24);
            this.BtStopSearch.TabIndex = 5;
            this.BtStopSearch.Text = "Stop";
            this.BtStopSearch.UseVisualStyleBackColor = true;
            this.BtStopSearch.Visible = false;
            this.BtStopSearch.Click += new System.EventHandler(this.BtStopSearch_Click);
            // 
            // BtSearchModul
            // 
            this.BtSearchModul.Location = new System.Drawing.Point(320, 6);
            this.BtSearchModul.Name = "BtSearchModul";
            this.BtSearchModul.Size = new System.Drawing.Size(90, 24);
            this.BtSearchModul.TabIndex = 4;
            this.BtSearchModul.Text = "Search";
            this.BtSearchModul.UseVisualStyleBackColor = true;
            this.BtSearchModul.Click += new System.EventHandler(this.BtSearchModul_Click);
            // 
            // TbEndAddress
            // 
            this.TbEndAddress.Location = new System.Drawing.Point(254, 8);
            this.TbEndAddress.Name = "TbEndAddress";
            this.TbEndAddress.Size = new System.Drawing.Size(50, 20);
            this.TbEndAddress.TabIndex = 3;
            this.TbEndAddress.Text = "10";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(172, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "End address:";
            // 
            // TbStartAddress
            // 
            this.TbStartAddress.Location = new System.Drawing.Point(96, 8);
            this.TbStartAddress.Name = "TbStartAddress";
            this.TbStartAddress.Size = new System.Drawing.Size(50, 20);
            this.TbStartAddress.TabIndex = 1;
            this.TbStartAddress.Text = "1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start address:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(776, 475);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Address view";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.AllowUserToDeleteRows = false;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAddress,
            this.ColumnRegister,
            this.ColumnName,
            this.ColumnDec,
            this.ColumnHex,
            this.ColumnDescription});
            this.dataGridView4.ContextMenuStrip = this.contextMenuStripRegisters;
            this.dataGridView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView4.Location = new System.Drawing.Point(3, 3);
            this.dataGridView4.MultiSelect = false;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.ReadOnly = true;
            this.dataGridView4.RowHeadersVisible = false;
            this.dataGridView4.Size = new System.Drawing.Size(770, 469);
            this.dataGridView4.TabIndex = 0;
            this.dataGridView4.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellDoubleClick);
            // 
            // ColumnAddress
            // 
            this.ColumnAddress.HeaderText = "Address";
            this.ColumnAddress.Name = "ColumnAddress";
            this.ColumnAddress.ReadOnly = true;
            this.ColumnAddress.Width = 60;
            // 
            // ColumnRegister
            // 
            this.ColumnRegister.HeaderText = "Register";
            this.ColumnRegister.Name = "ColumnRegister";
            this.ColumnRegister.ReadOnly = true;
            this.ColumnRegister.Width = 60;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "Name";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Width = 200;
            // 
            // ColumnDec
            // 
            this.ColumnDec.HeaderText = "Dec";
            this.ColumnDec.Name = "ColumnDec";
            this.ColumnDec.ReadOnly = true;
            this.ColumnDec.Width = 80;
            // 
            // ColumnHex
            // 
            this.ColumnHex.HeaderText = "Hex";
            this.ColumnHex.Name = "ColumnHex";
            this.ColumnHex.ReadOnly = true;
            this.ColumnHex.Width = 80;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.HeaderText = "Description";
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            this.ColumnDescription.Width = 250;
            // 
            // contextMenuStripRegisters
            // 
            this.contextMenuStripRegisters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editSelectedValueToolStripMenuItem,
            this.replicateValueToolStripMenuItem,
            this.autosizeColumnsToolStripMenuItem});
            this.contextMenuStripRegisters.Name = "contextMenuStripRegisters";
            this.contextMenuStripRegisters.Size = new System.Drawing.Size(175, 70);
            // 
            // editSelectedValueToolStripMenuItem
            // 
            this.editSelectedValueToolStripMenuItem.Name = "editSelectedValueToolStripMenuItem";
            this.editSelectedValueToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.editSelectedValueToolStripMenuItem.Text = "Edit selected value";
            this.editSelectedValueToolStripMenuItem.Click += new System.EventHandler(this.editSelectedValueToolStripMenuItem_Click);
            // 
            // replicateValueToolStripMenuItem
            // 
            this.replicateValueToolStripMenuItem.Name = "replicateValueToolStripMenuItem";
            this.replicateValueToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.replicateValueToolStripMenuItem.Text = "Replicate value";
            this.replicateValueToolStripMenuItem.Click += new System.EventHandler(this.replicateValueToolStripMenuItem_Click);
            // 
            // autosizeColumnsToolStripMenuItem
            // 
            this.autosizeColumnsToolStripMenuItem.Name = "autosizeColumnsToolStripMenuItem";
            this.autosizeColumnsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.autosizeColumnsToolStripMenuItem.Text = "Autosize columns";
            this.autosizeColumnsToolStripMenuItem.Click += new System.EventHandler(this.autosizeColumnsToolStripMenuItem_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.BtSendDataOpenFile);
            this.tabPage3.Controls.Add(this.BtAddChannel);
            this.tabPage3.Controls.Add(this.DgUserBlocks);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.DgFormBlocks);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(776, 475);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Settings";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // BtSendDataOpenFile
            // 
            this.BtSendDataOpenFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtSendDataOpenFile.Location = new System.Drawing.Point(122, 445);
            this.BtSendDataOpenFile.Name = "BtSendDataOpenFile";
            this.BtSendDataOpenFile.Size = new System.Drawing.Size(120, 24);
            this.BtSendDataOpenFile.TabIndex = 5;
            this.BtSendDataOpenFile.Text = "Open register list";
            this.BtSendDataOpenFile.UseVisualStyleBackColor = true;
            this.BtSendDataOpenFile.Click += new System.EventHandler(this.BtSendDataOpenFile_Click);
            // 
            // BtAddChannel
            // 
            this.BtAddChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtAddChannel.Location = new System.Drawing.Point(6, 445);
            this.BtAddChannel.Name = "BtAddChannel";
            this.BtAddChannel.Size = new System.Drawing.Size(110, 24);
            this.BtAddChannel.TabIndex = 4;
            this.BtAddChannel.Text = "Add block";
            this.BtAddChannel.UseVisualStyleBackColor = true;
            this.BtAddChannel.Click += new System.EventHandler(this.BtAddChannel_Click);
            // 
            // DgUserBlocks
            // 
            this.DgUserBlocks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgUserBlocks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgUserBlocks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewButtonColumn2});
            this.DgUserBlocks.ContextMenuStrip = this.contextMenuStripUserBlocks;
            this.DgUserBlocks.Location = new System.Drawing.Point(6, 233);
            this.DgUserBlocks.Name = "DgUserBlocks";
            this.DgUserBlocks.Size = new System.Drawing.Size(764, 206);
            this.DgUserBlocks.TabIndex = 3;
            this.DgUserBlocks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgUserBlocks_CellClick);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Address";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 70;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Register";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 70;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Count";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 70;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "OK";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.Width = 80;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Errors";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            this.dataGridViewTextBoxColumn11.Width = 80;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.HeaderText = "Name";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.Width = 150;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "Delete";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 60;
            // 
            // contextMenuStripUserBlocks
            // 
            this.contextMenuStripUserBlocks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetOKCounterToolStripMenuItem1,
            this.resetErrorCounterToolStripMenuItem1,
            this.resetCountersToolStripMenuItem1,
            this.toolStripSeparator2,
            this.removeSelectedBlockToolStripMenuItem,
            this.openBlockListToolStripMenuItem,
            this.saveBlockListToolStripMenuItem});
            this.contextMenuStripUserBlocks.Name = "contextMenuStripUserBlocks";
            this.contextMenuStripUserBlocks.Size = new System.Drawing.Size(190, 142);
            // 
            // resetOKCounterToolStripMenuItem1
            // 
            this.resetOKCounterToolStripMenuItem1.Name = "resetOKCounterToolStripMenuItem1";
            this.resetOKCounterToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.resetOKCounterToolStripMenuItem1.Text = "Reset OK counter";
            this.resetOKCounterToolStripMenuItem1.Click += new System.EventHandler(this.resetOKCounterToolStripMenuItem1_Click);
            // 
            // resetErrorCounterToolStripMenuItem1
            // 
            this.resetErrorCounterToolStripMenuItem1.Name = "resetErrorCounterToolStripMenuItem1";
            this.resetErrorCounterToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.resetErrorCounterToolStripMenuItem1.Text = "Reset error counter";
            this.resetErrorCounterToolStripMenuItem1.Click += new System.EventHandler(this.resetErrorCounterToolStripMenuItem1_Click);
            // 
            // resetCountersToolStripMenuItem1
            // 
            this.resetCountersToolStripMenuItem1.Name = "resetCountersToolStripMenuItem1";
            this.resetCountersToolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.resetCountersToolStripMenuItem1.Text = "Reset counters";
            this.resetCountersToolStripMenuItem1.Click += new System.EventHandler(this.resetCountersToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            // 
            // removeSelectedBlockToolStripMenuItem
            // 
            this.removeSelectedBlockToolStripMenuItem.Name = "removeSelectedBlockToolStripMenuItem";
            this.removeSelectedBlockToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.removeSelectedBlockToolStripMenuItem.Text = "Remove selected block";
            this.removeSelectedBlockToolStripMenuItem.Click += new System.EventHandler(this.removeSelectedBlockToolStripMenuItem_Click);
            // 
            // openBlockListToolStripMenuItem
            // 
            this.openBlockListToolStripMenuItem.Name = "openBlockListToolStripMenuItem";
            this.openBlockListToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.openBlockListToolStripMenuItem.Text = "Open block list";
            this.openBlockListToolStripMenuItem.Click += new System.EventHandler(this.openBlockListToolStripMenuItem_Click);
            // 
            // saveBlockListToolStripMenuItem
            // 
            this.saveBlockListToolStripMenuItem.Name = "saveBlockListToolStripMenuItem";
            this.saveBlockListToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveBlockListToolStripMenuItem.Text = "Save block list";
            this.saveBlockListToolStripMenuItem.Click += new System.EventHandler(this.saveBlockListToolStripMenuItem_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 217);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "User blocks";
            // 
            // DgFormBlocks
            // 
            this.DgFormBlocks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgFormBlocks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgFormBlocks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewButtonColumn1});
            this.DgFormBlocks.ContextMenuStrip = this.contextMenuStripFormBlocks;
            this.DgFormBlocks.Location = new System.Drawing.Point(6, 22);
            this.DgFormBlocks.Name = "DgFormBlocks";
            this.DgFormBlocks.Size = new System.Drawing.Size(764, 190);
            this.DgFormBlocks.TabIndex = 1;
            this.DgFormBlocks.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgFormBlocks_CellClick);
            this.DgFormBlocks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgFormBlocks_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Address";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 70;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Register";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 70;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Count";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 70;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "OK";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 80;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Errors";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 80;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "Reset";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 60;
            // 
            // contextMenuStripFormBlocks
            // 
            this.contextMenuStripFormBlocks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetOKCounterToolStripMenuItem,
            this.resetErrorCounterToolStripMenuItem,
            this.resetCountersToolStripMenuItem});
            this.contextMenuStripFormBlocks.Name = "contextMenuStripFormBlocks";
            this.contextMenuStripFormBlocks.Size = new System.Drawing.Size(177, 70);
            // 
            // resetOKCounterToolStripMenuItem
            // 
            this.resetOKCounterToolStripMenuItem.Name = "resetOKCounterToolStripMenuItem";
            this.resetOKCounterToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.resetOKCounterToolStripMenuItem.Text = "Reset OK counter";
            this.resetOKCounterToolStripMenuItem.Click += new System.EventHandler(this.resetOKCounterToolStripMenuItem_Click);
            // 
            // resetErrorCounterToolStripMenuItem
            // 
            this.resetErrorCounterToolStripMenuItem.Name = "resetErrorCounterToolStripMenuItem";
            this.resetErrorCounterToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.resetErrorCounterToolStripMenuItem.Text = "Reset error counter";
            this.resetErrorCounterToolStripMenuItem.Click += new System.EventHandler(this.resetErrorCounterToolStripMenuItem_Click);
            // 
            // resetCountersToolStripMenuItem
            // 
            this.resetCountersToolStripMenuItem.Name = "resetCountersToolStripMenuItem";
            this.resetCountersToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.resetCountersToolStripMenuItem.Text = "Reset counters";
            this.resetCountersToolStripMenuItem.Click += new System.EventHandler(this.resetCountersToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Module blocks";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.TbReport);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(776, 475);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Report";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // TbReport
            // 
            this.TbReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbReport.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TbReport.Location = new System.Drawing.Point(3, 3);
            this.TbReport.Multiline = true;
            this.TbReport.Name = "TbReport";
            this.TbReport.ReadOnly = true;
            this.TbReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbReport.Size = new System.Drawing.Size(770, 469);
            this.TbReport.TabIndex = 0;
            this.TbReport.WordWrap = false;
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 1000;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormTransferChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.TcModul_Data);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormTransferChannel";
            this.Text = "Channel";
            this.Activated += new System.EventHandler(this.FormTransferChannel_Activated);
            this.Deactivate += new System.EventHandler(this.FormTransferChannel_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormTransferChannel_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.TcModul_Data.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.contextMenuStripModul.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            this.contextMenuStripRegisters.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgUserBlocks)).EndInit();
            this.contextMenuStripUserBlocks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgFormBlocks)).EndInit();
            this.contextMenuStripFormBlocks.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webSettingsToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button BtSettings;
        private System.Windows.Forms.Button BtAdressView;
        private System.Windows.Forms.Button BtModulControl;
        private System.Windows.Forms.Button BtDisconnect;
        private System.Windows.Forms.Button BtConnect;
        private System.Windows.Forms.TabControl TcModul_Data;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView LvModulControl;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripModul;
        private System.Windows.Forms.ToolStripMenuItem modbusSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem uploadRegisterListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadRegisterListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignRegistersDescriptionToolStripMenuItem;
        private System.Windows.Forms.Button BtSearchAndOpen;
        private System.Windows.Forms.Button BtStopSearch;
        private System.Windows.Forms.Button BtSearchModul;
        private System.Windows.Forms.TextBox TbEndAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TbStartAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDec;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRegisters;
        private System.Windows.Forms.ToolStripMenuItem editSelectedValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replicateValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autosizeColumnsToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button BtSendDataOpenFile;
        private System.Windows.Forms.Button BtAddChannel;
        private System.Windows.Forms.DataGridView DgUserBlocks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripUserBlocks;
        private System.Windows.Forms.ToolStripMenuItem resetOKCounterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resetErrorCounterToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resetCountersToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem removeSelectedBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openBlockListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveBlockListToolStripMenuItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView DgFormBlocks;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFormBlocks;
        private System.Windows.Forms.ToolStripMenuItem resetOKCounterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetErrorCounterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetCountersToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox TbReport;
        private System.Windows.Forms.Timer ReadingTimer;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
