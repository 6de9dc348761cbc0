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
        /// <summary>
        /// Each channel has its own value label, unit label, hex label, range box and name label.
        /// Keep all eight of every set in step when adding or renaming a channel.
        /// </summary>
        private int channel;
        private int br;
        private int realadresamodulu500;
        private int readadresamodulu500;
        /// <summary>
        /// The full name is required because System.Threading is also imported and has its own
        /// Timer, so a bare Timer would not compile. This timer raises Tick on the UI thread, so
        /// its handler can update labels directly.
        /// </summary>
        /// <summary>
        /// Range check boxes, one per input range.
        /// </summary>
        private int bordersize;
        private long longvalue;
        private long uptime;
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
