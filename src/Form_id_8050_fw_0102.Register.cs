/*
 * Two nested helpers of the form read and write shared tables held in FormMain. Register finds, in
 * FormMain.Blocks for a channel, the block array whose header carries the given address and whose
 * register range covers the register. It then copies that register's value, its text form and the
 * block's error code. Popis writes a status text into the FormResume entry matching a channel and
 * address, or removes that entry. Both search linearly and act on the first match only.
 */
using System;
using System.Windows.Forms;
using ESG.Graphs.Implementation.Base;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using Display_V2;
using Caldelio;

namespace Caldelio
{
	public partial class Form_id_8050_fw_0102 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds a copy of one register's data, filled at construction and refreshed only when
        /// Update is called, so the properties return the values copied at the last lookup.
        /// </summary>
        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private Int64 longvalue;
            private string stringvalue;
            private int errorvalue;

            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Each block is a long[,] whose row 0 holds address, start register, span and
                // error code. Row 1 holds the values, and row 2 is read as text. If no block
                // matches, the fields keep their defaults of 0, null and 0.
                foreach (long[,] myArray in FormMain.Blocks[this.channel])
                {
                    if (myArray[0, 0] == Convert.ToInt64(adress))
                    {
                        // Accepts start up to start plus span, that end excluded. With start
                        // 100 and span 10, registers 100 to 109 match, and register 105 reads
                        // column 5.
                        if (myArray[0, 1]<= register & register< myArray[0, 2]+ myArray[0, 1])
                        {
                            // The column is the offset from the block's start register.
                            longvalue = myArray[1, register- myArray[0, 1]];
                            stringvalue = Convert.ToString(myArray[2, register- myArray[0, 1]]);
                            // The error code comes from the block header, so every register in one
                            // block reports the same code.
                            errorvalue = Convert.ToInt32(myArray[0, 3]);
                            // The first matching block wins, and later blocks with the same
                            // address are not checked.
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Uses the same lookup as the constructor; when nothing matches, the previous values
            /// stay in place.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] myArray in FormMain.Blocks[channel])
                {
                    if (myArray[0, 0] == Convert.ToInt64(adress))
                    {
                        if (myArray[0, 1] <= register & register < myArray[0, 2] + myArray[0, 1])
                        {

                            longvalue = myArray[1, register - myArray[0, 1]];
                            stringvalue = Convert.ToString(myArray[2, register - myArray[0, 1]]);
                            errorvalue = Convert.ToInt32(myArray[0, 3]);

                            
                            break;
                        }
                    }
                }
            }

            public Int64 LongValue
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

        /// <summary>
        /// Edits FormResume string tables, each keyed by channel text at [0,0] and address text at
        /// [0,1].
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


            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] myArray in FormMain.FormResume)
                {
                    if (myArray[0, 0] == channel.ToString())
                    {
                        if (myArray[0, 1] == adress.ToString())
                        {
                            // Row 2 holds status texts by index; a statusindex outside the array's
                            // second dimension throws IndexOutOfRangeException.
                            myArray[2, statusindex] = statusvalue;
                            break;
                        }
                    }
                }
            }

            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] myArray in FormMain.FormResume)
                {
                    if (myArray[0, 0] == channel.ToString())
                    {
                        if (myArray[0, 1] == adress.ToString())
                        {
                            // The break follows right after the removal so the loop does not go on
                            // enumerating the collection it just changed.
                            FormMain.FormResume.Remove(myArray);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the last text passed to Update, whether or not a matching entry was found.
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
