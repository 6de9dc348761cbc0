using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0332_fw_0201
    {

        private void readBacklight()
        {
            // Register 0x8e has bits 0 to 3 for mode, LCD, knob and afterglow; each selects combo
            // index 1 when set and index 0 when clear.
            this.CreateAndRegisterVariables(0x8e);
            this.mDriver.UpdateItem(this.mStatusItem);
            long num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            if ((num & 1L) > 0L)
            {
                this.Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Mode.SelectedIndex = 0;
            }
            if ((num & 2L) > 0L)
            {
                this.Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((num & 4L) > 0L)
            {
                this.Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((num & 8L) > 0L)
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                this.Cb_Backlight_Afterglow.SelectedIndex = 0;
            }
            this.CreateAndRegisterVariables(0x8f);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            // Registers 0x8f to 0x91 each pack two byte-sized values, the low byte first and then
            // the high byte.
            double lcdIntensity = Convert.ToDouble(num & 0xFFL);
            this.Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lcdIntensity);
            lcdIntensity = Convert.ToDouble((num & 0xFF00L) >> 8);
            this.Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", lcdIntensity);
            this.CreateAndRegisterVariables(0x90);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            double knobIntensity = Convert.ToDouble(num & 0xFFL);
            this.Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", knobIntensity);
            knobIntensity = Convert.ToDouble((num & 0xFF00L) >> 8);
            this.Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", knobIntensity);
            this.CreateAndRegisterVariables(0x91);
            this.mDriver.UpdateItem(this.mStatusItem);
            num = ((CommunicationVariable)this.mStatus).GetInt64(0, out this.attributes, ValueTransformation.ReadValue);
            double afterglow = Convert.ToDouble(num & 0xFFL);
            this.Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", afterglow);
            afterglow = Convert.ToDouble((num & 0xFF00L) >> 8);
            this.Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", afterglow);
            // This method sets allowwrite to true on exit even though it does not clear it on
            // entry; the caller for this tab does not touch the flag.
            allowwrite = true;
        }
    }
}
