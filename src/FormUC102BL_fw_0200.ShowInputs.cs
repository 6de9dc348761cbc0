/*
 * Reads the value at address 25 and shows, for each of the two digital inputs, whether it enables
 * regulation and its normal contact state, all taken from bits in the high byte.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;

//****************************** INPUTS ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        private void inputss()
        {
            // Address 25 is also read by presencemode, which uses bit 0x0001 of the same value for
            // a different purpose.
            CreateAndRegisterVariables100(25, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long bits;

            bits = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));

            // Bits 0x0100 and 0x0200 pick the regulation text for DI1 and DI2; 0x0400 and 0x0800
            // choose "Normally open", and a clear bit gives "Normally close".
            if ((bits & 0x0100) > 0) { CbInputsDI1regulationDI1.Text = "Regulation enable"; }
            else { CbInputsDI1regulationDI1.Text = "Regulation disable"; }

            if ((bits & 0x0200) > 0) { CbInputsDI1regulationDI2.Text = "Regulation enable"; }
            else { CbInputsDI1regulationDI2.Text = "Regulation disable"; }

            if ((bits & 0x0400) > 0) { CbInputsNormalStateDI1.Text = "Normally open"; }
            else { CbInputsNormalStateDI1.Text = "Normally close"; }

            if ((bits & 0x0800) > 0) { CbInputsNormalStateDI2.Text = "Normally open"; }
            else { CbInputsNormalStateDI2.Text = "Normally close"; }
        }
    }
}
