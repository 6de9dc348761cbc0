/*
 * Declares the form's shared state: the Modbus driver, the single updater item and status variable
 * that every register read goes through, scratch values, and a ulong overload of SetMaskValue that
 * forwards to the Int64 form.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI09x
    {
        private bool allowwrite;
        public string lastvalue;
        private ushort shortvalue;
        private UpdaterItem mStatusItem;
        private ModbusUpdateDriver mDriver;
        private Int64CommunicationVariable mStatus;
        private Int64CommunicationVariable[] m100Variables;
        private RuntimeValueAttributes attributes;
        private long longvalue;

        // Takes a set value given as ulong.
        void SetMaskValue(Int64 mask, UInt64 setvalue, int adress)
        {
            // In the default unchecked context the cast keeps all 64 bits, so a value above
            // Int64.MaxValue arrives negative; UInt64.MaxValue, for example, becomes -1.
            SetMaskValue(mask, (Int64)setvalue, adress);
        }
        private int channel;
        private int realadresamoduluUI;
        private int br;
        private FormTransferChannel frmTransfer;
        private long uptime;
        private long longvalue1;
        private long longvalue2;
        private long longvalue3;
        private long longvalue4;
        private int readadresamoduluUI;
    }
}
