/*
 * Reads cached register values and edits a status table, both held in static collections on
 * FormMain. Register searches FormMain.Blocks for one register of one address on a channel; each
 * block is a long[,] whose row 0 holds address, first register, register count and error code,
 * with rows 1 and 2 holding per-register values. Popis finds the FormMain.FormResume entry for a
 * channel and address, compared as decimal strings, and writes one status cell or removes the
 * entry.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Xml.Serialization;

namespace Caldelio
{
    public partial class FormUI09x_fw_0204 : System.Windows.Forms.Form
    {
        public long[] SCHEDULE = new long[138];

        private class Register
        {
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;

            /// <summary>
            /// Takes the first block on the channel whose address matches and whose range covers
            /// the register, reading column register minus first register. With address 5, first
            /// register 100 and count 10, register 104 reads column 4, while 110 is outside because
            /// the upper bound is exclusive. With no match the fields keep their defaults, 0 and a
            /// null string.
            /// </summary>
            public Register(int kanal, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                channel = kanal;
                foreach (long[,] o in FormMain.Blocks[channel])
                {
                    if (o[0, 0] == Convert.ToInt64(adress)) //Adresa    
                    {
                        if (o[0, 1] <= register && register < o[0, 2] + o[0, 1])
                        {
                            longvalue = o[1, register - o[0, 1]];
                            stringvalue = Convert.ToString(o[2, register - o[0, 1]]);
                            // The error code comes from the block header, so all registers of one
                            // block share it.
                            errorvalue = Convert.ToInt32(o[0, 3]);
                           
                            return;
                        }
                    }
                }

            }

            /// <summary>
            /// The channel argument is only the lookup key and is not stored; with no match the
            /// previous values remain.
            /// </summary>
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;

                foreach (long[,] o in FormMain.Blocks[channel])
                {

                    if (o[0, 0] == Convert.ToInt64(adress)) //Adresa    
                    {
                        if (o[0, 1] <= register && register < o[0, 2] + o[0, 1])
                        {
                            longvalue = o[1, register - o[0, 1]];
                            stringvalue = Convert.ToString(o[2, register - o[0, 1]]);
                            errorvalue = Convert.ToInt32(o[0, 3]);
                            
                            return;
                        }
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
            /// The status goes into row 2 at column statusindex of the shared array, changing it in
            /// place.
            /// </summary>
            public void Update(int kanal, int adress, string statusvalue, int statusindex)
            {

                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                channel = kanal;

                if (FormMain.FormResume.Count > 0)
                {
                    foreach (string[,] o in FormMain.FormResume)
                    {
                        if ((o[0, 0] == kanal.ToString()) && (o[0, 1] == adress.ToString()))
                        {
                            o[2, statusindex] = statusvalue;

                            return;
                        }
                    }
                }
            }
            public void Remove(int kanal, int adress)
            {
                this.adress = adress;
                channel = kanal;

                if (FormMain.FormResume.Count > 0)
                {
                    foreach (string[,] o in FormMain.FormResume)
                    {
                        if ((o[0, 0] == kanal.ToString()) && (o[0, 1] == adress.ToString()))
                        {
                            
                            // Returning right after the removal keeps the loop from continuing
                            // over the changed collection, so only the first matching entry is
                            // removed.
                            FormMain.FormResume.Remove(o);
                           
                            return;
                        }
                    }

                }
            }

            public string StringValue
            {
                get { return statusvalue; }
            }
        }
    }
}
