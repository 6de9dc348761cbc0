namespace Caldelio {
public partial class Form_id_0092_fw_0124 : System.Windows.Forms.Form {
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_id_0092_fw_0124));
            this.ReadingTimer = new System.Windows.Forms.Timer(this.components);
            this.GbInitialization = new System.Windows.Forms.GroupBox();
            this.BtInitialization = new System.Windows.Forms.Button();
            this.TbInitialization = new System.Windows.Forms.TextBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.button26 = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.comboBox17 = new System.Windows.Forms.ComboBox();
            this.comboBox19 = new System.Windows.Forms.ComboBox();
            this.comboBox20 = new System.Windows.Forms.ComboBox();
            this.label87 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.comboBox21 = new System.Windows.Forms.ComboBox();
            this.comboBox23 = new System.Windows.Forms.ComboBox();
            this.comboBox24 = new System.Windows.Forms.ComboBox();
            this.label91 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.comboBox25 = new System.Windows.Forms.ComboBox();
            this.comboBox26 = new System.Windows.Forms.ComboBox();
            this.comboBox27 = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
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
            this.toolStripStatusUPTIME = new System.Windows.Forms.ToolStripStatusLabel();
            this.PictureInit = new System.Windows.Forms.ToolStripStatusLabel();
            this.PictureWriteLock = new System.Windows.Forms.ToolStripStatusLabel();
            this.PictureEepromWrite = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PbMaxSize = new System.Windows.Forms.PictureBox();
            this.PbMinSize = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtWriteAllToEeprom = new System.Windows.Forms.Button();
            this.Panel_Baudrate = new System.Windows.Forms.Panel();
            this.CbBaudrate = new System.Windows.Forms.ComboBox();
            this.LbBaudrate = new System.Windows.Forms.Label();
            this.Panel_NewAddress = new System.Windows.Forms.Panel();
            this.CbNewAddress = new System.Windows.Forms.ComboBox();
            this.LbNewAddress = new System.Windows.Forms.Label();
            this.Panel_Address = new System.Windows.Forms.Panel();
            this.TbAddress = new System.Windows.Forms.Label();
            this.LbAddress = new System.Windows.Forms.Label();
            this.Panel_Firmware = new System.Windows.Forms.Panel();
            this.TbFirmwareHex = new System.Windows.Forms.Label();
            this.LbFirmware = new System.Windows.Forms.Label();
            this.Panel_Modul = new System.Windows.Forms.Panel();
            this.TbModulHexa = new System.Windows.Forms.Label();
            this.LbModul = new System.Windows.Forms.Label();
            this.TpMP7 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP7 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP7 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP7 = new System.Windows.Forms.Label();
            this.TbNominalflowMP7 = new System.Windows.Forms.TextBox();
            this.LbAbsoluteFlowMP7 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP7 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP7 = new System.Windows.Forms.Label();
            this.CbMP7SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.LbMinVminMP7 = new System.Windows.Forms.Label();
            this.CbMP7SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.TbMP7Setpoint = new System.Windows.Forms.ComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.LbMP7ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP7ErrorValue = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.LbMP7ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP7ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP7ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP7ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP7ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP7ErrorBit13 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP7 = new System.Windows.Forms.Label();
            this.CbMP7ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP7 = new System.Windows.Forms.Label();
            this.TbMP7OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP7 = new System.Windows.Forms.Label();
            this.CbMP7SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP7 = new System.Windows.Forms.Label();
            this.CbMP7ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP7 = new System.Windows.Forms.Label();
            this.CbMP7OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbRelativeFlowMP7 = new System.Windows.Forms.Label();
            this.TbMP7RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP7 = new System.Windows.Forms.Label();
            this.TbMP7ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP7 = new System.Windows.Forms.Label();
            this.LbSetPointMP7 = new System.Windows.Forms.Label();
            this.ChBMP7ActivedeviceMP7 = new System.Windows.Forms.CheckBox();
            this.TpMP6 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP6 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP6 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP6 = new System.Windows.Forms.Label();
            this.TbNominalflowMP6 = new System.Windows.Forms.TextBox();
            this.LbAbsoluteFlowMP6 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP6 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP6 = new System.Windows.Forms.Label();
            this.CbMP6SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.LbMinVminMP6 = new System.Windows.Forms.Label();
            this.CbMP6SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.TbMP6Setpoint = new System.Windows.Forms.ComboBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.LbMP6ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP6ErrorValue = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.LbMP6ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP6ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP6ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP6ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP6ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP6ErrorBit13 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP6 = new System.Windows.Forms.Label();
            this.CbMP6ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP6 = new System.Windows.Forms.Label();
            this.TbMP6OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP6 = new System.Windows.Forms.Label();
            this.CbMP6SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP6 = new System.Windows.Forms.Label();
            this.CbMP6ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP6 = new System.Windows.Forms.Label();
            this.CbMP6OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbRelativeFlowMP6 = new System.Windows.Forms.Label();
            this.TbMP6RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP6 = new System.Windows.Forms.Label();
            this.TbMP6ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP6 = new System.Windows.Forms.Label();
            this.LbSetPointMP6 = new System.Windows.Forms.Label();
            this.ChBMP6ActivedeviceMP6 = new System.Windows.Forms.CheckBox();
            this.TpMP5 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP5 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP5 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP5 = new System.Windows.Forms.Label();
            this.TbNominalflowMP5 = new System.Windows.Forms.TextBox();
            this.LbAbsoluteFlowMP5 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP5 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP5 = new System.Windows.Forms.Label();
            this.CbMP5SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.LbMinVminMP5 = new System.Windows.Forms.Label();
            this.CbMP5SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.TbMP5Setpoint = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.LbMP5ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP5ErrorValue = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.LbMP5ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP5ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP5ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP5ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP5ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP5ErrorBit13 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP5 = new System.Windows.Forms.Label();
            this.CbMP5ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP5 = new System.Windows.Forms.Label();
            this.TbMP5OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP5 = new System.Windows.Forms.Label();
            this.CbMP5SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP5 = new System.Windows.Forms.Label();
            this.CbMP5ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP5 = new System.Windows.Forms.Label();
            this.CbMP5OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbRelativeFlowMP5 = new System.Windows.Forms.Label();
            this.TbMP5RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP5 = new System.Windows.Forms.Label();
            this.TbMP5ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP5 = new System.Windows.Forms.Label();
            this.LbSetPointMP5 = new System.Windows.Forms.Label();
            this.ChBMP5ActivedeviceMP5 = new System.Windows.Forms.CheckBox();
            this.TpMP4 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP4 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP4 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP4 = new System.Windows.Forms.Label();
            this.TbNominalflowMP4 = new System.Windows.Forms.TextBox();
            this.LbAbsoluteFlowMP4 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP4 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP4 = new System.Windows.Forms.Label();
            this.CbMP4SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.LbMinVminMP4 = new System.Windows.Forms.Label();
            this.CbMP4SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.TbMP4Setpoint = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.LbMP4ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP4ErrorValue = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.LbMP4ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP4ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP4ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP4ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP4ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP4ErrorBit13 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP4 = new System.Windows.Forms.Label();
            this.CbMP4ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP4 = new System.Windows.Forms.Label();
            this.TbMP4OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP4 = new System.Windows.Forms.Label();
            this.CbMP4SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP4 = new System.Windows.Forms.Label();
            this.CbMP4ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP4 = new System.Windows.Forms.Label();
            this.CbMP4OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbRelativeFlowMP4 = new System.Windows.Forms.Label();
            this.TbMP4RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP4 = new System.Windows.Forms.Label();
            this.TbMP4ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP4 = new System.Windows.Forms.Label();
            this.LbSetPointMP4 = new System.Windows.Forms.Label();
            this.ChBMP4ActivedeviceMP4 = new System.Windows.Forms.CheckBox();
            this.TpSettings = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TbSettingsMPCommandDelay = new System.Windows.Forms.TextBox();
            this.TbSettingsMPTObroadcast = new System.Windows.Forms.TextBox();
            this.TbSettingsMPTOnormal = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CbSettingsRetries = new System.Windows.Forms.ComboBox();
            this.CbSettingsComplexMode = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ChBSettingsActivedeviceMP8 = new System.Windows.Forms.CheckBox();
            this.ChBSettingsActivedeviceMP6 = new System.Windows.Forms.CheckBox();
            this.ChBSettingsActivedeviceMP7 = new System.Windows.Forms.CheckBox();
            this.ChBSettingsActivedeviceMP5 = new System.Windows.Forms.CheckBox();
            this.ChBSettingsActivedeviceMP4 = new System.Windows.Forms.CheckBox();
            this.ChBSettingsActivedeviceMP2 = new System.Windows.Forms.CheckBox();
            this.ChBSettingsActivedeviceMP3 = new System.Windows.Forms.CheckBox();
            this.ChBSettingsActivedeviceMP1 = new System.Windows.Forms.CheckBox();
            this.TpMP3 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP3 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP3 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP3 = new System.Windows.Forms.Label();
            this.TbNominalflowMP3 = new System.Windows.Forms.TextBox();
            this.LbAbsoluteFlowMP3 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP3 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP3 = new System.Windows.Forms.Label();
            this.CbMP3SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.LbMinVminMP3 = new System.Windows.Forms.Label();
            this.CbMP3SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.TbMP3Setpoint = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.LbMP3ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP3ErrorValue = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.LbMP3ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP3ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP3ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP3ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP3ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP3ErrorBit13 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP3 = new System.Windows.Forms.Label();
            this.CbMP3ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP3 = new System.Windows.Forms.Label();
            this.TbMP3OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP3 = new System.Windows.Forms.Label();
            this.CbMP3SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP3 = new System.Windows.Forms.Label();
            this.CbMP3ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP3 = new System.Windows.Forms.Label();
            this.CbMP3OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbRelativeFlowMP3 = new System.Windows.Forms.Label();
            this.TbMP3RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP3 = new System.Windows.Forms.Label();
            this.TbMP3ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP3 = new System.Windows.Forms.Label();
            this.LbSetPointMP3 = new System.Windows.Forms.Label();
            this.ChBMP3ActivedeviceMP3 = new System.Windows.Forms.CheckBox();
            this.TpMP2 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP2 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP2 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP2 = new System.Windows.Forms.Label();
            this.TbNominalflowMP2 = new System.Windows.Forms.TextBox();
            this.LbAbsoluteFlowMP2 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP2 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP2 = new System.Windows.Forms.Label();
            this.CbMP2SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.LbMinVminMP2 = new System.Windows.Forms.Label();
            this.CbMP2SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.TbMP2Setpoint = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.LbMP2ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP2ErrorValue = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.LbMP2ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP2ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP2ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP2ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP2ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP2ErrorBit13 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP2 = new System.Windows.Forms.Label();
            this.CbMP2ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP2 = new System.Windows.Forms.Label();
            this.TbMP2OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP2 = new System.Windows.Forms.Label();
            this.CbMP2SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP2 = new System.Windows.Forms.Label();
            this.CbMP2ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP2 = new System.Windows.Forms.Label();
            this.CbMP2OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbRelativeFlowMP2 = new System.Windows.Forms.Label();
            this.TbMP2RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP2 = new System.Windows.Forms.Label();
            this.TbMP2ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP2 = new System.Windows.Forms.Label();
            this.LbSetPointMP2 = new System.Windows.Forms.Label();
            this.ChBMP2ActivedeviceMP2 = new System.Windows.Forms.CheckBox();
            this.TpMP1 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP1 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP1 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP1 = new System.Windows.Forms.Label();
            this.TbNominalflowMP1 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP1 = new System.Windows.Forms.Label();
            this.CbMP1SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.LbMinVminMP1 = new System.Windows.Forms.Label();
            this.CbMP1SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.TbMP1Setpoint = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.LbMP1ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP1ErrorValue = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.LbMP1ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP1ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP1ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP1ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP1ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP1ErrorBit13 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP1 = new System.Windows.Forms.Label();
            this.CbMP1ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP1 = new System.Windows.Forms.Label();
            this.TbMP1OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP1 = new System.Windows.Forms.Label();
            this.CbMP1SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP1 = new System.Windows.Forms.Label();
            this.CbMP1ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP1 = new System.Windows.Forms.Label();
            this.CbMP1OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbAbsoluteFlowMP1 = new System.Windows.Forms.Label();
            this.LbRelativeFlowMP1 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP1 = new System.Windows.Forms.TextBox();
            this.TbMP1RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP1 = new System.Windows.Forms.Label();
            this.TbMP1ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP1 = new System.Windows.Forms.Label();
            this.LbSetPointMP1 = new System.Windows.Forms.Label();
            this.ChBMP1ActivedeviceMP1 = new System.Windows.Forms.CheckBox();
            this.MainPanel = new System.Windows.Forms.TabControl();
            this.TpMP8 = new System.Windows.Forms.TabPage();
            this.LbTimeMonitorMP8 = new System.Windows.Forms.Label();
            this.TbTimeMonitoringMP8 = new System.Windows.Forms.TextBox();
            this.LbNominalFlowMP8 = new System.Windows.Forms.Label();
            this.TbNominalflowMP8 = new System.Windows.Forms.TextBox();
            this.LbAbsoluteFlowMP8 = new System.Windows.Forms.Label();
            this.TbAbsoluteflowMP8 = new System.Windows.Forms.TextBox();
            this.LbMaxVmaxMP8 = new System.Windows.Forms.Label();
            this.TbMP8Setpoint = new System.Windows.Forms.ComboBox();
            this.CbMP8SetpointMaxVmax = new System.Windows.Forms.ComboBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.LbMP8ErrorBit8 = new System.Windows.Forms.Label();
            this.LbMP8ErrorValue = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.LbMP8ErrorBit6 = new System.Windows.Forms.Label();
            this.LbMP8ErrorBit7 = new System.Windows.Forms.Label();
            this.LbMP8ErrorBit9 = new System.Windows.Forms.Label();
            this.LbMP8ErrorBit11 = new System.Windows.Forms.Label();
            this.LbMP8ErrorBit12 = new System.Windows.Forms.Label();
            this.LbMP8ErrorBit13 = new System.Windows.Forms.Label();
            this.LbMinVminMP8 = new System.Windows.Forms.Label();
            this.LbActuatorTypeMP8 = new System.Windows.Forms.Label();
            this.CbMP8SetpointMinVmin = new System.Windows.Forms.ComboBox();
            this.CbMP8ActuatorType = new System.Windows.Forms.ComboBox();
            this.LbActualValueMP8 = new System.Windows.Forms.Label();
            this.TbMP8OActualValue = new System.Windows.Forms.TextBox();
            this.LbSensorTypeMP8 = new System.Windows.Forms.Label();
            this.CbMP8SensorType = new System.Windows.Forms.ComboBox();
            this.LbServiceCommandMP8 = new System.Windows.Forms.Label();
            this.CbMP8ServiceCommand = new System.Windows.Forms.ComboBox();
            this.LbOverrideControlMP8 = new System.Windows.Forms.Label();
            this.CbMP8OverrideControl = new System.Windows.Forms.ComboBox();
            this.LbRelativeFlowMP8 = new System.Windows.Forms.Label();
            this.TbMP8RelativeFlow = new System.Windows.Forms.TextBox();
            this.LbActualPositionMP8 = new System.Windows.Forms.Label();
            this.TbMP8ActualPosition = new System.Windows.Forms.TextBox();
            this.LbSetPointPercentMP8 = new System.Windows.Forms.Label();
            this.LbSetPointMP8 = new System.Windows.Forms.Label();
            this.ChBMP8ActivedeviceMP8 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RbSettingsBusError = new System.Windows.Forms.Label();
            this.RbSettingsHTTPFTPdisable = new System.Windows.Forms.Label();
            this.RbSettingsBusScan = new System.Windows.Forms.Label();
            this.RbSettingsServiceConnector = new System.Windows.Forms.Label();
            this.RbSettingsAutoAddressing = new System.Windows.Forms.Label();
            this.GbInitialization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbMinSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.Panel_Baudrate.SuspendLayout();
            this.Panel_NewAddress.SuspendLayout();
            this.Panel_Address.SuspendLayout();
            this.Panel_Firmware.SuspendLayout();
            this.Panel_Modul.SuspendLayout();
            this.TpMP7.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.TpMP6.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.TpMP5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.TpMP4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.TpSettings.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.TpMP3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.TpMP2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.TpMP1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.TpMP8.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReadingTimer
            // 
            this.ReadingTimer.Interval = 250;
            this.ReadingTimer.Tick += new System.EventHandler(this.ReadingTimer_Tick);
            // 
            // GbInitialization
            // 
            this.GbInitialization.Controls.Add(this.BtInitialization);
            this.GbInitialization.Controls.Add(this.TbInitialization);
            this.GbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.GbInitialization.Location = new System.Drawing.Point(3, 419);
            this.GbInitialization.Name = "GbInitialization";
            this.GbInitialization.Size = new System.Drawing.Size(757, 107);
            this.GbInitialization.TabIndex = 14;
            this.GbInitialization.TabStop = false;
            this.GbInitialization.Text = "Initialization";
            this.GbInitialization.Visible = false;
            // 
            // BtInitialization
            // 
            this.BtInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtInitialization.Location = new System.Drawing.Point(651, 75);
            this.BtInitialization.Name = "BtInitialization";
            this.BtInitialization.Size = new System.Drawing.Size(100, 23);
            this.BtInitialization.TabIndex = 1;
            this.BtInitialization.Text = "Initialization";
            this.BtInitialization.UseVisualStyleBackColor = true;
            this.BtInitialization.Click += new System.EventHandler(this.BtInitialization_Click);
            // 
            // TbInitialization
            // 
            this.TbInitialization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.TbInitialization.Location = new System.Drawing.Point(6, 19);
            this.TbInitialization.Multiline = true;
            this.TbInitialization.Name = "TbInitialization";
            this.TbInitialization.Size = new System.Drawing.Size(642, 79);
            this.TbInitialization.TabIndex = 0;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox26.Image")));
            this.pictureBox26.Location = new System.Drawing.Point(186, 86);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(26, 37);
            this.pictureBox26.TabIndex = 104;
            this.pictureBox26.TabStop = false;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox29.Image")));
            this.pictureBox29.Location = new System.Drawing.Point(186, 45);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(44, 36);
            this.pictureBox29.TabIndex = 103;
            this.pictureBox29.TabStop = false;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox30.Image")));
            this.pictureBox30.Location = new System.Drawing.Point(227, 2);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(14, 37);
            this.pictureBox30.TabIndex = 102;
            this.pictureBox30.TabStop = false;
            // 
            // pictureBox31
            // 
            this.pictureBox31.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox31.Image")));
            this.pictureBox31.Location = new System.Drawing.Point(186, 4);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(35, 35);
            this.pictureBox31.TabIndex = 101;
            this.pictureBox31.TabStop = false;
            // 
            // button26
            // 
            this.button26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button26.Location = new System.Drawing.Point(335, 283);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(96, 23);
            this.button26.TabIndex = 100;
            this.button26.Text = "Write to eeprom";
            this.button26.UseVisualStyleBackColor = true;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label74.Location = new System.Drawing.Point(10, 20);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(55, 13);
            this.label74.TabIndex = 14;
            this.label74.Text = "Day temp:";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label75.Location = new System.Drawing.Point(8, 286);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(80, 13);
            this.label75.TabIndex = 17;
            this.label75.Text = "Heating curve :";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label82.Location = new System.Drawing.Point(9, 242);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(75, 13);
            this.label82.TabIndex = 15;
            this.label82.Text = "Outside temp :";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label85.Location = new System.Drawing.Point(9, 264);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(40, 13);
            this.label85.TabIndex = 17;
            this.label85.Text = "Temp :";
            // 
            // comboBox17
            // 
            this.comboBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox17.FormattingEnabled = true;
            this.comboBox17.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox17.Location = new System.Drawing.Point(94, 102);
            this.comboBox17.Name = "comboBox17";
            this.comboBox17.Size = new System.Drawing.Size(84, 21);
            this.comboBox17.TabIndex = 12;
            this.comboBox17.Text = "Disabled";
            // 
            // comboBox19
            // 
            this.comboBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox19.FormattingEnabled = true;
            this.comboBox19.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox19.Location = new System.Drawing.Point(94, 17);
            this.comboBox19.Name = "comboBox19";
            this.comboBox19.Size = new System.Drawing.Size(84, 21);
            this.comboBox19.TabIndex = 6;
            this.comboBox19.Text = "Disabled";
            // 
            // comboBox20
            // 
            this.comboBox20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox20.FormattingEnabled = true;
            this.comboBox20.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox20.Location = new System.Drawing.Point(94, 263);
            this.comboBox20.Name = "comboBox20";
            this.comboBox20.Size = new System.Drawing.Size(84, 21);
            this.comboBox20.TabIndex = 11;
            this.comboBox20.Text = "Disabled";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label87.Location = new System.Drawing.Point(5, 197);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(56, 13);
            this.label87.TabIndex = 16;
            this.label87.Text = "Remote 1:";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label89.Location = new System.Drawing.Point(5, 156);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(50, 13);
            this.label89.TabIndex = 13;
            this.label89.Text = "Humidity:";
            // 
            // comboBox21
            // 
            this.comboBox21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox21.FormattingEnabled = true;
            this.comboBox21.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox21.Location = new System.Drawing.Point(90, 153);
            this.comboBox21.Name = "comboBox21";
            this.comboBox21.Size = new System.Drawing.Size(84, 21);
            this.comboBox21.TabIndex = 8;
            this.comboBox21.Text = "Disabled";
            // 
            // comboBox23
            // 
            this.comboBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox23.FormattingEnabled = true;
            this.comboBox23.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox23.Location = new System.Drawing.Point(94, 283);
            this.comboBox23.Name = "comboBox23";
            this.comboBox23.Size = new System.Drawing.Size(83, 21);
            this.comboBox23.TabIndex = 11;
            this.comboBox23.Text = "Disabled";
            // 
            // comboBox24
            // 
            this.comboBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox24.FormattingEnabled = true;
            this.comboBox24.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox24.Location = new System.Drawing.Point(90, 193);
            this.comboBox24.Name = "comboBox24";
            this.comboBox24.Size = new System.Drawing.Size(84, 21);
            this.comboBox24.TabIndex = 5;
            this.comboBox24.Text = "Disabled";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label91.Location = new System.Drawing.Point(10, 105);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(64, 13);
            this.label91.TabIndex = 19;
            this.label91.Text = "Night temp :";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label93.Location = new System.Drawing.Point(10, 176);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(56, 13);
            this.label93.TabIndex = 18;
            this.label93.Text = "Remote 0:";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label94.Location = new System.Drawing.Point(10, 63);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(66, 13);
            this.label94.TabIndex = 20;
            this.label94.Text = "DHW temp :";
            // 
            // comboBox25
            // 
            this.comboBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox25.FormattingEnabled = true;
            this.comboBox25.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox25.Location = new System.Drawing.Point(94, 239);
            this.comboBox25.Name = "comboBox25";
            this.comboBox25.Size = new System.Drawing.Size(84, 21);
            this.comboBox25.TabIndex = 7;
            this.comboBox25.Text = "Disabled";
            // 
            // comboBox26
            // 
            this.comboBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox26.FormattingEnabled = true;
            this.comboBox26.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox26.Location = new System.Drawing.Point(95, 173);
            this.comboBox26.Name = "comboBox26";
            this.comboBox26.Size = new System.Drawing.Size(84, 21);
            this.comboBox26.TabIndex = 10;
            this.comboBox26.Text = "Disabled";
            // 
            // comboBox27
            // 
            this.comboBox27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.comboBox27.FormattingEnabled = true;
            this.comboBox27.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.comboBox27.Location = new System.Drawing.Point(94, 59);
            this.comboBox27.Name = "comboBox27";
            this.comboBox27.Size = new System.Drawing.Size(84, 21);
            this.comboBox27.TabIndex = 9;
            this.comboBox27.Text = "Disabled";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(780, 25);
            this.menuStrip1.TabIndex = 116;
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
            this.toolStripStatusUPTIME,
            this.PictureInit,
            this.PictureWriteLock,
            this.PictureEepromWrite,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 535);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(780, 25);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 117;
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
            // toolStripStatusUPTIME
            // 
            this.toolStripStatusUPTIME.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusUPTIME.Image")));
            this.toolStripStatusUPTIME.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusUPTIME.Name = "toolStripStatusUPTIME";
            this.toolStripStatusUPTIME.Size = new System.Drawing.Size(70, 20);
            this.toolStripStatusUPTIME.Text = "Uptime";
            // 
            // PictureInit
            // 
            this.PictureInit.Image = ((System.Drawing.Image)(resources.GetObject("PictureInit.Image")));
            this.PictureInit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PictureInit.Name = "PictureInit";
            this.PictureInit.Size = new System.Drawing.Size(45, 20);
            this.PictureInit.Text = "Init";
            this.PictureInit.Visible = false;
            // 
            // PictureWriteLock
            // 
            this.PictureWriteLock.Image = ((System.Drawing.Image)(resources.GetObject("PictureWriteLock.Image")));
            this.PictureWriteLock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PictureWriteLock.Name = "PictureWriteLock";
            this.PictureWriteLock.Size = new System.Drawing.Size(86, 20);
            this.PictureWriteLock.Text = "Write lock";
            this.PictureWriteLock.Visible = false;
            // 
            // PictureEepromWrite
            // 
            this.PictureEepromWrite.Image = ((System.Drawing.Image)(resources.GetObject("PictureEepromWrite.Image")));
            this.PictureEepromWrite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.PictureEepromWrite.Name = "PictureEepromWrite";
            this.PictureEepromWrite.Size = new System.Drawing.Size(20, 20);
            this.PictureEepromWrite.ToolTipText = "Eeprom writes";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Maximum = 500;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 19);
            this.toolStripProgressBar1.Visible = false;
            // 
            // PbMaxSize
            // 
            this.PbMaxSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMaxSize.Image")));
            this.PbMaxSize.Location = new System.Drawing.Point(290, 383);
            this.PbMaxSize.Name = "PbMaxSize";
            this.PbMaxSize.Size = new System.Drawing.Size(21, 21);
            this.PbMaxSize.TabIndex = 44;
            this.PbMaxSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMaxSize, "Resize window");
            this.PbMaxSize.Click += new System.EventHandler(this.PbMaxSize_Click);
            // 
            // PbMinSize
            // 
            this.PbMinSize.Image = ((System.Drawing.Image)(resources.GetObject("PbMinSize.Image")));
            this.PbMinSize.Location = new System.Drawing.Point(290, 383);
            this.PbMinSize.Name = "PbMinSize";
            this.PbMinSize.Size = new System.Drawing.Size(21, 21);
            this.PbMinSize.TabIndex = 45;
            this.PbMinSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PbMinSize, "Resize window");
            this.PbMinSize.Click += new System.EventHandler(this.PbMinSize_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.BtWriteAllToEeprom);
            this.groupBox1.Controls.Add(this.Panel_Baudrate);
            this.groupBox1.Controls.Add(this.Panel_NewAddress);
            this.groupBox1.Controls.Add(this.Panel_Address);
            this.groupBox1.Controls.Add(this.Panel_Firmware);
            this.groupBox1.Controls.Add(this.Panel_Modul);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(3, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 167);
            this.groupBox1.TabIndex = 119;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // BtWriteAllToEeprom
            // 
            this.BtWriteAllToEeprom.Dock = System.Windows.Forms.DockStyle.Top;
            this.BtWriteAllToEeprom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BtWriteAllToEeprom.Image = ((System.Drawing.Image)(resources.GetObject("BtWriteAllToEeprom.Image")));
            this.BtWriteAllToEeprom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtWriteAllToEeprom.Location = new System.Drawing.Point(3, 131);
            this.BtWriteAllToEeprom.Name = "BtWriteAllToEeprom";
            this.BtWriteAllToEeprom.Size = new System.Drawing.Size(146, 25);
            this.BtWriteAllToEeprom.TabIndex = 124;
            this.BtWriteAllToEeprom.Text = "Write all to eeprom";
            this.BtWriteAllToEeprom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtWriteAllToEeprom.UseVisualStyleBackColor = true;
            this.BtWriteAllToEeprom.Click += new System.EventHandler(this.BtWriteAllToEeprom_Click);
            // 
            // Panel_Baudrate
            // 
            this.Panel_Baudrate.Controls.Add(this.CbBaudrate);
            this.Panel_Baudrate.Controls.Add(this.LbBaudrate);
            this.Panel_Baudrate.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Baudrate.Location = new System.Drawing.Point(3, 108);
            this.Panel_Baudrate.Name = "Panel_Baudrate";
            this.Panel_Baudrate.Size = new System.Drawing.Size(146, 23);
            this.Panel_Baudrate.TabIndex = 126;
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
            this.CbBaudrate.Location = new System.Drawing.Point(75, 1);
            this.CbBaudrate.Name = "CbBaudrate";
            this.CbBaudrate.Size = new System.Drawing.Size(68, 21);
            this.CbBaudrate.TabIndex = 0;
            this.CbBaudrate.Visible = false;
            this.CbBaudrate.SelectedIndexChanged += new System.EventHandler(this.CbBaudrate_SelectedIndexChanged);
            this.CbBaudrate.Leave += new System.EventHandler(this.CbBaudrate_Leave);
            // 
            // LbBaudrate
            // 
            this.LbBaudrate.AutoSize = true;
            this.LbBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbBaudrate.Location = new System.Drawing.Point(5, 6);
            this.LbBaudrate.Name = "LbBaudrate";
            this.LbBaudrate.Size = new System.Drawing.Size(53, 13);
            this.LbBaudrate.TabIndex = 37;
            this.LbBaudrate.Text = "Baudrate:";
            this.LbBaudrate.Visible = false;
            // 
            // Panel_NewAddress
            // 
            this.Panel_NewAddress.Controls.Add(this.CbNewAddress);
            this.Panel_NewAddress.Controls.Add(this.LbNewAddress);
            this.Panel_NewAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_NewAddress.Location = new System.Drawing.Point(3, 85);
            this.Panel_NewAddress.Name = "Panel_NewAddress";
            this.Panel_NewAddress.Size = new System.Drawing.Size(146, 23);
            this.Panel_NewAddress.TabIndex = 123;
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
            "9",
            "10"});
            this.CbNewAddress.Location = new System.Drawing.Point(75, 2);
            this.CbNewAddress.Name = "CbNewAddress";
            this.CbNewAddress.Size = new System.Drawing.Size(68, 21);
            this.CbNewAddress.TabIndex = 0;
            this.CbNewAddress.Text = "1";
            this.CbNewAddress.SelectedIndexChanged += new System.EventHandler(this.CbNewAddress_SelectedIndexChanged);
            this.CbNewAddress.TextChanged += new System.EventHandler(this.CbNewAddress_TextChanged);
            this.CbNewAddress.Enter += new System.EventHandler(this.CbNewAddress_Enter);
            this.CbNewAddress.Leave += new System.EventHandler(this.CbNewAddress_Leave);
            // 
            // LbNewAddress
            // 
            this.LbNewAddress.AutoSize = true;
            this.LbNewAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbNewAddress.Location = new System.Drawing.Point(5, 6);
            this.LbNewAddress.Name = "LbNewAddress";
            this.LbNewAddress.Size = new System.Drawing.Size(72, 13);
            this.LbNewAddress.TabIndex = 36;
            this.LbNewAddress.Text = "New address:";
            // 
            // Panel_Address
            // 
            this.Panel_Address.Controls.Add(this.TbAddress);
            this.Panel_Address.Controls.Add(this.LbAddress);
            this.Panel_Address.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Address.Location = new System.Drawing.Point(3, 62);
            this.Panel_Address.Name = "Panel_Address";
            this.Panel_Address.Size = new System.Drawing.Size(146, 23);
            this.Panel_Address.TabIndex = 120;
            // 
            // TbAddress
            // 
            this.TbAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbAddress.Location = new System.Drawing.Point(74, 1);
            this.TbAddress.Name = "TbAddress";
            this.TbAddress.Size = new System.Drawing.Size(69, 21);
            this.TbAddress.TabIndex = 173;
            this.TbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LbAddress
            // 
            this.LbAddress.AutoSize = true;
            this.LbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LbAddress.Location = new System.Drawing.Point(5, 5);
            this.LbAddress.Name = "LbAddress";
            this.LbAddress.Size = new System.Drawing.Size(48, 13);
            this.LbAddress.TabIndex = 12;
            this.LbAddress.Text = "Address:";
            // 
            // Panel_Firmware
            // 
            this.Panel_Firmware.Controls.Add(this.TbFirmwareHex);
            this.Panel_Firmware.Controls.Add(this.LbFirmware);
            this.Panel_Firmware.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Firmware.Location = new System.Drawing.Point(3, 39);
            this.Panel_Firmware.Name = "Panel_Firmware";
            this.Panel_Firmware.Size = new System.Drawing.Size(146, 23);
            this.Panel_Firmware.TabIndex = 121;
            // 
            // TbFirmwareHex
            // 
            this.TbFirmwareHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TbFirmwareHex.Location = new System.Drawing.Point(74, 1);
            this.TbFirmwareHex.Name = "TbFirmwareHex";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
    }
}
}
