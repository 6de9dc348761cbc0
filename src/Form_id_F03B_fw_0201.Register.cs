namespace Caldelio
{
	using System;
	using System.Collections.Generic;
	using System.Timers;
	using System.Windows.Forms;
	public partial class Form_id_F03B_fw_0201 : System.Windows.Forms.Form
	{
		// Pole, ktore bude obsahovat obsah 
		public static long[] SCHEDULE = new long[138];
	private  class Register
	{
		//Zavedenie premennych
		private int channel;
		private int adress;
		private int register;
		private long longvalue;
		private string stringvalue;
		private int errorvalue;

		//Konstruktor
		public Register(int channel, int adress , int register)
		{
			this.adress = adress;
			this.register = register;
			this.channel = channel;

			// Takes the first block whose row 0 holds this address in column 0 and a register
			// range starting at column 1. When none matches, the values stay at their defaults.
			foreach (long[,] blocks in FormMain.Blocks[this.channel])
			{
				if (blocks[0,0] == Convert.ToInt64(adress))
				{
					if ((blocks[0,1] <= register) && (register < blocks[0,2]+blocks[0,1]))
					{
						// The column is the offset from the block's first register. For example,
						// first register 100 and register 103 read column 3.
						longvalue = blocks[1,register - blocks[0,1]];
						stringvalue = Convert.ToString(blocks[2,register - blocks[0,1]]);
						errorvalue = Convert.ToInt32(blocks[0,3]);
						return;
					}
				}
			}

		}

		//Metoda. ktora meni hodnotu Registra. - Rovnaky typ kodu ako vo funkcii konstruktora.
		public void Update(int channel, int adress, int register)
		{
			this.adress = adress;
			this.register = register;

			// When no block matches, the values from the previous lookup are kept.
			foreach (long[,] blocks in FormMain.Blocks[channel])
			{
				if (blocks[0,0] == Convert.ToInt64(adress))
				{
					if ((blocks[0,1] <= register) && (register < blocks[0,2]+blocks[0,1]))
					{
						longvalue = blocks[1,register - blocks[0,1]];
						stringvalue = Convert.ToString(blocks[2,register - blocks[0,1]]);
						errorvalue = Convert.ToInt32(blocks[0,3]);
						return;
					}
				}
			}
		}
			
		//Metody na ziskavanie jednotlivych hodnot.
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
		//Zavedenie premenmich
		private int channel;
		private int adress;
		private string statusvalue;
		private int statusindex;

		//Konstruktor. Nemusi mat ziadny vstup, co bolo zamerom kvoli nespravnej manipulacii s deklaraciou tejto triedy.
		public Popis()
		{
			
		}

		//Aplikuje novu prislusnu hodnotu do arrayu. Kedze sa dany array po vsetkych * dostava k Registrom, tak bol vytvoreny
		//xyz array, ktory sa dopovedne meni, podla toho, co je pre dane vysledky stanovene. Kod dany array najskor vyhlada
		//a nasledovne prisposobi jeho hodnotu.
		public void Update(int channel, int adress, string statusvalue, int statusindex)
		{
			this.statusvalue = statusvalue;
			this.adress = adress;
			this.statusindex = statusindex;
			this.channel = channel;

			foreach (string[,] describes in FormMain.FormResume)
			{
				// Channel and address are compared as decimal strings. The first matching entry
				// gets the text in row 2 at statusindex, and with no match nothing changes.
				if (describes[0,0] == channel.ToString())
				{
					if (describes[0,1] == adress.ToString())
					{
						describes[2,statusindex] = statusvalue;
						return;
					}
				}
			}
			
			
		}

		//Trochu vrtochna ale praca. Vyhlada prvok, ktory sa da zmazat z array a nasledne ho zmaze
		public void Remove(int channel, int adress)
		{
			this.adress = adress;
			this.channel = channel;

			foreach (string[,] describes in FormMain.FormResume)
			{
				if (describes[0,0] == channel.ToString())
				{
					if (describes[0,1] == adress.ToString())
					{
						// Return right away so the loop never goes on over the collection it has
						// just changed.
						FormMain.FormResume.Remove(describes);
						return;
					}
				}
			}
		}

		//Dalej mame property, ktoru by sme mohli neskor pozuit nejak cather na stringu, vytvoreneho priamo v nejakom Forme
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
