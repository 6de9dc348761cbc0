/*
 * Handles the time schedule menu action for a UC200BL module: it reads the module's schedule
 * registers over Modbus, then its heating and cooling comfort setpoints, and opens the time
 * program editor with that data. Each block of registers is read the same way:
 * CreateAndRegisterVariables100 sets up the start address and count, mDriver.UpdateItem is run on
 * mStatusItem, and the values are then copied out of m100Variables. Schedule values go into the
 * static SCHEDULE array, and sortprogram is run on it while the form is still locked. The results,
 * the driver and the module address are then handed to static fields of Grafy.FormTimeprogram
 * before that form is created and shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;



namespace Caldelio
{
    public partial class FormUC200BL_fw_0200 : Form 
    {
        #region variables SPEC

        /// <summary>
        /// Reused for every register block, so each read must finish copying its values before the
        /// next CreateAndRegisterVariables100 call.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;  //for write and read registers

        private UpdaterItem mStatusItem;
        ModbusUpdateDriver mDriver;

        int realadresamoduluUC200;
        #endregion variables SPEC

        /// <summary>
        /// Static, so every instance of this form shares one buffer, and it is handed to the child
        /// form by reference.
        /// </summary>
        public static Int64[] SCHEDULE = new Int64[2000];//2000 pro odpovidajici adresaci v grafickych editorech

        #region timeprogram fw_0200 UC200BL

        /// <summary>
        /// The schedule is read in four blocks of 24, 24, 24 and 12 registers, starting at
        /// addresses 53, 77, 101 and 125, which covers registers 53 to 136.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks this form only while SCHEDULE is being filled and sorted; the lock is released
            // before the setpoints are read.
            System.Threading.Monitor.Enter(this);
            RuntimeValueAttributes runtimeValueAttributesR;

            CreateAndRegisterVariables100(((Convert.ToInt32(53))), (24));
            this.mDriver.UpdateItem(this.mStatusItem);
            for (int j = 0; j < 24; j++)
            {
                // The SCHEDULE index is the register address plus one: register 53 with j = 0 goes
                // to SCHEDULE[54], and register 76 with j = 23 goes to SCHEDULE[77].
                SCHEDULE[54 + j] = m100Variables[j].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesR, ValueTransformation.Value);
            }

            CreateAndRegisterVariables100(((Convert.ToInt32(77))), (24));
            this.mDriver.UpdateItem(this.mStatusItem);
            for (int j = 0; j < 24; j++)
            {
                SCHEDULE[78 + j] = m100Variables[j].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesR, ValueTransformation.Value);
            }

            CreateAndRegisterVariables100(((Convert.ToInt32(101))), (24));
            this.mDriver.UpdateItem(this.mStatusItem);
            for (int j = 0; j < 24; j++)
            {
                SCHEDULE[102 + j] = m100Variables[j].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesR, ValueTransformation.Value);
            }

            // The last block has only 12 registers and fills SCHEDULE[126] to SCHEDULE[137].
            CreateAndRegisterVariables100(((Convert.ToInt32(125))), (12));
            this.mDriver.UpdateItem(this.mStatusItem);
            for (int j = 0; j < 12; j++)
            {
                SCHEDULE[126 + j] = m100Variables[j].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesR, ValueTransformation.Value);
            }


            sortprogram();       //serazeni dat dle radiu


            System.Threading.Monitor.Exit(this);

            //nacteni parametru komfortu do hormlocalbuffer
            Grafy.FormTimeprogram.programtype = "HeatCool";
            int adresaModelu = Convert.ToInt32(11);

            // Reads 9 registers starting at address 11; indexes 3 to 8 are registers 14 to 19, the
            // six heating and cooling setpoints.
            CreateAndRegisterVariables100(((Convert.ToInt32(adresaModelu))), (9));
            this.mDriver.UpdateItem(this.mStatusItem);
            Int64 dayComfortHeating = 0;
            RuntimeValueAttributes runtimeValueAttributesS;
           
            // The Int16 cast reads the raw value as signed before scaling by 100, so a raw 2150
            // gives 21.5 and a raw 65036 gives -500, which becomes -5.0.
            dayComfortHeating = (Int16)(m100Variables[3].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesS, ValueTransformation.Value));
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayComfortHeating) / 100;

            Int64 nightPrecomfortHeating = 0;
            RuntimeValueAttributes runtimeValueAttributesS2;
            nightPrecomfortHeating = (Int16)(m100Variables[4].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesS2, ValueTransformation.Value));
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightPrecomfortHeating) / 100;

            Int64 depressionEconomyHeating = 0;
            RuntimeValueAttributes runtimeValueAttributesS3;
            depressionEconomyHeating = (Int16)(m100Variables[5].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesS3, ValueTransformation.Value));
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionEconomyHeating) / 100;

            Int64 dayComfortCooling = 0;
            RuntimeValueAttributes runtimeValueAttributesS4;
            dayComfortCooling = (Int16)(m100Variables[6].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesS4, ValueTransformation.Value));
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayComfortCooling) / 100;

            Int64 nightPrecomfortCooling = 0;
            RuntimeValueAttributes runtimeValueAttributesS5;
            nightPrecomfortCooling = (Int16)(m100Variables[7].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesS5, ValueTransformation.Value));
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightPrecomfortCooling) / 100;

            Int64 depressionEconomyCooling = 0;
            RuntimeValueAttributes runtimeValueAttributesS6;
            depressionEconomyCooling = (Int16)(m100Variables[8].GetInt64(ValueSelection.ShownValue, out runtimeValueAttributesS6, ValueTransformation.Value));
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionEconomyCooling) / 100;

            // These static fields are assigned before the child form is constructed, so they
            // already hold their values when its constructor runs.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";

            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Copies only the array reference, so the child form and this class work on the same
            // schedule array.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;


            Grafy.FormTimeprogram FormChild = new Grafy.FormTimeprogram();
            FormChild.Show();
        }
        #endregion  timeprogram fw_0200
    }
}
