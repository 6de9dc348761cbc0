/*
 * Handles a menu click that reads a block of schedule values and six temperature setpoints through
 * the Modbus runtime driver, then opens a time-program window with them. While holding a monitor
 * on the form, it registers four variable batches in a row with CreateAndRegisterVariables100. For
 * each batch it updates the driver's status item and copies the newest 64-bit value of each
 * variable into the shared SCHEDULE array, then calls sortprogram once all batches are in. After
 * releasing the monitor it registers one more batch and scales six signed readings by one
 * hundredth. It stores those readings, with the driver, module address, module kind and SCHEDULE,
 * in static fields of Grafy.FormTimeprogram, then shows a new instance of that window.
 */
using System;



using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;



namespace Caldelio
{
    public partial class Form_id_F012_fw_0110 : Form
    {
        /// <summary>
        /// Every batch follows the same order: register variables, call UpdateItem on mStatusItem,
        /// then read m100Variables from index 0 upward. The first argument of each schedule
        /// registration is one below the first SCHEDULE slot it fills. A call with 53 fills
        /// SCHEDULE[54] onward, so the four batches write 24 + 24 + 24 + 12 = 84 slots,
        /// SCHEDULE[54] through SCHEDULE[137].
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The lock covers the schedule batches and the sort, because they share m100Variables
            // and SCHEDULE. It is released before the setpoint batch below, so that batch runs
            // without it.
            System.Threading.Monitor.Enter(this);
            // The try/finally pairs the Monitor.Enter above with the Monitor.Exit below. If any
            // registration, update or read throws, the monitor on the form is still released, so
            // later code that enters the same monitor is not blocked.
            try
            {
            // First schedule batch: 24 variables whose values are copied into SCHEDULE[54] to
            // SCHEDULE[77] below.
            CreateAndRegisterVariables100(53, 24);

                // UpdateItem runs after registration and before any read, so the reads that follow
                // come after the driver has been asked to update its status item for this batch.
                mDriver.UpdateItem(mStatusItem);
                RuntimeValueAttributes lAttributes;
                // Copies by position: m100Variables[i] goes to SCHEDULE[54 + i] for i from 0 to
                // 23. Each read asks for the newest value with the expression-or-alias
                // transformation. The copy has to happen before the next registration call,
                // because that call is followed by reads from index 0 again.
                SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);

                // Second batch. The start argument 77 equals the last slot the first batch wrote,
                // and the values land in 77 + 1 = 78 through 77 + 24 = 101.
                CreateAndRegisterVariables100(77, 24);
                mDriver.UpdateItem(mStatusItem);

                // Same positional copy as the first batch, shifted by 24: m100Variables[i] goes to
                // SCHEDULE[78 + i].
                SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);

                // Third batch: start 101 gives SCHEDULE[102] through SCHEDULE[125], again 24
                // values with the same register, update, read order.
                CreateAndRegisterVariables100(101, 24);
                mDriver.UpdateItem(mStatusItem);

                SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);

                // Last schedule batch registers only 12 variables. Only m100Variables[0] to
                // m100Variables[11] are read below, filling SCHEDULE[126] through SCHEDULE[137].
                CreateAndRegisterVariables100(125, 12);
                mDriver.UpdateItem(mStatusItem);

                // m100Variables[i] goes to SCHEDULE[126 + i] for i from 0 to 11. With this line
                // the 84-slot range starting at SCHEDULE[54] is complete.
                SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);
                SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.NewestValue, out lAttributes, ValueTransformation.ExpressionOrAlias);

                // sortprogram runs once, after all 84 slots are filled and while the monitor is
                // still held. It therefore works on the values from this click's four batches
                // rather than a partly refreshed set.
                sortprogram();

            }
            finally
            {
                // Exit is called on the same object that was entered, as Monitor requires. Calling
                // it from a thread that does not hold the monitor would throw.
                System.Threading.Monitor.Exit(this);
            }

            // programtype is set through the type name, so it is shared by every FormTimeprogram
            // window. It is assigned before the window is created below.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // Setpoint batch: nine variables registered starting at 11. Only positions 3 through 8
            // are read below; positions 0 to 2 are registered but not used in this method.
            CreateAndRegisterVariables100(11, 9);
                mDriver.UpdateItem(mStatusItem);

                // The Int64 reading is cast to Int16, which in the default unchecked context keeps
                // its low 16 bits as a signed value, and is then widened to double. For example, a
                // raw 2150 stays 2150, while a raw 65486 becomes -50, so negative setpoints keep
                // their sign.
                double daycomfortheatingtemp = (Int16)m100Variables[3].GetInt64(ValueSelection.NewestValue, out RuntimeValueAttributes lAttributes1, ValueTransformation.ExpressionOrAlias);
                // Dividing by 100 turns the stored hundredths into the displayed value. For
                // example, 2150 becomes 21.5 and -50 becomes -0.5.
                Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheatingtemp) / 100;

                // Position 4 uses the same cast and scaling as position 3. Each read declares its
                // own out variable, lAttributes2 here.
                double nightprecomfortheatingtemp = (Int16)m100Variables[4].GetInt64(ValueSelection.NewestValue, out RuntimeValueAttributes lAttributes2, ValueTransformation.ExpressionOrAlias);
                Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheatingtemp) / 100;

                // Position 5, same cast and scaling. These three reads fill the heating fields of
                // FormTimeprogram.
                double depressioneconomyheatingtemp = (Int16)m100Variables[5].GetInt64(ValueSelection.NewestValue, out RuntimeValueAttributes lAttributes3, ValueTransformation.ExpressionOrAlias);
                Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheatingtemp) / 100;

                // Positions 6 to 8 get the same Int16 cast and division by 100 as positions 3 to
                // 5. They go to the cooling fields.
                double daycomfortcoolingtemp = (Int16)m100Variables[6].GetInt64(ValueSelection.NewestValue, out RuntimeValueAttributes lAttributes4, ValueTransformation.ExpressionOrAlias);
                Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcoolingtemp) / 100;

                double nightprecomfortcoolingtemp = (Int16)m100Variables[7].GetInt64(ValueSelection.NewestValue, out RuntimeValueAttributes lAttributes5, ValueTransformation.ExpressionOrAlias);
                Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcoolingtemp) / 100;

                // Last setpoint read, position 8. After it, all six temperature fields on
                // FormTimeprogram hold values from this click.
                double depressioneconomycoolingtemp = (Int16)m100Variables[8].GetInt64(ValueSelection.NewestValue, out RuntimeValueAttributes lAttributes6, ValueTransformation.ExpressionOrAlias);
                Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycoolingtemp) / 100;

                // These static assignments come before the window is constructed, so the values
                // are in place when it starts. Because they are static, a later click overwrites
                // them for any window that reads them afterwards.
                Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
                Grafy.FormTimeprogram.module = "FC";
                // Hands the same driver instance this form uses to the time-program window.
                Grafy.FormTimeprogram.mDriverBuffer = mDriver;
                // SCHEDULEBUFFER receives SCHEDULE after it has been filled and sorted under the
                // monitor above.
                Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

                // A new window is created on every click. Nothing here reuses or closes a window
                // opened by an earlier click.
                Grafy.FormTimeprogram timeprogram = new Grafy.FormTimeprogram();
                // Show is non-modal: it returns at once, so this handler ends while the
                // time-program window stays open alongside the form.
                timeprogram.Show();
       
        }
    }
}
