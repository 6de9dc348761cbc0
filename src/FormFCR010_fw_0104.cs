/*
 * Handles a menu click that reads a run of schedule values and six temperature settings through
 * mDriver and opens a time-program editor window with them. The schedule is read in four batches.
 * Each batch registers a run of variables with CreateAndRegisterVariables100, calls
 * mDriver.UpdateItem on mStatusItem, and copies the values by position into SCHEDULE from index 54
 * onward. That sequence and the following sortprogram call run under a lock on the form. A second
 * read then fetches signed hundredths values, and these, together with the driver, module address
 * and SCHEDULE, are stored in static fields of Grafy.FormTimeprogram before a new instance of that
 * form is shown.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Data;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class FormFCR010_fw_0104 : Form
    {
        /// <summary>
        /// Every read happens synchronously inside this handler, before the editor window is
        /// created.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Enter sits outside the try, so if acquiring the lock fails, the finally never calls
            // Exit on a lock that was not taken. The lock is on the form instance, so other code
            // locking on this form waits until the schedule copy and sortprogram finish.
            System.Threading.Monitor.Enter(this);
            // Each GetInt64 call overwrites this out argument with its attributes. The value is
            // never inspected here.
            RuntimeValueAttributes RViValue;
            try
            {
            // First batch, start 53 and count 24. The reads below use m100Variables[0] through
            // [23], so each call's items are taken from the front of that collection. The target
            // slot is start + 1 + position, so position 0 goes to SCHEDULE[54] and position 23 to
            // SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            // UpdateItem sits between registration and the reads, so the GetInt64 calls come after
            // the driver has been asked to update. The same register-update-read order repeats for
            // every batch and for the temperature block.
            this.mDriver.UpdateItem(this.mStatusItem);
            // Schedule values are stored exactly as GetInt64 returns them, with no Int16 cast and
            // no scaling, unlike the temperatures further down.
            SCHEDULE[0 + 54] = m100Variables[0].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[1 + 54] = m100Variables[1].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[2 + 54] = m100Variables[2].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[3 + 54] = m100Variables[3].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[4 + 54] = m100Variables[4].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[5 + 54] = m100Variables[5].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[6 + 54] = m100Variables[6].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[7 + 54] = m100Variables[7].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[8 + 54] = m100Variables[8].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[9 + 54] = m100Variables[9].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[10 + 54] = m100Variables[10].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[11 + 54] = m100Variables[11].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[12 + 54] = m100Variables[12].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[13 + 54] = m100Variables[13].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[14 + 54] = m100Variables[14].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[15 + 54] = m100Variables[15].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[16 + 54] = m100Variables[16].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[17 + 54] = m100Variables[17].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[18 + 54] = m100Variables[18].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[19 + 54] = m100Variables[19].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[20 + 54] = m100Variables[20].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[21 + 54] = m100Variables[21].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[22 + 54] = m100Variables[22].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[23 + 54] = m100Variables[23].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            // The second batch starts at 77, which is 53 + 24, so the register runs are
            // contiguous. Its position 0 lands at SCHEDULE[78] (24 + 54), the slot right after the
            // first batch's last one.
            CreateAndRegisterVariables100(77, 24);
            this.mDriver.UpdateItem(this.mStatusItem);
            SCHEDULE[24 + 54] = m100Variables[0].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[25 + 54] = m100Variables[1].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[26 + 54] = m100Variables[2].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[27 + 54] = m100Variables[3].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[28 + 54] = m100Variables[4].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[29 + 54] = m100Variables[5].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[30 + 54] = m100Variables[6].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[31 + 54] = m100Variables[7].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[32 + 54] = m100Variables[8].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[33 + 54] = m100Variables[9].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[34 + 54] = m100Variables[10].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[35 + 54] = m100Variables[11].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[36 + 54] = m100Variables[12].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[37 + 54] = m100Variables[13].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[38 + 54] = m100Variables[14].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[39 + 54] = m100Variables[15].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[40 + 54] = m100Variables[16].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[41 + 54] = m100Variables[17].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[42 + 54] = m100Variables[18].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[43 + 54] = m100Variables[19].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[44 + 54] = m100Variables[20].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[45 + 54] = m100Variables[21].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[46 + 54] = m100Variables[22].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[47 + 54] = m100Variables[23].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            // The third batch starts at 101, which is 77 + 24, and fills SCHEDULE[102] through
            // SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            this.mDriver.UpdateItem(this.mStatusItem);
            SCHEDULE[48 + 54] = m100Variables[0].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[49 + 54] = m100Variables[1].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[50 + 54] = m100Variables[2].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[51 + 54] = m100Variables[3].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[52 + 54] = m100Variables[4].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[53 + 54] = m100Variables[5].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[54 + 54] = m100Variables[6].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[55 + 54] = m100Variables[7].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[56 + 54] = m100Variables[8].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[57 + 54] = m100Variables[9].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[58 + 54] = m100Variables[10].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[59 + 54] = m100Variables[11].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[60 + 54] = m100Variables[12].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[61 + 54] = m100Variables[13].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[62 + 54] = m100Variables[14].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[63 + 54] = m100Variables[15].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[64 + 54] = m100Variables[16].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[65 + 54] = m100Variables[17].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[66 + 54] = m100Variables[18].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[67 + 54] = m100Variables[19].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[68 + 54] = m100Variables[20].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[69 + 54] = m100Variables[21].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[70 + 54] = m100Variables[22].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[71 + 54] = m100Variables[23].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            // The last batch has only 12 items, so only positions 0 to 11 are read. Altogether the
            // four batches fill 24 + 24 + 24 + 12 = 84 slots, SCHEDULE[54] through SCHEDULE[137].
            CreateAndRegisterVariables100(125, 12);
            this.mDriver.UpdateItem(this.mStatusItem);
            SCHEDULE[72 + 54] = m100Variables[0].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[73 + 54] = m100Variables[1].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[74 + 54] = m100Variables[2].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[75 + 54] = m100Variables[3].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[76 + 54] = m100Variables[4].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[77 + 54] = m100Variables[5].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[78 + 54] = m100Variables[6].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[79 + 54] = m100Variables[7].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[80 + 54] = m100Variables[8].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[81 + 54] = m100Variables[9].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[82 + 54] = m100Variables[10].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            SCHEDULE[83 + 54] = m100Variables[11].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            // sortprogram runs while the lock is still held and after all 84 slots are written, so
            // it sees the complete block read above.
            sortprogram();
            }
            finally
            {
            // Releasing in finally frees the lock even when a read or sortprogram throws. The
            // exception then propagates and the editor window below is not opened.
            System.Threading.Monitor.Exit(this);
            }
            // Everything from here on runs after the lock has been released. The program type is
            // stored in a static field of FormTimeprogram, alongside the module tag set further
            // down.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // This registers 9 items starting at 11 and reuses m100Variables. Only positions 3 to
            // 8 are read below; positions 3 to 5 feed the heating fields and 6 to 8 the cooling
            // fields.
            CreateAndRegisterVariables100(11, 9);
            this.mDriver.UpdateItem(this.mStatusItem);
            // In C#'s default unchecked context, the Int16 cast keeps the low 16 bits of the long
            // and reads them as signed. A raw 65036 therefore becomes -500, which then gives -5.0,
            // while a raw 2150 gives 21.5. The same conversion is applied to all six values.
            long holidayheatingtempL = (Int16)m100Variables[3].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            // The value is cast to double before dividing by 100, so the hundredths survive.
            // Integer division would turn 2150 into 21 instead of 21.5.
            Grafy.FormTimeprogram.daycomfortheatingtemp = ((double)holidayheatingtempL) / 100;
            long holidaypreheatingtempL = (Int16)m100Variables[4].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = ((double)holidaypreheatingtempL) / 100;
            long holidaydepressionheatingtempL = (Int16)m100Variables[5].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = ((double)holidaydepressionheatingtempL) / 100;
            // The cooling values use the same signed cast and the same scaling by 100 as the
            // heating values above.
            long holidaycoolingtempL = (Int16)m100Variables[6].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = ((double)holidaycoolingtempL) / 100;
            long holidaypreheatingL = (Int16)m100Variables[7].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = ((double)holidaypreheatingL) / 100;
            long holidaydepressioncoolingL = (Int16)m100Variables[8].GetInt64(ValueSelection.DataSource, out RViValue, ValueTransformation.Original);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = ((double)holidaydepressioncoolingL) / 100;
            // The module address, the "FC" tag, the driver and the schedule are handed over
            // through static fields of FormTimeprogram, all set before the instance below is
            // constructed. Because these fields are static, each later click overwrites them for
            // any code that reads them afterwards.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // A new editor instance is created on every click.
            Grafy.FormTimeprogram showFormFC010 = new Grafy.FormTimeprogram();
            // Show opens the window modelessly, so this handler returns at once. Another click can
            // open a further window that reads the same static fields.
            showFormFC010.Show();
        }
    }
}
