/*
 * Copies four batches of raw register values into the SCHEDULE array, reads six signed setpoints,
 * and opens a FormTimeprogram window primed with those values. Under a monitor lock on the form,
 * each batch follows the same steps: CreateAndRegisterVariables100 registers it,
 * mDriver.UpdateItem refreshes, and m100Variables is copied into SCHEDULE indices 54 to 137.
 * sortprogram then runs. Outside the lock, nine more items are registered, and six are scaled by
 * 1/100 into static fields of FormTimeprogram. The module address, module type, driver and
 * SCHEDULE follow. All of these static fields are assigned before the form is constructed and
 * shown.
 */
using System;
using System.Windows.Forms;
using Grafy;

namespace Caldelio
{
    public partial class Form_id_0506_fw_0112 : Form
    {
        /// <summary>
        /// Click handler for the time schedule menu item. It first blocks until it can take the
        /// lock on this form instance, then does the reads, then builds and shows the time program
        /// window.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the attributes of each GetInt64 call as an out argument, so every read
            // below overwrites it with the attributes of that read.
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes runtimeValueAttributes;
            // Takes the monitor on the form instance. The matching Exit is in the finally block,
            // so the lock is released even if a registration, a read or sortprogram throws. Every
            // step up to and including sortprogram runs while it is held.
            System.Threading.Monitor.Enter(this);
            // The try block covers all four schedule batches and the sort, so none of them can
            // interleave with other code that locks the same form instance.
            try
            {

            //first 24 registers
            CreateAndRegisterVariables100(53, 24);
            // The driver update comes after the registration and before the reads. Keep that order
            // when changing a batch, because the reads take whatever m100Variables holds after
            // this call.
            mDriver.UpdateItem(mStatusItem);

            // Batch one registers from start 53 with count 24. Each m100Variables[i] goes to
            // SCHEDULE[54 + i], one past the start argument plus the offset. So m100Variables[0]
            // lands in SCHEDULE[54] and m100Variables[23] in SCHEDULE[77]. Every read uses the Raw
            // transformation with SetpointAndActualValue selection.
            SCHEDULE[54] = (Int64)m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            // Each following line advances both indices by one. A mismatch in either index would
            // put a value into the wrong SCHEDULE slot without any error.
            SCHEDULE[55] = (Int64)m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[56] = (Int64)m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[57] = (Int64)m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[58] = (Int64)m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[59] = (Int64)m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[60] = (Int64)m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[61] = (Int64)m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[62] = (Int64)m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[63] = (Int64)m100Variables[9].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[64] = (Int64)m100Variables[10].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[65] = (Int64)m100Variables[11].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[66] = (Int64)m100Variables[12].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[67] = (Int64)m100Variables[13].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[68] = (Int64)m100Variables[14].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[69] = (Int64)m100Variables[15].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[70] = (Int64)m100Variables[16].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[71] = (Int64)m100Variables[17].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[72] = (Int64)m100Variables[18].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[73] = (Int64)m100Variables[19].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[74] = (Int64)m100Variables[20].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[75] = (Int64)m100Variables[21].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[76] = (Int64)m100Variables[22].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            // SCHEDULE[77] is the last slot of batch one. The next batch passes 77 as its start
            // and writes from SCHEDULE[78], so the ranges meet with no gap and no overlap.
            SCHEDULE[77] = (Int64)m100Variables[23].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

            //second 24 registers
            CreateAndRegisterVariables100(77, 24);
            // Same order of registration, update and reads as batch one, now for start 77 and 24
            // items.
            mDriver.UpdateItem(mStatusItem);
            // The reads restart at m100Variables[0], so this batch takes the values left by the
            // registration just made. m100Variables[i] maps to SCHEDULE[78 + i], covering 78 to
            // 101.
            SCHEDULE[78] = (Int64)m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[79] = (Int64)m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[80] = (Int64)m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[81] = (Int64)m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[82] = (Int64)m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[83] = (Int64)m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[84] = (Int64)m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[85] = (Int64)m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[86] = (Int64)m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[87] = (Int64)m100Variables[9].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[88] = (Int64)m100Variables[10].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[89] = (Int64)m100Variables[11].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[90] = (Int64)m100Variables[12].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[91] = (Int64)m100Variables[13].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[92] = (Int64)m100Variables[14].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[93] = (Int64)m100Variables[15].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[94] = (Int64)m100Variables[16].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[95] = (Int64)m100Variables[17].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[96] = (Int64)m100Variables[18].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[97] = (Int64)m100Variables[19].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[98] = (Int64)m100Variables[20].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[99] = (Int64)m100Variables[21].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[100] = (Int64)m100Variables[22].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            // SCHEDULE[101] closes batch two. Batch three is registered with start 101 and begins
            // writing at 102.
            SCHEDULE[101] = (Int64)m100Variables[23].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

            //third 24 registers
            CreateAndRegisterVariables100(101, 24);
            // Batch three registers 24 items from start 101 and refreshes them before the reads,
            // as the earlier batches do.
            mDriver.UpdateItem(mStatusItem);
            // m100Variables[i] goes to SCHEDULE[102 + i], covering 102 to 125.
            SCHEDULE[102] = (Int64)m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[103] = (Int64)m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[104] = (Int64)m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[105] = (Int64)m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[106] = (Int64)m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[107] = (Int64)m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[108] = (Int64)m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[109] = (Int64)m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[110] = (Int64)m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[111] = (Int64)m100Variables[9].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[112] = (Int64)m100Variables[10].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[113] = (Int64)m100Variables[11].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[114] = (Int64)m100Variables[12].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[115] = (Int64)m100Variables[13].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[116] = (Int64)m100Variables[14].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[117] = (Int64)m100Variables[15].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[118] = (Int64)m100Variables[16].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[119] = (Int64)m100Variables[17].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[120] = (Int64)m100Variables[18].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[121] = (Int64)m100Variables[19].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[122] = (Int64)m100Variables[20].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[123] = (Int64)m100Variables[21].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[124] = (Int64)m100Variables[22].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[125] = (Int64)m100Variables[23].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

            //last 12 registers
            CreateAndRegisterVariables100(125, 12);
            // The final batch registers only 12 items from start 125, so only m100Variables[0] to
            // m100Variables[11] are read below.
            mDriver.UpdateItem(mStatusItem);
            // m100Variables[i] goes to SCHEDULE[126 + i], covering 126 to 137. Together the four
            // batches fill 24 + 24 + 24 + 12 = 84 entries, SCHEDULE[54] through SCHEDULE[137].
            SCHEDULE[126] = (Int64)m100Variables[0].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[127] = (Int64)m100Variables[1].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[128] = (Int64)m100Variables[2].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[129] = (Int64)m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[130] = (Int64)m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[131] = (Int64)m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[132] = (Int64)m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[133] = (Int64)m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[134] = (Int64)m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[135] = (Int64)m100Variables[9].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            SCHEDULE[136] = (Int64)m100Variables[10].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);
            // This is the last copied entry, so SCHEDULE must have at least 138 elements for the
            // index to be in range.
            SCHEDULE[137] = (Int64)m100Variables[11].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw);

