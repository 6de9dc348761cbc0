/*
 * Reads and writes per-device values held in FormMain's shared tables, keyed by channel and
 * address. Register searches one channel's blocks for the first whose address matches and whose
 * register range covers the requested register. It then copies that register's numeric value, its
 * text value and the block's error code. Popis writes a status string into, or removes, the
 * FormResume entry whose channel and address text match. Both scan in order and stop at the first
 * match; on a miss they change no data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class Form_id_0509_fw_0106 : Form
    {
        #region Data
        /// <summary>
        /// Static, so all instances of the form share these 138 slots.
        /// </summary>
        public static long[] SCHEDULE = new long[138];  
        #endregion

        /// <summary>
        /// Holds a copy of one register's values; on a miss the fields keep their defaults from
        /// construction, or the last values found.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] loop in FormMain.Blocks[this.channel])
                {
                    if (loop[0, 0] == Convert.ToInt64(adress)) //jde o stejnou adresu
                    {
                        // A block covers registers from its start [0,1] up to start + [0,2]
                        // exclusive. For example, start 100 and [0,2] 10 accept 100 to 109, and
                        // register 105 reads column 5.
                        if (loop[0, 1] <= register && register < loop[0, 2] + loop[0, 1])
                        {
                            // Row 1 holds numbers and row 2 the values returned as text, both
                            // indexed by offset from the block start, while [0,3] is one error
                            // code for the whole block.
                            longvalue = loop[1, register - loop[0, 1]];
                            stringvalue = Convert.ToString(loop[2, register - loop[0, 1]]);
                            errorvalue = Convert.ToInt32(loop[0, 3]);

                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup so one instance can be reused for another register;
            /// a miss keeps the previous values.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] loop in FormMain.Blocks[channel])
                {
                    if (loop[0, 0] == Convert.ToInt64(adress)) //jde o stejnou adresu
                    {
                        if (loop[0, 1] <= register && register < loop[0, 2] + loop[0, 1])
                        {
                            longvalue = loop[1, register - loop[0, 1]];
                            stringvalue = Convert.ToString(loop[2, register - loop[0, 1]]);
                            errorvalue = Convert.ToInt32(loop[0, 3]);

                            return;
                        }
                    }
                }
            }

            public long LongValue { get { return longvalue; } }
            public string StringValue { get { return stringvalue; } }
            public int ErrorValue { get { return errorvalue; } }
        }

        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis() { }

            /// <summary>
            /// Entries are matched by text, so channel and address must equal their decimal strings
            /// exactly. The status goes into row 2 at statusindex, which must lie within that
            /// entry's columns.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] loop in FormMain.FormResume)
                {
                    if (loop[0, 0] == channel.ToString())
                    {
                        if (loop[0, 1] == adress.ToString())
                        {
                            loop[2, statusindex] = statusvalue;  //Tato filosofie zpusobuje divnou datovou strukturu
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] loop in FormMain.FormResume)
                {
                    if (loop[0, 0] == channel.ToString())
                    {
                        if (loop[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal stops the foreach from moving on
                            // over a collection that has just changed.
                            FormMain.FormResume.Remove(loop);
                            return;
                        }
                    }
                }
            }

            public string StringValue { get { return statusvalue; } }


        }
    }
}
