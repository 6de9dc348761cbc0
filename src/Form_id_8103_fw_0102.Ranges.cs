using System;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class Form_id_8103_fw_0102
    {
        private void readnastaveni()
        {
            allowwrite = false;
            readbaudrate();
            ReadAIRange();
            allowwrite = true;
        }

        /// <summary>
        /// Shows the range of each analog input as the calibration writes it: four bits per input,
        /// AI1 to AI8 in registers 6 and 7, AI9 to AI16 in registers 8 and 9 (2 = 0-10 V,
        /// 3 = 0-1600 Ohm, 4 = 0-20 mA, 5 = 0-5000 Ohm).
        /// </summary>
        private void ReadAIRange()
        {
            string[] names = { "", "", "0-10 V", "0-1600 Ohm", "0-20 mA", "0-5000 Ohm" };
            for (int register = 6; register <= 9; register++)
            {
                CreateAndRegisterVariables100(register, 1);
                mDriver.UpdateItem(mStatusItem);
                long ranges = m100Variables[0].GetInt64(ValueSelection.ValueVariable, out attributes);
                for (int i = 0; i < 4; i++)
                {
                    long code = (ranges >> (4 * i)) & 0xF;
                    string text = code < names.Length && names[code] != "" ? names[code] : String.Format("{0:X}", code);
                    TbInfo.AppendText("AI" + ((register - 6) * 4 + i + 1) + ": " + text + "\r\n");
                }
            }
        }
    }
}
