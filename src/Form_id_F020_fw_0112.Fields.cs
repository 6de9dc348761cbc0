namespace Caldelio
{
    partial class Form_id_F020_fw_0112
    {
        private bool allowwrite;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
        private int br;
        private string casmin;
        private string cassec;
        private int channel;
        private int den;
        private FormTransferChannel frmTransfer;
        private string lastvalue;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        private int readadresamoduluFC010;
        private int realadresamoduluFC010;
        private long value;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;
    }
}
