/*
 * Reads a time-schedule table and six temperature setpoints from a device through the
 * communication driver, then opens Grafy.FormTimeprogram to display or edit them. Each read
 * follows one pattern: CreateAndRegisterVariables100 sets up a batch of variables in
 * m100Variables, mDriver.UpdateItem(mStatusItem) refreshes them, and the values are copied out
 * before the next batch reuses the same m100Variables indices. Four schedule batches fill
 * SCHEDULE[54] to SCHEDULE[137] while a monitor is held, and sortprogram then runs on the filled
 * table. Configuration reaches the timeprogram form only through static fields on
 * Grafy.FormTimeprogram, which are assigned before the form is constructed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;

using Grafy;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Caldelio
{
    public partial class FormFC013 : System.Windows.Forms.Form
    {
        #region    Ruční zadání resp. nakopírrování časového plánu
        /// <summary>
        /// Menu click handler that does all of its device reads synchronously before the
        /// timeprogram window appears, so the form's UI thread waits for every driver update. An
        /// exception from any read or cast propagates out of the handler, and no window is opened.
        /// If the exception comes from the schedule part, the finally block still releases the
        /// monitor.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Out target shared by every GetInt64 call below. Each read overwrites it.
            RuntimeValueAttributes lvaRuntimeAttributes;
            // Locks on the form instance. The four schedule batches and sortprogram therefore run
            // as one unit with respect to any other code that locks the same form object. Enter is
            // called before try, so the finally block only exits a monitor that was actually
            // entered.
            System.Threading.Monitor.Enter(this);
            try
            {
            
            // ********* D100 až D125 **************** prvě 24 čísel časových plánů
            CreateAndRegisterVariables100(53, 24);
            // Refreshes the batch just created, so the GetInt64 calls below read fresh processed
            // values. The copies must be taken here, before the next CreateAndRegisterVariables100
            // call, because every batch is read through the same indices 0 to 23.
            mDriver.UpdateItem(mStatusItem);                        
            // Each SCHEDULE index equals the batch's first argument plus one plus the position.
            // With 53, m100Variables[0] goes to SCHEDULE[54] and m100Variables[23] goes to
            // SCHEDULE[77]. The "as" cast gives null for any element that is not a
            // CommunicationVariable, and the call on that null throws NullReferenceException.
            SCHEDULE[54] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[55] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[56] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[57] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[58] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[59] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[60] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[61] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[62] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[63] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[64] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[65] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[66] = (m100Variables[12] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[67] = (m100Variables[13] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[68] = (m100Variables[14] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[69] = (m100Variables[15] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[70] = (m100Variables[16] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[71] = (m100Variables[17] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[72] = (m100Variables[18] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[73] = (m100Variables[19] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[74] = (m100Variables[20] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[75] = (m100Variables[21] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[76] = (m100Variables[22] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[77] = (m100Variables[23] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);

            
            // ********* D126 až D150 **************** druhých 24 čísel časových plánů
            CreateAndRegisterVariables100(77, 24);
            // Second batch, started at 77, continues directly after the first. Positions 0 to 23
            // land in SCHEDULE[78] to SCHEDULE[101], with no gap and no overlap.
            mDriver.UpdateItem(mStatusItem);                                    
            SCHEDULE[78] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[79] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[80] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[81] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[82] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[83] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[84] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[85] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[86] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[87] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[88] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[89] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[90] = (m100Variables[12] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[91] = (m100Variables[13] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[92] = (m100Variables[14] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[93] = (m100Variables[15] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[94] = (m100Variables[16] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[95] = (m100Variables[17] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[96] = (m100Variables[18] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[97] = (m100Variables[19] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[98] = (m100Variables[20] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[99] = (m100Variables[21] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[100] = (m100Variables[22] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[101] = (m100Variables[23] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);


            // ********* třetích 24 čísel časových plánů
            CreateAndRegisterVariables100(101, 24);
            // Third batch, started at 101, fills SCHEDULE[102] to SCHEDULE[125] by the same rule
            // of first argument plus one plus position.
            mDriver.UpdateItem(mStatusItem);                                 
            SCHEDULE[102] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[103] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[104] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[105] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[106] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[107] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[108] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[109] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[110] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[111] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[112] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[113] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[114] = (m100Variables[12] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[115] = (m100Variables[13] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[116] = (m100Variables[14] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[117] = (m100Variables[15] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[118] = (m100Variables[16] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[119] = (m100Variables[17] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[120] = (m100Variables[18] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[121] = (m100Variables[19] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[122] = (m100Variables[20] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[123] = (m100Variables[21] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[124] = (m100Variables[22] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[125] = (m100Variables[23] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);



            // ********* D151 až D162 ****************  24 statusů časového plánu
            CreateAndRegisterVariables100(125, 12);
            // Last batch has only 12 variables, so just indices 0 to 11 are valid here. It fills
            // SCHEDULE[126] to SCHEDULE[137], which brings the table to 24+24+24+12 = 84
            // contiguous entries starting at 54.
            mDriver.UpdateItem(mStatusItem);                                 
            SCHEDULE[126] = (m100Variables[0] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[127] = (m100Variables[1] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[128] = (m100Variables[2] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[129] = (m100Variables[3] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[130] = (m100Variables[4] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[131] = (m100Variables[5] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[132] = (m100Variables[6] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[133] = (m100Variables[7] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[134] = (m100Variables[8] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[135] = (m100Variables[9] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[136] = (m100Variables[10] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            SCHEDULE[137] = (m100Variables[11] as CommunicationVariable).GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            
            // Called only after all 84 entries are in place and while the monitor is still held,
            // so sortprogram works on a complete table.
            sortprogram();

            }
            finally
            {
            // Runs on normal completion and on any exception from the reads or the sort, so the
            // lock taken on the form is always released.
            System.Threading.Monitor.Exit(this);
            }

            // Static mode field on the timeprogram form, set before the window is created so the
            // new instance can see it.
            Grafy.FormTimeprogram.programtype = "HeatCool";     // změna typu programu ----> Topení a chlazení

            // Registers a batch of 9 variables starting at 11. Only positions 3 to 8 are read
            // below; positions 0 to 2 are not used by this handler.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);                                 
            // The (Int16) cast keeps only the low 16 bits of the long in the default unchecked
            // context, so a raw register value above 32767 becomes negative. For example, 65486
            // becomes -50, which gives -0.5 after the division below.
            long dayHeating = (Int16)m100Variables[3].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            // Setpoints are stored as hundredths. A raw value of 2150 becomes 21.5, and 2205
            // becomes 22.05.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
            long nightHeating = (Int16)m100Variables[4].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
            long depressionHeating = (Int16)m100Variables[5].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
            // Cooling setpoints mirror the heating ones at positions 6 to 8, with the same signed
            // 16-bit cast and division by 100.
            long dayCooling = (Int16)m100Variables[6].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
            long nightCooling = (Int16)m100Variables[7].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
            long depressionCooling = (Int16)m100Variables[8].GetInt64(ValueSelection.Processed, out lvaRuntimeAttributes, ValueTransformation.ScalingAndLimiting);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;


            // Module address, module kind, driver and schedule reach the timeprogram form only
            // through these static fields. They must all be assigned before the constructor call
            // below to be in place when the instance is created.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC013;
            Grafy.FormTimeprogram.module = "FC";

            // Passes the same driver instance, so the timeprogram form communicates over the
            // connection this form already uses.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Hands over the schedule after sortprogram has run, so the timeprogram form receives
            // the sorted table.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // Created only after every static field above is set. Any use of those fields during
            // construction therefore sees this module's values.
            Grafy.FormTimeprogram New = new Grafy.FormTimeprogram();
            // Show opens the window modelessly, so the handler returns immediately and this form
            // stays usable while the timeprogram window is open.
            New.Show();
        }
        #endregion
    }
}
