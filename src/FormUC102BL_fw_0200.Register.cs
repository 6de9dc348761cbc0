/*
 * Nested helpers that read and edit tables kept on FormMain. Register pulls a value, its text form
 * and an error code for one register out of the per-channel long blocks in FormMain.Blocks. Popis
 * edits or removes rows in the FormResume string blocks, matching on channel and address written
 * as strings. Both scan on every call and read whatever FormMain holds at that moment.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace Caldelio
{
	public partial class FormUC102BL_fw_0200 : System.Windows.Forms.Form
	{
		public static long[] SCHEDULE = new long[138];

		private class Register
		{
			private int channel;
			private int adress;
			private int register;

			private long longvalue;
			private string stringvalue;
			private int errorvalue;

			/// <summary>
			/// The first block with a matching address and register range supplies the values. With
			/// no match the fields keep their defaults of 0, null and 0.
			/// </summary>
			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;

				foreach (long[,] block in FormMain.Blocks[this.channel])
					if (block[0, 0] == Convert.ToInt64(adress))
						if ((block[0, 1] <= register) &
							(register < (block[0, 2] + block[0, 1])))
						{
							// Row 0 is the header (address, first register, span, error state).
							// Rows 1 and 2 are indexed from the first register. The upper bound is
							// exclusive, so with first register 100 and span 10, register 109
							// reads offset 9.
							longvalue = block[1, register - block[0, 1]];
							stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							errorvalue = Convert.ToInt32(block[0, 3]);

							break;
						}
			}

			/// <summary>
			/// Searches the channel passed in but leaves the stored channel unchanged. With no
			/// match, the values from the previous lookup stay in place and are not reset.
			/// </summary>
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;

				foreach (long[,] block in FormMain.Blocks[channel])
					if (block[0, 0] == Convert.ToInt64(adress))
						if ((block[0, 1] <= register) &
							(register < (block[0, 2] + block[0, 1])))
						{
							longvalue = block[1, register - block[0, 1]];
							stringvalue = Convert.ToString(block[2, register - block[0, 1]]);
							errorvalue = Convert.ToInt32(block[0, 3]);

							break;
						}
			}

			public long LongValue
			{
				get { return (longvalue); }
			}

			public string StringValue
			{
				get { return (stringvalue); }
			}

			public int ErrorValue
			{
				get { return (errorvalue); }
			}
		}


		private class Popis
		{
			private int channel;
			private int adress;
			private string statusvalue;
			private int statusindex;

			public Popis() { }

			/// <summary>
			/// Writes into row 2 at column statusindex of the first block whose header holds this
			/// channel and address. With no match, nothing changes.
			/// </summary>
			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;


				foreach (string[,] block in FormMain.FormResume)
					if (block[0, 0] == channel.ToString())
						if (block[0, 1] == adress.ToString())
						{
							block[2, statusindex] = statusvalue;
							break;
						}
			}


			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;


				foreach (string[,] block in FormMain.FormResume)
					if (block[0, 0] == channel.ToString())
						if (block[0, 1] == adress.ToString())
						{
							// The break right after Remove stops the loop from continuing over the
							// changed collection.
							FormMain.FormResume.Remove(block);
							break;
						}
			}

			public string StringValue
			{
				get { return (statusvalue); }
			}

		}


	}

}
