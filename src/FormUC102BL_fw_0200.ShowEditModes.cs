/*
 * Reads one permission register from the device and shows it on the ten edit-mode check boxes, one
 * bit per box. The steps run in a fixed order: the register block is set up, the driver updates
 * the status item, and only then is the raw value read from index 0 of m100Variables. Reading
 * before the update would test a value that was not just fetched.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;

//****************************** ALLOWED OPERATIONS & MODES ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        /// <summary>
        /// Every box is written both ways, so a box left checked by an earlier call is cleared once
        /// its bit drops, and a raw value of 0 clears all ten.
        /// </summary>
        private void allowedoperationsmodes()
        {
            // Register 44 holds one permission bit per editable item, from 0x0001 to 0x0400.
            CreateAndRegisterVariables100(44, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long bits;

            // The whole raw reading is kept as a long, and only its low bits are tested below. Any
            // bit above 0x0400 is ignored.
            bits = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));
            // Example: raw 0x0403 checks TempCorrection, DayTemp and TimeProgram, and unchecks the
            // other seven boxes.
            if ((bits & 0x0001) > 0) { Chb_EditModes_TempCorrection.Checked = true; }
            else { Chb_EditModes_TempCorrection.Checked = false; }

            if ((bits & 0x0002) > 0) { Chb_EditModes_DayTemp.Checked = true; }
            else { Chb_EditModes_DayTemp.Checked = false; }

            if ((bits & 0x0004) > 0) { Chb_EditModes_NightTemp.Checked = true; }
            else { Chb_EditModes_NightTemp.Checked = false; }

            if ((bits & 0x0008) > 0) { Chb_EditModes_DepressTemp.Checked = true; }
            else { Chb_EditModes_DepressTemp.Checked = false; }

            if ((bits & 0x0010) > 0) { Chb_EditModes_CoolingDayTemp.Checked = true; }
            else { Chb_EditModes_CoolingDayTemp.Checked = false; }

            if ((bits & 0x0020) > 0) { Chb_EditModes_CoolingNightTemp.Checked = true; }
            else { Chb_EditModes_CoolingNightTemp.Checked = false; }

            if ((bits & 0x0040) > 0) { Chb_EditModes_CoolingDepressTemp.Checked = true; }
            else { Chb_EditModes_CoolingDepressTemp.Checked = false; }

            if ((bits & 0x0080) > 0) { Chb_EditModes_Time.Checked = true; }
            else { Chb_EditModes_Time.Checked = false; }

            if ((bits & 0x0100) > 0) { Chb_EditModes_PresenceMode.Checked = true; }
            else { Chb_EditModes_PresenceMode.Checked = false; }

            // Bit 0x0200 is skipped; it maps to no check box here.
            if ((bits & 0x0400) > 0) { Chb_EditModes_TimeProgram.Checked = true; }
            else { Chb_EditModes_TimeProgram.Checked = false; }
        }
    }
}
