/*
 * Helpers for the transfer-channel form: ReadInField and ReadAllInFieldColumn search a string
 * table for a value, with loop bounds taken from FormMain.MODULENAME, and TranslateModbus renders
 * a raw Modbus frame as a report line. TranslateModbus chooses the TCP or serial layout by whether
 * FormMain.COMCHANNEL[channel,0] contains "TCP"; in the TCP layout each field sits six bytes
 * later, behind the header.
 */
using System;
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.Channels;

namespace Caldelio
{
	public partial class FormTransferChannel : System.Windows.Forms.Form
	{
		static int[] kapacita = new int[256];

		private class ReadInField
		{
			private int Yindex=0;
			private int Xindex=0;
		
			public ReadInField(string[,] field,string value)
			{
				// Row-major scan that returns at the first match; with no match both indices stay
				// 0, which reads the same as a match at [0,0].
				for(int i=0; i < FormMain.MODULENAME.GetLength(0); i++)
				{
					for(int j=0; j < FormMain.MODULENAME.GetLength(1); j++)
					{
						if(field[i,j]==value)
						{
							Yindex=i;
							Xindex=j;
							return;
						}
					}
				}
			}
			public int FieldindexY
			{
				get { return this.Yindex; }
			}
			public int FieldindexX
			{
				get { return this.Xindex; }
			}
		}

		private class ReadAllInFieldColumn
		{
			private List<int> list=new List<int>();
		
			public ReadAllInFieldColumn(string[,] field,string value,int column)
			{
				// Collects every matching row of the given column in ascending order; the list is
				// empty when nothing matches.
				for(int i=0; i < FormMain.MODULENAME.GetLength(0); i++)
				{
					if(field[i,column]==value)
					{
						list.Add(i);						
					}								
				}
			}
			public List<int> FieldList
			{
				get { return this.list; }
			}
		}

		private class TranslateModbus
		{
			private string translatedmodbus;

			public TranslateModbus(byte[] Rawdata,TransmittedDataDirection direct,int channel)
			{
				int length,reg;
			
				switch(direct)
				{
					case TransmittedDataDirection.Received:
						if(FormMain.COMCHANNEL[channel,0].Contains("TCP"))
						{
							length=Rawdata[8];
							translatedmodbus="\r\n\tResponse from slave: "+Rawdata[6]+"   Function: "+Rawdata[7]+" Data ("+length+" bytes): ";
							// Data bytes run from 9 to length+8, so a byte count of 4 prints bytes
							// 9 to 12.
							for(int i=9;i<length+3+6;i++)	{translatedmodbus=translatedmodbus + Rawdata[i].ToString("X2")+" ";}
							// A TCP frame ends with the data: it carries no CRC.
						}
						else
						{
							length=Rawdata[2];
							translatedmodbus="\r\n\tResponse from slave: "+Rawdata[0]+"   Function: "+Rawdata[1]+" Data ("+length+" bytes): ";
							// Serial data follows the slave, function and count bytes, so the two
							// CRC bytes sit at 3+length and 4+length.
							for(int i=3;i<length+3;i++)	{translatedmodbus=translatedmodbus + Rawdata[i].ToString("X2")+" ";}
							translatedmodbus=translatedmodbus+" CRC: "+Rawdata[3+length].ToString("X2")+" "+Rawdata[4+length].ToString("X2");
						}
			
						break;
					case TransmittedDataDirection.Transmitted:
						if(FormMain.COMCHANNEL[channel,0].Contains("TCP"))
						{
							// The start address is big-endian plus one, so bytes 0x00 0x0A give
							// register 11.
							reg=Rawdata[9]+(Rawdata[8]<<8)+1;
							length=Rawdata[11]+(Rawdata[10]<<8);
							translatedmodbus="\r\n\tRequest to slave: "+Rawdata[6]+"   Function: "+Rawdata[7]+"   Register: "+reg+"   Length: "+length;
						}
						else
						{
							reg=Rawdata[3]+(Rawdata[2]<<8)+1;
							length=Rawdata[5]+(Rawdata[4]<<8);
							translatedmodbus="\r\n\tRequest to slave: "+Rawdata[0]+"   Function: "+Rawdata[1]+"   Register: "+reg+"   Length: "+length+"   CRC: "+Rawdata[6].ToString("X2")+" "+Rawdata[7].ToString("X2");
						}					
			
						break;
				}
			}

			public string StringValue
			{
				get { return this.translatedmodbus; }
			}
		}

		private delegate void StopReadingDelegate();

		private delegate void WriteLineToReportDelegate(string dataToShow,string modbustranslate);

	}
}
