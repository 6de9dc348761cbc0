/*
 * Reads register values from static block tables on FormMain and edits the per-device status rows
 * that FormMain also keeps. Register scans one channel's blocks for the first one whose first cell
 * equals the address and whose start/span range covers the register. It then copies that
 * register's number, its text form and the block's error code. Popis finds the first status row
 * whose channel and address cells match its arguments as text, and either writes a status string
 * into it or removes the row.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using static System.Convert;
using System.Windows.Forms.VisualStyles;

namespace Caldelio
{
    public partial class Form_id_0092_fw_0120 : Form
    {
        /// <summary>
        /// A static array of 138 longs shared by every instance, all zero until assigned.
        /// </summary>
        public static long[] SCHEDULE = new long[138];
        private class Register
        {
            int channel;
            int adress;
            int register;
            long longvalue;
            String stringvalue;
            int errorvalue;
            /// <summary>
            /// If no block matches, the fields keep their defaults: 0 for LongValue and ErrorValue,
            /// and null for StringValue.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == ToInt64(adress))
                    {
                        // The upper bound is exclusive, so a block starting at 100 with span 10
                        // accepts 100 to 109, its 10 columns in rows 1 and 2. Only the
                        // first matching block is read.
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            // The column is the offset from the block start, so with start 100,
                            // register 103 reads column 3. Row 1 holds the raw number, and row 2's
                            // number is turned into decimal text.
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            // The error code sits in the block header, so every register in one
                            // block reports the same value.
                            errorvalue = ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            /// <summary>
            /// Looks up values the same way as the constructor, but uses the kanal argument and
            /// leaves the channel field unchanged. On a miss, the previous values remain.
            /// </summary>
            public void Update(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] i in FormMain.Blocks[kanal])
                {
                    if (i[0, 0] == ToInt64(adress))
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
                        {
                            longvalue = i[1, register - i[0, 1]];
                            stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
                            errorvalue = ToInt32(i[0, 3]);
                            return;
                        }
                    }
                }
            }
            public long LongValue
            {
                get { return longvalue; }
            }
            public String StringValue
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
            int channel;
            int adress;
            string statusvalue;
            int statusindex;
            public Popis()
            {
            }
            public void Update(int kanal, int adress, String statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;
                foreach (String[,] i in FormMain.FormResume)
                {
                    // The match compares strings, so it needs the exact decimal text: channel 2
                    // matches "2" but not "02".
                    if (i[0,0] == kanal.ToString())
                    {
                        if (i[0,1] == adress.ToString())
                        {
                            // statusindex must lie within row 2's columns, or the write throws
                            // IndexOutOfRangeException.
                            i[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;
                foreach (String[,] i in FormMain.FormResume)
                {
                    if (i[0,0] == kanal.ToString())
                    {
                        if (i[0,1] == adress.ToString())
                        {
                            // Returning straight after Remove means the enumeration never
                            // continues over the changed collection.
                            FormMain.FormResume.Remove(i);
                            return;
                        }
                    }
                }
            }
            public String StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
