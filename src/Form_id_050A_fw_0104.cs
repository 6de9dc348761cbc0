/*
 * Handles a menu click on this form by pulling 84 values from the Modbus driver into SCHEDULE at
 * indices 0x36 through 0x89, sorting them with sortprogram, and then reading six signed
 * temperature setpoints. The schedule is read in four batches. Each batch registers a range with
 * CreateAndRegisterVariables100, asks mDriver to update mStatusItem, and then copies the New value
 * of each registered variable into SCHEDULE. Only the schedule batches and the sort run under a
 * monitor lock on the form. The setpoints, the schedule, the driver, the module address and two
 * fixed strings are then placed in static fields of Grafy.FormTimeprogram before a new instance of
 * that form is shown.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class Form_id_050A_fw_0104 : Form
    {
        /// <summary>
        /// Every registration, driver update and read runs inside this click handler, one after
        /// another, before the new window is shown.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form itself is the lock object, so any other code that locks on this form waits
            // until the schedule batches and the sort are done, and the handler waits for that
            // code in turn.
            object lockObject = this;
            // Enter is paired with Exit in the finally block below, so the lock is released even
            // if a registration, driver update or read throws; the exception still propagates, and
            // the rest of the handler then does not run.
            System.Threading.Monitor.Enter(lockObject);
            // Receives the attributes of every read below; each read overwrites it, and the
            // handler never inspects it.
            RuntimeValueAttributes attributes1;
            try
            {
            // First batch: 0x18 (24) variables from start 0x35. Entry i of m100Variables lands in
            // SCHEDULE[start + 1 + i], so entries 0 to 0x17 fill SCHEDULE[0x36] to SCHEDULE[0x4d].
            CreateAndRegisterVariables100(0x35, 0x18);
            // The status item is updated after registering and before reading, so the
            // ValueSelection.New reads below come after that update.
            this.mDriver.UpdateItem(this.mStatusItem);
            // Each read takes the New value with the Public transformation as a 64-bit integer and
            // stores it in SCHEDULE without scaling.
            SCHEDULE[0x36] = this.m100Variables[0].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x37] = this.m100Variables[1].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x38] = this.m100Variables[2].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x39] = this.m100Variables[3].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x3a] = this.m100Variables[4].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x3b] = this.m100Variables[5].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[60] = this.m100Variables[6].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x3d] = this.m100Variables[7].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x3e] = this.m100Variables[8].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x3f] = this.m100Variables[9].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x40] = this.m100Variables[10].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x41] = this.m100Variables[11].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x42] = this.m100Variables[12].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x43] = this.m100Variables[13].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x44] = this.m100Variables[14].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x45] = this.m100Variables[15].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[70] = this.m100Variables[0x10].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x47] = this.m100Variables[0x11].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x48] = this.m100Variables[0x12].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x49] = this.m100Variables[0x13].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x4a] = this.m100Variables[20].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x4b] = this.m100Variables[0x15].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x4c] = this.m100Variables[0x16].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x4d] = this.m100Variables[0x17].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            // The second batch starts at 0x4d, the last index the first batch filled, so under the
            // start + 1 + i mapping it continues at SCHEDULE[0x4e] with no gap or overlap;
            // m100Variables indices restart at 0 for the new range.
            this.CreateAndRegisterVariables100(0x4d, 0x18);
            this.mDriver.UpdateItem(this.mStatusItem);
            SCHEDULE[0x4e] = this.m100Variables[0].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x4f] = this.m100Variables[1].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[80] = this.m100Variables[2].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x51] = this.m100Variables[3].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x52] = this.m100Variables[4].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x53] = this.m100Variables[5].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x54] = this.m100Variables[6].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x55] = this.m100Variables[7].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x56] = this.m100Variables[8].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x57] = this.m100Variables[9].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x58] = this.m100Variables[10].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x59] = this.m100Variables[11].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[90] = this.m100Variables[12].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x5b] = this.m100Variables[13].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x5c] = this.m100Variables[14].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x5d] = this.m100Variables[15].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x5e] = this.m100Variables[0x10].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x5f] = this.m100Variables[0x11].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x60] = this.m100Variables[0x12].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x61] = this.m100Variables[0x13].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x62] = this.m100Variables[20].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x63] = this.m100Variables[0x15].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[100] = this.m100Variables[0x16].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x65] = this.m100Variables[0x17].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            // The third batch registers 24 more variables from start 0x65, which fill
            // SCHEDULE[0x66] to SCHEDULE[0x7d].
            this.CreateAndRegisterVariables100(0x65, 0x18);
            this.mDriver.UpdateItem(this.mStatusItem);
            SCHEDULE[0x66] = this.m100Variables[0].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x67] = this.m100Variables[1].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x68] = this.m100Variables[2].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x69] = this.m100Variables[3].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x6a] = this.m100Variables[4].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x6b] = this.m100Variables[5].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x6c] = this.m100Variables[6].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x6d] = this.m100Variables[7].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[110] = this.m100Variables[8].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x6f] = this.m100Variables[9].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x70] = this.m100Variables[10].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x71] = this.m100Variables[11].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x72] = this.m100Variables[12].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x73] = this.m100Variables[13].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x74] = this.m100Variables[14].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x75] = this.m100Variables[15].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x76] = this.m100Variables[0x10].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x77] = this.m100Variables[0x11].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[120] = this.m100Variables[0x12].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x79] = this.m100Variables[0x13].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x7a] = this.m100Variables[20].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x7b] = this.m100Variables[0x15].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x7c] = this.m100Variables[0x16].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x7d] = this.m100Variables[0x17].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            // The last batch registers only 12 variables, so just entries 0 to 11 are read,
            // filling SCHEDULE[0x7e] to SCHEDULE[0x89]; in total 24 + 24 + 24 + 12 = 84 values
            // cover indices 0x36 to 0x89 (54 to 137).
            this.CreateAndRegisterVariables100(0x7d, 12);
            this.mDriver.UpdateItem(this.mStatusItem);
            SCHEDULE[0x7e] = this.m100Variables[0].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x7f] = this.m100Variables[1].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x80] = this.m100Variables[2].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x81] = this.m100Variables[3].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[130] = this.m100Variables[4].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x83] = this.m100Variables[5].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x84] = this.m100Variables[6].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x85] = this.m100Variables[7].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x86] = this.m100Variables[8].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x87] = this.m100Variables[9].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x88] = this.m100Variables[10].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            SCHEDULE[0x89] = this.m100Variables[11].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            // The sort runs after all 84 entries are written and while the lock is still held, so
            // code that locks on this form never sees the schedule half filled or unsorted.
            this.sortprogram();
            }
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }
            // From here on the handler runs without the lock. This string and the fields set below
            // are static, so every FormTimeprogram instance shares them, and each click overwrites
            // them.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // Registers 9 variables from start 11 for the setpoints; only entries 3 to 8 are read
            // below.
            this.CreateAndRegisterVariables100(11, 9);
            this.mDriver.UpdateItem(this.mStatusItem);
            // The cast to short keeps only the low 16 bits as a signed value, so a word above
            // 0x7FFF becomes negative; for example, 0xFFF6 (65526) turns into -10.
            long dayHeating = (short)this.m100Variables[3].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            // Dividing by 100.0 gives two decimal places: a raw 2150 becomes 21.5, and -10 becomes
            // -0.1. All six setpoints use the same scaling.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(dayHeating) / 100.0;
            long nightHeating = (short)this.m100Variables[4].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightHeating) / 100.0;
            long depressionHeating = (short)this.m100Variables[5].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressionHeating) / 100.0;
            // Entries 6, 7 and 8 get the same cast and scaling as entries 3, 4 and 5 and go to the
            // cooling fields.
            long dayCooling = (short)this.m100Variables[6].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(dayCooling) / 100.0;
            long nightCooling = (short)this.m100Variables[7].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightCooling) / 100.0;
            long depressionCooling = (short)this.m100Variables[8].GetInt64(ValueSelection.New, out attributes1, ValueTransformation.Public);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressionCooling) / 100.0;
            // The module address, the module tag and the driver are passed through static fields,
            // so the new form gets this form's mDriver to work with.
            Grafy.FormTimeprogram.adresamodulubuffer = this.realadresamodulu;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = this.mDriver;
            // This is assigned after sortprogram has run, so the value passed on holds the sorted
            // schedule.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // The form is created only after every static field above is set, so anything the new
            // form reads from them, from its constructor on, holds this click's values.
            Grafy.FormTimeprogram program1 = new Grafy.FormTimeprogram();
            // Show opens the window without waiting for it to close, so the handler returns at
            // once, and another click can open a second window.
            program1.Show();
        }
    }
}
