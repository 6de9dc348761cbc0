namespace Caldelio
{
    using System.ComponentModel;
    using System.IO.Ports;
    using System.Threading;
    using System.Windows.Forms;
    using ESG.Graphs.Implementation;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

    public partial class Form500 : Form
    {
        private bool allowwrite;
        private GroupBox GbAnalogInputs;
        private ToolTip toolTip1;
        /// <summary>
        /// Each channel has its own value label, unit label, hex label, range box and name label.
        /// Keep all eight of every set in step when adding or renaming a channel.
        /// </summary>
        private Label AnalogInputsValue1;
        private Label AnalogInputsUnit8;
        private Label AnalogInputsUnit7;
        private Label AnalogInputsValue8;
        private Label AnalogInputsValue7;
        private Label AnalogInputsValue6;
        private Label AnalogInputsUnit6;
        private Label AnalogInputsUnit5;
        private Label AnalogInputsUnit4;
        private Label AnalogInputsValue5;
        private Label AnalogInputsUnit3;
        private Label AnalogInputsUnit2;
        private Label AnalogInputsValue4;
        private Label AnalogInputsUnit1;
        private Label AnalogInputsValue3;
        private Label AnalogInputsValue2;
        private GroupBox GbInitialization;
        private TextBox TbInfo;
        private Button BtInitialization;
        private GroupBox GbAnalogInputsHex;
        private ComboBox CbRangeAI1;
        private ComboBox CbRangeAI8;
        private ComboBox CbRangeAI2;
        private ComboBox CbRangeAI3;
        private ComboBox CbRangeAI4;
        private ComboBox CbRangeAI5;
        private ComboBox CbRangeAI6;
        private ComboBox CbRangeAI7;
        private Label LbAnalogInputsHexAI1;
        private Label LbAnalogInputsHexAI2;
        private Label LbAnalogInputsHexAI3;
        private Label LbAnalogInputsHexAI4;
        private Label LbAnalogInputsHexAI5;
        private Label LbAnalogInputsHexAI6;
        private Label LbAnalogInputsHexAI8;
        private Label LbAnalogInputsHexAI7;
        private int channel;
        private int br;
        private SerialPort CalibratorSerialPort;
        private int realadresamodulu500;
        private int readadresamodulu500;
        /// <summary>
        /// The full name is required because System.Threading is also imported and has its own
        /// Timer, so a bare Timer would not compile. This timer raises Tick on the UI thread, so
        /// its handler can update labels directly.
        /// </summary>
        private System.Windows.Forms.Timer ReadingTimer;
        /// <summary>
        /// Range check boxes, one per input range.
        /// </summary>
        private CheckBox ChBRange05_05V;
        private CheckBox ChBRange1_1V;
        private CheckBox ChBRange5_5V;
        private CheckBox ChBRange10_10V;
        private CheckBox ChBRange20_20mA;
        private CheckBox ChBRange015_015V;
        private int bordersize;
        private GroupBox groupBox4;
        private Button BtWriteAllToEeprom;
        private Label LbModul;
        private Label LbAddress;
        private Label LbFirmware;
        private Label LbBaudrate;
        private Label LbNewAddress;
        private ComboBox CbBaudrate;
        private ComboBox CbNewAddress;
        private long longvalue;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private Label LbAnalogInputsAI1;
        private Label LbAnalogInputsAI8;
        private Label LbAnalogInputsAI7;
        private Label LbAnalogInputsAI4;
        private Label LbAnalogInputsAI6;
        private Label LbAnalogInputsAI3;
        private Label LbAnalogInputsAI5;
        private Label LbAnalogInputsAI2;
        private GroupBox GbRange;
        private Label LbRangeAI8;
        private Label LbRangeAI7;
        private Label LbRangeAI4;
        private Label LbRangeAI6;
        private Label LbRangeAI3;
        private Label LbRangeAI5;
        private Label LbRangeAI2;
        private Label LbRangeAI1;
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
        private Label label6;
        private Label LbAnalogInput4;
        private Label label5;
        private Label LbAnalogInput3;
        private Label label2;
        private Label LbAnalogInput2;
        private Label label1;
        private Label LbAnalogInput1;
        private TextBox TbFirmwareHex;
        private TextBox TbAddress;
        private TextBox TbModulHexa;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private PictureBox PbMinSize;
        private PictureBox PbMaxSize;
        private long uptime;
        private ToolStripStatusLabel toolStripStatusEEPROMWRITE;
        private ToolStripStatusLabel toolStripStatusUPTIME;
        private string lastvalue;
        /// <summary>
        /// Communication objects for the field bus. They are held as fields so they live as long as
        /// the form.
        /// </summary>
        private Int64CommunicationVariable mStatus;
        private Int64CommunicationVariable[] m100Variables;
        private UpdaterItem mStatusItem;
        private FormTransferChannel frmTransfer;
        private ModbusUpdateDriver mDriver;
        private RuntimeValueAttributes attributes;
        private string vysledek;

        /// <summary>
        /// Three sets of eight per-channel doubles, one field for each channel.
        /// </summary>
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

        private double q1;
        private double q2;
        private double q3;
        private double q4;
        private double q5;
        private double q6;
        private double q7;
        private double q8;

        /// <summary>
        /// Designer-owned container. Components added to it are disposed together when the form is
        /// disposed.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Runs with disposing true from Dispose() and false from the finalizer; only the first may
        /// touch managed objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is created only when the form holds components that need it, so it can
            // be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class must always run, on both paths, so the form's handle and child
            // controls are released.
            base.Dispose(disposing);
        }
    }
}
