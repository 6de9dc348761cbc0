/*
 * Edits a weekly time program kept in a shared long array. Seven days start at index 54, and each
 * day holds six (time, value) pairs. A time counts ten-minute steps from midnight; a value is a
 * state index, an analog number, or has bit 0x8000 set for an unused slot. The constructor takes
 * its inputs from the static fields the opener sets, then the six boxes are loaded from one day,
 * written back into every checked day, sorted per day by time and drawn as step lines. Single
 * holding registers of the module are written through the Modbus driver only after a read of the
 * same register comes back without bad quality.
 */
using System;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;

namespace Grafy
{
    public partial class FormTimeprogram : Form
    {
        // Set by the module window before the editor is created
        public static string programtype = "";
        public static string module = "";
        public static int adresamodulubuffer;
        public static ModbusUpdateDriver mDriverBuffer;
        /// <summary>
        /// The constructor takes this array by reference, not as a copy, so every edit made here
        /// lands in the array the opener passed in.
        /// </summary>
        public static long[] SCHEDULEBUFFER;
        public static double daycomfortheatingtemp;
        public static double nightprecomfortheatingtemp;
        public static double depressioneconomyheatingtemp;
        public static double daycomfortcoolingtemp;
        public static double nightprecomfortcoolingtemp;
        public static double depressioneconomycoolingtemp;

        private string localmodule;
        private int adresamodulu;
        private ModbusUpdateDriver mDriver;
        private long[] SCHEDULE;
        private Int64CommunicationVariable mStatus;
        private UpdaterItem mStatusItem;

        private int n;
        private int p = 1;                  // cas na n, hodnota na n + p
        /// <summary>
        /// Start index of the day that readtobox shows; 54 is Monday's first time slot, and day d
        /// starts at 54 + 12 * d, the same layout CreateProgram writes.
        /// </summary>
        private int adresaprogramu = 54;
        private int oldcas;
        private double teplota;
        /// <summary>
        /// Last value drawn; namalujdografu starts each day's line with it, so a day opens at the
        /// value the previous day ended with (0 before anything has been drawn).
        /// </summary>
        private double oldteplota;
        private double chlazeni;
        private double oldchlazeni;

        public FormTimeprogram()
        {
            InitializeComponent();
            // The statics are read once here, so later changes by the opener leave this editor
            // alone, except SCHEDULE, whose array stays shared.
            localmodule = module;
            adresamodulu = adresamodulubuffer;
            mDriver = mDriverBuffer;
            SCHEDULE = SCHEDULEBUFFER;
            this.Text = "Time program - " + programtype;
            // Items are added in statetexts order, so an item's index equals the number stored in
            // the program; for Analog nothing is added and the number is typed.
            string[] stavy = statetexts();
            foreach (ComboBox cb in stateboxes())
            {
                cb.Items.AddRange(stavy);
            }
            Showpreview();
            timeGraphControlMonday_Click(this, EventArgs.Empty);
        }

        private ComboBox[] stateboxes()
        {
            return new ComboBox[] { CbState1, CbState2, CbState3, CbState4, CbState5, CbState6 };
        }

        private TextBox[] timeboxes()
        {
            return new TextBox[] { TbTime1, TbTime2, TbTime3, TbTime4, TbTime5, TbTime6 };
        }

        // Texty stavu podle typu programu, index = hodnota v programu
        private string[] statetexts()
        {
            if (programtype == "DayNight")
            {
                return new string[] { "Day", "Night", "Depress" };
            }
            if (programtype == "Analog")
            {
                return new string[0];
            }
            return new string[] { "Comfort", "Precomfort", "Economy" };
        }

        // Nacteni dne od adresaprogramu do boxu
        private void readtobox()
        {
            ComboBox[] stav = stateboxes();
            TextBox[] cas = timeboxes();
            string[] stavy = statetexts();
            for (int k = 0; k < 6; k++)
            {
                long time = SCHEDULE[adresaprogramu + 2 * k];
                long value = SCHEDULE[adresaprogramu + 2 * k + 1];
                // Example: a stored time of 45 gives 45 / 6 = 7 hours and (45 % 6) * 10 = 30
                // minutes, shown as "07:30".
                cas[k].Text = String.Format("{0:00}:{1:00}", time / 6, (time % 6) * 10);
                // Slots with bit 0x8000 set are unused and leave their state box as it was; a time
                // is shown either way.
                if ((value & 0x8000) == 0)
                {
                    if (programtype == "Analog")
                    {
                        stav[k].Text = value.ToString();
                    }
                    else if (value < stavy.Length)
                    {
                        stav[k].Text = stavy[value];
                    }
                }
            }
        }

