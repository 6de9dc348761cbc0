using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class Form_id_0331_fw_0201
    {

        private void regulatorsett()
        {
            // This registers four variables starting at address 25 and refreshes them through the
            // driver before any index is read. Indices 0–3 map to addresses 25–28.
            CreateAndRegisterVariables100(25, 4);
            mDriver.UpdateItem(mStatusItem);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            Int64 value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // In this mode word, bit 0 selects residential over hotel presence mode. Bit 1 selects
            // absolute over relative temperature correction.
            if ((value & 0x1) > 0)
            {
                RbPmResidential.Checked = true;
            }
            else
            {
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;
            }
            if ((value & 0x2) > 0)
            {
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            }
            else
            {
                RbTcRelative.Checked = true;
            }

          
            // Bit 4 turns on valve exercise.
            if ((value & 0x10) > 0)
            {
                Rb_ControllerSettings_ValveExcercise_ON.Checked = true;
            }
            else
            {
                RbValveExcerciseOff.Checked = true;
            }

            // The check box follows bit 5.
            if ((value & 32) > 0)
            {
                Chb_ControllerSettings_Valvepolarity_NO.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            }

            // Bit 6 enables reset of temperature correction. Bit 7 selects the regulation type.
            if ((value & 64) > 0)
            {
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            }
            else
            {
                ResetTempCorrectionDisable.Checked = true;
            }

            if ((value & 128) > 0)
            {
                Chb_ControllerSettings_RegulationType_PI.Checked = true;
            }
            else
            {
                RegulationTypePI.Checked = true;
            }

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[1]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            // The P band is stored in tenths. For example, 25 is shown as 2.5.
            double dvalue = Convert.ToDouble(value) / 10;
            Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", dvalue);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", value);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[3]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            // In this word, bit 4 is heat only, bit 5 is cool only, and bit 7 selects the external
            // over the internal regulation sensor.
            if ((value & 0x10) > 0)
            {
                Chb_ControllerSettings_HeatOnly_Enable.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_HeatOnly_Disable.Checked = true;
            }

            if ((value & 0x20) > 0)
            {
                Chb_ControllerSettings_CoolOnly_Enable.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_CoolOnly_Disable.Checked = true;
            }
             
            if ((value & 0x80) > 0)
            {
                Chb_ControllerSettings_regulationtemp_External.Checked = true;
            }
            else
            {
                Chb_ControllerSettings_regulationtemp_Internal.Checked = true;
            }

            // Re-registering replaces the block that m100Variables holds. From here on, index 0
            // refers to address 36, not 25. The update must follow so the new block is read before
            // use.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[0]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            // The cast to Int16 sign-extends the 16-bit register, so the correction can be
            // negative. For example, 0xFFCE becomes -50 and is shown as -0.50.
            Int64 parvalue = (Int16)value;
            // The register holds hundredths of a degree. For example, 125 is shown as 1.25.
            double fvalue = Convert.ToDouble(parvalue) / 100;
            Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", fvalue);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[2]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            
            // The low byte holds a step in hundredths and the high byte holds a whole-number step.
            // For example, 0x0A32 gives 50 → 0.50 and 10.
            int parsv = (Byte)(value & 0xff);
            Double tempvard = Convert.ToDouble(parsv) / 100;
            Tb_ControllerSettings_TempStep.Text = string.Format("{0:F2}", tempvard);

            int parstv = (Byte)((value & 0xff00) >> 8);
            Double tempvart = Convert.ToDouble(parstv);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", tempvart);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[4]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));

            // All four display boxes are cleared first so that a flag that is off in this read
            // does not stay checked from an earlier one.
            Chb_ControllerSettings_Showmode_Temp.Checked = false;
            Chb_ControllerSettings_Showmode_OutTemp.Checked = false;
            Chb_ControllerSettings_Showmode_Time.Checked = false;
            Chb_ControllerSettings_Showmode_Rh.Checked = false;
            // Bits 0–3 select which values the display shows, one box per bit.
            if ((value & 0x1) > 0)
            {
                Chb_ControllerSettings_Showmode_Temp.Checked = true;
            }
            if ((value & 0x2) > 0)
            {
                Chb_ControllerSettings_Showmode_OutTemp.Checked = true;
            }
            if ((value & 0x4) > 0)
            {
                Chb_ControllerSettings_Showmode_Time.Checked = true;
            }
            if ((value & 0x8) > 0)
            {
                Chb_ControllerSettings_Showmode_Rh.Checked = true;
            }



            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[5]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));

            // The low byte is in tenths and is shown with one decimal. For example, 25 becomes
            // 2.5.
            int parsh = (Byte)(value & 0xff);
            Double tempvarsh = Convert.ToDouble(parsh) / 10;
            Tb_ControllerSettings_Showtime.Text = string.Format("{0:F1}", tempvarsh);

            // The high byte of the same register is shown unscaled.
            int parprt = (Byte)((value & 0xff00) >> 8);
            Double tempvarprt = Convert.ToDouble(parprt);
            Tb_ControllerSettings_EditReturnTime.Text = string.Format("{0:F0}", tempvarprt);

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[6]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));
            // Only the low byte is checked. Values 0 and 1 set the text, and any other value
            // leaves the previous text in the box.
            if ((value & 0xff) == 0)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "None";
            }
            if ((value & 0xff) == 1)
            {
                Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            }

            value = ((ESG.RcWare.SCADA.Runtime.Shared.Data.CommunicationVariable)m100Variables[7]).GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.CurrentVariableValue, out attributes, (ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ScadaScreenTransformation | ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.ModbusDataTransformation));

            // Both push times are in tenths of a unit, one per byte. For example, 0x1E0F gives 1.5
            // from the low byte and 3.0 from the high byte.
            int lpl = (Byte)(value & 0xff);
            Double l_pl = Convert.ToDouble(lpl) / 10;
            Tb_ControllerSettings_TbLongPushTime.Text = string.Format("{0:F1}", l_pl);

            int spl = (Byte)((value & 0xff00) >> 8);
            Double s_pl = Convert.ToDouble(spl) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = string.Format("{0:F1}", s_pl);
        }
    }
}
