namespace Caldelio
{
    partial class Form_id_F021_fw_0113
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
        private ESG.RcWare.SCADA.Runtime.Shared.Data.Int64CommunicationVariable mStatus;
        private int readadresamoduluFC010;
        private ushort ushortvalue;
        private long value;
        private string valuemaxreltempcorr;
        private string valueminreltempcorr;
    }
}
