/*
 * Reads register values cached per channel in FormMain.Blocks and edits status rows in
 * FormMain.FormResume. Register finds the block whose header matches a device address and whose
 * range holds a register. It then copies that register's long value, its string form and the
 * block's error code. Popis finds the FormResume entry keyed by channel and address, then writes
 * one status text into it or removes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUC102_fw_0200 : System.Windows.Forms.Form
    {
    #region Class Register

        /// <summary>
        /// Static, so one zero-filled array of 138 entries is shared by every instance of the form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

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

                // The first block whose address and range both fit wins. If none fits, LongValue
                // stays 0, StringValue null and ErrorValue 0.
                foreach (long[,] a in FormMain.Blocks[this.channel])
                {
                    if (a[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The upper bound is exclusive. With start 100 and span 10, registers 100
                        // to 109 match, read at columns 0 to 9.
                        if ((a[0, 1] <= register) & (register < (a[0, 2] + a[0, 1])))
                        {
                            // The column is the register minus the block start, so a block
                            // starting at 100 serves register 103 from column 3 of rows 1 and 2.
                            longvalue = a[1, (register - a[0, 1])];
                            stringvalue = System.Convert.ToString(a[2, (register - a[0, 1])]);
                            // The error code comes from the block header, so every register in one
                            // block reports the same value.
                            errorvalue = System.Convert.ToInt32(a[0, 3]);

                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// The lookup uses the channel argument, and the channel field keeps its constructor
            /// value. If no block matches, the values from the previous lookup remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] a in FormMain.Blocks[channel])
                {
                    if (a[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((a[0, 1] <= register) & (register < (a[0, 2] + a[0, 1])))
                        {
                            longvalue = a[1, (register - a[0, 1])];
                            stringvalue = System.Convert.ToString(a[2, (register - a[0, 1])]);
                            errorvalue = System.Convert.ToInt32(a[0, 3]);

                            return;
                        }
                    }
                }
            }

            public long LongValue
            {
                get
                {
                    return longvalue;
                }
            }

            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }

            public int ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
        }

        #endregion

        #region Class Popis

        /// <summary>
        /// Добавление инфомации в Формат ФОРМУЛЯР
        /// </summary>
        private class Popis
        {
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            public Popis()
            {
            }

            /// <summary>
            /// Обновление значений при изменении
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // Keys are compared as text, and only the first matching entry changes. The array
                // is held by reference, so the edit shows through FormResume. A statusindex past
                // the row's end throws IndexOutOfRangeException.
                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == channel.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            a[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] a in FormMain.FormResume)
                {
                    if (a[0, 0] == channel.ToString())
                    {
                        if (a[0, 1] == adress.ToString())
                        {
                            // Returning right after Remove keeps the loop from advancing over the
                            // changed collection. Later entries with the same keys stay.
                            FormMain.FormResume.Remove(a);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get
                {
                    // Holds the last text passed to Update, even if no entry matched, or null
                    // before the first call.
                    return statusvalue;
                }
            }
        }

        #endregion
    }
}
