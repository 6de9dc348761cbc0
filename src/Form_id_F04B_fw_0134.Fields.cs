namespace Caldelio
{
    partial class Form_id_F04B_fw_0134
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
        private long longvalue;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        private int readadresamoduluUC220;
        private int realadresamoduluUC220;
        private short shortvalue;
        private string translate;
        private ushort ushortvalue;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;
    }
}
