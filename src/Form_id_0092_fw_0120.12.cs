/*
 * Lays out the MP1 and MP8 device tabs, plus the tab strip holding every device tab, which starts
 * hidden.
 */
namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Setpoint combos get selection, focus, key and leave handlers; error-bit icons come from
        /// form resources.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0092_fw_0120));
            this.TpMP1.Controls.Add(this.LbNominalFlowMP1);
            this.TpMP1.Controls.Add(this.TbNominalflowMP1);
            this.TpMP1.Controls.Add(this.LbMaxVmaxMP1);
            this.TpMP1.Controls.Add(this.CbMP1SetpointMaxVmax);
            this.TpMP1.Controls.Add(this.LbMinVminMP1);
            this.TpMP1.Controls.Add(this.CbMP1SetpointMinVmin);
            this.TpMP1.Controls.Add(this.TbMP1Setpoint);
            this.TpMP1.Controls.Add(this.groupBox5);
            this.TpMP1.Controls.Add(this.LbActuatorTypeMP1);
            this.TpMP1.Controls.Add(this.CbMP1ActuatorType);
            this.TpMP1.Controls.Add(this.LbActualValueMP1);
            this.TpMP1.Controls.Add(this.TbMP1OActualValue);
            this.TpMP1.Controls.Add(this.LbSensorTypeMP1);
            this.TpMP1.Controls.Add(this.CbMP1SensorType);
            this.TpMP1.Controls.Add(this.LbServiceCommandMP1);
            this.TpMP1.Controls.Add(this.CbMP1ServiceCommand);
            this.TpMP1.Controls.Add(this.LbOverrideControlMP1);
            this.TpMP1.Controls.Add(this.CbMP1OverrideControl);
            this.TpMP1.Controls.Add(this.LbAbsoluteFlowMP1);
            this.TpMP1.Controls.Add(this.LbRelativeFlowMP1);
            this.TpMP1.Controls.Add(this.TbAbsoluteflowMP1);
            this.TpMP1.Controls.Add(this.TbMP1RelativeFlow);
            this.TpMP1.Controls.Add(this.LbActualPositionMP1);
            this.TpMP1.Controls.Add(this.TbMP1ActualPosition);
            this.TpMP1.Controls.Add(this.LbSetPointPercentMP1);
            this.TpMP1.Controls.Add(this.LbSetPointMP1);
            this.TpMP1.Controls.Add(this.ChBMP1ActivedeviceMP1);
            this.TpMP1.Location = new System.Drawing.Point(4, 22);
            this.TpMP1.Name = "TpMP1";
            this.TpMP1.Padding = new System.Windows.Forms.Padding(3);
            this.TpMP1.Size = new System.Drawing.Size(443, 348);
            this.TpMP1.TabIndex = 0;
            this.TpMP1.Text = "MP1";
            this.TpMP1.UseVisualStyleBackColor = true;
            // 
            // LbTimeMonitorMP1
            // 
            this.LbTimeMonitorMP1.AutoSize = true;
            this.LbTimeMonitorMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbTimeMonitorMP1.Location = new System.Drawing.Point(226, 35);
            this.LbTimeMonitorMP1.Name = "LbTimeMonitorMP1";
            this.LbTimeMonitorMP1.Size = new System.Drawing.Size(84, 13);
            this.LbTimeMonitorMP1.TabIndex = 28;
            this.LbTimeMonitorMP1.Text = "Time monitoring:";
            // 
            // TbTimeMonitoringMP1
            // 
            this.TbTimeMonitoringMP1.Location = new System.Drawing.Point(324, 32);
            this.TbTimeMonitoringMP1.Name = "TbTimeMonitoringMP1";
            this.TbTimeMonitoringMP1.ReadOnly = true;
            this.TbTimeMonitoringMP1.Size = new System.Drawing.Size(95, 20);
            this.TbTimeMonitoringMP1.TabIndex = 27;
            // 
            // LbNominalFlowMP1
            // 
            this.LbNominalFlowMP1.AutoSize = true;
            this.LbNominalFlowMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNominalFlowMP1.Location = new System.Drawing.Point(9, 325);
            this.LbNominalFlowMP1.Name = "LbNominalFlowMP1";
            this.LbNominalFlowMP1.Size = new System.Drawing.Size(70, 13);
            this.LbNominalFlowMP1.TabIndex = 28;
            this.LbNominalFlowMP1.Text = "Nominal flow:";
            // 
            // TbNominalflowMP1
            // 
            this.TbNominalflowMP1.Location = new System.Drawing.Point(107, 322);
            this.TbNominalflowMP1.Name = "TbNominalflowMP1";
            this.TbNominalflowMP1.ReadOnly = true;
            this.TbNominalflowMP1.Size = new System.Drawing.Size(95, 20);
            this.TbNominalflowMP1.TabIndex = 27;
            // 
            // LbMaxVmaxMP1
            // 
            this.LbMaxVmaxMP1.AutoSize = true;
            this.LbMaxVmaxMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMaxVmaxMP1.Location = new System.Drawing.Point(9, 272);
            this.LbMaxVmaxMP1.Name = "LbMaxVmaxMP1";
            this.LbMaxVmaxMP1.Size = new System.Drawing.Size(58, 13);
            this.LbMaxVmaxMP1.TabIndex = 26;
            this.LbMaxVmaxMP1.Text = "Max/Vmax";
            // 
            // CbMP1SetpointMaxVmax
            // 
            this.CbMP1SetpointMaxVmax.FormattingEnabled = true;
            this.CbMP1SetpointMaxVmax.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.CbMP1SetpointMaxVmax.Location = new System.Drawing.Point(107, 269);
            this.CbMP1SetpointMaxVmax.Name = "CbMP1SetpointMaxVmax";
            this.CbMP1SetpointMaxVmax.Size = new System.Drawing.Size(95, 21);
            this.CbMP1SetpointMaxVmax.TabIndex = 25;
            this.CbMP1SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(this.CbMP1SetpointmaxVmax_SelectedIndexChanged);
            this.CbMP1SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP1SetpointmaxVmax_Enter);
            this.CbMP1SetpointMaxVmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP1SetpointmaxVmax_KeyDown);
            this.CbMP1SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP1SetpointmaxVmax_Leave);
            // 
            // LbMinVminMP1
            // 
            this.LbMinVminMP1.AutoSize = true;
            this.LbMinVminMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMinVminMP1.Location = new System.Drawing.Point(9, 245);
            this.LbMinVminMP1.Name = "LbMinVminMP1";
            this.LbMinVminMP1.Size = new System.Drawing.Size(52, 13);
            this.LbMinVminMP1.TabIndex = 24;
            this.LbMinVminMP1.Text = "Min/Vmin";
            // 
            // CbMP1SetpointMinVmin
            // 
            this.CbMP1SetpointMinVmin.FormattingEnabled = true;
            this.CbMP1SetpointMinVmin.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.CbMP1SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
            this.CbMP1SetpointMinVmin.Name = "CbMP1SetpointMinVmin";
            this.CbMP1SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
            this.CbMP1SetpointMinVmin.TabIndex = 23;
            this.CbMP1SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP1SetpointMinVmin_SelectedIndexChanged);
            this.CbMP1SetpointMinVmin.Enter += new System.EventHandler(this.CbMP1SetpointMinVmin_Enter);
            this.CbMP1SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP1SetpointMinVmin_KeyDown);
            this.CbMP1SetpointMinVmin.Leave += new System.EventHandler(this.CbMP1SetpointMinVmin_Leave);
            // 
            // TbMP1Setpoint
            // 
            this.TbMP1Setpoint.FormattingEnabled = true;
            this.TbMP1Setpoint.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.TbMP1Setpoint.Location = new System.Drawing.Point(107, 56);
            this.TbMP1Setpoint.Name = "TbMP1Setpoint";
            this.TbMP1Setpoint.Size = new System.Drawing.Size(95, 21);
            this.TbMP1Setpoint.TabIndex = 22;
            this.TbMP1Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP1Setpoint_SelectedIndexChanged);
            this.TbMP1Setpoint.Enter += new System.EventHandler(this.TbMP1Setpoint_Enter);
            this.TbMP1Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMP1Setpoint_KeyDown);
            this.TbMP1Setpoint.Leave += new System.EventHandler(this.TbMP1Setpoint_Leave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.LbMP1ErrorBit8);
            this.groupBox5.Controls.Add(this.LbMP1ErrorValue);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.LbMP1ErrorBit6);
            this.groupBox5.Controls.Add(this.LbMP1ErrorBit7);
            this.groupBox5.Controls.Add(this.LbMP1ErrorBit9);
            this.groupBox5.Controls.Add(this.LbMP1ErrorBit11);
            this.groupBox5.Controls.Add(this.LbMP1ErrorBit12);
            this.groupBox5.Controls.Add(this.LbMP1ErrorBit13);
            this.groupBox5.Location = new System.Drawing.Point(220, 135);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(215, 207);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Info";
            // 
            // LbMP1ErrorBit8
            // 
            this.LbMP1ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP1ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorBit8.Image = ((System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit8.Image")));
            this.LbMP1ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP1ErrorBit8.Location = new System.Drawing.Point(3, 124);
            this.LbMP1ErrorBit8.Name = "LbMP1ErrorBit8";
            this.LbMP1ErrorBit8.Size = new System.Drawing.Size(209, 18);
            this.LbMP1ErrorBit8.TabIndex = 131;
            this.LbMP1ErrorBit8.Text = "          No response";
            this.LbMP1ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP1ErrorValue
            // 
            this.LbMP1ErrorValue.AutoSize = true;
            this.LbMP1ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorValue.Location = new System.Drawing.Point(85, 187);
            this.LbMP1ErrorValue.Name = "LbMP1ErrorValue";
            this.LbMP1ErrorValue.Size = new System.Drawing.Size(112, 13);
            this.LbMP1ErrorValue.TabIndex = 130;
            this.LbMP1ErrorValue.Text = "0000 0000 0000 0000";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 187);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(73, 13);
            this.label20.TabIndex = 129;
            this.label20.Text = "Error value:";
            // 
            // LbMP1ErrorBit6
            // 
            this.LbMP1ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP1ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorBit6.Image = ((System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit6.Image")));
            this.LbMP1ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP1ErrorBit6.Location = new System.Drawing.Point(3, 106);
            this.LbMP1ErrorBit6.Name = "LbMP1ErrorBit6";
            this.LbMP1ErrorBit6.Size = new System.Drawing.Size(209, 18);
            this.LbMP1ErrorBit6.TabIndex = 128;
            this.LbMP1ErrorBit6.Text = "          Duct temperature too high";
            this.LbMP1ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP1ErrorBit7
            // 
            this.LbMP1ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP1ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorBit7.Image = ((System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit7.Image")));
            this.LbMP1ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP1ErrorBit7.Location = new System.Drawing.Point(3, 88);
            this.LbMP1ErrorBit7.Name = "LbMP1ErrorBit7";
            this.LbMP1ErrorBit7.Size = new System.Drawing.Size(209, 18);
            this.LbMP1ErrorBit7.TabIndex = 127;
            this.LbMP1ErrorBit7.Text = "          Smoke detector alarm NC";
            this.LbMP1ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP1ErrorBit9
            // 
            this.LbMP1ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP1ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorBit9.Image = ((System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit9.Image")));
            this.LbMP1ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP1ErrorBit9.Location = new System.Drawing.Point(3, 70);
            this.LbMP1ErrorBit9.Name = "LbMP1ErrorBit9";
            this.LbMP1ErrorBit9.Size = new System.Drawing.Size(209, 18);
            this.LbMP1ErrorBit9.TabIndex = 126;
            this.LbMP1ErrorBit9.Text = "          No response";
            this.LbMP1ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP1ErrorBit11
            // 
            this.LbMP1ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP1ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorBit11.Image = ((System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit11.Image")));
            this.LbMP1ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP1ErrorBit11.Location = new System.Drawing.Point(3, 52);
            this.LbMP1ErrorBit11.Name = "LbMP1ErrorBit11";
            this.LbMP1ErrorBit11.Size = new System.Drawing.Size(209, 18);
            this.LbMP1ErrorBit11.TabIndex = 125;
            this.LbMP1ErrorBit11.Text = "          Device does not accept value";
            this.LbMP1ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP1ErrorBit12
            // 
            this.LbMP1ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP1ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorBit12.Image = ((System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit12.Image")));
            this.LbMP1ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP1ErrorBit12.Location = new System.Drawing.Point(3, 34);
            this.LbMP1ErrorBit12.Name = "LbMP1ErrorBit12";
            this.LbMP1ErrorBit12.Size = new System.Drawing.Size(209, 18);
            this.LbMP1ErrorBit12.TabIndex = 124;
            this.LbMP1ErrorBit12.Text = "          Device does not accept command";
            this.LbMP1ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP1ErrorBit13
            // 
            this.LbMP1ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP1ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP1ErrorBit13.Image = ((System.Drawing.Image)(resources.GetObject("LbMP1ErrorBit13.Image")));
            this.LbMP1ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP1ErrorBit13.Location = new System.Drawing.Point(3, 16);
            this.LbMP1ErrorBit13.Name = "LbMP1ErrorBit13";
            this.LbMP1ErrorBit13.Size = new System.Drawing.Size(209, 18);
            this.LbMP1ErrorBit13.TabIndex = 122;
            this.LbMP1ErrorBit13.Text = "          Damper not closed within 15s";
            this.LbMP1ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbActuatorTypeMP1
            // 
            this.LbActuatorTypeMP1.AutoSize = true;
            this.LbActuatorTypeMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActuatorTypeMP1.Location = new System.Drawing.Point(9, 35);
            this.LbActuatorTypeMP1.Name = "LbActuatorTypeMP1";
            this.LbActuatorTypeMP1.Size = new System.Drawing.Size(73, 13);
            this.LbActuatorTypeMP1.TabIndex = 20;
            this.LbActuatorTypeMP1.Text = "Actuator type:";
            // 
            // CbMP1ActuatorType
            // 
            this.CbMP1ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP1ActuatorType.Enabled = false;
            this.CbMP1ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP1ActuatorType.FormattingEnabled = true;
            this.CbMP1ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
            this.CbMP1ActuatorType.Location = new System.Drawing.Point(107, 31);
            this.CbMP1ActuatorType.Name = "CbMP1ActuatorType";
            this.CbMP1ActuatorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP1ActuatorType.TabIndex = 19;
            this.CbMP1ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP1ActuatorType_SelectedIndexChanged);
            // 
            // LbActualValueMP1
            // 
            this.LbActualValueMP1.AutoSize = true;
            this.LbActualValueMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActualValueMP1.Location = new System.Drawing.Point(9, 219);
            this.LbActualValueMP1.Name = "LbActualValueMP1";
            this.LbActualValueMP1.Size = new System.Drawing.Size(69, 13);
            this.LbActualValueMP1.TabIndex = 18;
            this.LbActualValueMP1.Text = "Actual value:";
            // 
            // TbMP1OActualValue
            // 
            this.TbMP1OActualValue.Location = new System.Drawing.Point(107, 216);
            this.TbMP1OActualValue.Name = "TbMP1OActualValue";
            this.TbMP1OActualValue.ReadOnly = true;
            this.TbMP1OActualValue.Size = new System.Drawing.Size(95, 20);
            this.TbMP1OActualValue.TabIndex = 17;
            // 
            // LbSensorTypeMP1
            // 
            this.LbSensorTypeMP1.AutoSize = true;
            this.LbSensorTypeMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSensorTypeMP1.Location = new System.Drawing.Point(9, 193);
            this.LbSensorTypeMP1.Name = "LbSensorTypeMP1";
            this.LbSensorTypeMP1.Size = new System.Drawing.Size(66, 13);
            this.LbSensorTypeMP1.TabIndex = 16;
            this.LbSensorTypeMP1.Text = "Sensor type:";
            // 
            // CbMP1SensorType
            // 
            this.CbMP1SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP1SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP1SensorType.FormattingEnabled = true;
            this.CbMP1SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor ",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
            this.CbMP1SensorType.Location = new System.Drawing.Point(107, 189);
            this.CbMP1SensorType.Name = "CbMP1SensorType";
            this.CbMP1SensorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP1SensorType.TabIndex = 15;
            this.CbMP1SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP1SensorType_SelectedIndexChanged);
            // 
            // LbServiceCommandMP1
            // 
            this.LbServiceCommandMP1.AutoSize = true;
            this.LbServiceCommandMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbServiceCommandMP1.Location = new System.Drawing.Point(9, 166);
            this.LbServiceCommandMP1.Name = "LbServiceCommandMP1";
            this.LbServiceCommandMP1.Size = new System.Drawing.Size(95, 13);
            this.LbServiceCommandMP1.TabIndex = 14;
            this.LbServiceCommandMP1.Text = "Service command:";
            // 
            // CbMP1ServiceCommand
            // 
            this.CbMP1ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP1ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP1ServiceCommand.FormattingEnabled = true;
            this.CbMP1ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
            this.CbMP1ServiceCommand.Location = new System.Drawing.Point(107, 162);
            this.CbMP1ServiceCommand.Name = "CbMP1ServiceCommand";
            this.CbMP1ServiceCommand.Size = new System.Drawing.Size(95, 21);
            this.CbMP1ServiceCommand.TabIndex = 13;
            this.CbMP1ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP1ServiceCommand_SelectedIndexChanged);
            // 
            // LbOverrideControlMP1
            // 
            this.LbOverrideControlMP1.AutoSize = true;
            this.LbOverrideControlMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbOverrideControlMP1.Location = new System.Drawing.Point(9, 139);
            this.LbOverrideControlMP1.Name = "LbOverrideControlMP1";
            this.LbOverrideControlMP1.Size = new System.Drawing.Size(85, 13);
            this.LbOverrideControlMP1.TabIndex = 12;
            this.LbOverrideControlMP1.Text = "Override control:";
            // 
            // CbMP1OverrideControl
            // 
            this.CbMP1OverrideControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP1OverrideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP1OverrideControl.FormattingEnabled = true;
            this.CbMP1OverrideControl.Items.AddRange(new object[] {
            "0 - None",
            "1 - Open",
            "2 - Closed",
            "3 - Min",
            "4 - Mid",
            "5 - Max",
            "6 - Fast closed"});
            this.CbMP1OverrideControl.Location = new System.Drawing.Point(107, 135);
            this.CbMP1OverrideControl.Name = "CbMP1OverrideControl";
            this.CbMP1OverrideControl.Size = new System.Drawing.Size(95, 21);
            this.CbMP1OverrideControl.TabIndex = 11;
            this.CbMP1OverrideControl.SelectedIndexChanged += new System.EventHandler(this.CbMP1OverrideControl_SelectedIndexChanged);
            // 
            // LbAbsoluteFlowMP1
            // 
            this.LbAbsoluteFlowMP1.AutoSize = true;
            this.LbAbsoluteFlowMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAbsoluteFlowMP1.Location = new System.Drawing.Point(9, 299);
            this.LbAbsoluteFlowMP1.Name = "LbAbsoluteFlowMP1";
            this.LbAbsoluteFlowMP1.Size = new System.Drawing.Size(73, 13);
            this.LbAbsoluteFlowMP1.TabIndex = 9;
            this.LbAbsoluteFlowMP1.Text = "Absolute flow:";
            // 
            // LbRelativeFlowMP1
            // 
            this.LbRelativeFlowMP1.AutoSize = true;
            this.LbRelativeFlowMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbRelativeFlowMP1.Location = new System.Drawing.Point(9, 112);
            this.LbRelativeFlowMP1.Name = "LbRelativeFlowMP1";
            this.LbRelativeFlowMP1.Size = new System.Drawing.Size(71, 13);
            this.LbRelativeFlowMP1.TabIndex = 9;
            this.LbRelativeFlowMP1.Text = "Relative flow:";
            // 
            // TbAbsoluteflowMP1
            // 
            this.TbAbsoluteflowMP1.Location = new System.Drawing.Point(107, 296);
            this.TbAbsoluteflowMP1.Name = "TbAbsoluteflowMP1";
            this.TbAbsoluteflowMP1.ReadOnly = true;
            this.TbAbsoluteflowMP1.Size = new System.Drawing.Size(95, 20);
            this.TbAbsoluteflowMP1.TabIndex = 8;
            // 
            // TbMP1RelativeFlow
            // 
            this.TbMP1RelativeFlow.Location = new System.Drawing.Point(107, 109);
            this.TbMP1RelativeFlow.Name = "TbMP1RelativeFlow";
            this.TbMP1RelativeFlow.ReadOnly = true;
            this.TbMP1RelativeFlow.Size = new System.Drawing.Size(95, 20);
            this.TbMP1RelativeFlow.TabIndex = 8;
            // 
            // LbActualPositionMP1
            // 
            this.LbActualPositionMP1.AutoSize = true;
            this.LbActualPositionMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActualPositionMP1.Location = new System.Drawing.Point(9, 86);
            this.LbActualPositionMP1.Name = "LbActualPositionMP1";
            this.LbActualPositionMP1.Size = new System.Drawing.Size(79, 13);
            this.LbActualPositionMP1.TabIndex = 6;
            this.LbActualPositionMP1.Text = "Actual position:";
            // 
            // TbMP1ActualPosition
            // 
            this.TbMP1ActualPosition.Location = new System.Drawing.Point(107, 83);
            this.TbMP1ActualPosition.Name = "TbMP1ActualPosition";
            this.TbMP1ActualPosition.ReadOnly = true;
            this.TbMP1ActualPosition.Size = new System.Drawing.Size(95, 20);
            this.TbMP1ActualPosition.TabIndex = 5;
            // 
            // LbSetPointPercentMP1
            // 
            this.LbSetPointPercentMP1.AutoSize = true;
            this.LbSetPointPercentMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSetPointPercentMP1.Location = new System.Drawing.Point(205, 60);
            this.LbSetPointPercentMP1.Name = "LbSetPointPercentMP1";
            this.LbSetPointPercentMP1.Size = new System.Drawing.Size(15, 13);
            this.LbSetPointPercentMP1.TabIndex = 4;
            this.LbSetPointPercentMP1.Text = "%";
            // 
            // LbSetPointMP1
            // 
            this.LbSetPointMP1.AutoSize = true;
            this.LbSetPointMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSetPointMP1.Location = new System.Drawing.Point(9, 60);
            this.LbSetPointMP1.Name = "LbSetPointMP1";
            this.LbSetPointMP1.Size = new System.Drawing.Size(49, 13);
            this.LbSetPointMP1.TabIndex = 3;
            this.LbSetPointMP1.Text = "Setpoint:";
            // 
            // ChBMP1ActivedeviceMP1
            // 
            this.ChBMP1ActivedeviceMP1.AutoSize = true;
            this.ChBMP1ActivedeviceMP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ChBMP1ActivedeviceMP1.Location = new System.Drawing.Point(15, 14);
            this.ChBMP1ActivedeviceMP1.Name = "ChBMP1ActivedeviceMP1";
            this.ChBMP1ActivedeviceMP1.Size = new System.Drawing.Size(80, 17);
            this.ChBMP1ActivedeviceMP1.TabIndex = 1;
            this.ChBMP1ActivedeviceMP1.Text = "MP1 active";
            this.ChBMP1ActivedeviceMP1.UseVisualStyleBackColor = true;
            this.ChBMP1ActivedeviceMP1.CheckedChanged += new System.EventHandler(this.ChBMP1ActivedeviceMP1_CheckedChanged);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.TpSettings);
            this.MainPanel.Controls.Add(this.TpMP1);
            this.MainPanel.Controls.Add(this.TpMP2);
            this.MainPanel.Controls.Add(this.TpMP3);
            this.MainPanel.Controls.Add(this.TpMP4);
            this.MainPanel.Controls.Add(this.TpMP5);
            this.MainPanel.Controls.Add(this.TpMP6);
            this.MainPanel.Controls.Add(this.TpMP7);
            this.MainPanel.Controls.Add(this.TpMP8);
            this.MainPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.MainPanel.Location = new System.Drawing.Point(317, 30);
            this.MainPanel.Multiline = true;
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.SelectedIndex = 0;
            this.MainPanel.Size = new System.Drawing.Size(451, 374);
            this.MainPanel.TabIndex = 2;
            this.MainPanel.Visible = false;
            this.MainPanel.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // TpMP8
            // 
            this.TpMP8.Controls.Add(this.LbTimeMonitorMP8);
            this.TpMP8.Controls.Add(this.TbTimeMonitoringMP8);
            this.TpMP8.Controls.Add(this.LbNominalFlowMP8);
            this.TpMP8.Controls.Add(this.TbNominalflowMP8);
            this.TpMP8.Controls.Add(this.LbAbsoluteFlowMP8);
            this.TpMP8.Controls.Add(this.TbAbsoluteflowMP8);
            this.TpMP8.Controls.Add(this.LbMaxVmaxMP8);
            this.TpMP8.Controls.Add(this.TbMP8Setpoint);
            this.TpMP8.Controls.Add(this.CbMP8SetpointMaxVmax);
            this.TpMP8.Controls.Add(this.groupBox12);
            this.TpMP8.Controls.Add(this.LbMinVminMP8);
            this.TpMP8.Controls.Add(this.LbActuatorTypeMP8);
            this.TpMP8.Controls.Add(this.CbMP8SetpointMinVmin);
            this.TpMP8.Controls.Add(this.CbMP8ActuatorType);
            this.TpMP8.Controls.Add(this.LbActualValueMP8);
            this.TpMP8.Controls.Add(this.TbMP8OActualValue);
            this.TpMP8.Controls.Add(this.LbSensorTypeMP8);
            this.TpMP8.Controls.Add(this.CbMP8SensorType);
            this.TpMP8.Controls.Add(this.LbServiceCommandMP8);
            this.TpMP8.Controls.Add(this.CbMP8ServiceCommand);
            this.TpMP8.Controls.Add(this.LbOverrideControlMP8);
            this.TpMP8.Controls.Add(this.CbMP8OverrideControl);
            this.TpMP8.Controls.Add(this.LbRelativeFlowMP8);
            this.TpMP8.Controls.Add(this.TbMP8RelativeFlow);
            this.TpMP8.Controls.Add(this.LbActualPositionMP8);
            this.TpMP8.Controls.Add(this.TbMP8ActualPosition);
            this.TpMP8.Controls.Add(this.LbSetPointPercentMP8);
            this.TpMP8.Controls.Add(this.LbSetPointMP8);
            this.TpMP8.Controls.Add(this.ChBMP8ActivedeviceMP8);
            this.TpMP8.Location = new System.Drawing.Point(4, 22);
            this.TpMP8.Name = "TpMP8";
            this.TpMP8.Size = new System.Drawing.Size(443, 348);
            this.TpMP8.TabIndex = 13;
            this.TpMP8.Text = "MP8";
            this.TpMP8.UseVisualStyleBackColor = true;
            // 
            // LbTimeMonitorMP8
            // 
            this.LbTimeMonitorMP8.AutoSize = true;
            this.LbTimeMonitorMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbTimeMonitorMP8.Location = new System.Drawing.Point(226, 35);
            this.LbTimeMonitorMP8.Name = "LbTimeMonitorMP8";
            this.LbTimeMonitorMP8.Size = new System.Drawing.Size(84, 13);
            this.LbTimeMonitorMP8.TabIndex = 175;
            this.LbTimeMonitorMP8.Text = "Time monitoring:";
            // 
            // TbTimeMonitoringMP8
            // 
            this.TbTimeMonitoringMP8.Location = new System.Drawing.Point(321, 32);
            this.TbTimeMonitoringMP8.Name = "TbTimeMonitoringMP8";
            this.TbTimeMonitoringMP8.ReadOnly = true;
            this.TbTimeMonitoringMP8.Size = new System.Drawing.Size(95, 20);
            this.TbTimeMonitoringMP8.TabIndex = 174;
            // 
            // LbNominalFlowMP8
            // 
            this.LbNominalFlowMP8.AutoSize = true;
            this.LbNominalFlowMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNominalFlowMP8.Location = new System.Drawing.Point(9, 325);
            this.LbNominalFlowMP8.Name = "LbNominalFlowMP8";
            this.LbNominalFlowMP8.Size = new System.Drawing.Size(70, 13);
            this.LbNominalFlowMP8.TabIndex = 173;
            this.LbNominalFlowMP8.Text = "Nominal flow:";
            // 
            // TbNominalflowMP8
            // 
            this.TbNominalflowMP8.Location = new System.Drawing.Point(107, 322);
            this.TbNominalflowMP8.Name = "TbNominalflowMP8";
            this.TbNominalflowMP8.ReadOnly = true;
            this.TbNominalflowMP8.Size = new System.Drawing.Size(95, 20);
            this.TbNominalflowMP8.TabIndex = 172;
            // 
            // LbAbsoluteFlowMP8
            // 
            this.LbAbsoluteFlowMP8.AutoSize = true;
            this.LbAbsoluteFlowMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAbsoluteFlowMP8.Location = new System.Drawing.Point(9, 299);
            this.LbAbsoluteFlowMP8.Name = "LbAbsoluteFlowMP8";
            this.LbAbsoluteFlowMP8.Size = new System.Drawing.Size(73, 13);
            this.LbAbsoluteFlowMP8.TabIndex = 171;
            this.LbAbsoluteFlowMP8.Text = "Absolute flow:";
            // 
            // TbAbsoluteflowMP8
            // 
            this.TbAbsoluteflowMP8.Location = new System.Drawing.Point(107, 296);
            this.TbAbsoluteflowMP8.Name = "TbAbsoluteflowMP8";
            this.TbAbsoluteflowMP8.ReadOnly = true;
            this.TbAbsoluteflowMP8.Size = new System.Drawing.Size(95, 20);
            this.TbAbsoluteflowMP8.TabIndex = 170;
            // 
            // LbMaxVmaxMP8
            // 
            this.LbMaxVmaxMP8.AutoSize = true;
            this.LbMaxVmaxMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMaxVmaxMP8.Location = new System.Drawing.Point(9, 272);
            this.LbMaxVmaxMP8.Name = "LbMaxVmaxMP8";
            this.LbMaxVmaxMP8.Size = new System.Drawing.Size(58, 13);
            this.LbMaxVmaxMP8.TabIndex = 156;
            this.LbMaxVmaxMP8.Text = "Max/Vmax";
            // 
            // TbMP8Setpoint
            // 
            this.TbMP8Setpoint.FormattingEnabled = true;
            this.TbMP8Setpoint.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.TbMP8Setpoint.Location = new System.Drawing.Point(107, 56);
            this.TbMP8Setpoint.Name = "TbMP8Setpoint";
            this.TbMP8Setpoint.Size = new System.Drawing.Size(95, 21);
            this.TbMP8Setpoint.TabIndex = 169;
            this.TbMP8Setpoint.SelectedIndexChanged += new System.EventHandler(this.TbMP8Setpoint_SelectedIndexChanged);
            this.TbMP8Setpoint.Enter += new System.EventHandler(this.TbMP8Setpoint_Enter);
            this.TbMP8Setpoint.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbMP8Setpoint_KeyDown);
            this.TbMP8Setpoint.Leave += new System.EventHandler(this.TbMP8Setpoint_Leave);
            // 
            // CbMP8SetpointMaxVmax
            // 
            this.CbMP8SetpointMaxVmax.FormattingEnabled = true;
            this.CbMP8SetpointMaxVmax.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.CbMP8SetpointMaxVmax.Location = new System.Drawing.Point(107, 269);
            this.CbMP8SetpointMaxVmax.Name = "CbMP8SetpointMaxVmax";
            this.CbMP8SetpointMaxVmax.Size = new System.Drawing.Size(95, 21);
            this.CbMP8SetpointMaxVmax.TabIndex = 155;
            this.CbMP8SetpointMaxVmax.SelectedIndexChanged += new System.EventHandler(this.CbMP8SetpointmaxVmax_SelectedIndexChanged);
            this.CbMP8SetpointMaxVmax.Enter += new System.EventHandler(this.CbMP8SetpointmaxVmax_Enter);
            this.CbMP8SetpointMaxVmax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP8SetpointmaxVmax_KeyDown);
            this.CbMP8SetpointMaxVmax.Leave += new System.EventHandler(this.CbMP8SetpointmaxVmax_Leave);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.LbMP8ErrorBit8);
            this.groupBox12.Controls.Add(this.LbMP8ErrorValue);
            this.groupBox12.Controls.Add(this.label23);
            this.groupBox12.Controls.Add(this.LbMP8ErrorBit6);
            this.groupBox12.Controls.Add(this.LbMP8ErrorBit7);
            this.groupBox12.Controls.Add(this.LbMP8ErrorBit9);
            this.groupBox12.Controls.Add(this.LbMP8ErrorBit11);
            this.groupBox12.Controls.Add(this.LbMP8ErrorBit12);
            this.groupBox12.Controls.Add(this.LbMP8ErrorBit13);
            this.groupBox12.Location = new System.Drawing.Point(220, 135);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(215, 207);
            this.groupBox12.TabIndex = 168;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Info";
            // 
            // LbMP8ErrorBit8
            // 
            this.LbMP8ErrorBit8.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP8ErrorBit8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorBit8.Image = ((System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit8.Image")));
            this.LbMP8ErrorBit8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP8ErrorBit8.Location = new System.Drawing.Point(3, 124);
            this.LbMP8ErrorBit8.Name = "LbMP8ErrorBit8";
            this.LbMP8ErrorBit8.Size = new System.Drawing.Size(209, 18);
            this.LbMP8ErrorBit8.TabIndex = 131;
            this.LbMP8ErrorBit8.Text = "          No response";
            this.LbMP8ErrorBit8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP8ErrorValue
            // 
            this.LbMP8ErrorValue.AutoSize = true;
            this.LbMP8ErrorValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorValue.Location = new System.Drawing.Point(85, 187);
            this.LbMP8ErrorValue.Name = "LbMP8ErrorValue";
            this.LbMP8ErrorValue.Size = new System.Drawing.Size(112, 13);
            this.LbMP8ErrorValue.TabIndex = 130;
            this.LbMP8ErrorValue.Text = "0000 0000 0000 0000";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 187);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(73, 13);
            this.label23.TabIndex = 129;
            this.label23.Text = "Error value:";
            // 
            // LbMP8ErrorBit6
            // 
            this.LbMP8ErrorBit6.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP8ErrorBit6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorBit6.Image = ((System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit6.Image")));
            this.LbMP8ErrorBit6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP8ErrorBit6.Location = new System.Drawing.Point(3, 106);
            this.LbMP8ErrorBit6.Name = "LbMP8ErrorBit6";
            this.LbMP8ErrorBit6.Size = new System.Drawing.Size(209, 18);
            this.LbMP8ErrorBit6.TabIndex = 128;
            this.LbMP8ErrorBit6.Text = "          Duct temperature too high";
            this.LbMP8ErrorBit6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP8ErrorBit7
            // 
            this.LbMP8ErrorBit7.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP8ErrorBit7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorBit7.Image = ((System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit7.Image")));
            this.LbMP8ErrorBit7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP8ErrorBit7.Location = new System.Drawing.Point(3, 88);
            this.LbMP8ErrorBit7.Name = "LbMP8ErrorBit7";
            this.LbMP8ErrorBit7.Size = new System.Drawing.Size(209, 18);
            this.LbMP8ErrorBit7.TabIndex = 127;
            this.LbMP8ErrorBit7.Text = "          Smoke detector alarm NC";
            this.LbMP8ErrorBit7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP8ErrorBit9
            // 
            this.LbMP8ErrorBit9.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP8ErrorBit9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorBit9.Image = ((System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit9.Image")));
            this.LbMP8ErrorBit9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP8ErrorBit9.Location = new System.Drawing.Point(3, 70);
            this.LbMP8ErrorBit9.Name = "LbMP8ErrorBit9";
            this.LbMP8ErrorBit9.Size = new System.Drawing.Size(209, 18);
            this.LbMP8ErrorBit9.TabIndex = 126;
            this.LbMP8ErrorBit9.Text = "          No response";
            this.LbMP8ErrorBit9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP8ErrorBit11
            // 
            this.LbMP8ErrorBit11.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP8ErrorBit11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorBit11.Image = ((System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit11.Image")));
            this.LbMP8ErrorBit11.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP8ErrorBit11.Location = new System.Drawing.Point(3, 52);
            this.LbMP8ErrorBit11.Name = "LbMP8ErrorBit11";
            this.LbMP8ErrorBit11.Size = new System.Drawing.Size(209, 18);
            this.LbMP8ErrorBit11.TabIndex = 125;
            this.LbMP8ErrorBit11.Text = "          Device does not accept value";
            this.LbMP8ErrorBit11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP8ErrorBit12
            // 
            this.LbMP8ErrorBit12.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP8ErrorBit12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorBit12.Image = ((System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit12.Image")));
            this.LbMP8ErrorBit12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP8ErrorBit12.Location = new System.Drawing.Point(3, 34);
            this.LbMP8ErrorBit12.Name = "LbMP8ErrorBit12";
            this.LbMP8ErrorBit12.Size = new System.Drawing.Size(209, 18);
            this.LbMP8ErrorBit12.TabIndex = 124;
            this.LbMP8ErrorBit12.Text = "          Device does not accept command";
            this.LbMP8ErrorBit12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMP8ErrorBit13
            // 
            this.LbMP8ErrorBit13.Dock = System.Windows.Forms.DockStyle.Top;
            this.LbMP8ErrorBit13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMP8ErrorBit13.Image = ((System.Drawing.Image)(resources.GetObject("LbMP8ErrorBit13.Image")));
            this.LbMP8ErrorBit13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LbMP8ErrorBit13.Location = new System.Drawing.Point(3, 16);
            this.LbMP8ErrorBit13.Name = "LbMP8ErrorBit13";
            this.LbMP8ErrorBit13.Size = new System.Drawing.Size(209, 18);
            this.LbMP8ErrorBit13.TabIndex = 122;
            this.LbMP8ErrorBit13.Text = "          Damper not closed within 15s";
            this.LbMP8ErrorBit13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbMinVminMP8
            // 
            this.LbMinVminMP8.AutoSize = true;
            this.LbMinVminMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbMinVminMP8.Location = new System.Drawing.Point(9, 245);
            this.LbMinVminMP8.Name = "LbMinVminMP8";
            this.LbMinVminMP8.Size = new System.Drawing.Size(52, 13);
            this.LbMinVminMP8.TabIndex = 154;
            this.LbMinVminMP8.Text = "Min/Vmin";
            // 
            // LbActuatorTypeMP8
            // 
            this.LbActuatorTypeMP8.AutoSize = true;
            this.LbActuatorTypeMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActuatorTypeMP8.Location = new System.Drawing.Point(9, 35);
            this.LbActuatorTypeMP8.Name = "LbActuatorTypeMP8";
            this.LbActuatorTypeMP8.Size = new System.Drawing.Size(73, 13);
            this.LbActuatorTypeMP8.TabIndex = 167;
            this.LbActuatorTypeMP8.Text = "Actuator type:";
            // 
            // CbMP8SetpointMinVmin
            // 
            this.CbMP8SetpointMinVmin.FormattingEnabled = true;
            this.CbMP8SetpointMinVmin.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.CbMP8SetpointMinVmin.Location = new System.Drawing.Point(107, 242);
            this.CbMP8SetpointMinVmin.Name = "CbMP8SetpointMinVmin";
            this.CbMP8SetpointMinVmin.Size = new System.Drawing.Size(95, 21);
            this.CbMP8SetpointMinVmin.TabIndex = 153;
            this.CbMP8SetpointMinVmin.SelectedIndexChanged += new System.EventHandler(this.CbMP8SetpointMinVmin_SelectedIndexChanged);
            this.CbMP8SetpointMinVmin.Enter += new System.EventHandler(this.CbMP8SetpointMinVmin_Enter);
            this.CbMP8SetpointMinVmin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CbMP8SetpointMinVmin_KeyDown);
            this.CbMP8SetpointMinVmin.Leave += new System.EventHandler(this.CbMP8SetpointMinVmin_Leave);
            // 
            // CbMP8ActuatorType
            // 
            this.CbMP8ActuatorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP8ActuatorType.Enabled = false;
            this.CbMP8ActuatorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP8ActuatorType.FormattingEnabled = true;
            this.CbMP8ActuatorType.Items.AddRange(new object[] {
            "0 - NC/Unsupported",
            "1 - Direct-coupled/Spring",
            "2 - Linear valve",
            "3 - Rotary valve",
            "4 - Fire / smoke damper",
            "5 - VAV controller / EPIV",
            "6 - MPL actuator "});
            this.CbMP8ActuatorType.Location = new System.Drawing.Point(107, 31);
            this.CbMP8ActuatorType.Name = "CbMP8ActuatorType";
            this.CbMP8ActuatorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP8ActuatorType.TabIndex = 166;
            this.CbMP8ActuatorType.SelectedIndexChanged += new System.EventHandler(this.CbMP8ActuatorType_SelectedIndexChanged);
            // 
            // LbActualValueMP8
            // 
            this.LbActualValueMP8.AutoSize = true;
            this.LbActualValueMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbActualValueMP8.Location = new System.Drawing.Point(9, 219);
            this.LbActualValueMP8.Name = "LbActualValueMP8";
            this.LbActualValueMP8.Size = new System.Drawing.Size(69, 13);
            this.LbActualValueMP8.TabIndex = 165;
            this.LbActualValueMP8.Text = "Actual value:";
            // 
            // TbMP8OActualValue
            // 
            this.TbMP8OActualValue.Location = new System.Drawing.Point(107, 216);
            this.TbMP8OActualValue.Name = "TbMP8OActualValue";
            this.TbMP8OActualValue.ReadOnly = true;
            this.TbMP8OActualValue.Size = new System.Drawing.Size(95, 20);
            this.TbMP8OActualValue.TabIndex = 164;
            // 
            // LbSensorTypeMP8
            // 
            this.LbSensorTypeMP8.AutoSize = true;
            this.LbSensorTypeMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbSensorTypeMP8.Location = new System.Drawing.Point(9, 193);
            this.LbSensorTypeMP8.Name = "LbSensorTypeMP8";
            this.LbSensorTypeMP8.Size = new System.Drawing.Size(66, 13);
            this.LbSensorTypeMP8.TabIndex = 163;
            this.LbSensorTypeMP8.Text = "Sensor type:";
            // 
            // CbMP8SensorType
            // 
            this.CbMP8SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP8SensorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP8SensorType.FormattingEnabled = true;
            this.CbMP8SensorType.Items.AddRange(new object[] {
            "0 - None",
            "1 - Active sensor",
            "2 - 1k Passive sensor",
            "3 - 1-20k Passive sensor ",
            "4 - Switching contact"});
            this.CbMP8SensorType.Location = new System.Drawing.Point(107, 189);
            this.CbMP8SensorType.Name = "CbMP8SensorType";
            this.CbMP8SensorType.Size = new System.Drawing.Size(95, 21);
            this.CbMP8SensorType.TabIndex = 162;
            this.CbMP8SensorType.SelectedIndexChanged += new System.EventHandler(this.CbMP8SensorType_SelectedIndexChanged);
            // 
            // LbServiceCommandMP8
            // 
            this.LbServiceCommandMP8.AutoSize = true;
            this.LbServiceCommandMP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbServiceCommandMP8.Location = new System.Drawing.Point(9, 166);
            this.LbServiceCommandMP8.Name = "LbServiceCommandMP8";
            this.LbServiceCommandMP8.Size = new System.Drawing.Size(95, 13);
            this.LbServiceCommandMP8.TabIndex = 161;
            this.LbServiceCommandMP8.Text = "Service command:";
            // 
            // CbMP8ServiceCommand
            // 
            this.CbMP8ServiceCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbMP8ServiceCommand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.CbMP8ServiceCommand.FormattingEnabled = true;
            this.CbMP8ServiceCommand.Items.AddRange(new object[] {
            "0 - None",
            "1 - Adaption",
            "2 - Test run",
            "3 - Synchronisation",
            "4 - Reset errors"});
            this.CbMP8ServiceCommand.Location = new System.Drawing.Point(107, 162);
            this.CbMP8ServiceCommand.Name = "CbMP8ServiceCommand";
            this.CbMP8ServiceCommand.Size = new System.Drawing.Size(95, 21);
            this.CbMP8ServiceCommand.TabIndex = 160;
            this.CbMP8ServiceCommand.SelectedIndexChanged += new System.EventHandler(this.CbMP8ServiceCommand_SelectedIndexChanged);
        }
    }
}