            // Runs once all 84 entries have been written and while the lock is still held, so it
            // works on the complete range read by this handler.
            sortprogram();

            //Uvolní lock programu
            }
            finally
            {
                // Runs whether the block above finished or threw. An exception still propagates
                // after the lock is released and then skips everything below, so no window is
                // opened in that case.
                System.Threading.Monitor.Exit(this);
            }

            // From here on the code runs without the form lock. The program type is stored in a
            // static field on FormTimeprogram, shared by every instance of that form.
            FormTimeprogram.programtype = "HeatCool";
            // Registers nine items starting at 11. The schedule copies above are complete before
            // this call, since every batch was read out of m100Variables before the next
            // registration. Only indices 3 to 8 of this registration are read below.
            CreateAndRegisterVariables100(11, 9);
            // Refresh before reading, in the same order as the schedule batches.
            mDriver.UpdateItem(mStatusItem);
            
            // The raw value is cast to Int16, which in the default unchecked context keeps its low
            // 16 bits as a signed number, then it is widened back to Int64. A raw 2150 stays 2150,
            // and a raw 65436 becomes -100.
            Int64 dayHeating = ((Int16)(m100Variables[3].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw)));
            // Dividing by 100 gives two decimal places: 2150 becomes 21.5 and -100 becomes -1.0.
            // Each of the six setpoints below gets the same Int16 cast and scaling.
            FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100;
            // m100Variables[4] is the second of the six consecutive setpoints, scaled the same way
            // into the night heating field.
            Int64 nightHeating = ((Int16)(m100Variables[4].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw)));
            FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100;
            // m100Variables[5] completes the heating group at indices 3, 4 and 5.
            Int64 depressionHeating = ((Int16)(m100Variables[5].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw)));
            FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100;
            // The cooling values come from indices 6, 7 and 8, directly after the heating values.
            // They are scaled the same way.
            Int64 dayCooling = ((Int16)(m100Variables[6].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw)));
            FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100;
            // Night cooling is read from m100Variables[7], one slot after day cooling.
            Int64 nightCooling = ((Int16)(m100Variables[7].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw)));
            FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100;
            // m100Variables[8] is the highest index read from the nine-item registration.
            Int64 depressionCooling = ((Int16)(m100Variables[8].GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.SetpointAndActualValue, out runtimeValueAttributes, ESG.RcWare.SCADA.Runtime.Shared.Data.ValueTransformation.Raw)));
            FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100;

            // The module address, module type, driver and schedule are stored on the
            // FormTimeprogram type, not on the instance created below. A later run of this handler
            // overwrites them for all instances.
            FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            FormTimeprogram.module = "FC";
            // Stores mDriver in a static field so FormTimeprogram can pick it up.
            FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULE is handed over after sortprogram has run on it, and after the four batches
            // above have filled indices 54 to 137.
            FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // All static fields above are assigned before this constructor runs, so they are set
            // whether the form reads them in its constructor or later.
            FormTimeprogram fh = new FormTimeprogram();
            // Show opens the window without blocking and returns at once, so the handler ends
            // while the window stays open. Clicking the menu item again repeats all the reads and
            // creates another window.
            fh.Show();
        }
    }
}
