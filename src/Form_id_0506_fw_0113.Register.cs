/*
 * Nested helper classes that read and write tables held on FormMain, plus a shared schedule array.
 * Register looks up one register's number, text and error code in the block list for its channel.
 * It picks a block by address and register range and keeps the found values in its fields until
 * the next lookup. Popis writes or removes status text in the FormResume list of string tables,
 * keyed by channel and address in text form.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation;
namespace Caldelio
{
    public partial class Form_id_0506_fw_0113 : Form
    {
        private class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            string stringvalue;
            int errorvalue;
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Blocks is indexed by channel, so the channel must be a valid index into it. If
                // no block matches, the fields stay at their defaults: 0, null and 0.
                foreach (long[,] aa in FormMain.Blocks[this.channel])
                {
                    if (aa[0, 0] == Convert.ToInt64(adress))
                    {
                        // Row 0 of a block is its header: [0,0] address, [0,1] first register,
                        // [0,2] count, [0,3] error code. Registers from first to first + count - 1
                        // are accepted.
                        if (aa[0, 1] <= register & register < aa[0, 2] + aa[0, 1])
                        {
                            // Row 1 holds the numbers and row 2 the source of the text, both at
                            // the offset from the first register. For example, with a first
                            // register of 100, register 103 reads column 3.
                            longvalue = aa[1, register - aa[0, 1]];
                            stringvalue = Convert.ToString(aa[2, register - aa[0, 1]]);
                            errorvalue = Convert.ToInt32(aa[0, 3]);
                            
                            
                            // Only the first matching block in list order is used.
                            break;
                        }
                    }
                }
            }
            /// <summary>
            /// Unlike the constructor, this does not store the channel. When nothing matches, the
            /// fields keep the values from the previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] aa in FormMain.Blocks[channel])
                {
                    if (aa[0, 0] == Convert.ToInt64(adress))
                    {
                        if (aa[0, 1] <= register & register < aa[0, 2] + aa[0, 1])
                        {
                            longvalue = aa[1, register - aa[0, 1]];
                            stringvalue = Convert.ToString(aa[2, register - aa[0, 1]]);
                            errorvalue = Convert.ToInt32(aa[0, 3]);
                            break;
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
        private class Popis
        {
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {

            }
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                // Tables are matched by comparing header cells with the decimal text of channel
                // and address. The status is written in place, so other readers of FormResume see
                // the change.
                foreach (string[,] aa in FormMain.FormResume)
                {
                    if (aa[0, 0] == channel.ToString())
                    {
                        if (aa[0, 1] == adress.ToString())
                        {
                            // statusindex must be within the table's column count, or an
                            // IndexOutOfRangeException is thrown.
                            aa[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] aa in FormMain.FormResume)
                {
                    if (aa[0, 0] == channel.ToString())
                    {
                        if (aa[0, 1] == adress.ToString())
                        {
                            // The break right after Remove ends the loop before the enumerator
                            // moves again, which collections such as List<T> require after a
                            // change.
                            FormMain.FormResume.Remove(aa);
                            break;
                        }
                    }
                }
            }
            public string StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
        /// <summary>
        /// Static, so one zero-filled array of 138 values is shared by every instance of the form.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
    }
}
