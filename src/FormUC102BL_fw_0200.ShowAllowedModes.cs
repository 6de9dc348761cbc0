/*
 * Reads the allowed-modes value at address 45 and mirrors its bits onto the presence-mode
 * checkboxes. The first three bits each drive a pair of equivalent boxes, and the next two drive
 * one box each.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;


//****************************** ALLOWED MODES ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        private void allowedmodes()
        {
            // The variable is set up for address 45 and the status item is refreshed through
            // mDriver before m100Variables[0] is read raw.
            CreateAndRegisterVariables100(45, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long bits;

            bits = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));

            // Bit 0x0001 ticks Comfort and Day together, 0x0002 Night and Precomfort, and 0x0004
            // Depression and Economy; every box is set in both branches, so old ticks never
            // linger.
            if ((bits & 0x0001) > 0)
            { Chb_PresenceMode_Allowed_Comfort.Checked = true; Chb_PresenceMode_Allowed_Day.Checked = true; }
            else { Chb_PresenceMode_Allowed_Comfort.Checked = false; Chb_PresenceMode_Allowed_Day.Checked = false; }

            if ((bits & 0x0002) > 0)
            { Chb_PresenceMode_Allowed_Night.Checked = true; Chb_PresenceMode_Allowed_Precomfort.Checked = true; }
            else { Chb_PresenceMode_Allowed_Night.Checked = false; Chb_PresenceMode_Allowed_Precomfort.Checked = false; }

            if ((bits & 0x0004) > 0)
            { Chb_PresenceMode_Allowed_Depression.Checked = true; Chb_PresenceMode_Allowed_Economy.Checked = true; }
            else { Chb_PresenceMode_Allowed_Depression.Checked = false; Chb_PresenceMode_Allowed_Economy.Checked = false; }

            // Bits 0x0008 and 0x0010 each drive a single box, Auto and Party; higher bits are
            // ignored.
            if ((bits & 0x0008) > 0)
            { Chb_PresenceMode_Allowed_Auto.Checked = true; }
            else { Chb_PresenceMode_Allowed_Auto.Checked = false; }

            if ((bits & 0x0010) > 0)
            { Chb_PresenceMode_Allowed_Party.Checked = true; }
            else { Chb_PresenceMode_Allowed_Party.Checked = false; }
        }
    }
}
