/*
 * Handles a menu click by pulling a time schedule and six temperature setpoints through the driver
 * and handing them to a separate time-program window. Under a lock on the form, four blocks of
 * values are registered, read from m100Variables, written to SCHEDULE at indexes 54 to 137, and
 * then passed through sortprogram(). After the lock is released, a nine-value block is read the
 * same way, and six of its values are scaled from hundredths into doubles. Those values, the
 * module address, the driver and SCHEDULE are placed in static fields of Grafy.FormTimeprogram,
 * and then a new instance of that form is created and shown without blocking.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormUC200_fw_11002 : Form
    {
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Receives the attributes output of every GetInt64 call, and each read overwrites what
            // the previous one left.
            RuntimeValueAttributes attributes;
            // Monitor.Enter sits outside the try so the finally runs Monitor.Exit only once the
            // lock is held. The lock object is the form itself, so any other code locking on this
            // form waits until the four blocks are copied and sorted.
            Monitor.Enter(this);
            try
            {
            // Each block follows the same steps: call CreateAndRegisterVariables100 with a first
            // argument and a count, call UpdateItem, then read that many values from m100Variables
            // into SCHEDULE starting one past the first argument. Here, (53 - 53) + i is just i,
            // so m100Variables[0] lands in SCHEDULE[54] and m100Variables[23] lands in
            // SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            mDriver.UpdateItem(mStatusItem);
            // GetInt64 with Current selection and Full transformation yields a 64-bit value that
            // is stored as is, with no range check or narrowing, unlike the setpoint reads further
            // down.
            SCHEDULE[54 + 0] = m100Variables[(53 - 53) + 0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 1] = m100Variables[(53 - 53) + 1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 2] = m100Variables[(53 - 53) + 2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 3] = m100Variables[(53 - 53) + 3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 4] = m100Variables[(53 - 53) + 4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 5] = m100Variables[(53 - 53) + 5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 6] = m100Variables[(53 - 53) + 6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 7] = m100Variables[(53 - 53) + 7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 8] = m100Variables[(53 - 53) + 8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 9] = m100Variables[(53 - 53) + 9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 10] = m100Variables[(53 - 53) + 10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 11] = m100Variables[(53 - 53) + 11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 12] = m100Variables[(53 - 53) + 12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 13] = m100Variables[(53 - 53) + 13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 14] = m100Variables[(53 - 53) + 14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 15] = m100Variables[(53 - 53) + 15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 16] = m100Variables[(53 - 53) + 16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 17] = m100Variables[(53 - 53) + 17].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 18] = m100Variables[(53 - 53) + 18].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 19] = m100Variables[(53 - 53) + 19].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 20] = m100Variables[(53 - 53) + 20].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 21] = m100Variables[(53 - 53) + 21].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 22] = m100Variables[(53 - 53) + 22].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[54 + 23] = m100Variables[(53 - 53) + 23].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);

            // The second block uses argument 77 with count 24 and fills SCHEDULE[78] to
            // SCHEDULE[101]. It follows the first block with no gap or overlap because 54 + 24 =
            // 78. The reads restart at m100Variables[0], which relies on the call just above
            // having refilled it for this block.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78 + 0] = m100Variables[(77 - 77) + 0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 1] = m100Variables[(77 - 77) + 1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 2] = m100Variables[(77 - 77) + 2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 3] = m100Variables[(77 - 77) + 3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 4] = m100Variables[(77 - 77) + 4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 5] = m100Variables[(77 - 77) + 5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 6] = m100Variables[(77 - 77) + 6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 7] = m100Variables[(77 - 77) + 7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 8] = m100Variables[(77 - 77) + 8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 9] = m100Variables[(77 - 77) + 9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 10] = m100Variables[(77 - 77) + 10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 11] = m100Variables[(77 - 77) + 11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 12] = m100Variables[(77 - 77) + 12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 13] = m100Variables[(77 - 77) + 13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 14] = m100Variables[(77 - 77) + 14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 15] = m100Variables[(77 - 77) + 15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 16] = m100Variables[(77 - 77) + 16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 17] = m100Variables[(77 - 77) + 17].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 18] = m100Variables[(77 - 77) + 18].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 19] = m100Variables[(77 - 77) + 19].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 20] = m100Variables[(77 - 77) + 20].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 21] = m100Variables[(77 - 77) + 21].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 22] = m100Variables[(77 - 77) + 22].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[78 + 23] = m100Variables[(77 - 77) + 23].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);

            // The third block uses argument 101 with count 24 and fills SCHEDULE[102] to
            // SCHEDULE[125].
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102 + 0] = m100Variables[(101 - 101) + 0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 1] = m100Variables[(101 - 101) + 1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 2] = m100Variables[(101 - 101) + 2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 3] = m100Variables[(101 - 101) + 3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 4] = m100Variables[(101 - 101) + 4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 5] = m100Variables[(101 - 101) + 5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 6] = m100Variables[(101 - 101) + 6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 7] = m100Variables[(101 - 101) + 7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 8] = m100Variables[(101 - 101) + 8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 9] = m100Variables[(101 - 101) + 9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 10] = m100Variables[(101 - 101) + 10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 11] = m100Variables[(101 - 101) + 11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 12] = m100Variables[(101 - 101) + 12].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 13] = m100Variables[(101 - 101) + 13].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 14] = m100Variables[(101 - 101) + 14].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 15] = m100Variables[(101 - 101) + 15].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 16] = m100Variables[(101 - 101) + 16].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 17] = m100Variables[(101 - 101) + 17].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 18] = m100Variables[(101 - 101) + 18].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 19] = m100Variables[(101 - 101) + 19].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 20] = m100Variables[(101 - 101) + 20].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 21] = m100Variables[(101 - 101) + 21].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 22] = m100Variables[(101 - 101) + 22].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[102 + 23] = m100Variables[(101 - 101) + 23].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);

            // The last block is half size: argument 125 with count 12 fills SCHEDULE[126] to
            // SCHEDULE[137]. The four blocks write 24 + 24 + 24 + 12 = 84 consecutive entries, so
            // SCHEDULE must accept indexes up to 137.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126 + 0] = m100Variables[(125 - 125) + 0].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 1] = m100Variables[(125 - 125) + 1].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 2] = m100Variables[(125 - 125) + 2].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 3] = m100Variables[(125 - 125) + 3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 4] = m100Variables[(125 - 125) + 4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 5] = m100Variables[(125 - 125) + 5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 6] = m100Variables[(125 - 125) + 6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 7] = m100Variables[(125 - 125) + 7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 8] = m100Variables[(125 - 125) + 8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 9] = m100Variables[(125 - 125) + 9].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 10] = m100Variables[(125 - 125) + 10].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            SCHEDULE[126 + 11] = m100Variables[(125 - 125) + 11].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            // sortprogram() is called only after all 84 entries are written and while the lock is
            // still held. If any read throws, it is skipped, but the finally still releases the
            // lock.
            sortprogram();
            }
            finally
            {
                // Releases the form lock whether the reads succeed or throw.
                Monitor.Exit(this);
            }


            // Everything from here on runs after the lock has been released. The program type is
            // set to HeatCool, matching the separate heating and cooling setpoints passed below.
            Grafy.FormTimeprogram.programtype = "HeatCool";





            // Registers a block with argument 11 and count 9, but only m100Variables[3] to
            // m100Variables[8] are read. Those six values become three heating and three cooling
            // setpoints, and indexes 0 to 2 are not read here.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            // Each 64-bit value is narrowed to Int16, which in the default unchecked context keeps
            // only the low 16 bits. So a raw 65036 becomes -500, and a setpoint below zero comes
            // through as a negative number.
            Int16 daycomfortheatingtemp = (Int16)m100Variables[3].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Int16 nightprecomfortheatingtemp = (Int16)m100Variables[4].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Int16 depressioneconomyheatingtemp = (Int16)m100Variables[5].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);

            // Cooling setpoints come from indexes 6 to 8, in the same day, night and economy order
            // as the heating ones at 3 to 5.
            Int16 daycomfortcoolingtemp = (Int16)m100Variables[6].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Int16 nightprecomfortcoolingtemp = (Int16)m100Variables[7].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);
            Int16 depressioneconomycoolingtemp = (Int16)m100Variables[8].GetInt64(ValueSelection.Current, out attributes, ValueTransformation.Full);

            // Setpoints arrive in hundredths: a raw 2150 becomes 21.5 and -500 becomes -5.
            // Converting to double before dividing keeps the fraction, whereas dividing the Int16
            // by 100 would truncate 2150 to 21.
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheatingtemp) / 100;
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheatingtemp) / 100;
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheatingtemp) / 100;

            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcoolingtemp) / 100;
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcoolingtemp) / 100;
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycoolingtemp) / 100;

            // These static fields are filled before the form instance is constructed, so they
            // already hold this click's values when it is created. The module field gets the fixed
            // text UC next to the address taken from realadresamoduluUC200.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // SCHEDULEBUFFER receives SCHEDULE as it stands after the four blocks were written and
            // sortprogram() ran.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // Show opens the window modelessly and returns at once, so this handler ends while the
            // window stays open. Another click creates a further instance and overwrites the
            // shared static fields first.
            Form form3 = new Grafy.FormTimeprogram();
            form3.Show();
        }
    }
}
