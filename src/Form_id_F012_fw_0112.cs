/*
 * Fills SCHEDULE from device values in four batches of 24, 24, 24 and 12, then calls sortprogram.
 * It then reads six signed temperature setpoints scaled by 100. It copies these, along with the
 * module address, the driver and the schedule, into static fields of Grafy.FormTimeprogram.
 * Finally it opens a new instance of that window. Every batch repeats the same steps: call
 * CreateAndRegisterVariables100(start, count), call mDriver.UpdateItem(mStatusItem), then read
 * m100Variables[0] up to m100Variables[count - 1]. The schedule fill and the sort run while
 * holding a Monitor lock on this form. The setpoint reads run after the lock is released.
 */
namespace Caldelio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
    using ESG.RcWare.SCADA.Runtime.Shared.Data;
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

    public partial class Form_id_F012_fw_0112: Form
    {
        private void timeScheduleToolStripMenuItem_Click(object sender, EventArgs e)
        {Monitor.Enter(this);
            // The Monitor lock taken just above holds from here through sortprogram. Any other
            // code that locks this form waits until all 84 schedule entries are written and
            // sorted. In each batch, variable i is stored at SCHEDULE[start + 1 + i], where start
            // is the first argument. Here start is 53 and the count is 24, so indexes 0 to 23 fill
            // SCHEDULE[54] to SCHEDULE[77].
            CreateAndRegisterVariables100(53, 24);
            // This update call sits between registering the batch and reading it, so every read
            // below follows it directly. Each of the later batches repeats the same pair of calls
            // before its reads.
            mDriver.UpdateItem(mStatusItem);
            // A single Attributes variable receives the out value of every read in this handler.
            // Each read overwrites it and nothing inspects it, so only the returned Int64 values
            // are used.
            RuntimeValueAttributes Attributes;
            SCHEDULE[54] = m100Variables[0].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[55] = m100Variables[1].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[56] = m100Variables[2].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[57] = m100Variables[3].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[58] = m100Variables[4].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[59] = m100Variables[5].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[60] = m100Variables[6].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[61] = m100Variables[7].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[62] = m100Variables[8].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[63] = m100Variables[9].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[64] = m100Variables[10].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[65] = m100Variables[11].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[66] = m100Variables[12].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[67] = m100Variables[13].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[68] = m100Variables[14].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[69] = m100Variables[15].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[70] = m100Variables[16].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[71] = m100Variables[17].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[72] = m100Variables[18].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[73] = m100Variables[19].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[74] = m100Variables[20].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[75] = m100Variables[21].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[76] = m100Variables[22].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[77] = m100Variables[23].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);

            // This is the second batch, with start 77 and count 24. Index 0 goes to SCHEDULE[78]
            // and index 23 goes to SCHEDULE[101], continuing straight on from the first batch
            // without a gap or overlap.
            CreateAndRegisterVariables100(77, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[78] = m100Variables[0].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[79] = m100Variables[1].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[80] = m100Variables[2].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[81] = m100Variables[3].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[82] = m100Variables[4].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[83] = m100Variables[5].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[84] = m100Variables[6].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[85] = m100Variables[7].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[86] = m100Variables[8].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[87] = m100Variables[9].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[88] = m100Variables[10].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[89] = m100Variables[11].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[90] = m100Variables[12].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[91] = m100Variables[13].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[92] = m100Variables[14].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[93] = m100Variables[15].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[94] = m100Variables[16].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[95] = m100Variables[17].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[96] = m100Variables[18].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[97] = m100Variables[19].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[98] = m100Variables[20].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[99] = m100Variables[21].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[100] = m100Variables[22].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[101] = m100Variables[23].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);

            // This is the third batch, with start 101 and count 24, filling SCHEDULE[102] to
            // SCHEDULE[125]. Each start argument equals the last SCHEDULE index written by the
            // previous batch, so start + 1 is the next free slot.
            CreateAndRegisterVariables100(101, 24);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[102] = m100Variables[0].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[103] = m100Variables[1].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[104] = m100Variables[2].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[105] = m100Variables[3].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[106] = m100Variables[4].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[107] = m100Variables[5].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[108] = m100Variables[6].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[109] = m100Variables[7].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[110] = m100Variables[8].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[111] = m100Variables[9].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[112] = m100Variables[10].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[113] = m100Variables[11].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[114] = m100Variables[12].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[115] = m100Variables[13].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[116] = m100Variables[14].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[117] = m100Variables[15].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[118] = m100Variables[16].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[119] = m100Variables[17].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[120] = m100Variables[18].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[121] = m100Variables[19].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[122] = m100Variables[20].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[123] = m100Variables[21].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[124] = m100Variables[22].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[125] = m100Variables[23].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);

            // The last batch has start 125 and only 12 entries. For example, m100Variables[11]
            // goes to SCHEDULE[137], which is the highest index this handler writes. Across all
            // four batches, 24 + 24 + 24 + 12 = 84 entries cover SCHEDULE[54] to SCHEDULE[137].
            // Indexes after 11 are not read in this batch.
            CreateAndRegisterVariables100(125, 12);
            mDriver.UpdateItem(mStatusItem);
            SCHEDULE[126] = m100Variables[0].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[127] = m100Variables[1].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[128] = m100Variables[2].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[129] = m100Variables[3].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[130] = m100Variables[4].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[131] = m100Variables[5].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[132] = m100Variables[6].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[133] = m100Variables[7].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[134] = m100Variables[8].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[135] = m100Variables[9].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[136] = m100Variables[10].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);
            SCHEDULE[137] = m100Variables[11].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed);

            // sortprogram runs only after all 84 entries are written and before the lock is
            // released. It therefore sees the complete set of values from this read, not a partly
            // updated one.
            sortprogram();
            // From here on the handler runs without the lock. This includes the setpoint reads,
            // which use m100Variables and mDriver again, and the opening of the window.
            Monitor.Exit(this);

            // This static field, and the others set below, are assigned before the new window is
            // constructed at the end of the handler. They hold the last assigned values, so each
            // click overwrites what the previous click left there.
            Grafy.FormTimeprogram.programtype = "HeatCool";
            // This is a batch of 9 starting at 11. Only indexes 3 to 8 are read below; indexes 0
            // to 2 are registered but not used in this handler.
            CreateAndRegisterVariables100(11, 9);
            mDriver.UpdateItem(mStatusItem);
            // The cast to Int16 keeps only the low 16 bits and reads them as signed, so a raw
            // 65036 becomes -500. Dividing by 100 then gives -5.00. A raw 2150 stays positive and
            // gives 21.5. The other five setpoints use the same conversion.
            Int64 temp0 = (Int16)m100Variables[3].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed); Grafy.FormTimeprogram.daycomfortheatingtemp = Convert.ToDouble(temp0) / 100;
            Int64 temp1 = (Int16)m100Variables[4].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed); Grafy.FormTimeprogram.nightprecomfortheatingtemp = Convert.ToDouble(temp1) / 100;
            Int64 temp2 = (Int16)m100Variables[5].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed); Grafy.FormTimeprogram.depressioneconomyheatingtemp = Convert.ToDouble(temp2) / 100;
            // Indexes 6 to 8 are the cooling counterparts of the heating values at indexes 3 to 5.
            // They are converted the same way, through Int16 and division by 100.
            Int64 temp3 = (Int16)m100Variables[6].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed); Grafy.FormTimeprogram.daycomfortcoolingtemp = Convert.ToDouble(temp3) / 100;
            Int64 temp4 = (Int16)m100Variables[7].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed); Grafy.FormTimeprogram.nightprecomfortcoolingtemp = Convert.ToDouble(temp4) / 100;
            Int64 temp5 = (Int16)m100Variables[8].GetInt64(ValueSelection.RawValue, out Attributes, ValueTransformation.Transformed); Grafy.FormTimeprogram.depressioneconomycoolingtemp = Convert.ToDouble(temp5) / 100;

            // The window gets the address from realadresamoduluFC010, the fixed module tag "FC",
            // and this form's mDriver. With these it has the connection details it needs.
            Grafy.FormTimeprogram.adresamodulubuffer = realadresamoduluFC010;
            Grafy.FormTimeprogram.module = "FC";
            Grafy.FormTimeprogram.mDriverBuffer = mDriver;
            // The window receives this form's SCHEDULE, which now holds the batch values, sorted
            // by sortprogram.
            Grafy.FormTimeprogram.SCHEDULEBUFFER = SCHEDULE;
            // A new window is created on every click, so opening the menu item twice gives two
            // independent windows. Each one is built from the static values current at the moment
            // it was constructed.
            Grafy.FormTimeprogram FormTimeprogram = new Grafy.FormTimeprogram();
            // Show opens the window without blocking. The handler returns straight away, while the
            // time program window stays open alongside this form.
            FormTimeprogram.Show();
        }
    }
}
