/*
 * Backs a Windows Forms window for an I/O module. The constructor copies the channel number from
 * FormTransferChannel.kanal, builds the designer controls and then calls
 * CreateAndOpenChannelAndDriver. A button handler clears the initialization text box, runs
 * kalibruj10 and appends fixed status lines. Four conversion methods each parse a numeric string
 * into the shared field doublevalue. Each then maps that value onto an output from -20 to 100 in
 * steps of 10, interpolating linearly between fixed breakpoints, and leaves the result in the
 * shared field teplotacidla. Callers must read teplotacidla right after a call, because every
 * conversion overwrites it.
 */
#region

using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using Encoding = System.Text.Encoding;

#endregion

namespace Caldelio {
  public partial class FormMultiIO : Form {
    private int adresamoduluIO;
    private double r1;
    private double r2;
    private double r3;
    private double r4;
    private double r5;
    private double r6;
    private double r7;
    private double r8;
    private double d1;
    private double d2;
    private double d3;
    private double d4;
    private double d5;
    private double d6;
    private double d7;
    private double d8;
    /// <summary>
    /// Shared output of all four vypocitej methods, so each call overwrites it. A NaN input fails
    /// every comparison in those methods, so no branch runs and the previous value stays in place.
    /// </summary>
    private double teplotacidla;
    /// <summary>
    /// Parsed input of the vypocitej methods, kept as a field rather than a local, so it outlives
    /// the call and is overwritten by whichever conversion ran last.
    /// </summary>
    private double doublevalue;
    private long longvalue;
    private long teplota;
    /// <summary>
    /// Snapshot of the static FormTransferChannel.kanal taken once in the constructor; because it
    /// is an int copy, later changes to kanal are not seen here.
    /// </summary>
    private int channel;
    private int br;
    private ushort uShortValue;
    private string limitaAO1;
    private string limitaAO2;
    private string v;
    private string lastvalue;
    private bool readerror;
    private bool allowwrite;
    private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
    private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
    private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
    private FormTransferChannel frmTransfer;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private CheckBox checkBox4;
    private Button button3;
    private SerialPort CalibratorPort;
    private GroupBox groupBox1;
    private GroupBox GbInitialization;
    private GroupBox groupBox3;
    private GroupBox groupBox4;
    private Button BtRelay7;
    private Button BtRelay6;
    private Button BtRelay5;
    private Button BtRelay4;
    private Button BtRelay3;
    private Button BtRelay2;
    private Button BtRelay1;
    private Button BtRelay8;
    private GroupBox groupBox6;
    private Label LbAI1Value;
    private Label LbAI8Value;
    private Label LbAI7Value;
    private Label LbAI6Value;
    private Label LbAI5Value;
    private Label LbAI4Value;
    private Label LbAI3Value;
    private Label LbAI2Value;
    private Label label38;
    private Label label45;
    private Label label44;
    private Label label43;
    private Label label42;
    private Label label41;
    private Label label40;
    private Label label39;
    private ComboBox CbValueAO5;
    private ComboBox CbValueAO4;
    private ComboBox CbValueAO3;
    private ComboBox CbValueAO2;
    private ComboBox CbValueAO1;
    private TextBox TbInitialization;
    public Timer ReadingTimer;
    private ToolTip toolTip1;
    private ComboBox comboxoffline2;
    private Label label9;
    private ComboBox comboxstart4;
    private ComboBox comboxoffline1;
    private ComboBox comboxoffline3;
    private ComboBox CbWaitTime;
    private ToolTip toolTip2;
    private ComboBox comboxstart3;
    private ComboBox comboxoffline4;
    private Label label13;
    private Label label10;
    private ComboBox comboxstart2;
    private ComboBox comboxstart1;
    private Label label11;
    private Label label14;
    private Label label12;
    private Label label7;
    private Label label46;
    private Label label50;
    private ComboBox comboxstart7;
    private ComboBox comboxoffline8;
    private ComboBox comboxoffline7;
    private Label label1;
    private ComboBox comboxoffline5;
    private ComboBox comboxstart6;
    private ComboBox comboxstart8;
    private ComboBox comboxstart5;
    private Label label4;
    private Label label5;
    private ComboBox comboxoffline6;
    private Label label6;
    private Label label8;
    private Label label47;
    private Label label51;
    private Label label52;
    private Label label66;
    private Label label65;
    private Label label60;
    private Label label59;
    private Label label58;
    private Label label57;
    private Label label56;
    private Label label53;
    private ComboBox TbLatchDI8;
    private ComboBox TbLatchDI7;
    private ComboBox TbLatchDI6;
    private ComboBox TbLatchDI5;
    private ComboBox TbLatchDI4;
    private ComboBox TbLatchDI3;
    private ComboBox TbLatchDI2;
    private ComboBox TbLatchDI1;
    private Button BtNullLDI8;
    private Button BtNullLDI7;
    private Button BtNullLDI6;
    private Button BtNullLDI5;
    private Button BtNullLDI4;
    private Button BtNullLDI3;
    private Button BtNullLDI2;
    private Button BtNullLDI1;
    private GroupBox groupBox12;
    private OpenFileDialog openFileDialog1;
    private SaveFileDialog saveFileDialog1;
    private Label label67;
    private Label label64;
    private Label label63;
    private Label label62;
    private Label label61;
    private Button BtDI8;
    private Button BtDI7;
    private Button BtDI6;
    private Button BtDI5;
    private Button BtDI4;
    private Button BtDI3;
    private Button BtDI2;
    private Button BtDI1;
    private Button BtLDI8;
    private Button BtLDI7;
    private Button BtLDI6;
    private Button BtLDI5;
    private Button BtLDI4;
    private Button BtLDI3;
    private Button BtLDI2;
    private Button BtLDI1;
    private Label LbModul;
    private ComboBox comboBox24;
    private ComboBox CbBaudrate;
    private Label label48;
    private Label label2;
    private Label label49;
    private Label label21;
    private GroupBox groupBox7;
    private Button BtWriteAllToEeprom;
    private CheckBox checkBox5;
    private CheckBox checkBox6;
    private Button button4;
    private GroupBox groupBox8;
    private Label label17;
    private CheckBox checkBox8;
    private CheckBox checkBox7;
    private Label label18;
    private ComboBox comboBox15;
    private ComboBox comboBox14;
    private Label LbAI4HexaValue;
    private ComboBox CbAI2Range;
    private ComboBox CbAI1Range;
    private Label LbAI8HexaValue;
    private Label LbAI7HexaValue;
    private Label LbAI6HexaValue;
    private ComboBox CbAI3Range;
    private Label LbAI3HexaValue;
    private ComboBox CbAI4Range;
    private ComboBox CbAI8Range;
    private Label LbAI2HexaValue;
    private ComboBox CbAI5Range;
    private ComboBox CbAI7Range;
    private Label LbAI1HexaValue;
    private Label LbAI5HexaValue;
    private ComboBox CbAI6Range;
    private CheckBox checkBox9;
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
    private Label LbDO1;
    private Label LbDO8;
    private Label LbDO4;
    private Label LbDO6;
    private Label LbDO2;
    private Label LbDO5;
    private Label LbDO3;
    private Label LbDO7;
    private Label LbDI1;
    private Label LbDI8;
    private Label LbDI7;
    private Label LbDI4;
    private Label LbDI3;
    private Label LbDI6;
    private Label LbDI5;
    private Label LbDI2;
    private Label LbAO1;
    private Label LbAO4;
    private Label LbAO2;
    private Label LbAO3;
    private Label LbAO5;
    private Label LbAI1;
    private Label LbAI8;
    private Label LbAI7;
    private Label LbAI4;
    private Label LbAI3;
    private Label LbAI6;
    private Label LbAI5;
    private Label LbAI2;
    private TextBox TbAddress;
    private TextBox TbFirmware;
    private TextBox TbIdentification;
    private PictureBox PbMinSize;
    private PictureBox PbMaxSize;
    private ToolStripMenuItem refreshToolStripMenuItem;
    private Label LbAI1_8ApplyToAll;
    private ComboBox CbAI1_8ApplyToAll;
    private Button BtSetVarAO;
    private ToolStripStatusLabel toolStripStatusINIT;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Needs a FormTransferChannel instance, which is kept in frmTransfer; the channel number
    /// itself comes from the static kanal member, not from that instance.
    /// </summary>
    public FormMultiIO(FormTransferChannel frmTransfer) {
      // Set before InitializeComponent, so channel already holds its value while the controls are
      // created and when the driver setup at the end of the constructor runs.
      channel = FormTransferChannel.kanal;
      this.frmTransfer = frmTransfer;
      InitializeComponent();

      // Runs last, after channel and all designer controls are assigned, so it can use either. Any
      // exception it throws propagates out of the constructor and no form is returned.
      CreateAndOpenChannelAndDriver();
    }