        // Zapis boxu do vsech zaskrtnutych dnu
        private void CreateProgram()
        {
            ComboBox[] stav = stateboxes();
            TextBox[] cas = timeboxes();
            CheckBox[] dny = { ChbMonday, ChbTuesday, ChbWednesday, ChbThursday, ChbFriday, ChbSaturday, ChbSunday };
            long[] time = new long[6];
            long[] value = new long[6];
            // All six boxes are parsed before any day is touched, so a bad entry throws and
            // SCHEDULE stays as it was.
            for (int k = 0; k < 6; k++)
            {
                // Text without a colon makes hhmm[1] throw IndexOutOfRangeException; non-numeric
                // parts make Convert.ToInt32 throw FormatException.
                string[] hhmm = cas[k].Text.Split(':');
                int hodiny = Convert.ToInt32(hhmm[0]);
                int minuty = Convert.ToInt32(hhmm[1]);
                if (hodiny < 0 || hodiny > 23 || minuty < 0 || minuty > 59)
                {
                    throw new FormatException();
                }
                // Minutes are rounded down to a ten-minute step: 07:35 gives 7 * 6 + 35 / 10 = 45,
                // which reads back as 07:30.
                time[k] = hodiny * 6 + minuty / 10;
                if (stav[k].Text == "")
                {
                    // An empty state marks the slot unused, matching the bit readtobox and
                    // namalujdografu skip.
                    value[k] = 0x8000;
                }
                else if (programtype == "Analog")
                {
                    // Masking to 15 bits keeps the unused flag clear for any typed number; -1, for
                    // example, becomes 32767.
                    value[k] = Convert.ToInt64(stav[k].Text) & 0x7FFF;
                }
                else
                {
                    // Reverse of readtobox: the position of the text in statetexts is the stored
                    // number.
                    value[k] = Array.IndexOf(statetexts(), stav[k].Text);
                    if (value[k] < 0)
                    {
                        throw new FormatException();
                    }
                }
            }
            for (int d = 0; d < 7; d++)
            {
                if (dny[d].Checked)
                {
                    for (int k = 0; k < 6; k++)
                    {
                        // Uses the fixed base 54, not adresaprogramu; for Wednesday (d = 2) the
                        // six pairs go to indexes 78 through 89.
                        SCHEDULE[54 + d * 12 + 2 * k] = time[k];
                        SCHEDULE[54 + d * 12 + 2 * k + 1] = value[k];
                    }
                }
            }
        }

        // Serazeni zaznamu kazdeho dne podle casu
        private void sortprogram()
        {
            // Seven day blocks of 12 entries (54, 66, ... 126); the graph adds points in array
            // order, so times need to rise within each day.
            for (int den = 54; den < 54 + 84; den = den + 12)
            {
                // j also grows at the end of the body, so it takes 1, 3, 5, 7, 9: five passes,
                // which is enough for a bubble sort of six pairs.
                for (int j = 1; j < 10 + 1; ++j)
                {
                    // With the extra step at the end of the body, i takes den, den + 2, ... den +
                    // 8, always on a time, comparing it with the next pair's time.
                    for (int i = den; i < den + 10; i++)
                    {
                        // Only a strictly later time swaps, so equal times keep their order; the
                        // value at i + 1 moves together with its time.
                        if (SCHEDULE[i] > SCHEDULE[i + 2])
                        {
                            long temp2 = SCHEDULE[i + 2];
                            long temp3 = SCHEDULE[i + 3];
                            SCHEDULE[i + 2] = SCHEDULE[i];
                            SCHEDULE[i] = temp2;
                            SCHEDULE[i + 3] = SCHEDULE[i + 1];
                            SCHEDULE[i + 1] = temp3;
                        }
                        i = i + 1; // incremence hodiny
                    }
                    j = j + 1;
                }
            }
        }

