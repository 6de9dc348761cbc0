/*
 * Reads register values cached in FormMain.Blocks and sets status text in FormMain.FormResume,
 * both looked up by channel and address. Register scans one channel's blocks for one whose address
 * matches and whose register span covers the request, then copies the value, its string form and
 * the block's error code. Popis finds the FormResume entry whose first row holds the channel and
 * address as strings, then sets one status cell or removes that entry.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormMC102 : Form
	{
		public static long[] SCHEDULE = new long[138];

		class Register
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

				// Row 0 of each block holds address, first register, count and error code; rows 1
				// and 2 hold the per-register values, read by register minus first register.
				foreach (long[,] loop in FormMain.Blocks[this.channel])
				{
					if (loop[0, 0] == Convert.ToInt64(adress))
					{
						// Accepts start up to start plus [0,2] exclusive; start 100 with [0,2] =
						// 10 admits 100..109, indexes 0..9.
						if ((loop[0, 1] <= register) & (register < loop[0, 2] + loop[0, 1]))
						{
							longvalue = loop[1, register - loop[0, 1]];
							stringvalue = Convert.ToString(loop[2, register - loop[0, 1]]);
							errorvalue = Convert.ToInt32(loop[0, 3]);
							// Only the first matching block is used; with no match the fields keep
							// their defaults of 0, null and 0.
							return;
						}
					}
				}
			}

			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;

				// Searches the given channel but leaves the stored channel unchanged; with no
				// match the previous values stay.
				foreach (long[,] loop in FormMain.Blocks[channel])
				{
					if (loop[0, 0] == Convert.ToInt64(adress))
					{
						if ((loop[0, 1] <= register) & (register < loop[0, 2] + loop[0, 1]))
						{
							longvalue = loop[1, register - loop[0, 1]];
							stringvalue = Convert.ToString(loop[2, register - loop[0, 1]]);
							errorvalue = Convert.ToInt32(loop[0, 3]);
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

		class Popis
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
				foreach (string[,] loop in FormMain.FormResume)
				{
					if (loop[0, 0] == Convert.ToString(channel))
					{
						if (loop[0, 1] == Convert.ToString(adress))
						{
							// statusindex picks the column in row 2 of the matching entry.
							loop[2, statusindex] = statusvalue;
							return;
						}
					}
				}
			}
			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] loop in FormMain.FormResume)
				{
					if (loop[0, 0] == Convert.ToString(channel))
					{
						if (loop[0, 1] == Convert.ToString(adress))
						{
							// Returning at once ends the loop before it goes on over the changed
							// collection.
							FormMain.FormResume.Remove(loop);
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
