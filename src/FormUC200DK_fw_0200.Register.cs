using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ESG.Graphs.Implementation.Base;



namespace Caldelio
{
    public partial class FormUC200DK_fw_0200 : Form
    {
        public static long[] SCHEDULE = new long[138];

        #region READ VALUES
        /// <summary>
        /// Class provides reading addresses and values from MODBUS blocks
        /// </summary>
        class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            
            /// <summary>
            /// Initializes new instance of Register class
            /// </summary>
            /// <param name="channel">Channel where the value is requested</param>
            /// <param name="adress">Adress of the particular register</param>
            /// <param name="register">Modbus regster adress</param>
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // Each block is a long[,] whose row 0 holds the header: device address, first
                // register, register count and block error. Rows 1 and 2 hold the values as
                // numbers and as text. The first matching block wins, and if none matches, the
                // fields keep their defaults (0, null, 0).
                foreach (long [,] i in FormMain.Blocks[this.channel])
                {
                    if (i[0, 0] == System.Convert.ToInt64(adress)) //find adress of register
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1]) //find particular register
                        {
                            // The column is the offset from the first register, so first register
                            // 100 and register 103 give column 3.
                            longvalue = i[1, register - i[0, 1]]; //value in digit
                            stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]); //value in string
                            // The error comes from the block header, so every register of one
                            // block reports the same error.
                            errorvalue = System.Convert.ToInt32(i[0, 3]); //block error
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Updates values of Register instance
            /// </summary>
            /// <param name="channel">Channel to check the value</param>
            /// <param name="adress">Adress of checked register</param>
            /// <param name="register">Modbus register adress</param>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                // This is the same lookup as the constructor, but the channel is not stored, and
                // on no match the previous values are kept.
                foreach (long[,] i in FormMain.Blocks[channel])
                {
                    if (i[0, 0] == System.Convert.ToInt64(adress)) //find adress of register
                    {
                        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1]) //find particular register
                        {
                            longvalue = i[1, register - i[0, 1]]; //value in digit
                            stringvalue = System.Convert.ToString(i[2, register - i[0, 1]]); //value in string
                            errorvalue = System.Convert.ToInt32(i[0, 3]); //block error

                            return;
                        }
                    }
                }
            }


            /// <summary>
            /// Returns register value in Long format
            /// </summary>
            public long LongValue
            {
                get { return longvalue; }
            }

            /// <summary>
            /// Returns register value in string format
            /// </summary>
            public string StringValue
            {
                get { return stringvalue; }
            }

            /// <summary>
            /// Returns block error
            /// </summary>
            public Int32 ErrorValue
            {
                get { return errorvalue; }
            }
        }
        #endregion

        /// <summary>
        /// Class provides setting names and values in resume
        /// </summary>
        class Popis
        {
            private int channel;
            private int adress;
            private String statusvalue;
            private int statusindex;

            /// <summary>
            /// Default constructor
            /// </summary>
            public Popis()
            {
            }

            /// <summary>
            /// Updates chart and checks for changes in the link
            /// </summary>
            /// <param name="channel">Channel where the device is</param>
            /// <param name="adress">Adress of the device</param>
            /// <param name="statusvalue">Chart value</param>
            /// <param name="statusindex">Chart line</param>
            public void Update(int channel, int adress, String statusvalue, int statusindex)
            {
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                foreach (String[,] i in FormMain.FormResume)
                {
                    // Channel and address are matched as text in row 0 of each summary table, and
                    // only the first matching table is touched.
                    if (i[0, 0] == channel.ToString()) //find channel of the device
                    {
                        if (i[0, 1] == adress.ToString())//find the adress of the device
                        {
                            // Row 2 holds the status cells and statusindex selects the column;
                            // nothing changes when no table matches.
                            i[2, statusindex] = statusvalue; //updates cells
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Removes particular resume
            /// </summary>
            /// <param name="channel">Channel where the device is</param>
            /// <param name="adress">Adress of the device</param>
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;

                foreach (String [,] i in FormMain.FormResume)
                {
                    if (i[0,0] == channel.ToString()) //find channel of the device
                    {
                        if(i[0,1] == adress.ToString())//find the adress of the device 
                        {
                            // The loop stops right after the removal, so enumeration does not go
                            // on over the changed collection.
                            FormMain.FormResume.Remove(i); //delete line
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns value of particular cell in resume
            /// </summary>
            public String StringValue
            {
                // This holds the last value passed to Update, even if no table matched.
                get { return statusvalue; }
            }
        }
    }
}