    /// <summary>
    /// Runs on the UI thread like any WinForms click handler, so the window does not repaint or
    /// respond to input until kalibruj10 returns.
    /// </summary>
    private void button4_Click(object sender, EventArgs e) {
      // Clears earlier output so the text box holds only the messages from this run.
      TbInitialization.Text = "";
      kalibruj10();
      // These three lines are appended only if kalibruj10 returns normally, whatever it did; if it
      // throws, none of them is written.
      TbInitialization.AppendText("Calibration end!\r\n");
      TbInitialization.AppendText("Creating protocol...\r\n");
      TbInitialization.AppendText("Finish!\r\n");
    }

    /// <summary>
    /// Breakpoints 913.5, 956.2, 1000, 1044.8 … 1500 stand for -20, -10, 0, 10 … 100. Inside a
    /// segment the result is the segment's upper value minus 10 times the distance left to the
    /// upper breakpoint over the segment width. Example: "1020" lies in 1000..1044.8, so 10 -
    /// 10/44.8*24.8 = 10 - 5.536 = 4.464.
    /// </summary>
    private void vypocitejNi1000(string text) {
      doublevalue = Convert.ToDouble(text);
      // Any input below the first breakpoint clamps to -20, so the output never goes below that.
      if (doublevalue < 913.5) {
        teplotacidla = -20;
      } else if (doublevalue == 913.5) {
        teplotacidla = -20;
      } else if ((doublevalue > 913.5) & (doublevalue < 956.2)) {
        // The width is the double result of the subtraction in the comment, so the formula gives
        // exactly -20 at 913.5 and -10 at 956.2.
        var s21 = 42.700000000000045; // 956,2-913,5
        var s22 = 956.2 - doublevalue;
        // Negative segments are built as -(10 + fraction). For example, 935 gives -(10 +
        // 10/42.7*21.2) = -(10 + 4.965) = -14.965.
        teplotacidla = -1 * (10 + 10 / s21 * s22);
      } else if (doublevalue == 956.2) {
        teplotacidla = -10;
      } else if ((doublevalue > 956.2) & (doublevalue < 1000)) {
        var s11 = 43.799999999999955; // 1000 - 956,2
        var s12 = 1000 - doublevalue;
        // Same shape with a base of 0 instead of 10: 978.1 gives -(10/43.8*21.9) = -5.0, halfway
        // between -10 and 0.
        teplotacidla = -1 * (0 + 10 / s11 * s12);
      } else if (doublevalue == 1000)
      {
        teplotacidla = 0;
      } else if ((doublevalue > 1000) & (doublevalue < 1044.8)) {
        var m11 = 44.799999999999955; // 1044,8-1000
        var m12 = 1044.8 - doublevalue;
        // From 0 upward, each segment is its top value minus the scaled remaining distance, so the
        // output rises by 10 per segment up to 100 at 1500.
        teplotacidla = 10 - 10 / m11 * m12;
      } else if (doublevalue == 1044.8) {
        teplotacidla = 10;
      } else if ((doublevalue > 1044.8) & (doublevalue < 1090.7)) {
        var m21 = 45.90000000000009; // 1090,7 - 1044,8
        var m22 = 1090.7 - doublevalue;
        teplotacidla = 20 - 10 / m21 * m22;
      } else if (doublevalue == 1090.7) {
        teplotacidla = 20;
      } else if ((doublevalue > 1090.7) & (doublevalue < 1137.6)) {
        var h21 = 46.899999999999864; //1137,6 -  1090,7
        var h22 = 1137.6 - doublevalue;
        teplotacidla = 30 - 10 / h21 * h22;
      } else if (doublevalue == 1137.6) {
        teplotacidla = 30;
      } else if ((doublevalue > 1137.6) & (doublevalue < 1185.7)) {
        var g21 = 48.100000000000136; //1185,7 -  1137,6
        var g22 = 1185.7 - doublevalue;
        teplotacidla = 40 - 10 / g21 * g22;
      } else if (doublevalue == 1185.7) {
        teplotacidla = 40;
      } else if ((doublevalue > 1185.7) & (doublevalue < 1235)) {
        var f21 = 49.299999999999955; // 1235 - 1185,7
        var f22 = 1235 - doublevalue;
        teplotacidla = 50 - 10 / f21 * f22;
      } else if (doublevalue == 1235) {
        teplotacidla = 50;
      } else if ((doublevalue > 1235) & (doublevalue < 1285.4)) {
        var d21 = 50.40000000000009; // 1285,4 - 1235
        var d22 = 1285.4 - doublevalue;
        teplotacidla = 60 - 10 / d21 * d22;
      } else if (doublevalue == 1285.4) {
        teplotacidla = 60;
      } else if ((doublevalue > 1285.4) & (doublevalue < 1337.1)) {
        var a11 = 51.69999999999982; // 1337,1 - 1285,4
        var a12 = 1337.1 - doublevalue;
        teplotacidla = 70 - 10 / a11 * a12;
      } else if (doublevalue == 1337.1) {
        teplotacidla = 70;
      } else if ((doublevalue > 1337.1) & (doublevalue < 1390.1)) {
        var b21 = 53.0; // 1390,1 - 1337,1
        var b22 = 1390.1 - doublevalue;
        teplotacidla = 80 - 10 / b21 * b22;
      } else if (doublevalue == 1390.1) {
        teplotacidla = 80;
      } else if ((doublevalue > 1390.1) & (doublevalue < 1444.4)) {
        var c21 = 54.30000000000018; // 1444,4 - 1390,1
        var c22 = 1444.4 - doublevalue;
        teplotacidla = 90 - 10 / c21 * c22;
      } else if (doublevalue == 1444.4) {
        teplotacidla = 90;
      } else if ((doublevalue > 1444.4) & (doublevalue < 1500)) {
        var e21 = 55.59999999999991; // 1500 - 1444,4
        var e22 = 1500 - doublevalue;
        teplotacidla = 100 - 10 / e21 * e22;
      } else if (doublevalue == 1500) {
        teplotacidla = 100;
      } else if (doublevalue > 1500) {
        teplotacidla = 100;
      }
    }

