/*
 * Looks up and edits entries in shared tables on FormMain, keyed by channel and device address.
 * Register copies one register's number, its string form and its block's error code out of
 * FormMain.Blocks. Popis overwrites a status cell in, or deletes, the first FormResume entry whose
 * channel and address strings match.
 */
using System;
using System.Windows.Forms;
namespace Caldelio
{
	public partial class FormUI09x_fw_0205 : Form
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
			public Register(int kanal, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = kanal;
				// Row 0 of each block holds the address, first register, register count and error
				// code, and rows 1 and 2 hold one value per register offset; with no match the
				// fields keep their defaults.
				foreach (long[,] current in FormMain.Blocks[this.channel])
				{
					if (current[0, 0] == Convert.ToInt64(adress) && current[0, 1] <= (long)register && (long)register < current[0, 2] + current[0, 1])
					{
						// The column is the register minus the block's first register: with first
						// 100 and count 10, register 105 reads column 5, while 110 matches no
						// block.
						this.longvalue = current[1, register - (int)current[0, 1]];
						this.stringvalue = Convert.ToString(current[2, register - (int)current[0, 1]]);
						this.errorvalue = Convert.ToInt32(current[0, 3]);
						return;
					}
				}
			}
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				// Only the first matching block is read; with no match the values from the
				// previous lookup stay.
				foreach (long[,] current in FormMain.Blocks[channel])
				{
					if (current[0, 0] == Convert.ToInt64(adress) && current[0, 1] <= (long)register && (long)register < current[0, 2] + current[0, 1])
					{
						this.longvalue = current[1, register - (int)current[0, 1]];
						this.stringvalue = Convert.ToString(current[2, register - (int)current[0, 1]]);
						this.errorvalue = Convert.ToInt32(current[0, 3]);
						return;
					}
				}
			}
			public long LongValue
			{
				get
				{
					return this.longvalue;
				}
			}
			public string StringValue
			{
				get
				{
					return this.stringvalue;
				}
			}
			public int ErrorValue
			{
				get
				{
					return this.errorvalue;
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
			public void Update(int kanal, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = kanal;
				foreach (string[,] current in FormMain.FormResume)
				{
					if (current[0, 0] == kanal.ToString() && current[0, 1] == adress.ToString())
					{
						current[2, statusindex] = statusvalue;
						return;
					}
				}
			}
			public void Remove(int kanal, int adress)
			{
				this.adress = adress;
				this.channel = kanal;
				foreach (string[,] current in FormMain.FormResume)
				{
					if (current[0, 0] == kanal.ToString() && current[0, 1] == adress.ToString())
					{
						// Returning right after Remove keeps the loop from moving on over the
						// changed collection.
						FormMain.FormResume.Remove(current);
						return;
					}
				}
			}
			public string StringValue
			{
				get
				{
					return this.statusvalue;
				}
			}
		}
	}
}
