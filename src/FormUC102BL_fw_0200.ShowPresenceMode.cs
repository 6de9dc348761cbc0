/*
 * Reads bit 0x0001 at address 25 and enables one group box of each pair, 10 or 9 and 13 or 12,
 * while disabling its partner.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;


//****************************** PRESENCE MODE ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        private void presencemode()
        {
            // allowwrite is saved and cleared so handlers guarded by it do not write while the
            // controls change; the saved value, not simply true, is put back at the end.
            bool previousAllowWrite = allowwrite;
            allowwrite = false;

            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long bits;

            bits = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));
            // A set bit enables groupBox10 and groupBox13, and a clear bit enables groupBox9 and
            // groupBox12, so exactly one box of each pair is usable.
            if ((bits & 0x0001) > 0)
            {
                groupBox10.Enabled = true;
                groupBox9.Enabled = false;
                groupBox13.Enabled = true;
                groupBox12.Enabled = false;
            }
            else
            {
                groupBox9.Enabled = true;
                groupBox10.Enabled = false;
                groupBox12.Enabled = true;
                groupBox13.Enabled = false;
            }

            allowwrite = previousAllowWrite;
        }
    }
}
