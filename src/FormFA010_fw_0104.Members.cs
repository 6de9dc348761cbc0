/*
 * Holds the state of the FA010 settings form for firmware 104 and builds the form. The constructor
 * copies the current channel, keeps the transfer form, builds the controls and then opens the
 * channel and Modbus driver. The reader methods fill m100Variables or mStatus one register window
 * at a time, and mDriver refreshes them through mStatusItem.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFA010_fw_0104
    {
        /// <summary>
        /// Offset of the controller registers on the FA010 bus map against the FC010 register
        /// numbers the code writes (N + FA_MB_OFFSET); the module id, firmware and command
        /// registers carry none.
        /// </summary>
        private const int FA_MB_OFFSET = 0;
        private int frq;
        private int rfpwr;
        /// <summary>
        /// Holds only the value 104.
        /// </summary>
        private System.Collections.Generic.List<int> fwlist = new System.Collections.Generic.List<int>() { 104 };
        private bool allowwrite;
        private RuntimeValueAttributes attributes;
        private int br;
        private string casmin;
        private string cassec;
        private int channel;
        private int den;
        private FormTransferChannel frmTransfer;
        private string lastvalue;
        /// <summary>
        /// Indexed by position within the register window registered last, so index 0 means a
        /// different register after each new registration.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        private ModbusUpdateDriver mDriver;
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;
        private int readadresamoduluFA010;
        private int realadresamoduluFA010;
        private System.IO.Ports.SerialPort serialPort1;
        private long value;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;

        public FormFA010_fw_0104(FormTransferChannel frmTransfer)
        {
            // Taken from the static FormTransferChannel.kanal, not from the frmTransfer instance
            // passed in.
            channel = FormTransferChannel.kanal;
            this.frmTransfer = frmTransfer;
            InitializeComponent();
            // Runs last, after the controls exist.
            CreateAndOpenChannelAndDriver();
        }
    }
}
