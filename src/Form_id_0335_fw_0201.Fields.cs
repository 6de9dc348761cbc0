namespace Caldelio
{
    partial class Form_id_0335_fw_0201
    {
        private static bool allowwrite;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
        private int br;
        private string casmin;
        private string cassec;
        private int channel;
        private FormTransferChannel frmTransfer;
        private string lastvalue;
        private long longvalue;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        private int readadresamoduluUC200;
        private int realadresamoduluUC200;
        private short shortvalue;
        private long uptime;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;
    }
}
