/*
 * Looks up Modbus register values held in FormMain.Blocks and keeps status text in
 * FormMain.FormResume. Each block is a long[,] table for one address: row 0 is a header, row 1
 * holds the values and row 2 holds a second value per register. Register copies one register's
 * value, row 2 entry as text and the block's error code into its fields. Popis writes a status
 * string into, or removes, the FormResume table whose row 0 names the given channel and address as
 * text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxx_fw_0205 : Form
    {
        /// <summary>
        /// Shared static buffer of 138 entries, all zero until written.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Činnost pro uložení položky jednoho Modbus Registru do proměnné
        /// </summary>
        private class Register
        {
            private Int32 channel;
            private Int32 adress;
            private Int32 register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Takes the first block of the channel whose address matches and whose range holds the
            /// register; with no match the values stay 0, null and 0.
            /// </summary>
            public Register(int kanal, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;

                foreach (long[,] parrent in FormMain.Blocks[channel])
                {
                    if (parrent[0, 0] == Convert.ToInt64(adress))
                    {
                        // Row 0 of a block holds the address, the first register, the span and the
                        // error code. The upper bound first register plus span is excluded.
                        if (parrent[0, 1] <= register && register < (parrent[0, 2] + parrent[0, 1]))
                        {
                            // Column is the register minus the block's first register, e.g. first
                            // 100, span 10: register 105 reads column 5, and 110 falls outside.
                            longvalue = parrent[1, register - parrent[0, 1]];
                            stringvalue = Convert.ToString(parrent[2, register - parrent[0, 1]]);
                            // The error code sits in the header, so every register of a block
                            // reports the same one.
                            errorvalue = Convert.ToInt32(parrent[0, 3]);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Repeats the constructor's lookup on a possibly different channel; without a match
            /// the previous values are kept.
            /// </summary>
            public void Update(Int32 kanal, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] parrent in FormMain.Blocks[kanal])
                {
                    if (parrent[0, 0] == Convert.ToInt64(adress))
                    {
                        if (parrent[0, 1] <= register && register < (parrent[0, 2] + parrent[0, 1]))
                        {
                            longvalue = parrent[1, register - parrent[0, 1]];
                            stringvalue = Convert.ToString(parrent[2, register - parrent[0, 1]]);
                            errorvalue = Convert.ToInt32(parrent[0, 3]);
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

            public void Update(int kanal, Int32 adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;

                foreach (string[,] parrent in FormMain.FormResume)
                {
                    if (parrent[0, 0] == kanal.ToString())
                    {
                        if (parrent[0, 1] == adress.ToString())
                        {
                            // statusindex must be a valid column of row 2, otherwise the indexing
                            // throws.
                            parrent[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int kanal, Int32 adress)
            {
                this.adress = adress;
                channel = kanal;

                foreach (string[,] parrent in FormMain.FormResume)
                {
                    if (parrent[0, 0] == kanal.ToString())
                    {
                        if (parrent[0, 1] == adress.ToString())
                        {
                            // Returning at once means the loop never moves on over the collection
                            // it has just changed.
                            FormMain.FormResume.Remove(parrent);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Last status passed to Update, or null before any call.
            /// </summary>
            public string StringValue { get { return statusvalue; } }
        }
    }
}