    /// <summary>
    /// Uses the same interpolation scheme as vypocitejNi1000, but with wider segments: 893 maps to
    /// -20, 1000 still to 0, and 1617.8 to 100. Example: "1100" lies in 1055.5..1112.4, giving 20 -
    /// 10/56.9*12.4 = 20 - 2.179 = 17.821.
    /// </summary>
    private void vypocitejNi1001(string text) {
      // Same parsing as the other conversions: culture-dependent, FormatException on empty or
      // non-numeric text, and 0 for null.
      doublevalue = Convert.ToDouble(text);
      if (doublevalue < 893) {
        teplotacidla = -20;
      } else if (doublevalue == 893) {
        teplotacidla = -20;
      } else if ((doublevalue > 893) & (doublevalue < 945.8)) {
        var s21 = 52.799999999999955; // 945,8-893
        var s22 = 945.8 - doublevalue;
        // Gives -20 at 893 and -10 at 945.8; for example, 920 gives -(10 + 10/52.8*25.8) = -(10 +
        // 4.886) = -14.886.
        teplotacidla = -1 * (10 + 10 / s21 * s22);
      } else if (doublevalue == 945.8) {
        teplotacidla = -10;
      } else if ((doublevalue > 945.8) & (doublevalue < 1000)) {
        var s11 = 54.2; // 1000 - 945,8
        var s12 = 1000 - doublevalue;
        // Inputs just below 1000 give results just below 0, and 972.9 gives -(10/54.2*27.1) =
        // -5.0.
        teplotacidla = -1 * (0 + 10 / s11 * s12);
      } else if (doublevalue == 1000)
      {
        teplotacidla = 0;
      } else if ((doublevalue > 1000) & (doublevalue < 1055.5)) {
        var m21 = 55.5; // 1055.5-1000
        var m22 = 1055.5 - doublevalue;
        // The result starts at 0 at 1000 and reaches 10 at 1055.5; 1027.75 gives 10 -
        // 10/55.5*27.75 = 5.0.
        teplotacidla = 10 - 10 / m21 * m22;
      } else if (doublevalue == 1055.5) {
        teplotacidla = 10;
      } else if ((doublevalue > 1055.5) & (doublevalue < 1112.4)) {
        var m11 = 56.90000000000009; // 1112.4-1055.5
        var m12 = 1112.4 - doublevalue;
        teplotacidla = 20 - 10 / m11 * m12;
      } else if (doublevalue == 1112.4) {
        teplotacidla = 20;
      } else if ((doublevalue > 1112.4) & (doublevalue < 1170.6)) {
        var h21 = 58.19999999999982; // 1170,6 -1112,4
        var h22 = 1170.6 - doublevalue;
        teplotacidla = 30 - 10 / h21 * h22;
      } else if (doublevalue == 1170.6) {
        teplotacidla = 30;
      } else if ((doublevalue > 1170.6) & (doublevalue < 1230.1)) {
        var g21 = 59.5; // 1230,1 -1170,6
        var g22 = 1230.1 - doublevalue;
        // The segment is 59.5 wide, so 1200.35 gives 40 - 10/59.5*29.75 = 35.0.
        teplotacidla = 40 - 10 / g21 * g22;
      } else if (doublevalue == 1230.1) {
        teplotacidla = 40;
      } else if ((doublevalue > 1230.1) & (doublevalue < 1291.1)) {
        var f21 = 61.0; // 1291,1 - 1230,1
        var f22 = 1291.1 - doublevalue;
        teplotacidla = 50 - 10 / f21 * f22;
      } else if (doublevalue == 1291.1) {
        teplotacidla = 50;
      } else if ((doublevalue > 1291.1) & (doublevalue < 1353.4)) {
        var d21 = 62.30000000000018; //1353,4 - 1291,1
        var d22 = 1353.4 - doublevalue;
        teplotacidla = 60 - 10 / d21 * d22;
      } else if (doublevalue == 1353.4) {
        teplotacidla = 60;
      } else if ((doublevalue > 1353.4) & (doublevalue < 1417.2)) {
        var a11 = 63.799999999999955; // 1417.2 - 1353,4
        var a12 = 1417.2 - doublevalue;
        teplotacidla = 70 - 10 / a11 * a12;
      } else if (doublevalue == 1417.2) {
        teplotacidla = 70;
      } else if ((doublevalue > 1417.2) & (doublevalue < 1482.5)) {
        var b21 = 65.29999999999995; // 1482,5 - 1417,2
        var b22 = 1482.5 - doublevalue;
        teplotacidla = 80 - 10 / b21 * b22;
      } else if (doublevalue == 1482.5) {
        teplotacidla = 80;
      } else if ((doublevalue > 1482.5) & (doublevalue < 1549.3)) {
        var c21 = 66.79999999999995; // 1549.3 - 1482,5
        var c22 = 1549.3 - doublevalue;
        teplotacidla = 90 - 10 / c21 * c22;
      } else if (doublevalue == 1549.3) {
        teplotacidla = 90;
      } else if ((doublevalue > 1549.3) & (doublevalue < 1617.8)) {
        var e21 = 68.5; // 1617.8 - 1549.3
        var e22 = 1617.8 - doublevalue;
        teplotacidla = 100 - 10 / e21 * e22;
      } else if (doublevalue == 1617.8) {
        teplotacidla = 100;
      } else if (doublevalue > 1617.8) {
        teplotacidla = 100;
      }
    }

