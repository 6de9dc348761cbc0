/*
 * Reads a controller's weekly time program and six heating and cooling setpoints over Modbus, then
 * opens a schedule editor window with them. Every read follows one cycle:
 * CreateAndRegisterVariables100 is called with a start and a count, mDriver.UpdateItem refreshes
 * mStatusItem, and values are taken from m100Variables by index. Each call replaces the batch that
 * the previous reads used, so m100Variables only ever holds one batch. The results reach
 * FormTimeprogram only through its static fields, which must be set before the editor is
 * constructed.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Threading;
using System.Net.Sockets;
using System.Timers;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using Grafy;

namespace Caldelio
{
    public partial class Form_id_F021_fw_0113 : Form
    {
        /// <summary>
        /// Holds the current batch. After a call with count n, only indices 0 to n-1 are read, and
        /// the next call replaces what these indices refer to.
        /// </summary>
        private Int64CommunicationVariable[] m100Variables;
        /// <summary>
        /// Passed to mDriver.UpdateItem after every registration. The reads that follow depend on
        /// this refresh having run.
        /// </summary>
        private UpdaterItem mStatusItem;
        /// <summary>
        /// Driver for every update here. It is also handed to the editor as
        /// FormTimeprogram.mDriverBuffer, so the editor uses this same instance.
        /// </summary>
        private ModbusUpdateDriver mDriver;
        /// <summary>
        /// Only read here. It is passed to the editor as adresamodulubuffer together with the
        /// module kind "FC".
        /// </summary>
        private int realadresamoduluFC010;

        
        /// <summary>
        /// Reads the weekly schedule in four batches and the six setpoints in a fifth, then opens
        /// the schedule editor with them. The schedule batches and sortprogram run while this
        /// form's lock is held. The setpoint batch runs after the lock is released.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Enter is called before the try, so the finally only ever releases a lock this
            // handler holds. Other code that locks this form waits until all four schedule batches
            // and the sort are done.
            Monitor.Enter(this);
            #region PLANOVAC

            // Every GetInt64 call overwrites this, so after any read it describes only that read.
            // The values are stored whatever it holds.
            RuntimeValueAttributes quality;
            // If a read or sortprogram throws here, finally releases the lock and the exception
            // leaves the handler, so the setpoints are not read and no editor opens.
            try
            {
            // Every schedule batch follows one rule: the first argument is the last SCHEDULE index
            // already filled, and variable i lands in SCHEDULE[first + 1 + i]. For example, (53,
            // 24) fills 54 to 77, so the next batch starts from 77.
            CreateAndRegisterVariables100(53, 24);
            // The reads below take their values after this update, so each block must keep the
            // order register, update, read.
            mDriver.UpdateItem(mStatusItem);
            // Raw transformation stores the register value unscaled, unlike the setpoints further
            // down, which are scaled by 100. Variable 0 lands at 53 + 1 + 0 = 54.
            SCHEDULE[54] = m100Variables[0].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[55] = m100Variables[1].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[56] = m100Variables[2].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[57] = m100Variables[3].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[58] = m100Variables[4].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[59] = m100Variables[5].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[60] = m100Variables[6].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[61] = m100Variables[7].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[62] = m100Variables[8].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[63] = m100Variables[9].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[64] = m100Variables[10].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[65] = m100Variables[11].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[66] = m100Variables[12].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[67] = m100Variables[13].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[68] = m100Variables[14].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[69] = m100Variables[15].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[70] = m100Variables[16].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[71] = m100Variables[17].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[72] = m100Variables[18].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[73] = m100Variables[19].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[74] = m100Variables[20].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[75] = m100Variables[21].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[76] = m100Variables[22].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Last of the first batch: variable 23 goes to 53 + 1 + 23 = 77, which is why the next
            // call starts from 77.
            SCHEDULE[77] = m100Variables[23].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);

            // Second batch: 77 + 1 = 78 up to 77 + 24 = 101.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            // Variable indices restart at 0 because this call replaced the batch. SCHEDULE indices
            // go on from 78.
            SCHEDULE[78] = m100Variables[0].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[79] = m100Variables[1].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[80] = m100Variables[2].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[81] = m100Variables[3].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[82] = m100Variables[4].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[83] = m100Variables[5].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[84] = m100Variables[6].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[85] = m100Variables[7].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[86] = m100Variables[8].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[87] = m100Variables[9].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[88] = m100Variables[10].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[89] = m100Variables[11].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[90] = m100Variables[12].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[91] = m100Variables[13].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[92] = m100Variables[14].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[93] = m100Variables[15].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[94] = m100Variables[16].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[95] = m100Variables[17].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[96] = m100Variables[18].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[97] = m100Variables[19].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[98] = m100Variables[20].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[99] = m100Variables[21].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[100] = m100Variables[22].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 23 lands at 77 + 1 + 23 = 101, the start for the third batch.
            SCHEDULE[101] = m100Variables[23].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);

            // Third batch: 101 + 1 = 102 up to 101 + 24 = 125.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            // Same 0-based variable indices, now offset to 102.
            SCHEDULE[102] = m100Variables[0].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[103] = m100Variables[1].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[104] = m100Variables[2].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[105] = m100Variables[3].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[106] = m100Variables[4].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[107] = m100Variables[5].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[108] = m100Variables[6].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[109] = m100Variables[7].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[110] = m100Variables[8].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[111] = m100Variables[9].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[112] = m100Variables[10].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[113] = m100Variables[11].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[114] = m100Variables[12].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[115] = m100Variables[13].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[116] = m100Variables[14].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[117] = m100Variables[15].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[118] = m100Variables[16].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[119] = m100Variables[17].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[120] = m100Variables[18].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[121] = m100Variables[19].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[122] = m100Variables[20].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[123] = m100Variables[21].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[124] = m100Variables[22].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 23 lands at 101 + 1 + 23 = 125, the start for the last batch.
            SCHEDULE[125] = m100Variables[23].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);

            // This last batch has 12 values, so only variables 0 to 11 are read. The schedule
            // totals 24 + 24 + 24 + 12 = 84 entries, ending at index 137.
            CreateAndRegisterVariables100(125, 12);
            // Without this update the twelve reads below would not see the batch just registered.
            mDriver.UpdateItem(mStatusItem);
            // Offset 126 for variable 0 follows 125 + 1 + 0.
            SCHEDULE[126] = m100Variables[0].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[127] = m100Variables[1].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[128] = m100Variables[2].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[129] = m100Variables[3].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[130] = m100Variables[4].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[131] = m100Variables[5].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[132] = m100Variables[6].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[133] = m100Variables[7].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[134] = m100Variables[8].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[135] = m100Variables[9].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            SCHEDULE[136] = m100Variables[10].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 11 lands at 125 + 1 + 11 = 137. No variable past index 11 is read in this
            // batch.
            SCHEDULE[137] = m100Variables[11].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);

            // Runs only once all 84 entries are in place, and before the lock is released.
            sortprogram();
            }
            finally
            {
                        
            // In finally, so the lock is released on both a normal and a throwing path. Everything
            // after this point, including the setpoint batch and the editor setup, runs without
            // the lock.
            Monitor.Exit(this);
            }

            // A static field, so this value stays in place for any editor created later, not only
            // the one opened below.
            FormTimeprogram.programtype = "HeatCool";
            // Only variables 3 to 8 of this batch of 9 are used. They are heating comfort,
            // pre-comfort and economy, then cooling in the same order.
            CreateAndRegisterVariables100(11, 9);
            // Refreshes the setpoint batch. Variables 0 to 2 and any past 8 are registered but not
            // read.
            mDriver.UpdateItem(mStatusItem);

            long komfortheat;
            // The cast to short keeps the low 16 bits as a signed value, so a raw 65436 becomes
            // -100 rather than a large positive number. Dividing by 100 as a double keeps two
            // decimals: raw 2150 gives 21.5 and -100 gives -1.0.
            komfortheat = (short)m100Variables[3].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 3 becomes the heating comfort temperature. For example, raw 2205 gives
            // 22.05.
            FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(komfortheat) / 100;

            long predkomfortheat;
            // Same signed conversion as comfort heating.
            predkomfortheat = (short)m100Variables[4].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 4 becomes the heating pre-comfort temperature. For example, raw 1900 gives
            // 19.0.
            FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(predkomfortheat) / 100;

            long setbackheat;
            // Same signed conversion as comfort heating.
            setbackheat = (short)m100Variables[5].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 5 becomes the heating economy temperature. For example, raw 1600 gives
            // 16.0.
            FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(setbackheat) / 100;

            long komfortcool;
            // Same signed conversion as comfort heating.
            komfortcool = (short)m100Variables[6].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 6 becomes the cooling comfort temperature. For example, raw 2400 gives
            // 24.0.
            FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(komfortcool) / 100;

            long predkomfortcool;
            // Same signed conversion as comfort heating.
            predkomfortcool = (short)m100Variables[7].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 7 becomes the cooling pre-comfort temperature. For example, raw 2600 gives
            // 26.0.
            FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(predkomfortcool) / 100;

            long setbackcool;
            // Same signed conversion as comfort heating.
            setbackcool = (short)m100Variables[8].GetInt64(default(ValueSelection), out quality, ValueTransformation.Raw);
            // Variable 8 becomes the cooling economy temperature. A raw 65336 is cast to short
            // -200 and gives -2.0.
            FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(setbackcool) / 100;

            // Keep these static assignments ahead of the constructor call below, so they are
            // already set when the editor is created.
            FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            // Set together with adresamodulubuffer just above, so the editor has both the module
            // kind and its address.
            FormTimeprogram.module = "FC";
            // Hands over this form's driver instead of a new one, so the editor talks through the
            // same connection object.
            FormTimeprogram.mDriverBuffer = mDriver;
            // Arrays are reference types, so this shares the array rather than copying it. Changes
            // the editor makes through SCHEDULEBUFFER show up in SCHEDULE, and the next read on
            // this form overwrites what the editor sees.
            FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // Built only after every static above is set. The editor reads no value passed to its
            // constructor, only the statics.
            FormTimeprogram schedule = new FormTimeprogram();
            // Show is modeless, so the handler returns at once while the editor stays open. A
            // second click reads into the same static SCHEDULE array and sets these statics again,
            // even if an earlier editor is still open.
            schedule.Show();
            #endregion
        }
    }
}
