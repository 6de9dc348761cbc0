/*
 * Reads and writes tables shared through FormMain for this form's device registers. Register finds
 * one register of a device on a channel in FormMain.Blocks and keeps its numeric value, its text
 * form and the block's error code, and Update repeats that lookup. Popis writes a status string
 * into a matching FormResume entry or removes that entry. Both find an entry by channel and
 * address and stop at the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.Graphs.Implementation;

namespace Caldelio
{
    public partial class Form_id_F043_fw_0105 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Class munitable a simple way to work with Device Value.
        /// </summary>
        private class Register
        {
            /// <summary>
            /// These hold the results of the latest lookup. When no block matches, they keep their
            /// earlier values, which are 0, null and 0 in a new object.
            /// </summary>
            Int32 channel;
            Int32 adress;
            Int32 register;
            Int64 longvalue;
            string stringvalue;
            Int32 errorvalue;
            /// <summary>
            /// Constructor class for : Get Values for First time.
            /// </summary>
            public Register(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // In each block, row 0 holds the address, first register, register count and error
                // code. Row 1 holds the values, and row 2 holds the values used for the text form.
                foreach (Int64[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0,0] == Convert.ToInt64(adress))
                    {
                        // The register must lie in the block's range. With first register 100 and
                        // count 10, registers 100 to 109 match, and register 105 reads column 5.
                        if (i[0,1] <= register & register < (i[0,2] + i[0,1]))
                        {
                            longvalue = i[1,register - i[0,1]];
                            stringvalue = Convert.ToString(i[2,register - i[0,1]]);
                            errorvalue = Convert.ToInt32(i[0,3]);
                            // The search stops at the first matching block, so a later block that
                            // overlaps it is never read.
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Function for update Values.
            /// </summary>
            public void Update(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                // This searches the channel passed in, and the stored channel field keeps the
                // value the constructor set.
                foreach (Int64[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < (i[0, 2] + i[0, 1]))
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Simple way how to return Value in Long formt.
            /// </summary>
            public Int64 LongValue
            {
                get
                {
                    return longvalue;
                }
            }
            /// <summary>
            /// Simple way how to return Value in String formt.
            /// </summary>
            public string StringValue
            {
                get
                {
                    return stringvalue;
                }
            }
                        /// <summary>
            /// Simple way how to return Error Value in Int32 formt.
            /// </summary>
            public Int32 ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
        }

        /// <summary>
        /// Keeps the last status string written and edits FormMain.FormResume entries, which are
        /// string tables keyed by channel and address in row 0.
        /// </summary>
        private class Popis
        {
            Int32 channel;
            Int32 adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {
            }
            /// <summary>
            /// Function for update Values.
            /// </summary>
            public void Update(Int32 channel, Int32 adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;

                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    // Keys are compared as decimal strings, so an entry must hold the same text
                    // that ToString produces.
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // Row 2 is the status row, and statusindex must be a valid column of
                            // it.
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Function for remove Values.
            /// </summary>
            public void Remove(Int32 channel, Int32 adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                    {
                        if (i[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal stops the loop from going on over
                            // the changed collection. If nothing matches, the collection is left
                            // as it was.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Simple way how to return Value in String formt.
            /// </summary>
            public string StringValue
            {
                // Returns the status last passed to Update, or null before any call; Remove does
                // not clear it.
                get
                {
                    return statusvalue;
                }
            }
        }
    }
}
