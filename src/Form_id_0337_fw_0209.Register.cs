/*
 * Reads and writes shared data that FormMain holds for this device form. Register copies one
 * register's numeric value, its text form and its block's error code out of FormMain.Blocks,
 * chosen by channel, slave address and register number. Popis writes a status string into the
 * matching entry of FormMain.FormResume, or removes that entry. Both classes work only on those
 * static collections, so the collections must be filled before any lookup. A lookup that finds
 * nothing leaves those collections unchanged.
 */
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace Caldelio
{
    public partial class Form_id_0337_fw_0209 : Form
    {
        public static long[] SCHEDULE = new long[136 + 1 + 1]; // zvykovy rezim + prazdninovy rezim + exeption den

        /// <summary>
        /// Snapshot of one register. Each block in FormMain.Blocks[channel] is a long[,] whose row
        /// 0 holds the address, first register, register count and error code. Rows 1 and 2 supply
        /// the value and its text form.
        /// </summary>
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
                foreach (long[,] item in FormMain.Blocks[this.channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        // Accepts registers from the first one up to, but not including, first
                        // plus count. With first 100 and count 10, register 105 reads column 5,
                        // while register 110 fails the check.
                        if (item[0, 1] <= register & register < item[0, 2] + item[0, 1])
                        {
                            longvalue = item[1, register - item[0, 1]];
                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]); ;
                            errorvalue = Convert.ToInt32(item[0, 3]);
                            // The first matching block wins. If no block matches, the fields keep
                            // their defaults of 0, null and 0.
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Reloads the snapshot for another register. If nothing matches, the earlier values
            /// stay, so the properties may still describe the previous lookup.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] item in FormMain.Blocks[channel])
                {
                    if (item[0, 0] == Convert.ToInt64(adress))
                    {
                        if (item[0, 1] <= register & register < item[0, 2] + item[0, 1])
                        {
                            longvalue = item[1, register - item[0, 1]];
                            stringvalue = Convert.ToString(item[2, register - item[0, 1]]); ;
                            errorvalue = Convert.ToInt32(item[0, 3]);
                            return;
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
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;
            public Popis()
            {
            }
            /// <summary>
            /// Writes statusvalue into row 2 at statusindex of the first FormResume entry whose row
            /// 0 names this channel and address as text. If no entry matches, nothing is written.
            /// </summary>
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            item[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] item in FormMain.FormResume)
                {
                    if (item[0, 0] == channel.ToString())
                    {
                        if (item[0, 1] == adress.ToString())
                        {
                            FormMain.FormResume.Remove(item);
                            // Returning straight after the removal keeps the loop from enumerating
                            // the changed collection.
                            return;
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
    }
}
