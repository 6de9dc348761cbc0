/*
 * Reads register values out of the block tables in FormMain.Blocks and edits status tables in
 * FormMain.FormResume. Register finds the block for one station address and register on a channel,
 * then copies that register's value, its text form and the block's error code. Popis finds the
 * status table for a channel and address, then sets one of its entries or removes the table.
 */
using ESG.RcWare.SCADA.Runtime.Shared;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Windows.Forms;

namespace Caldelio
{
	public partial class FormFC010_fw_0102 : Form
	{
		/// <summary>
		/// Shared by every instance of the form; all 138 slots start at zero.
		/// </summary>
		public static long[] SCHEDULE = new long[138];

		private class Register
		{
			private int channel;

			private int adress;

			private int register;

			private long longvalue;

			private string stringvalue;

			private int errorvalue;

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

			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;
				// Row 0 of each block holds address, first register, register count and error
				// code. If no block matches, the fields stay 0, null and 0.
				foreach (long[,] blocks in FormMain.Blocks[channel])
				{
					// Matches when first <= register < first + count; with first 100 and count 10,
					// register 105 reads column 5 and register 110 misses.
					if (blocks[0, 0] == System.Convert.ToInt64(adress) && blocks[0, 1] <= (long)register && (long)register < blocks[0, 2] + blocks[0, 1])
					{
						this.longvalue = blocks[1, register - (int)blocks[0, 1]];
						this.stringvalue = System.Convert.ToString(blocks[2, register - (int)blocks[0, 1]]);
						this.errorvalue = System.Convert.ToInt32(blocks[0, 3]);
						break;
					}
				}
			}

			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				// Unlike the constructor, the channel field is left unchanged, and a miss keeps
				// the previous values.
				foreach (long[,] blocks in FormMain.Blocks[channel])
				{
					if (blocks[0, 0] == System.Convert.ToInt64(adress) && blocks[0, 1] <= (long)register && (long)register < blocks[0, 2] + blocks[0, 1])
					{
						this.longvalue = blocks[1, register - (int)blocks[0, 1]];
						this.stringvalue = System.Convert.ToString(blocks[2, register - (int)blocks[0, 1]]);
						this.errorvalue = System.Convert.ToInt32(blocks[0, 3]);
						break;
					}
				}
			}
		}

		private class Popis
		{
			private int channel;

			private int adress;

			private string statusvalue;

			private int statusindex;

			public string StringValue
			{
				get
				{
					return this.statusvalue;
				}
			}

			public Popis()
			{
			}

			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				foreach (string[,] resume in FormMain.FormResume)
				{
					// Channel and address are compared as decimal text, and only the first
					// matching table is changed.
					if (resume[0, 0] == channel.ToString() && resume[0, 1] == adress.ToString())
					{
						resume[2, statusindex] = statusvalue;
						break;
					}
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] resume in FormMain.FormResume)
				{
					if (resume[0, 0] == channel.ToString() && resume[0, 1] == adress.ToString())
					{
						// The loop ends right after Remove, so the changed collection is not
						// enumerated further.
						FormMain.FormResume.Remove(resume);
						break;
					}
				}
			}
		}
	}
}
