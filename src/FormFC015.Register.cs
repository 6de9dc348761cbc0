/*
 * Reads register values from, and edits status rows in, shared tables held by FormMain, through
 * two nested helper classes. Register finds the FormMain.Blocks[channel] entry whose address
 * matches and whose register range covers the request, then caches its value, string form and
 * error code. Popis finds a FormMain.FormResume entry by channel and address compared as text,
 * then overwrites one status cell or removes the entry.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace Caldelio
{
	/// <summary>
	/// Popis dialogoveho okna FormFC015
	/// </summary>
	public partial class FormFC015 : System.Windows.Forms.Form
	{
		public static long []SCHEDULE=new long[138];
		

		/// <summary>
		/// Copies one register's value, string form and block error code out of FormMain.Blocks; if
		/// no block covers the register, the fields keep their earlier values, or their defaults
		/// after construction.
		/// </summary>
		class Register
		{
			int channel, adress, register;
			long longvalue;
			string stringvalue;
			int errorvalue;

			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel=channel;

				foreach (long[,] vstup in FormMain.Blocks[channel])
				{
					if (vstup[0, 0] == Convert.ToInt64(adress))
					{

						// A block covers registers from start to start+count−1, so start 100 with
						// count 10 accepts 100–109, and register 105 reads column 5.
						if (vstup[0, 1] <= register && register < (vstup[0, 2] + vstup[0, 1]))
						{
							longvalue = vstup[1, register - vstup[0, 1]];
							stringvalue = Convert.ToString(vstup[2, register - vstup[0, 1]]);
							errorvalue = Convert.ToInt32(vstup[0, 3]);
							return;
						}
					}
				}
			}


			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;

				
				foreach (long[,] vstup in FormMain.Blocks[channel])
				{
					if (vstup[0, 0] == Convert.ToInt64(adress))
					{
						if (vstup[0, 1] <= register && register < (vstup[0, 2] + vstup[0, 1]))
						{
							longvalue = vstup[1, register - vstup[0, 1]];
							stringvalue = Convert.ToString(vstup[2, register - vstup[0, 1]]);
							errorvalue = Convert.ToInt32(vstup[0, 3]);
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

		/// <summary>
		/// Writes a status string into, or removes, the first FormMain.FormResume entry whose
		/// channel and address match as text; with no match, nothing changes.
		/// </summary>
		class Popis
		{
			int channel,  adress;
			string statusvalue;
			int statusindex;

			public Popis()
			{
				
		
			}

			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel=channel;
				
				foreach (string[,] status in FormMain.FormResume)
				{
					if (status[0, 0] == channel.ToString())
					{
						if (status[0, 1] == adress.ToString())
						{
							status[2, statusindex] = statusvalue;
							return;
						}
					}
					
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress=adress;
				this.channel = channel;
				
				foreach (string[,] status in FormMain.FormResume)
				{
					if (status[0, 0] == channel.ToString())
					{
						if (status[0, 1] == adress.ToString())
						{
							// Returning right after the removal ends the foreach before it steps
							// on through the changed collection.
							FormMain.FormResume.Remove(status);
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
