/*
 * Two nested helpers of FormMultiIO work on tables shared through FormMain. Register finds one
 * register's value in FormMain.Blocks for a channel and address, and caches its numeric, text and
 * error values. Popis writes or removes a status entry in FormMain.FormResume for a channel and
 * address. Each scan stops at the first match, and when nothing matches, the cached fields keep
 * their earlier values.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Printing;

namespace Caldelio
{
    public partial class FormMultiIO : Form
    {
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
                // Each block's row 0 holds the address, the first register, the register count and
                // the error code. Row 1 holds numeric values and row 2 text values, one column per
                // register offset.
                foreach (Int64[,] reg in FormMain.Blocks[this.channel])
                {
                    // The range check keeps the column index in bounds. With a start of 100 and a
                    // count of 10, registers 100 to 109 match, and register 105 reads column 5.
                    if (reg[0, 0] == Convert.ToInt64(adress))
                        if (reg[0, 1] <= register & register < reg[0, 2] + reg[0, 1])
                        {
                            this.longvalue = reg[1, register - reg[0, 1]];
                            this.stringvalue = Convert.ToString(reg[2, register - reg[0, 1]]);
                            this.errorvalue = Convert.ToInt32(reg[0, 3]);
                            // The first matching block wins. With no match, the fields stay 0,
                            // null and 0.
                            return;
                        }
                }
            }

            /// <summary>
            /// Unlike the constructor, this does not store channel, so the channel field keeps its
            /// constructor value while the lookup uses the argument.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                
                foreach (Int64[,] reg in FormMain.Blocks[channel])
                {
                    if (reg[0, 0] == Convert.ToInt64(adress))
                        if (reg[0, 1] <= register & register < reg[0, 2] + reg[0, 1])
                        {
                            this.longvalue = reg[1, register - reg[0, 1]];
                            this.stringvalue = Convert.ToString(reg[2, register - reg[0, 1]]);
                            this.errorvalue = Convert.ToInt32(reg[0, 3]);
                            return;
                        }
                }
            }

            public long LongValue
            {
                get { return longvalue; }

            }

            public string StringValue
            {
                get { return stringvalue; }
            }

            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }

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
            /// This writes the status into row 2 at statusindex of the shared array, so other
            /// readers of FormResume see it. Row 0 holds the channel and address as strings.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (string[,] adresy in FormMain.FormResume)
                {
                    if (adresy[0, 0] == Convert.ToString(channel))
                        if (adresy[0, 1] == Convert.ToString(adress))
                        {
                            adresy[2, statusindex] =  statusvalue;
                            return;
                        }
                }
            }
            
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] adresy in FormMain.FormResume)
                {
                    if (adresy[0, 0] == Convert.ToString(channel))
                        if (adresy[0, 1] == Convert.ToString(adress))
                        {
                            // The return right after Remove ends the foreach before it can step
                            // over the changed list.
                            FormMain.FormResume.Remove(adresy);
                            return;
                        }
                }
            }

            public string StringValue
            {
                // This returns the last status passed to Update, not the value read back from
                // FormResume.
                get { return statusvalue; }
            }
        }
    }
}
