/*
 * Two nested helpers read and write shared tables held on FormMain. Register searches the Int64
 * blocks listed for a channel for the block whose header matches an address and whose register
 * range covers the requested register, then stores that register's value, its text form and the
 * block's error code. Popis edits FormMain.FormResume, whose String tables are keyed by channel
 * and address in their first row, either setting one status cell or removing the whole table. Both
 * stop at the first match.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_F003_fw_0104:Form
    {
        private class Register
        {
            private Int32 channel;
            private Int32 adress;
            private Int32 register;
            private Int64 longvalue;
            private String stringvalue;
            private Int32 errorvalue;

            public Register(Int32 channel,Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;
                // Each block keeps its header in row 0 (address, first register, register count,
                // error code), its values in row 1, and row 2 is read as text. If no block
                // matches, the fields keep their earlier values, which for a new instance are zero
                // and null.
                foreach(Int64[,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0,0]==Convert.ToInt64(adress))
                        if(i[0,1]<=register&register<i[0,2]+i[0,1])
                        {
                            // The column is the offset from the block's first register: with first
                            // register 100 and count 10, register 105 reads column 5, while 110 is
                            // out of range.
                            longvalue = i[1, register-i[0,1]];
                            stringvalue = Convert.ToString(i[2, register-i[0,1]]);
                            errorvalue = Convert.ToInt32(i[0,3]);
                            return;
                        }
                }
            }

            public void Update(Int32 channel,Int32 adress, Int32 register)
            {
                this.adress = adress;
                this.register = register;
                // Same lookup as the constructor, so one instance can be pointed at another
                // address or register.
                foreach (Int64[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == Convert.ToInt64(adress))
                        if (i[0, 1] <= register &register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register-i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register-i[0, 1]]);
                            errorvalue = Convert.ToInt32(i[0,3]);
                            return;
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
            public String StringValue
            {
                get
                {
                    return stringvalue;
                }
            }
            public Int32 ErrorValue
            {
                get
                {
                    return errorvalue;
                }
            }
        }

        private class Popis
        {
            private Int32 channel;
            private Int32 adress;
            private String statusvalue;
            private Int32 statusindex;

            public Popis()
            {
            }
            public void Update(Int32 channel,Int32 adress,String statusvalue,Int32 statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (String[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // statusindex selects the column of row 2, where the status texts are
                            // kept.
                            i[2,statusindex] = statusvalue;
                            return;
                        }
                }
            }

            public void Remove(Int32 channel,Int32 adress)
            {
                this.adress= adress;
                this.channel = channel;

                foreach (String[,] i in FormMain.FormResume)
                {
                    if (i[0, 0] == channel.ToString())
                        if (i[0, 1] == adress.ToString())
                        {
                            // Returning right after the removal ends the loop, so enumeration does
                            // not continue over the changed collection.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                }

            }

            public String StringValue
            {
                get
                {
                    return statusvalue;
                }
            }
        }
    }
}
