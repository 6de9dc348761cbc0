/*
 * Declares instance state for the form: a Modbus update driver, an updater item, Int64
 * communication variables (an array and a single one), runtime value attributes, and several
 * integer, long and string fields.
 */
using System;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormUI_fw_0204
    {
        private ModbusUpdateDriver mDriver;
        private UpdaterItem mStatusItem;
        private long longvalue;
        private Int64CommunicationVariable[] m100Variables;
        private RuntimeValueAttributes attributes;
        private int br;
        private Int64CommunicationVariable mStatus;
        private int channel;
        private int realadresamoduluUI;
        /// <summary>
        /// cassec and casmin are public, so code outside the class can read and set them.
        /// </summary>
        public string cassec;
        public string casmin;
        int den;
        private FormTransferChannel frmTransfer;
        private long longvalue3;
        private long longvalue2;
        private long longvalue4;
        private int readadresamoduluUI;
        int bordersize;
    }
}
