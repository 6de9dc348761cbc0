/*
 * Reads a device status word through mDriver and uses two of its bits to decide whether a time
 * schedule applies and which kind. If one applies, it copies 84 schedule values from the driver
 * into SCHEDULE in four batches, runs sortprogram on them, and opens a FormTimeprogram window.
 * Each batch refills m100Variables from index 0, so its values must be copied out before the next
 * batch is requested. Filling and sorting happen while holding the Monitor on this form instance,
 * so other code locking the same object cannot interleave with it. The new window gets its inputs
 * only through static fields of FormTimeprogram, which are assigned here before it is constructed.
 */
using System.Data;
using System.IO.Ports;
using System.Data.SqlClient;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using System.Threading;
using Grafy;




namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
        /// <summary>
        /// Returns early with a message box when the status bits allow no schedule; otherwise it
        /// ends by showing exactly one non-modal schedule window.
        /// </summary>
        private void TimeSchedule()
        {
            // The driver update is requested before mStatus is read on the following lines.
            CreateAndRegisterVariables(22); mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes i;
            // The attributes returned in i are never examined; i is reused only to satisfy the out
            // parameter of every later read.
            long tattt = mStatus.GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            // Keeps bits 2 and 3 of the low nibble, so the result is always 0 to 3. For example,
            // tattt = 11 (binary 1011) gives 11 & 15 = 11, then 11 >> 2 = 2, which selects
            // DayNight below. tattt = 3 gives 3 >> 2 = 0, which is refused.
            long statusnastaveni = ((tattt & 15L) >> 2);
            // Zero means no schedule type is set. The method exits before taking the lock, so
            // nothing in SCHEDULE or FormTimeprogram is touched.
            if (statusnastaveni == 0)
            {
                MessageBox.Show("Time schedule is not allowed!", "Time schedule is not allowed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            // Held across all four batches and the sort, so SCHEDULE[54..137] is filled and sorted
            // as one unit with respect to other code locking this form.
            System.Threading.Monitor.Enter(this);
            // First batch is called with 100 and 24. Its 24 values go to SCHEDULE[54..77]. The
            // target index is 54 plus how far the first argument lies past 100, so 100 maps to 54.
            CreateAndRegisterVariables100(100, 24); mDriver.UpdateItem(mStatusItem);
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);

            // Second batch starts 24 further on at 124, and 124 - 100 + 54 = 78. SCHEDULE[78..101]
            // therefore continues directly after the first batch with no gap or overlap.
            CreateAndRegisterVariables100(100 + 24, 24); mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);

            // Third batch starts at 148 and lands at 148 - 100 + 54 = 102, filling
            // SCHEDULE[102..125].
            CreateAndRegisterVariables100(100 + 48, 24); mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);

            // Last batch asks for only 12 values starting at 172, so only m100Variables[0..11] are
            // read. They fill SCHEDULE[126..137], giving 24 + 24 + 24 + 12 = 84 entries in total.
            // Entries of SCHEDULE below 54 are not written by this method and keep whatever they
            // held before.
            CreateAndRegisterVariables100(100 + 72, 12); mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.Current, out i, ValueTransformation.Revoke);

            // Runs after all 84 entries are in place and while the lock is still held.
            sortprogram();

            // Released before the static fields are assigned and the window is opened.
            System.Threading.Monitor.Exit(this);
            // FormTimeprogram is constructed without arguments, so these static fields are the
            // only values this code hands to it. Because they are static, opening another schedule
            // window overwrites what the previous one was given.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUI;//device adress
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;//driver


            // Hands over the SCHEDULE that was just filled and sorted.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;//passs data 
            // Marks the source module type for the schedule window.
            Grafy.FormTimeprogram.module = "UI";//module type
            // Recomputes the same 0 to 3 value as statusnastaveni. Since 0 has already returned,
            // exactly one of these three branches runs. A value of 1 selects Presence.
            if ((tattt & 15L) >> 2 == 1) { FormTimeprogram.programtype = "Presence"; FormTimeprogram FormTimeproam = new FormTimeprogram(); FormTimeproam.Show(); }
            // A value of 2 selects DayNight, as in the tattt = 11 example.
            if ((tattt & 15L) >> 2 == 2) { FormTimeprogram.programtype = "DayNight"; FormTimeprogram FormTimeproam = new FormTimeprogram(); FormTimeproam.Show(); }
            // A value of 3 selects Analog. Each branch sets programtype before constructing the
            // window and shows it without waiting, so this method returns while the window stays
            // open.
            if ((tattt & 15L) >> 2 == 3) { FormTimeprogram.programtype = "Analog"; FormTimeprogram FormTimeproam = new FormTimeprogram(); FormTimeproam.Show(); }

        }
    }
}
