/*
 * Handles a menu click that gathers schedule and temperature settings and opens a schedule editing
 * window. Under a lock on the form, it refreshes the driver's status item in four batches and
 * copies raw channel values into SCHEDULE slots 54 to 137, then calls sortprogram on the filled
 * array. After releasing the lock, it reads six temperature setpoints, scales them from hundredths
 * to degrees, and writes them to static fields of Grafy.FormTimeprogram. The module address,
 * module kind, driver and schedule array go the same way, and only then is the window constructed
 * and shown.
 */
using System;
using System.Threading;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using ESG.Graphs.Implementation.Base;

namespace Caldelio
{
    public partial class Form_id_F03A_fw_0201 : Form
    {
        /// <summary>
        /// Runs on the UI thread. Every read is synchronous, so the form cannot respond until all
        /// five batches have been read and the new window is shown.
        /// </summary>
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks on the form instance, so other code that locks on this same form waits until
            // the schedule has been read and sorted. Only the schedule section up to Monitor.Exit
            // is covered; the temperature batch further down runs without the lock.
            Monitor.Enter(this);

            // Each batch calls CreateAndRegisterVariables100 with a start number and a count, then
            // updates mStatusItem, then reads m100Variables from index 0 upward. For each read,
            // SCHEDULE index = start + 1 + variable index; here 53 + 1 + 0 gives SCHEDULE[54], and
            // 53 + 1 + 23 gives SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            // Called after the variables are set up and before any value is read. The reads below
            // use ValueSelection.ChannelValue, so they depend on this update having run first.
            mDriver.UpdateItem(mStatusItem);

            // Receives the attributes of each read. It is overwritten by every GetInt64 call and
            // never checked, so only the values are kept.
            RuntimeValueAttributes attributes;
            // Stores the raw 64-bit channel value unchanged, without scaling. The schedule slots
            // hold whatever the channel reports.
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);

            // Second batch. The start number 77 matches the last slot filled above, so slots 78 to
            // 101 follow straight on with no gap or overlap. m100Variables is read from index 0
            // again, so these reads must come after this call and before the next one.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);

            // Third batch, with start 101 and count 24. It fills SCHEDULE[102] to SCHEDULE[125] by
            // the same start + 1 + index rule.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);

            // Last schedule batch. Its count is 12 rather than 24, so only indices 0 to 11 are
            // read, filling SCHEDULE[126] to SCHEDULE[137]. With the batches above, that gives 84
            // slots from 54 to 137.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);

            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);

            // Runs while the lock is still held and after all 84 slots are filled, so it works on
            // a complete, consistent SCHEDULE.
            sortprogram();

            // Releases the lock taken at the start. The Enter and Exit calls must stay paired on
            // the same object. Nothing after this point touches the schedule slots before they are
            // handed to the new window.
            Monitor.Exit(this);

            // Static field set on the class, not on an instance. It has to be set before the
            // window is constructed below.
            Grafy.FormTimeprogram.programtype = "HeatCool";

            // Temperature batch, with start 11 and count 9. Only indices 3 to 8 are read below,
            // one per setpoint.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);

            // The raw value is cast to Int16 before it is widened to long, so the low 16 bits are
            // read as a signed number. For example, a raw 2150 becomes 21.50 after the division by
            // 100, and a raw 65436 becomes -100, giving -1.00.
            long daycomfortheatingtemp = (Int16)m100Variables[3].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(daycomfortheatingtemp) / 100;

            // Same rule as the line above: sign-extend from 16 bits, then divide by 100. It uses
            // index 4 instead of 3.
            long nightprecomfortheatingtemp = (Int16)m100Variables[4].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(nightprecomfortheatingtemp) / 100;

            long depressioneconomyheatingtemp = (Int16)m100Variables[5].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(depressioneconomyheatingtemp) / 100;
            
            // Cooling setpoints use indices 6 to 8, after the three heating setpoints at indices 3
            // to 5. All six use the same Int16 cast and division by 100.
            long daycomfortcoolingtemp = (Int16)m100Variables[6].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(daycomfortcoolingtemp) / 100;

            long nightprecomfortcoolingtemp = (Int16)m100Variables[7].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(nightprecomfortcoolingtemp) / 100;

            long depressioneconomycoolingtemp = (Int16)m100Variables[8].GetInt64(ValueSelection.ChannelValue, out attributes, ValueTransformation.Raw);
            Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(depressioneconomycoolingtemp) / 100;
            
            // Passes the module address and the module kind "UC" to the schedule window through
            // static fields, before the window is constructed.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluUC200;
            Grafy.FormTimeprogram.module = "UC";

            // Gives the window the driver this form uses, so the window talks to the same device
            // connection.
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // Hands over this form's SCHEDULE field itself, already filled and sorted above. Any
            // change the window makes through SCHEDULEBUFFER acts on the same object this form
            // holds.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;

            // Created only after every static field above has been assigned, so the window sees
            // the current values as soon as it is built.
            Grafy.FormTimeprogram fp = new Grafy.FormTimeprogram();
            // Show opens the window without blocking, so the handler returns while the window
            // stays open.
            fp.Show();
        }

    }
}