    /// <summary>
    /// Same scheme on a much smaller scale. Breakpoints run from 92.16 at -20 through 100 at 0 to
    /// 138.51 at 100, and segment widths shrink slightly from 3.93 to 3.8 as values rise. Example:
    /// "102" falls in 100..103.9, so 10 - 10/3.9*1.9 = 10 - 4.872 = 5.128.
    /// </summary>
    private void vypocitejPt100(string text) {
      // Overwrites the shared doublevalue exactly as the other conversions do, with the same
      // culture, empty-string and null behaviour.
      doublevalue = Convert.ToDouble(text);
      // Anything under 92.16 clamps to -20.
      if (doublevalue < 92.16) {
        teplotacidla = -20;
      } else if (doublevalue == 92.16) {
        teplotacidla = -20;
      } else if ((doublevalue > 92.16) & (doublevalue < 96.09)) {
        var s21 = 3.930000000000007; // 96,09 - 92,16
        var s22 = 96.09 - doublevalue;
        // For example, 94 gives -(10 + 10/3.93*2.09) = -(10 + 5.318) = -15.318.
        teplotacidla = -1 * (10 + 10 / s21 * s22);
      } else if (doublevalue == 96.09) {
        teplotacidla = -10;
      } else if ((doublevalue > 96.09) & (doublevalue < 100)) {
        var s11 = 3.9099999999999966; // 100 - 96,09
        var s12 = 100 - doublevalue;
        // For example, 98 gives -(10/3.91*2) = -5.115.
        teplotacidla = -1 * (0 + 10 / s11 * s12);
      } else if (doublevalue == 100)
      {
        teplotacidla = 0;
      } else if ((doublevalue > 100) & (doublevalue < 103.9)) {
        var m21 = 3.9000000000000057; // 103,9 - 100
        var m22 = 103.9 - doublevalue;
        teplotacidla = 10 - 10 / m21 * m22;
      } else if (doublevalue == 103.9) {
        teplotacidla = 10;
      } else if ((doublevalue > 103.9) & (doublevalue < 107.79)) {
        var m11 = 3.8900000000000006; // 107,79 - 103,9
        var m12 = 107.79 - doublevalue;
        teplotacidla = 20 - 10 / m11 * m12;
      } else if (doublevalue == 107.79) {
        teplotacidla = 20;
      } else if ((doublevalue > 107.79) & (doublevalue < 111.67)) {
        var h21 = 3.8799999999999955; // 111,67 - 107,79
        var h22 = 111.67 - doublevalue;
        teplotacidla = 30 - 10 / h21 * h22;
      } else if (doublevalue == 111.67) {
        teplotacidla = 30;
      } else if ((doublevalue > 111.67) & (doublevalue < 115.54)) {
        var g21 = 3.8700000000000045; // 115.54 - 111.67
        var g22 = 115.54 - doublevalue;
        // For example, 113.6 gives 40 - 10/3.87*1.94 = 40 - 5.013 = 34.987.
        teplotacidla = 40 - 10 / g21 * g22;
      } else if (doublevalue == 115.54) {
        teplotacidla = 40;
      } else if ((doublevalue > 115.54) & (doublevalue < 119.4)) {
        var f21 = 3.8599999999999994; // 119.4 - 115.54
        var f22 = 119.4 - doublevalue;
        teplotacidla = 50 - 10 / f21 * f22;
      } else if (doublevalue == 119.4) {
        teplotacidla = 50;
      } else if ((doublevalue > 119.4) & (doublevalue < 123.24)) {
        var d21 = 3.839999999999989; // 123.24 - 119.4
        var d22 = 123.24 - doublevalue;
        teplotacidla = 60 - 10 / d21 * d22;
      } else if (doublevalue == 123.24) {
        teplotacidla = 60;
      } else if ((doublevalue > 123.24) & (doublevalue < 127.08)) {
        var a11 = 3.8400000000000034; // 127.08 - 123.24
        var a12 = 127.08 - doublevalue;
        teplotacidla = 70 - 10 / a11 * a12;
      } else if (doublevalue == 127.08) {
        teplotacidla = 70;
      } else if ((doublevalue > 127.08) & (doublevalue < 130.9)) {
        var b21 = 3.8200000000000074; // 130.9 - 127.08
        var b22 = 130.9 - doublevalue;
        teplotacidla = 80 - 10 / b21 * b22;
      } else if (doublevalue == 130.9) {
        teplotacidla = 80;
      } else if ((doublevalue > 130.9) & (doublevalue < 134.71)) {
        var c21 = 3.8100000000000023; // 134.71 - 130.9
        var c22 = 134.71 - doublevalue;
        teplotacidla = 90 - 10 / c21 * c22;
      } else if (doublevalue == 134.71) {
        teplotacidla = 90;
      } else if ((doublevalue > 134.71) & (doublevalue < 138.51)) {
        var e21 = 3.799999999999983; // 138.51 - 134.71
        var e22 = 138.51 - doublevalue;
        // The last interpolated segment ends at 138.51, where the result is exactly 100.
        teplotacidla = 100 - 10 / e21 * e22;
      } else if (doublevalue == 138.51) {
        teplotacidla = 100;
      } else if (doublevalue > 138.51) {
        teplotacidla = 100;
      }
    }

