using ESG.RcWare.SCADA.Runtime.Shared.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Xml.Serialization;
using ESG.RcWare.SCADA.Runtime;
using System.Resources;

//****************************** SERIALPORT ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        /// <summary>
        /// Reads register 4. Mark is tested after Even, so Mark wins if both bits are set. "None"
        /// needs both parity bits clear. Stop bits depend on 0x0002 alone.
        /// </summary>
        private void serialport()
        {
            CreateAndRegisterVariables100(4, 1);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;
            long bits;

            bits = (((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));
            if ((bits & 0x0001) > 0) { CbSerialPortSettingsParity.Text = "Even"; }
            if ((bits & 0x0010) > 0) { CbSerialPortSettingsParity.Text = "Mark"; }
            if ((bits & 0x11) == 0) { CbSerialPortSettingsParity.Text = "None"; }

            if ((bits & 0x0002) > 0) { CbSerialPortSettingsStopBits.Text = "Two"; }
            if ((bits & 0x0002) == 0) { CbSerialPortSettingsStopBits.Text = "One"; }
        }
    }
}
