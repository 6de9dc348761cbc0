namespace Caldelio
{
    partial class Form_id_F04F_fw_0106
    {
        private ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
        private int br;
        private string casmin;
        private string cassec;
        private int channel;
        private int den;
        private FormTransferChannel frmTransfer;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable[] m100Variables;
        private ESG.RcWare.SCADA.Runtime.Drivers.Modbus.ModbusUpdateDriver mDriver;
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private ESG.RcWare.SCADA.Runtime.Shared.DataUpdating.UpdaterItem mStatusItem;
        private int readadresamodulu;
        private int realadresamodulu;
        private ushort shortvalue;
        private long value;
    }
}
