/*
 * Reads the device's temperature setpoints and limits and shows each one as text with two decimals
 * in the temperature page's boxes. Each value is taken raw, narrowed to a signed 16-bit number and
 * divided by 100. The minimum relative correction is the exception: it is divided by -100, which
 * flips its sign. The displayed minimum and maximum relative corrections are also kept as the same
 * strings in valueminreltempcorr and valuemaxreltempcorr.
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


//****************************** TEMPERATURE ***********************************************

namespace Caldelio
{
    public partial class FormUC102BL_fw_0200 : Form
    {
        /// <summary>
        /// Reads two blocks: 9 registers from 11 and 7 from 32. m100Variables is indexed from the
        /// block start, so index 3 is register 14. Each block needs mDriver.UpdateItem before it is
        /// read, because the second block replaces the first.
        /// </summary>
        private void temperature()
        {
            // Registers 12 and 13, at indexes 1 and 2, are fetched with this block but not
            // displayed.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attr;

            long longvol;
            double douvol;

            // The Int16 cast sign-extends, so raw 0xFF9C (-100) shows -1.00. The text boxes carry
            // no unit.
            longvol = (Int16)(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));
            // Example: raw 2150 gives 21.5, shown as 21.50. The {0:F2} format rounds to two places
            // and uses the current culture's decimal separator.
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_SetTempCorrection.Text = String.Format("{0:F2}", douvol);

            // Indexes 3 to 8 map in order to registers 14 to 19.
            longvol = (Int16)(((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_SetDayHeatingTemp.Text = String.Format("{0:F2}", douvol);

            longvol = (Int16)(((CommunicationVariable)m100Variables[4]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_SetNightHeatingTemp.Text = String.Format("{0:F2}", douvol);

            longvol = (Int16)(((CommunicationVariable)m100Variables[5]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_SetDepressionHeatingTemp.Text = String.Format("{0:F2}", douvol);

            longvol = (Int16)(((CommunicationVariable)m100Variables[6]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_SetDayCoolingTemp.Text = String.Format("{0:F2}", douvol);

            longvol = (Int16)(((CommunicationVariable)m100Variables[7]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_SetNightCoolingTemp.Text = String.Format("{0:F2}", douvol);

            longvol = (Int16)(((CommunicationVariable)m100Variables[8]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_SetDepressionCoolingTemp.Text = String.Format("{0:F2}", douvol);



            CreateAndRegisterVariables100(32, 7);
            mDriver.UpdateItem(mStatusItem);

            longvol = (Int16)(((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Raw, out attr));
            //minreltempcorr
            douvol = Convert.ToDouble(longvol) / -100;
            Tb_Temperature_MinRelativeTempCorrection.Text = String.Format("{0:F2}", douvol);
            // The kept value is the formatted text, not a number. It carries the two-decimal
            // rounding and the culture's separator.
            valueminreltempcorr = Tb_Temperature_MinRelativeTempCorrection.Text;

            longvol = (Int16)(((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Raw, out attr));
            //maxreltempcorr
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_MaxRelativeTempCorrection.Text = String.Format("{0:F2}", douvol);
            // The displayed maximum is likewise kept as text in valuemaxreltempcorr.
            valuemaxreltempcorr = Tb_Temperature_MaxRelativeTempCorrection.Text;

            // Indexes 4 to 6 of this block are read from the bus but not shown.
            longvol = (Int16)(((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            // Registers 34 and 35, at indexes 2 and 3, follow the plain divide-by-100 rule. Raw
            // 500 shows 5.00.
            Tb_Temperature_MinUserSettingsTemp.Text = String.Format("{0:F2}", douvol);

            longvol = (Int16)(((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Raw, out attr));
            douvol = Convert.ToDouble(longvol) / 100;
            Tb_Temperature_MaxUserSettingsTemp.Text = String.Format("{0:F2}", douvol);
        }
    }
}
