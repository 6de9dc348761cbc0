/*
 * Reads two variables set up from address 9 and shows the manual override flags as checkboxes and
 * the override heat and cool amounts as numbers.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;



//****************************** OUTPUTS ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        private void outputs()
        {
            CreateAndRegisterVariables100(9, 2);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long longvol;

            longvol = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));
            // In the first value, bits 0x0002, 0x0004 and 0x0020 tick the over-heat, over-cool and
            // change-over boxes; other bits are ignored.
            if ((longvol & 0x0002) > 0) { ChbManualOverheat.Checked = true; }
            else { ChbManualOverheat.Checked = false; }
            if ((longvol & 0x0004) > 0) { ChbManualOverCool.Checked = true; }
            else { ChbManualOverCool.Checked = false; }
            if ((longvol & 0x0020) > 0) { ChbManualChangeOver.Checked = true; }
            else { ChbManualChangeOver.Checked = false; }



            longvol = (((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out attr));
            // The second value packs two unsigned bytes, heat low and cool high: 0x1E32 shows 50
            // and 30. Unlike the PID bytes in the timer, no sbyte cast is applied, so no value
            // comes out negative.
            Tb_Outputs_ManualOverHeat_Value.Text = Convert.ToString((longvol & 0x00FF));
            Tb_Outputs_ManualOverCool_Value.Text = Convert.ToString((longvol & 0xFF00) >> 8);

        }
    }
}
