/*
 * Reads values from the shared FormMain.Blocks tables and edits the shared FormMain.FormResume
 * status tables. Register finds the block for a channel whose first cell equals the address and
 * whose register range holds the requested register. It then copies that column's number and text
 * and the block's error code. Popis finds a FormResume entry by the channel and address stored as
 * text in its first row. It then writes a status string into the entry's third row or removes the
 * entry.
 */
using System;
using System.Collections.Generic;

namespace Caldelio
{
	public partial class Form_id_0509_fw_0105 : System.Windows.Forms.Form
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
			
			public Register(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				this.channel = channel;
				// Each block keeps its address, start register, span and error code in row 0, the
				// numbers in row 1 and the values that become text in row 2. The first matching
				// block wins, and if none matches the fields stay at 0, null and 0.
				foreach (long[,] i in FormMain.Blocks[this.channel])
				{
				    if (i[0, 0] == Convert.ToInt64(adress))
				    {
				        // The upper bound is exclusive. For example, start 100 with span 10
				        // accepts 100 through 109, and register 105 reads column 5.
				        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
					    {
					        this.longvalue = i[1, register - i[0, 1]];
					        this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
						    this.errorvalue = Convert.ToInt32(i[0, 3]);
					        return;
				        }
				    }
				}
			}
			
			public void Update(int channel, int adress, int register)
			{
				this.adress = adress;
				this.register = register;
				// This does the same lookup as the constructor, but when nothing matches, the
				// values from the previous lookup remain.
				foreach (long[,] i in FormMain.Blocks[channel])
				{
				    if (i[0, 0] == Convert.ToInt64(adress))
				    {
				        if (i[0, 1] <= register & register < i[0, 2] + i[0, 1])
					    {
					        this.longvalue = i[1, register - i[0, 1]];
					        this.stringvalue = Convert.ToString(i[2, register - i[0, 1]]);
						    this.errorvalue = Convert.ToInt32(i[0, 3]);
					        return;
				        }
				    }
				}
			}
			
			public long LongValue
			{
				get {return longvalue;}
			}

			public string StringValue
			{
				get {return stringvalue;}
			}
			
			public int ErrorValue
			{
				get {return errorvalue;}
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
			
			public void Update(int channel, int adress, string statusvalue, int statusindex)
			{
				this.statusvalue = statusvalue;
				this.adress = adress;
				this.statusindex = statusindex;
				this.channel = channel;
				foreach (string[,] i in FormMain.FormResume)
				{
				    if (i[0, 0] == channel.ToString())
				    {
				        if (i[0, 1] == adress.ToString())
					    {
						    // Only the first entry whose channel and address both match is
						    // changed, and statusindex must be a valid column of row 2.
						    i[2, statusindex] = statusvalue;
					        return;
					    }
				    }
				}
			}

			public void Remove(int channel, int adress)
			{
				this.adress = adress;
				this.channel = channel;
				foreach (string[,] i in FormMain.FormResume)
				{
				    if (i[0, 0] == channel.ToString())
				    {
				        if (i[0, 1] == adress.ToString())
					    {
						    // The method returns right after removing the entry, so the loop does
						    // not go on over the changed collection.
						    FormMain.FormResume.Remove(i);
					        return;
					    }
				    }
				}
			}
			
			public string StringValue
			{
				get {return statusvalue;}
			}
		}
	}
}
