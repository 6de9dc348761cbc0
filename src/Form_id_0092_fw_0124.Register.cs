/*
 * Reads register values from, and writes status text into, shared tables held on FormMain.
 * Register scans FormMain.Blocks for a channel, finds the block whose address matches and whose
 * register range covers the requested register, then copies that slot's value, its string form and
 * the block's error code. Popis finds the FormMain.FormResume entry whose channel and address
 * match as strings, then writes a status string into it or removes it.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using System;
    using System.Resources;
    using System.Windows.Forms;

    public partial class Form_id_0092_fw_0124 : Form
    {
        /// <summary>
        /// A static array of 138 longs, shared by every instance of the form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];


        /// <summary>
        /// Holds one register's value, string form and error code, copied from the first matching
        /// block.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = kanal;

                // In each block, row 0 holds the address, first register, register count and error
                // code, and rows 1 and 2 hold the per-register data. If no block matches, the
                // fields keep their defaults of 0, null and 0.
                foreach (long[,] a in FormMain.Blocks[this.channel])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                        if (a[0, 1] <= register & register < a[0, 2] + a[0, 1])
                        {
                            this.longvalue = a[1, (register - a[0, 1])];
                            this.stringvalue = Convert.ToString(a[2, (register - a[0, 1])]);
                            this.errorvalue = Convert.ToInt32(a[0, 3]);
                            return;
                        }
                        else
                            continue;
                    else
                        continue;
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup but leaves channel unchanged. If nothing matches,
            /// the values from the last successful lookup remain.
            /// </summary>
            public void Update(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] a in FormMain.Blocks[kanal])
                {
                    if (a[0, 0] == Convert.ToInt64(adress))
                        if (a[0, 1] <= register & register < a[0, 2] + a[0, 1])
                        {
                            this.longvalue = a[1, (register - a[0, 1])];
                            this.stringvalue = Convert.ToString(a[2, (register - a[0, 1])]);
                            this.errorvalue = Convert.ToInt32(a[0, 3]);
                            return;
                        }
                        else
                            continue;
                    else
                        continue;
                }
            }

            public long LongValue
            {
                get
                {
                    return this.longvalue;
                }
            }
            public string StringValue
            {
                get
                {
                    return this.stringvalue;
                }
            }
            public int ErrorValue
            {
                get
                {
                    return this.errorvalue;
                }
            }

        };
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            // Methods
            public Popis()
            {
            }

            /// <summary>
            /// Only the first entry that matches both channel and address is changed. If none
            /// matches, nothing is written.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = kanal;

                foreach (string[,] a in FormMain.FormResume)
                {
                    // Keys are compared as decimal strings, so FormResume entries must store
                    // channel and address in that form.
                    if (a[0, 0] == kanal.ToString())
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            return;
                        }
                }


            }
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                this.channel = kanal;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == kanal.ToString())
                        if (a[0, 1] == adress.ToString())
                        {
                            // Returning right after Remove means the loop never moves on once the
                            // collection has changed.
                            FormMain.FormResume.Remove(a);
                            return;
                        }
                }
            }
            public string StringValue
            {
                get
                {
                    return this.statusvalue;
                }
            }
        }

    }
}