    /// <summary>
    /// Each breakpoint is exactly five times the matching breakpoint in vypocitejPt100: 460.8 at
    /// -20, 500 at 0, 692.55 at 100. Example: "510" lies in 500..519.5, so 10 - 10/19.5*9.5 = 10 -
    /// 4.872 = 5.128.
    /// </summary>
    private void vypocitejPt500(string text) {
      // Same parsing rules as the other conversions; the parsed number stays in doublevalue after
      // the call.
      doublevalue = Convert.ToDouble(text);
      // Anything below 460.8 clamps to -20.
      if (doublevalue < 460.8) {
        teplotacidla = -20;
      } else if (doublevalue == 460.8) {
        teplotacidla = -20;
      } else if ((doublevalue > 460.8) & (doublevalue < 480.45)) {
        var s21 = 19.649999999999977; // 480,45 - 460,8
        var s22 = 480.45 - doublevalue;
        // For example, 470 gives -(10 + 10/19.65*10.45) = -(10 + 5.318) = -15.318.
        teplotacidla = -1 * (10 + 10 / s21 * s22);
      } else if (doublevalue == 480.45) {
        teplotacidla = -10;
      } else if ((doublevalue > 480.45) & (doublevalue < 500)) {
        var s11 = 19.5; // 500 - 480.45
        var s12 = 500 - doublevalue;
        teplotacidla = -1 * (0 + 10 / s11 * s12);
      } else if (doublevalue == 500)
      {
        teplotacidla = 0;
      } else if ((doublevalue > 500) & (doublevalue < 519.5)) {
        var m21 = 19.5; // 519.5 - 500
        var m22 = 519.5 - doublevalue;
        teplotacidla = 10 - 10 / m21 * m22;
      } else if (doublevalue == 519.5) {
        teplotacidla = 10;
      } else if ((doublevalue > 519.5) & (doublevalue < 538.95)) {
        var m11 = 19.450000000000045; // 538.95 - 519.5
        var m12 = 538.95 - doublevalue;
        teplotacidla = 20 - 10 / m11 * m12;
      } else if (doublevalue == 538.95) {
        teplotacidla = 20;
      } else if ((doublevalue > 538.95) & (doublevalue < 558.35)) {
        var h21 = 19.399999999999977; // 558.35- 538.95
        var h22 = 558.35 - doublevalue;
        teplotacidla = 30 - 10 / h21 * h22;
      } else if (doublevalue == 558.35) {
        teplotacidla = 30;
      } else if ((doublevalue > 558.35) & (doublevalue < 577.7)) {
        var g21 = 19.350000000000023; // 577,7 - 558.35
        var g22 = 577.7 - doublevalue;
        teplotacidla = 40 - 10 / g21 * g22;
      } else if (doublevalue == 577.7) {
        teplotacidla = 40;
      } else if ((doublevalue > 577.7) & (doublevalue < 597)) {
        var f21 = 19.3; // 597 - 577,7
        var f22 = 597 - doublevalue;
        // For example, 587.35 gives 50 - 10/19.3*9.65 = 45.0.
        teplotacidla = 50 - 10 / f21 * f22;
      } else if (doublevalue == 597) {
        teplotacidla = 50;
      } else if ((doublevalue > 597) & (doublevalue < 616.2)) {
        var d21 = 19.200000000000045; // 616,2 - 597
        var d22 = 616.2 - doublevalue;
        teplotacidla = 60 - 10 / d21 * d22;
      } else if (doublevalue == 616.2) {
        teplotacidla = 60;
      } else if ((doublevalue > 616.2) & (doublevalue < 635.4)) {
        var a11 = 19.199999999999932; // 635,4 - 616,2
        var a12 = 635.4 - doublevalue;
        teplotacidla = 70 - 10 / a11 * a12;
      } else if (doublevalue == 635.4) {
        teplotacidla = 70;
      } else if ((doublevalue > 635.4) & (doublevalue < 654.5)) {
        var b21 = 19.100000000000023; // 654,5 - 635,4
        var b22 = 654.5 - doublevalue;
        teplotacidla = 80 - 10 / b21 * b22;
      } else if (doublevalue == 654.5) {
        teplotacidla = 80;
      } else if ((doublevalue > 654.5) & (doublevalue < 673.55)) {
        var c21 = 19.049999999999955; // 673,55 - 654,5
        var c22 = 673.55 - doublevalue;
        teplotacidla = 90 - 10 / c21 * c22;
      } else if (doublevalue == 673.55) {
        teplotacidla = 90;
      } else if ((doublevalue > 673.55) & (doublevalue < 692.55)) {
        var e21 = 19.0; // 692,55 - 673,55
        var e22 = 692.55 - doublevalue;
        // For example, 683.05 in the last segment gives 100 - 10/19*9.5 = 95.0.
        teplotacidla = 100 - 10 / e21 * e22;
      } else if (doublevalue == 692.55) {
        teplotacidla = 100;
      } else if (doublevalue > 692.55) {
        teplotacidla = 100;
      }
    }
  }
}
