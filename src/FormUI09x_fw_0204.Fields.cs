/*
 * Declares the state shared by the partial form: a Modbus update driver, one updater item and one
 * Int64 communication variable that every register read passes through, a flag the readers set
 * once the form is filled, and scratch fields for decoded values.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI09x_fw_0204
    {
        private ModbusUpdateDriver mDriver;
        private UpdaterItem mStatusItem;
        private Int64CommunicationVariable mStatus;
        private Int64CommunicationVariable[] m100Variables;
        private bool allowwrite;
        private long longvalue;
        private int channel;
        private int realadresamoduluUI;
        private long uptime;
        private int br;
        private FormTransferChannel frmTransfer;
        private RuntimeValueAttributes attributes;
        private int readadresamoduluUI;
        private long longvalue1;
        private long longvalue2;
        private long longvalue3;
        private long longvalue4;
    }
}
