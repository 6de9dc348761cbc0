using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Caldelio
{
    public partial class Form_id_0331_fw_0201 : Form
    {
        /// <summary>
        /// Static, so all instances of this window share one set of 138 schedule values.
        /// </summary>
        public static long[] SCHEDULE = new long[138];

        /// <summary>
        /// Reads one register from the polled blocks. If no block matches, the fields keep their
        /// defaults in the constructor (0, null, 0) or their previous values in Update.
        /// </summary>
        class Register
        {
            // Definice promennych
            private int channel;
            private int adress;
            private int register;
            private long longvalue;
            private string stringvalue;
            private int errorvalue;
            // Metoda tridy Register, pri jejim vytvoreni najde blok, kde je registr a posle 
            // hodnotu patricny registr v patricnem formatu jako atribut tridy Register
            public Register(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                this.channel = channel;

                // Row 0 of each block holds the device address, the first register, the span and
                // the error state. Row 1 holds the values and row 2 the text.
                foreach (long[,] x in FormMain.Blocks[this.channel])
                {
                    if (x[0, 0] == Convert.ToInt64(adress))
                    {
                        // The column is the register minus the block start. For example, with
                        // start 100 and span 10, register 105 reads column 5.
                        if ((x[0, 1] <= register) & (register < (x[0, 2] + x[0, 1])))
                        {
                            longvalue = x[1, register - x[0, 1]];
                            stringvalue = Convert.ToString(x[2, register - x[0, 1]]);
                            // The error state belongs to the whole block, not to the single
                            // register.
                            errorvalue = Convert.ToInt32(x[0, 3]);
                            // Only the first matching block is used.
                            return;
                        }
                    }
                }
            }
            // Metoda tridy Register, pri pri vyvolani tato metoda opet projde bloky daneho channelu
            // a najde aktualni hodnotu zvoleneho registru
            public void Update(int channel, int adress, int register)
            {
                this.adress = adress;
                this.register = register;
                foreach (long[,] x in FormMain.Blocks[channel])
                {
                    if (x[0, 0] == Convert.ToInt64(adress))
                    {
                        if ((x[0, 1] <= register) & (register < (x[0, 2] + x[0, 1])))
                        {
                            longvalue = x[1, register - x[0, 1]];
                            stringvalue = Convert.ToString(x[2, register - x[0, 1]]);
                            errorvalue = Convert.ToInt32(x[0, 3]);
                            return;
                        }
                    }
                }
            }
            // Atribut vracejici long hodnotu registru
            public long LongValue
            {
                get { return longvalue; }
            }
            // Atribut vracejici string hodnotu registru
            public string StringValue
            {
                get { return stringvalue; }
            }
            // Atribut vracejici error hodnotu registru
            public int ErrorValue
            {
                get { return errorvalue; }
            }
        }

        // trida popis - aktualizace vlastnosti v okne hlavni analyzy
        class Popis
        {
            // pomocne promenne
            private int channel;
            private int adress;
            private string statusvalue;
            private int statusindex;

            // konstruktor tridy popis
            public Popis()
            {
            }

            // metoda tridy popis pro zapis noveho stavu do prislusneho zaznamu pole Resume
            public void Update(int channel, int adress, string statusvalue, int statusindex)
            {
                // ulozeni prichozich prametru metody do pomocnych globalnich promennych
                this.statusvalue = statusvalue;
                this.adress = adress;
                this.statusindex = statusindex;
                this.channel = channel;

                // Channel and address are matched as decimal text against the summary entries.
                foreach (string[,] x in FormMain.FormResume)
                {
                    // Hledame spravny segment z bloku kanalu
                    if (x[0, 0] == channel.ToString())
                    {
                        // Hledame spravne zarizeni z bloku zarizeni
                        if (x[0, 1] == adress.ToString())
                        {
                            // Do globalni promenne ulozime String novych dat
                            x[2, statusindex] = statusvalue;
                            return;
                        }
                    }
                }
            }
            // metoda tridy popis pro smazani zaznamu pripojeni z pole Resume
            public void Remove(int channel, int adress)
            {
                this.adress = adress;
                this.channel = channel;
                foreach (string[,] x in FormMain.FormResume)
                {
                    // Hledani spavneho bloku
                    if (x[0, 0] == channel.ToString())
                    {
                        // Hledani spravneho zaznamu
                        if (x[0, 1] == adress.ToString())
                        {
                            // Smazani
                            FormMain.FormResume.Remove(x);
                            // Leaving right after Remove keeps the loop from stepping on through a
                            // collection that has just changed.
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
