/*
 * Reads register values for this form from the shared per-channel block tables in FormMain, and
 * edits per-device status rows in FormMain.FormResume. Register finds the block on a channel whose
 * header address matches and copies one register's value, its row-2 entry as text and the block's
 * error state. Popis finds a FormResume row by channel and address, compared as decimal strings,
 * and either sets one status cell or removes the row. SCHEDULE is one static 138-element array
 * shared by every instance of the form.
 */
namespace Caldelio
{
    using ESG.RcWare.SCADA.Runtime.Shared;
    using System;
    using System.Windows.Forms;

    public partial class Form_id_F021_fw_0110 : Form
    {
        public static long[] SCHEDULE = new long[138];
    }
}

namespace Caldelio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using ESG.Graphs.Implementation;
    using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
    using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
    using ESG.RcWare.SCADA.Runtime.Shared;

    public partial class Form_id_F021_fw_0110 : Form
    {
        /// <summary>
        /// Holds a snapshot of one register: the values are read only by the constructor and by
        /// Update, never refreshed on their own.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;

            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            public long LongValue { get { return longvalue; } }
            public string StringValue { get { return stringvalue; } }
            public int ErrorValue { get { return errorvalue; } }

            public Register(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // If no block has the address, or the register is outside its range, the fields
                // keep their defaults: 0, null and 0.
                foreach (long[,] block in FormMain.Blocks[this.channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        // Header row: [0,0] address, [0,1] first register, [0,2] span, [0,3] error
                        // state. Register 105 in a block starting at 100 reads column 5. The check
                        // accepts registers from start up to start plus span, exclusive.
                        if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                        {
                            // Row 1 holds the numeric values and row 2 a second value per
                            // register, turned into decimal text. The break stops at the first
                            // block that matches.
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// The channel argument is used only for this lookup; the stored channel still holds
            /// the constructor's value. When nothing matches, the previous values are kept rather
            /// than cleared.
            /// </summary>
            public void Update(Int32 channel, Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] block in FormMain.Blocks[channel])
                {
                    if (block[0, 0] == Convert.ToInt64(adress))
                    {
                        if (block[0, 1] <= register && register < block[0, 2] + block[0, 1])
                        {
                            longvalue = block[1, register - block[0, 1]];
                            stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
                            errorvalue = Convert.ToInt32(block[0, 3]);                                
                            break;
                        }
                    }
                }
            }
        }

        private class Popis
        {
            private int channel;
            private int adress;

            private string statusvalue;
            private int statusindex;

            public Popis() { }

            public string StringValue { get { return statusvalue; } }

            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                // Header cells are compared with ToString() output, so channel 3 matches "3" but
                // not "03". Only the first matching row changes, and statusindex must fall inside
                // row 2 or indexing throws IndexOutOfRangeException.
                foreach (string[,] block in FormMain.FormResume)
                {
                    if (block[0, 0] == channel.ToString())
                    {
                        if (block[0, 1] == adress.ToString())
                        {
                            block[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (string[,] block in FormMain.FormResume)
                {
                    if (block[0, 0] == channel.ToString())
                    {
                        if (block[0, 1] == adress.ToString())
                        {
                            // The break leaves the loop right after the removal, so enumeration
                            // does not go on over the changed collection.
                            FormMain.FormResume.Remove(block);
                            break;
                        }
                    }
                }
            }
        }
    }
}
