/*
 * Looks up register values by channel and device address in the shared FormMain.Blocks, and writes
 * or removes status text in the shared FormMain.FormResume. Register copies one register's number,
 * its text form and the block's error code from the first block whose address matches and whose
 * register range holds it. Popis finds a resume entry by channel and address compared as strings,
 * then sets one status column or removes the entry. Both classes work only on these static
 * collections.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class FormUC301 : Form
    {

        /// <summary>
        /// Static, so this one zero-filled array of 138 entries is shared by every FormUC301
        /// instance.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        //UC301
        private class Register
        {
            #region Definice promennych
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;
            #endregion

            /// <summary>
            /// Row 0 of each block holds its address, first register, register count and error
            /// code, and rows 1 and 2 hold the values. If no block matches, the fields keep their
            /// defaults of 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                foreach (long[,] memory in FormMain.Blocks[this.channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The first register is included and first plus count is not. With first
                        // 100 and count 10, register 105 is read from column 5 and register 110 is
                        // not found in this block.
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
                return;
            }
            /// <summary>
            /// When nothing matches, the values from the previous lookup stay in place.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] memory in FormMain.Blocks[channel])
                {
                    if (memory[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if ((memory[0, 1] <= register) & (register < (memory[0, 2] + memory[0, 1])))
                        {
                            longvalue = memory[1, register - memory[0, 1]];
                            stringvalue = System.Convert.ToString(memory[2, register - memory[0, 1]]);
                            errorvalue = System.Convert.ToInt32(memory[0, 3]);
                            return;
                        }
                    }
                }
            }
            #region Definice vlastnosti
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
            #endregion
        }
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {

            }
            /// <summary>
            /// Only the first entry whose channel and address match is changed, and nothing changes
            /// when none match. statusindex must be a valid column of row 2, or the array access
            /// throws.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            memory[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] memory in FormMain.FormResume)
                {
                    if (memory[0, 0] == channel.ToString())
                    {
                        if (memory[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal ends the foreach before it can
                            // move on through the changed collection.
                            FormMain.FormResume.Remove(memory);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Returns the text passed to the last Update call, even if no entry matched. It is
            /// null before any Update.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
    }
}
