using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormUIxxx_fw_0207 : Form
	{
		/// <summary>
		/// Holds 138 schedule values and is shared by every instance of the form.
		/// </summary>
		public static long[] SCHEDULE = new long[138];

		/// <summary>
		/// Získání hodnoty registru z bloků
		/// </summary>
		private class Register
		{
			private int channel;
			private int adress;
			private int register;
			private long longvalue;
			private string stringvalue;
			private int errorvalue;

			/// <summary>
			/// Načtení longu, stringu a chyby
			/// </summary>
			/// <param name="kanal">Kanál</param>
			/// <param name="adress">Adresa podřízené stanice</param>
			/// <param name="register">Register</param>
			public Register(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				channel = kanal;
				// The first block whose address and range match wins, and the loop returns there.
				// If no block matches, the constructor leaves value 0, text null and error 0.
				foreach (long[,] TimeProgram in FormMain.Blocks[channel]) // Pro všechny block FormMain.Blocks
				{
					if (TimeProgram[0, 0] == Convert.ToInt64(adress)) // Pokud blok patří zadané adrese
					{
						if ((TimeProgram[0, 1] <= register) & (register < (TimeProgram[0, 2] + TimeProgram[0, 1]))) // Pokud se čtená register nachází mezi startovním a koncovým indexem
						{
							// Column is the offset from the block's start register. For example,
							// with start 100 and register 105, the value comes from column 5.
							longvalue = (TimeProgram[1, register - TimeProgram[0, 1]]); // Přepsání longové proměnné hodnotou registru
							stringvalue = Convert.ToString(TimeProgram[2, register - TimeProgram[0, 1]]);
							// The error state comes from the block header, so every register in
							// one block reports the same error.
							errorvalue = Convert.ToInt32(TimeProgram[0, 3]);
							return;
						}
					}
				}
			}

			/// <summary>
			/// Update longu, stringu a chyby
			/// </summary>
			/// <param name="kanal">Kanál</param>
			/// <param name="adress">Adresa podřízené stanice</param>
			/// <param name="register">Register</param>
			public void Update(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				// If no block matches, the values from the previous read stay unchanged.
				foreach (long[,] TimeProgram in FormMain.Blocks[kanal]) // Pro všechny block FormMain.Blocks
				{
					if (TimeProgram[0, 0] == Convert.ToInt64(adress)) // Pokud blok patří zadané adrese
					{
						if ((TimeProgram[0, 1] <= register) & (register < (TimeProgram[0, 2] + TimeProgram[0, 1]))) // Pokud se čtená register nachází mezi startovním a koncovým indexem
						{
							longvalue = (TimeProgram[1, register - TimeProgram[0, 1]]); // Přepsání longové proměnné hodnotou registru
							stringvalue = Convert.ToString(TimeProgram[2, register - TimeProgram[0, 1]]);
							errorvalue = Convert.ToInt32(TimeProgram[0, 3]);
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

		/// <summary>
		/// Zápis popisu stavu do seznamu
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

			/// <summary>
			/// Přepsání stringu v seznamu
			/// </summary>
			/// <param name="kanal">Kanál</param>
			/// <param name="adress">Adresa podřízené stanice</param>
			/// <param name="statusvalue">Popis stavu</param>
			/// <param name="statusindex">Indexový číslo</param>
			public void Update(int kanal, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				channel = kanal;

				foreach (string[,] MistniAlarm in FormMain.FormResume) // Projít všechny listy v seznamu
				{
					// Channel and address are stored as text in row 0 of each record, so they are
					// compared as strings.
					if (MistniAlarm[0, 0] == kanal.ToString()) // Pokud kanál odpovídá záznamu
					{
						if (MistniAlarm[0, 1] == adress.ToString()) // Pokud adresa odpovídá záznamu
						{
							// Only the first record with this channel and address is changed. If
							// there is none, the list is left as it was.
							MistniAlarm[2, statusindex] = statusvalue; // Přepsat stav v záznamu
							return;
						}
					}
				}
			}

			/// <summary>
			/// Vymazat záznam ze seznamu
			/// </summary>
			/// <param name="kanal">Kanál</param>
			/// <param name="adress">Adresa podřízené stanice</param>
			public void Remove(int kanal, int adress)
			{
				this.adress = adress;
				channel = kanal;

				foreach (string[,] MistniAlarm in FormMain.FormResume)
				{
					if (MistniAlarm[0, 0] == kanal.ToString())
					{
						if (MistniAlarm[0, 1] == adress.ToString())
						{
							// The return must follow right after Remove. Continuing the foreach
							// over a list that was just modified would make its enumerator throw.
							FormMain.FormResume.Remove(MistniAlarm);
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
