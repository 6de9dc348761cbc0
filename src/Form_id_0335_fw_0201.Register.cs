/*
 * Reads and writes per-channel data held in static collections on FormMain. Register finds the
 * block in FormMain.Blocks[channel] whose address matches and whose register range holds the
 * requested register, then keeps that register's numeric value, its string form and the block's
 * error code. Popis finds the FormResume entry for a channel and address, then writes a status
 * string into it or removes it. Both act on the first match only, and do nothing when none is
 * found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Caldelio
{
    public partial class Form_id_0335_fw_0201 : Form
    {
        
        /// <summary>
        /// Each block is a long[,] whose row 0 holds the address, first register, register count
        /// and error code, and whose rows 1 and 2 hold one column per register.
        /// </summary>
        class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;
                        
            /// <summary>
            /// When no block matches, the fields keep their defaults: 0, null and 0.
            /// </summary>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == System.Convert.ToInt64(adress))
                    {
                        // The column is the offset from the first register: with first register
                        // 100 and count 10, register 105 reads column 5, while 110 fails the
                        // check.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]);
                            this.errorvalue = System.Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            
            /// <summary>
            /// Searches the blocks of the channel passed in; when nothing matches, the values from
            /// the last successful lookup remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == System.Convert.ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            this.longvalue = i[1, register - i[0, 1]];
                            this.stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]);
                            this.errorvalue = System.Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }                    
                }
            }

            public long LongValue
            {
                get { return this.longvalue; }
            }
            public string StringValue
            {
                get { return this.stringvalue; }
            }
            public int ErrorValue
            {
                get { return this.errorvalue; }
            }
        }
        
        class Popis
        {
            int channel;
            int adress;     
            string statusvalue;
            int statusindex;

            public Popis()
            {
            }


            /// <summary>
            /// Writes into row 2 at column statusindex of the first entry whose channel and address
            /// strings match.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == System.Convert.ToString(channel))
                    {
                        if (i[0, 1] == System.Convert.ToString(adress))
                        {
                            i[2, statusindex]= statusvalue;
                            return;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                // The loop returns straight after Remove, so enumeration never continues over the
                // changed collection.
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == System.Convert.ToString(channel))
                    {
                        if (i[0, 1] == System.Convert.ToString(adress))
                        {
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }

            public string StringValue
            {
                get { return this.statusvalue; }
            }
        }

        
        /// <summary>
        /// Static, so one array is shared by every instance of the form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
    }
}