        // Presence, DayNight: hodnota je cislo stavu
        private void namalujdografu()
        {
            ESG.WinControls.TimeGraph.TimeGraphControl[] grafy = { timeGraphControlMonday, timeGraphControlTuesday, timeGraphControlWednesday, timeGraphControlThursday, timeGraphControlFriday, timeGraphControlSaturday, timeGraphControlSunday };
            string[] jmena = { "Mo", "Tu", "We", "Th", "Fr", "Sa", "Su" };
            for (int d = 0; d < 7; d++)
            {
                ESG.Graphs.Implementation.Base.GraphLine line = grafy[d].GraphImplementation.LinesBuffer.AddLine();
                // Each day's line begins at time 0 with the value carried over in oldteplota.
                line.DataBuffer.AddValue(new ESG.Graphs.Implementation.Base.GraphValue(0, oldteplota));
                // n also gains p inside the body, so it visits only the time positions: 54 + 12 *
                // d, then +2, up to +10.
                for (n = 54 + d * 12; n < 54 + d * 12 + 12; n++)
                {
                    // Unused slots add no point, so the step line keeps the previous value through
                    // them.
                    if ((SCHEDULE[n + p] & 0x8000) == 0)
                    {
                        teplota = (int)SCHEDULE[n + p];
                        // One ten-minute step is scaled by 600000000, so 144 steps reach
                        // 86400000000, the end point below; a time of 45 is placed at 27000000000.
                        line.DataBuffer.AddValue(new ESG.Graphs.Implementation.Base.GraphValue(SCHEDULE[n] * 600000000, teplota));
                        oldcas = (int)SCHEDULE[n];
                        oldteplota = teplota;
                    }
                    n = n + p;
                }
                // Closing point at the end of the day, so the last step runs to midnight.
                line.DataBuffer.AddValue(new ESG.Graphs.Implementation.Base.GraphValue(86400000000, oldteplota));
                line.DrawingStyle = ESG.Graphs.Implementation.Base.GraphLine.GraphLineDrawingStyle.Step;
                line.ShowMeasuredValues = false;
                line.Name = jmena[d];
                grafy[d].ShowMouseInfoBox = true;
                grafy[d].GraphImplementation.Legend.IsEnabled = false;
                grafy[d].GraphImplementation.RecountAxes();
                grafy[d].GraphImplementation.Redraw();
                grafy[d].GraphImplementation.ShowAllData();
            }
        }

        /// <summary>
        /// Builds one holding-register item at station adresamodulu, read with ReadHoldingReg
        /// (quantity 1) and written with WriteMultipleHoldingReg at the same address.
        /// Convert.ToByte throws OverflowException for an address above 255. Each call replaces
        /// mStatus and mStatusItem, which SetValue and SetMaskValue use right after it.
        /// </summary>
        private void CreateAndRegisterVariables(int register)
        {
            mStatus = new Int64CommunicationVariable("");
            UpdaterItemsList itemsToRead = new UpdaterItemsList();
            ModbusHWAddress address = new ModbusHWAddress();
            address.StationNumber = Convert.ToByte(adresamodulu);
            address.AnalogType = AnalogType.Holding;
            address.ReadFunctionCode = FunctionCode.ReadHoldingReg;
            address.ReadStartingAddress = register;
            address.ReadQuantityInputs = 1;
            address.WriteStartingAddress = register;
            address.WriteFunctionCode = FunctionCode.WriteMultipleHoldingReg;
            mStatus.CommunicationParameters = address;
            mStatusItem = new UpdaterItem(mStatus);
            itemsToRead.Add(mStatusItem);
            mDriver.RegisterData(itemsToRead);
        }

        private void SetValue(long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            // The register is read first; only the quality of that read decides whether the write
            // goes ahead, and the attributes it returns are reused for the write.
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            mStatus.GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply);
            if ((attributes.Quality & Quality.Bad) == Quality.Bad)
            {
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                mStatus.SetInt64Value(ValueSelection.ToSource, setvalue, attributes, ValueTransformation.Apply);
                mDriver.WriteItem(mStatusItem);
            }
        }

        /// <summary>
        /// Read-modify-write of one register: the bits in mask are cleared, then setvalue is ORed
        /// in, so bits of setvalue outside mask are set as well.
        /// </summary>
        private void SetMaskValue(long mask, long setvalue, int adresa)
        {
            CreateAndRegisterVariables(adresa);
            mDriver.UpdateItem(mStatusItem);
            RuntimeValueAttributes attributes;
            long value = mStatus.GetInt64(ValueSelection.FromChannel, out attributes, ValueTransformation.Apply);
            if ((attributes.Quality & Quality.Bad) == Quality.Bad)
            {
                MessageBox.Show("Set error!", "Set error!", MessageBoxButtons.OK);
            }
            else
            {
                // Example: read 0x00F3, mask 0x000F, setvalue 0x0005 gives 0x00F0, then 0x00F5,
                // which is written.
                value = value & ~mask;
                value = value | setvalue;
                mStatus.SetInt64Value(ValueSelection.ToSource, value, attributes, ValueTransformation.Apply);
                mDriver.WriteItem(mStatusItem);
            }
        }
    }
}
