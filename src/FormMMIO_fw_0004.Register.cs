using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormMMIO_fw_0004 : Form
    {
        
        /// <summary>
        /// Class that encapsulate a variable from SCADA memory
        /// </summary>
        private class Register
        {
            /// <summary>
            /// Create new instance of Register with specific status flags.
            /// </summary>
            /// <param name="Channel">Uses this channel to connect to this register.</param>
            /// <param name="Adress">This register is emplaced on that address.</param>
            /// <param name="Register">This register is variable at that adress.</param>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Only the first block whose header matches is read. With no match the fields keep
                // their defaults: 0, null and 0.
                foreach (long[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))//address
                    {
                        // Row 0 is the block header: address, first register, span and error
                        // flags. The range test excludes its upper bound, first + span.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            // The column is the offset from the block's first register. For
                            // example, with first register 100, register 105 reads column 5. Row 1
                            // holds the value and row 2 a second number kept as decimal text.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            // The flags belong to the whole block, not to the single register. A
                            // header value outside the Int32 range makes Convert throw
                            // OverflowException.
                            errorvalue = Convert.ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }

            }
            /// <summary>
            /// Updates this instance of Register with the current value and status flags.
            /// </summary>
            /// <param name="Channel">Uses this channel to connect to this register.</param>
            /// <param name="Adress">This register is emplaced on that address.</param>
            /// <param name="Register">This register is variable at that adress.</param>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                // With no matching block the previous values stay as they were.
                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))//address
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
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
            /// Is a variables value as Int64.
            /// </summary>
            public long LongValue { get { return longvalue; } }
            /// <summary>
            /// Is a variables value as String.
            /// </summary>
            public string StringValue { get { return stringvalue; } }
            /// <summary>
            /// Validation flags of variable;
            /// bit0 -- read error
            /// bit1 -- read timeout
            /// bit4 -- connection housekeeping
            /// bit5 -- connection going down
            /// bit6 -- connection going up
            /// bit7 -- not clonfigured at all
            /// </summary>
            public int ErrorValue { get { return errorvalue; } }

            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
        }
        /// <summary>
        /// Class that encapsulates a status flag that is output on screen.
        /// </summary>
        private class Popis
        {
            /// <summary>
            /// Update the Status flag with value 'statusvalue' on specific position 'statusindex'.
            /// </summary>
            /// <param name="channel">Part of identification.</param>
            /// <param name="adress">Part of identification.</param>
            /// <param name="statusvalue">New value of flag set.</param>
            /// <param name="statusindex">Position of flag set.</param>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                // These fields are stored even when no entry matches.
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    // Entries are matched on decimal text, so keys must be stored exactly as
                    // int.ToString writes them.
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // Only the first matching entry changes. A statusindex outside row 2
                            // throws IndexOutOfRangeException.
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                }
            }
            /// <summary>
            /// Deletes the Status Flag identified with 'channel' and 'adress'.
            /// </summary>
            /// <param name="channel">Part of identification.</param>
            /// <param name="adress">Part of identification.</param>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal stops the loop from going on over
                            // the changed collection, which a List enumerator would reject.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                }
            }
            /// <summary>
            /// Calls the actual value of Status flag.
            /// </summary>
            public string StringValue { get { return statusvalue; } }

            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

        }
    }
}
