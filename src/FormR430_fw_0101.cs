/*
 * Polls a device module at address realadresamodulu400 over channel and shows its state on this
 * form, and lets the user push settings back to it. On each timer tick the form reads register 3
 * for the link status and the INIT flag, then registers 5 to 8 for 32 DI and 32 LDI bit states, 13
 * and 14 for uptime, and 15 for an EEPROM write counter. Each settings handler calls SetMaskValue
 * with a bit mask and a register index, so it changes only its own bits. On index 3 the address
 * goes in the low byte and the baud code in the high byte; DI zeroing uses indices 10 and 11, and
 * LDI options use 10 and 8. The combo-box handlers write only while allowwrite is set, and the
 * address handlers share lastvalue to roll back rejected input. EEPROM initialization goes through
 * mDriver and mStatusItem instead and checks the value it reads back.
 */
namespace Caldelio
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;
	using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
	using ESG.RcWare.SCADA.Runtime.Shared.Data;
	public partial class FormR430_fw_0101 : Form
	{
		/// <summary>
		/// Runs a full poll on each tick, reading one register at a time into the same Register
		/// object, so each block must finish using value.LongValue before the next value.Update
		/// overwrites it.
		/// </summary>
		private void ReadingTimer_Tick(object sender, EventArgs e)
		{
			// Creating the Register reads index 3. Only this first read sets the
			// Connected/Disconnected strip; later reads in this method do not check ErrorValue.
			Register value = new Register(channel, realadresamodulu400, 3);
			// A new instance is made on every tick and is handed each DI state with its zero-based
			// index.
			Popis pp = new Popis();
				
			// An ErrorValue of 1 marks the read as failed, and any other value counts as
			// connected.
			if (value.ErrorValue == 1)
			{
				toolStripStatusSTATUS.BackColor=Color.Red;
				toolStripStatusSTATUS.Text="Disconnected!";
			}
			else
			{
				toolStripStatusSTATUS.BackColor=Color.Transparent;
				toolStripStatusSTATUS.Text="Connected...";
			}	
				
			// Bit 0x0100 of register 3 alone controls whether the INIT label is shown.
			if((value.LongValue & 0x100)==0x0)
				toolStripStatusINIT.Visible=false;
			else
				toolStripStatusINIT.Visible=true;

			// READING 5.register
						
			value.Update(channel, realadresamodulu400, 5);
			// Each of the 16 blocks tests one bit, from 0x0001 up to 0x8000. For example, a
			// reading of 0x0005 turns BtDI1 and BtDI3 light green, resets the other fourteen to
			// Color.Empty, and reports "1" for indices 0 and 2 and "0" for the rest.
			if((value.LongValue & 0x0001)>0)
			{
				BtDI1.BackColor=Color.LightGreen;
				// The index passed to pp is the button number minus one, so register 5 covers
				// indices 0 to 15.
				pp.Update(channel, realadresamodulu400, "1", 0);
			}
			else
			{
				BtDI1.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 0);
			}
				
			if((value.LongValue & 0x0002)>0)
			{
				BtDI2.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 1);
			}
			else
			{
				BtDI2.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 1);
			}
				
			if((value.LongValue & 0x0004)>0)
			{
				BtDI3.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 2);
			}
			else
			{
				BtDI3.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 2);
			}
								
			if((value.LongValue & 0x0008)>0)
			{
				BtDI4.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 3);
			}
			else
			{
				BtDI4.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 3);
			}
			
			if((value.LongValue & 0x0010)>0)
			{
				BtDI5.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 4);
			}
			else
			{
				BtDI5.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 4);
			}
				
			if((value.LongValue & 0x0020)>0)
			{
				BtDI6.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 5);
			}
			else
			{
				BtDI6.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 5);
			}
				
			if((value.LongValue & 0x0040)>0)
			{
				BtDI7.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 6);
			}
			else
			{
				BtDI7.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 6);
			}
			
			if((value.LongValue & 0x0080)>0)
			{
				BtDI8.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 7);
			}
			else
			{
				BtDI8.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 7);
			}
				
			if((value.LongValue & 0x0100)>0)
			{
				BtDI9.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 8);
			}
			else
			{
				BtDI9.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 8);
			}
				
			if((value.LongValue & 0x0200)>0)
			{
				BtDI10.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 9);
			}
			else
			{
				BtDI10.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 9);
			}
				
			if((value.LongValue & 0x0400)>0)
			{
				BtDI11.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 10);
			}
			else
			{
				BtDI11.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 10);
			}
			
			if((value.LongValue & 0x0800)>0)
			{
				BtDI12.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 11);
			}
			else
			{
				BtDI12.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 11);
			}
				
			if((value.LongValue & 0x1000)>0)
			{
				BtDI13.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 12);
			}
			else
			{
				BtDI13.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 12);
			}
				
			if((value.LongValue & 0x2000)>0)
			{
				BtDI14.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 13);
			}
			else
			{
				BtDI14.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 13);
			}
			
			if((value.LongValue & 0x4000)>0)
			{
				BtDI15.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 14);
			}
			else
			{
				BtDI15.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 14);
			}
				
			if((value.LongValue & 0x8000)>0)
			{
				BtDI16.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 15);
			}
			else
			{
				BtDI16.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 15);
			}
			
			//// READING 6.register
			
			value.Update(channel, realadresamodulu400, 6);
			// Register 6 uses the same bit layout for BtDI17 to BtDI32 and passes indices 16 to 31
			// to pp, which continues the numbering from register 5.
			if((value.LongValue & 0x0001)>0)
			{
				BtDI17.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 16);
			}
			else
			{
				BtDI17.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 16);
			}
				
			if((value.LongValue & 0x0002)>0)
			{
				BtDI18.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 17);
			}
			else
			{
				BtDI18.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 17);
			}
			
			if((value.LongValue & 0x0004)>0)
			{
				BtDI19.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 18);
			}
			else
			{
				BtDI19.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 18);
			}
				
			if((value.LongValue & 0x0008)>0)
			{
				BtDI20.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 19);
			}
			else
			{
				BtDI20.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 19);
			}
				
			if((value.LongValue & 0x0010)>0)
			{
				BtDI21.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 20);
			}
			else
			{
				BtDI21.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 20);
			}
				
			if((value.LongValue & 0x0020)>0)
			{
				BtDI22.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 21);
			}
			else
			{
				BtDI22.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 21);
			}
			
			if((value.LongValue & 0x0040)>0)
			{
				BtDI23.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 22);
			}
			else
			{
				BtDI23.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 22);
			}
				
			if((value.LongValue & 0x0080)>0)
			{
				BtDI24.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 23);
			}
			else
			{
				BtDI24.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 23);
			}
				
			if((value.LongValue & 0x0100)>0)
			{
				BtDI25.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 24);
			}
			else
			{
				BtDI25.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 24);
			}
				
			if((value.LongValue & 0x0200)>0)
			{
				BtDI26.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 25);
			}
			else
			{
				BtDI26.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 25);
			}
			
			if((value.LongValue & 0x0400)>0)
			{
				BtDI27.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 26);
			}
			else
			{
				BtDI27.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 26);
			}
				
			if((value.LongValue & 0x0800)>0)
			{
				BtDI28.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 27);
			}
			else
			{
				BtDI28.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 27);
			}
				
			if((value.LongValue & 0x1000)>0)
			{
				BtDI29.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 28);
			}
			else
			{
				BtDI29.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 28);
			}

			if((value.LongValue & 0x2000)>0)
			{
				BtDI30.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 29);
			}
			else
			{
				BtDI30.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 29);
			}
			
			if((value.LongValue & 0x4000)>0)
			{
				BtDI31.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 30);
			}
			else
			{
				BtDI31.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 30);
			}
				
			if((value.LongValue & 0x8000)>0)
			{
				BtDI32.BackColor=Color.LightGreen;
				pp.Update(channel, realadresamodulu400, "1", 31);
			}
			else
			{
				BtDI32.BackColor=Color.Empty;
				pp.Update(channel, realadresamodulu400, "0", 31);
			}
				
			///// READING LDI - 7.register
						
			value.Update(channel, realadresamodulu400, 7);
			// The LDI registers 7 and 8 only recolour their buttons. Unlike the DI blocks, they
			// make no pp.Update call.
			if((value.LongValue & 0x0001)>0)
			{
				BtLDI1.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI1.BackColor=Color.Empty;
			}
				
			if((value.LongValue & 0x0002)>0)
			{
				BtLDI2.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI2.BackColor=Color.Empty;
			}

			if((value.LongValue & 0x0004)>0)
			{
				BtLDI3.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI3.BackColor=Color.Empty;
			}
			
				
			if((value.LongValue & 0x0008)>0)
			{
				BtLDI4.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI4.BackColor=Color.Empty;
			}
			
				
			if((value.LongValue & 0x0010)>0)
			{
				BtLDI5.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI5.BackColor=Color.Empty;
			}
			
				
			if((value.LongValue & 0x0020)>0)
			{
				BtLDI6.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI6.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0040)>0)
			{
				BtLDI7.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI7.BackColor=Color.Empty;
			}
			
				
			if((value.LongValue & 0x0080)>0)
			{
				BtLDI8.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI8.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0100)>0)
			{
				BtLDI9.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI9.BackColor=Color.Empty;
			}
			
				
			if((value.LongValue & 0x0200)>0)
			{
				BtLDI10.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI10.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0400)>0)
			{
				BtLDI11.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI11.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0800)>0)
			{
				BtLDI12.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI12.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x1000)>0)
			{
				BtLDI13.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI13.BackColor=Color.Empty;
			}
			
							
			if((value.LongValue & 0x2000)>0)
			{
				BtLDI14.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI14.BackColor=Color.Empty;
			}
			
				
			if((value.LongValue & 0x4000)>0)
			{
				BtLDI15.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI15.BackColor=Color.Empty;
			}
			
				
			if((value.LongValue & 0x8000)>0)
			{
				BtLDI16.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI16.BackColor=Color.Empty;
			}
			
			///// READING LDI - 8.register
			
			value.Update(channel, realadresamodulu400, 8);
			// Register 8 maps bits 0x0001 to 0x8000 onto BtLDI17 to BtLDI32.
			if((value.LongValue & 0x0001)>0)
			{
				BtLDI17.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI17.BackColor=Color.Empty;
			}
				
			if((value.LongValue & 0x0002)>0)
			{
				BtLDI18.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI18.BackColor=Color.Empty;
			}
				
			if((value.LongValue & 0x0004)>0)
			{
				BtLDI19.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI19.BackColor=Color.Empty;
			}
			
			if((value.LongValue & 0x0008)>0)
			{
				BtLDI20.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI20.BackColor=Color.Empty;
			}
			
			if((value.LongValue & 0x0010)>0)
			{
				BtLDI21.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI21.BackColor=Color.Empty;
			}
			
			if((value.LongValue & 0x0020)>0)
			{
				BtLDI22.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI22.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0040)>0)
			{
				BtLDI23.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI23.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0080)>0)
			{
				BtLDI24.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI24.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0100)>0)
			{
				BtLDI25.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI25.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0200)>0)
			{
				BtLDI26.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI26.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0400)>0)
			{
				BtLDI27.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI27.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x0800)>0)
			{
				BtLDI28.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI28.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x1000)>0)
			{
				BtLDI29.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI29.BackColor=Color.Empty;
			}
			
			if((value.LongValue & 0x2000)>0)
			{
				BtLDI30.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI30.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x4000)>0)
			{
	
				BtLDI31.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI31.BackColor=Color.Empty;
			}
						
			if((value.LongValue & 0x8000)>0)
			{
				BtLDI32.BackColor=Color.LightGreen;
			}
			else
			{
				BtLDI32.BackColor=Color.Empty;
			}
						
				
			///// READING UPTIME LOW - 13.register
			
			
			value.Update(channel, realadresamodulu400, 13);
			// The uptime field keeps the low word until the high word is read, so register 13 must
			// be read before register 14.
			uptime = Convert.ToInt64(value.LongValue);
			
			///// READING UPTIME HIGH - 14.register
			
			value.Update(channel, realadresamodulu400, 14);
			// The high word is shifted up 16 bits and added to the low word. For example, low 5
			// and high 2 give 2*65536+5 = 131077.
			toolStripStatusUPTIME.Text = Convert.ToString(uptime + Convert.ToInt64(value.LongValue << 16));
				
			///// READING EEPROM WRITE counter - 15.register
			
			value.Update(channel, realadresamodulu400, 15);
			// The counter is shown as a plain decimal number, with no scaling.
			toolStripStatusEEPROMWRITE.Text = Convert.ToString(value.LongValue);
		}

	/// <summary>
	/// Turns the selected baud rate into a code and writes it into the high byte of index 3, but
	/// only while allowwrite is true. When allowwrite is false, the selection changes only the
	/// combo box.
	/// </summary>
	private void CbBaudrate_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) 
			{
				// The codes run from 10 for 1200 up to 17 for 115200. Text that matches none of
				// these leaves br as it was, so the previous code is written again.
				if(CbBaudrate.Text == "1200") br=10;
				if(CbBaudrate.Text == "2400") br=11;
				if(CbBaudrate.Text == "4800") br=12;             
				if(CbBaudrate.Text == "9600") br=13;          
				if(CbBaudrate.Text == "19200") br=14;          
				if(CbBaudrate.Text == "38400") br=15;          
				if(CbBaudrate.Text == "57600") br=16;           
				if(CbBaudrate.Text == "115200") br=17; 
		
				// For example, "9600" gives br 13, and 13<<8 = 0x0D00. This value is passed with
				// mask 0xFF00, while the address handlers pass their value with 0x00FF on the same
				// index 3.
				ushort lv=(ushort) (br<<8);
				SetMaskValue(0xFF00, lv, 3);
				
				// Puts the combo box back to the default window colour once the write has been
				// issued.
				CbBaudrate.BackColor=SystemColors.Window;   
			}    			
		}
		/// <summary>
		/// Locks the window to one size by setting the minimum, the maximum and the current size to
		/// the same value. The width is widened by FormMain.BorderWidth.
		/// </summary>
		private void ChangeFormSize(int width, int height)
		{ 
			this.MinimumSize = new Size(width + FormMain.BorderWidth, height);  
			this.MaximumSize = this.MinimumSize;
			this.Size = this.MinimumSize;
		}
		/// <summary>
		/// Sends the command value 0x0010 through the status item, reads the item back, and treats
		/// bit 0x0400 of the reply as success. On success it reloads the form via readsettings.
		/// </summary>
		private void BtInitialization_Click(object sender, EventArgs e)
		{
			TbInfo.Text="";
			TbInfo.AppendText("Initializating eeprom...\r\n");
			// This is the command word that gets written into mStatus as its modified value.
			long value=0x0010;
				
			// The variables are registered before mStatus is used. The GetInt64 call that follows
			// also fills the attributes field, which SetInt64Value then passes back.
			CreateAndRegisterVariables(2);
			
			long v;			
			v=mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.Unchanged);					

			v=value;
				
			// The new value is set as the Modified selection, and WriteItem on mStatusItem then
			// sends it.
			mStatus.SetInt64Value(ValueSelection.Modified, v, attributes, ValueTransformation.Unchanged);
				
			mDriver.WriteItem(mStatusItem);

			// Registering again and calling UpdateItem fetches a fresh Original value, so the
			// check below sees the device's reply rather than the value just written.
			CreateAndRegisterVariables(2);
			mDriver.UpdateItem(mStatusItem);
			
			// The reply is read with the RawBigEndian transformation and kept as its decimal
			// string.
			string ReadError = mStatus.GetInt64(ValueSelection.Original, out attributes, ValueTransformation.RawBigEndian).ToString();

			// For example, a reply of 0x0410 has bit 0x0400 set, so the settings are reread and OK
			// is logged. A reply of 0x0010 logs Failed and leaves the controls as they are.
			if((Convert.ToInt32(ReadError) & 0x0400)>0)
			{
				readsettings(); 
                TbInfo.AppendText("Initialization eeprom: OK!\r\n");
			}
			else
			   TbInfo.AppendText("Initialization eeprom: Failed!\r\n");			
		}

		/// <summary>
		/// Hands all the work to writealltoeeprom.
		/// </summary>
		private void BtWriteAllToEeprom_Click(object sender, EventArgs e)
		{
				writealltoeeprom();
				
		}

		/// <summary>
		/// Checks the chosen address and writes it into the low byte of index 3. Any rejected input
		/// puts the combo text back to lastvalue.
		/// </summary>
		private void CBnewadress_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Only values from 1 to 255 are accepted. Empty or non-numeric text, or a number
				// outside the Int16 range, makes Convert.ToInt16 throw, and the catch below
				// restores the text.
				if((Convert.ToInt16(CbNewAddress.Text) > 255)||(Convert.ToInt16(CbNewAddress.Text)<=0))
				{
					CbNewAddress.Text=lastvalue;
				}
				else
				{
					// For example, "17" becomes 0x0011, written with mask 0x00FF so the baud code
					// in the high byte stays as it is.
					ushort lv=(ushort) (Convert.ToInt16(CbNewAddress.Text));
					SetMaskValue(0x00FF, lv, 3);
					
					// lastvalue is updated only after a successful write, so the next rollback
					// returns to the last accepted address.
					lastvalue=CbNewAddress.Text;
				}
			}
			catch(Exception)
			{ 
				CbNewAddress.Text=lastvalue;
			}
		}

	
		/// <summary>
		/// Saves the text on entry, so invalid input can later be rolled back to what was there
		/// when focus arrived.
		/// </summary>
		private void CBnewadress_Enter(object sender, EventArgs e)
		{
			
			lastvalue=CbNewAddress.Text;
		}

		/// <summary>
		/// Applies the same check and write as the selection handler, but only when the Enter key
		/// is pressed; other keys do nothing here.
		/// </summary>
		private void CBnewadress_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Enter)
			{
				
				try
				{
					if((Convert.ToInt16(CbNewAddress.Text) > 255)||(Convert.ToInt16(CbNewAddress.Text)<=0))
					{
						CbNewAddress.Text=lastvalue;
					}
					else
					{
						ushort lv=(ushort) (Convert.ToInt16(CbNewAddress.Text));
						SetMaskValue(0x00FF, lv, 3);
			
						lastvalue=CbNewAddress.Text;
					}
				}
				catch(Exception)
				{ 
					CbNewAddress.Text=lastvalue;
				}	
			}
		}		
			
		/// <summary>
		/// Runs the same check and write again when focus leaves, so typed text is committed or
		/// rolled back even if Enter was never pressed.
		/// </summary>
		private void CBnewadress_Leave(object sender, EventArgs e)
		{
			try
			{
				if((Convert.ToInt16(CbNewAddress.Text) > 255)||(Convert.ToInt16(CbNewAddress.Text)<=0))
				{
					CbNewAddress.Text=lastvalue;
				}
				else
				{
					ushort lv=(ushort) (Convert.ToInt16(CbNewAddress.Text));
					SetMaskValue(0x00FF, lv, 3);
					
					lastvalue=CbNewAddress.Text;
				}
			}
			catch(Exception)
			{ 
				CbNewAddress.Text=lastvalue;
			}
		}

		/// <summary>
		/// Writes bit 0x0001 of index 10 as 0 and then as 1. This mask and index are also what
		/// CbLDI1_SelectedIndexChanged uses, and this handler leaves the bit set.
		/// </summary>
		private void BtZeroDI1_Click(object sender, EventArgs e)
		{	
			// The clear comes before the set, so each click sends both states in turn and ends
			// with the bit at 1.
			SetMaskValue(0x0001, 0, 10);
			SetMaskValue(0x0001, 0x0001, 10);
		}

		/// <summary>
		/// Works like BtZeroDI1, on bit 0x0002 of index 10.
		/// </summary>
		private void BtZeroDI2_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0002, 0, 10);
			SetMaskValue(0x0002, 0x0002, 10);
		}

		private void BtZeroDI3_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0004, 0, 10);
			SetMaskValue(0x0004, 0x0004, 10);
		}

		private void BtZeroDI4_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0008, 0, 10);
			SetMaskValue(0x0008, 0x0008, 10);
		}

		private void BtZeroDI5_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0010, 0, 10);
			SetMaskValue(0x0010, 0x0010, 10);
		}

		private void BtZeroDI6_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0020, 0, 10);
			SetMaskValue(0x0020, 0x0020, 10);
		}

		private void BtZeroDI7_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0040, 0, 10);
			SetMaskValue(0x0040, 0x0040, 10);
		}

		private void BtZeroDI8_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0080, 0, 10);
			SetMaskValue(0x0080, 0x0080, 10);
		}

		/// <summary>
		/// From DI9 onwards the mask moves into the upper byte of index 10; DI9 uses 0x0100.
		/// </summary>
		private void BtZeroDI9_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0100, 0, 10);
			SetMaskValue(0x0100, 0x0100, 10);
		}

		private void BtZeroDI10_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0200, 0, 10);
			SetMaskValue(0x0200, 0x0200, 10);
		}

		private void BtZeroDI11_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0400, 0, 10);
			SetMaskValue(0x0400, 0x0400, 10);
		}

		private void BtZeroDI12_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0800, 0, 10);
			SetMaskValue(0x0800, 0x0800, 10);
		}

		private void BtZeroDI13_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x1000, 0, 10);
			SetMaskValue(0x1000, 0x1000, 10);
		}

		private void BtZeroDI14_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x2000, 0, 10);
			SetMaskValue(0x2000, 0x2000, 10);
		}

		private void BtZeroDI15_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x4000, 0, 10);
			SetMaskValue(0x4000, 0x4000, 10);
		}

		private void BtZeroDI16_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x8000, 0, 10);
			SetMaskValue(0x8000, 0x8000, 10);
		}

		/// <summary>
		/// DI17 to DI32 repeat the same clear-then-set pattern on index 11, starting again at bit
		/// 0x0001.
		/// </summary>
		private void BtZeroDI17_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0001, 0, 11);
			SetMaskValue(0x0001, 0x0001, 11);
		}
		
		private void BtZeroDI18_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0002, 0, 11);
			SetMaskValue(0x0002, 0x0002, 11);
		}

		private void BtZeroDI19_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0004, 0, 11);
			SetMaskValue(0x0004, 0x0004, 11);
		}

		private void BtZeroDI20_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0008, 0, 11);
			SetMaskValue(0x0008, 0x0008, 11);
		}

		private void BtZeroDI21_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0010, 0, 11);
			SetMaskValue(0x0010, 0x0010, 11);
		}

		private void BtZeroDI22_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0020, 0, 11);
			SetMaskValue(0x0020, 0x0020, 11);
		}

		private void BtZeroDI23_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0040, 0, 11);
			SetMaskValue(0x0040, 0x0040, 11);
		}

		private void BtZeroDI24_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0080, 0, 11);
			SetMaskValue(0x0080, 0x0080, 11);
		}

		private void BtZeroDI25_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0100, 0, 11);
			SetMaskValue(0x0100, 0x0100, 11);
		}

		private void BtZeroDI26_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0200, 0, 11);
			SetMaskValue(0x0200, 0x0200, 11);
		}

		private void BtZeroDI27_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0400, 0, 11);
			SetMaskValue(0x0400, 0x0400, 11);
		}

		private void BtZeroDI28_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x0800, 0, 11);
			SetMaskValue(0x0800, 0x0800, 11);
		}

		private void BtZeroDI29_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x1000, 0, 11);
			SetMaskValue(0x1000, 0x1000, 11);
		}
		
		private void BtZeroDI30_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x2000, 0, 11);
			SetMaskValue(0x2000, 0x2000, 11);
		}

		private void BtZeroDI31_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x4000, 0, 11);
			SetMaskValue(0x4000, 0x4000, 11);
		}

		/// <summary>
		/// DI32 uses the top bit, 0x8000, of index 11.
		/// </summary>
		private void BtZeroDI32_Click(object sender, EventArgs e)
		{
			SetMaskValue(0x8000, 0, 11);
			SetMaskValue(0x8000, 0x8000, 11);
		}
		
		/// <summary>
		/// Maps the three LDI1 options to two bits, both with mask 0x0001. Index 10 holds the
		/// enable bit, and index 8 holds the level used when enabled. This runs only while
		/// allowwrite is true.
		/// </summary>
		private void CbLDI1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) 
			{
				// "Disabled" clears only the enable bit, leaving the level bit in index 8 as it
				// was. Text that matches none of the three options writes nothing.
				if(CbLDI1.Text == "Disabled")
				{
					SetMaskValue(0x0001, 0, 10);
				}

				if(CbLDI1.Text == "Log(0)")
				{
					// The enable bit is set first, then the level bit in index 8 is written as 0
					// for Log(0).
					SetMaskValue(0x0001, 0x0001, 10);
					SetMaskValue(0x0001, 0x0000, 8);
				}
				
				if(CbLDI1.Text == "Log(1)")
				{
					// Log(1) sets both the enable bit and the level bit.
					SetMaskValue(0x0001, 0x0001, 10);
					SetMaskValue(0x0001, 0x0001, 8);
				}
			}   
		}
		
		/// <summary>
		/// Uses the same three-way mapping as LDI1, on bit 0x0002 of indices 10 and 8.
		/// </summary>
		private void CbLDI2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) 
			{
				if(CbLDI2.Text == "Disabled")
				{
					SetMaskValue(0x0002, 0, 10);
				}

				if(CbLDI2.Text == "Log(0)")
				{
					SetMaskValue(0x0002, 0x0002, 10);
					SetMaskValue(0x0002, 0x0000, 8);
				}
			
				if(CbLDI2.Text == "Log(1)")
				{
					SetMaskValue(0x0002, 0x0002, 10);
					SetMaskValue(0x0002, 0x0002, 8);
				}
			}
		}

		/// <summary>
		/// Uses the same mapping on bit 0x0004.
		/// </summary>
		private void CbLDI3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) 
			{
				if(CbLDI3.Text == "Disabled")
				{
					SetMaskValue(0x0004, 0, 10);
				}

				if(CbLDI3.Text == "Log(0)")
				{
					SetMaskValue(0x0004, 0x0004, 10);
					SetMaskValue(0x0004, 0x0000, 8);
				}
			
				if(CbLDI3.Text == "Log(1)")
				{
					SetMaskValue(0x0004, 0x0004, 10);
					SetMaskValue(0x0004, 0x0004, 8);
				}
			}
		}
		
		/// <summary>
		/// Uses the same mapping on bit 0x0008.
		/// </summary>
		private void CbLDI4_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) 
			{
				if(CbLDI4.Text == "Disabled")
				{
					SetMaskValue(0x0008, 0, 10);
				}

				if(CbLDI4.Text == "Log(0)")
				{
					SetMaskValue(0x0008, 0x0008, 10);
					SetMaskValue(0x0008, 0x0000, 8);
				}
			
				if(CbLDI4.Text == "Log(1)")
				{
					SetMaskValue(0x0008, 0x0008, 10);
					SetMaskValue(0x0008, 0x0008, 8);
				}
			}
		}

		/// <summary>
		/// Uses the same mapping on bit 0x0010, which is the same bit that BtZeroDI5_Click clears
		/// and then sets in index 10.
		/// </summary>
		private void CbLDI5_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (allowwrite) 
			{
				if(CbLDI5.Text == "Disabled")
				{
					SetMaskValue(0x0010, 0, 10);
				}

				if(CbLDI5.Text == "Log(0)")
				{
					SetMaskValue(0x0010, 0x0010, 10);
					SetMaskValue(0x0010, 0x0000, 8);
				}
			
				if(CbLDI5.Text == "Log(1)")
				{
					SetMaskValue(0x0010, 0x0010, 10);
					SetMaskValue(0x0010, 0x0010, 8);
				}
			}
		}
	}	
}
