/*
 * Reads a controller's temperature and serial-port settings through mDriver into the form's text
 * and combo boxes, appends a summary table for the main form, and orders schedule entries in
 * place. Each read names a start register with CreateAndRegisterVariables or
 * CreateAndRegisterVariables100, then calls mDriver.UpdateItem on mStatusItem, then takes values
 * from mStatus or m100Variables. Every read rebinds these shared fields, so these three steps must
 * stay in that order. readtemperature holds a Monitor lock on the form for its whole sequence, but
 * serialport takes no lock. sortprogram works only on the SCHEDULE array.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ESG.Graphs.Implementation.Base;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;

namespace Caldelio
{
	public partial class FormUIxxx_fw_0207 : Form
	{
		/// <summary>
		/// Builds a 3 by 10 table and appends it to FormMain.FormResume. Row 0 holds the channel,
		/// the module address, the window title and the string "10". Row 1 holds ten column
		/// captions. Row 2 is left null.
		/// </summary>
		void createresumedata()	{ 
            string[,]aux1=new string[3,10];
            
            aux1[0,0]=channel.ToString();
			aux1[0,1]=realadresamoduluUI.ToString(); 
			aux1[0,2]=this.Text;
			aux1[0,3]="10"; 

			aux1[1,0] = "RELAY1";
            aux1[1,1] = "RELAY2";
			aux1[1,2]="RELAY3";
			aux1[1,3]="DI1";
			aux1[1,4]="DI2";
			aux1[1,5] = "PUSH";
			aux1[1,6] = "SET TEMP";
			aux1[1,7] = "ACTUAL TEMP";
            aux1[1,8] = "SET RH";
            aux1[1,9] = "ACTUAL RH";

            FormMain.FormResume.Add(aux1); 

		}
		
		/// <summary>
		/// Fills the temperature controls from eight reads, all under Monitor.Enter(this), so any
		/// other code that locks this form waits until the whole create, update and read sequence
		/// is done.
		/// </summary>
		void readtemperature()
		{   
    		Monitor.Enter(this);
			try {
			int aux3=settemp;
			
			// Binds six consecutive registers, starting at settemp, to m100Variables[0..5]. The
			// driver update has to come before the values are taken.
			CreateAndRegisterVariables100(aux3, 6);
			this.mDriver.UpdateItem(this.mStatusItem); 

	 		RuntimeValueAttributes experienceData;
			
	 		// The register is cut to a signed 16-bit value. ~x+1 negates it in int arithmetic, and
	 		// dividing by -100 undoes that negation, so the result is the signed value in
	 		// hundredths. For example, 2150 gives 21.50 and 0xFF38 (-200) gives -2.00, and because
	 		// the work is done in int, -32768 becomes -327.68.
	 		var signedint1=(Int16)m100Variables[0].GetInt64(0, out experienceData);
	 		var settemperature1=Convert.ToDouble((~(signedint1)+1))/(-100);
	 		Tb_Temperature_SetTemp.Text=settemperature1.ToString("F2");

			var signedint2=(Int16)m100Variables[1].GetInt64(0, out experienceData);
	 		var settemperature2=Convert.ToDouble((~(signedint2)+1))/(-100);
	 		Tb_Temperature_SetDayTemp.Text=settemperature2.ToString("F2");

			var signedint3=(Int16)m100Variables[2].GetInt64(0, out experienceData);
	 		var settemperature3=Convert.ToDouble((~(signedint3)+1))/(-100);
	 		Tb_Temperature_SetNightTemp.Text=settemperature3.ToString("F2");

			var signedint4=(Int16)m100Variables[3].GetInt64(0, out experienceData);
	 		var settemperature4=Convert.ToDouble((~(signedint4)+1))/(-100);
	 		Tb_Temperature_SetOutsideTemp.Text=settemperature4.ToString("F2");

			var signedint5=(Int16)m100Variables[4].GetInt64(0, out experienceData);
	 		var settemperature5=Convert.ToDouble((~(signedint5)+1))/(-100);
	 		Tb_Temperature_SetDHWTemp.Text=settemperature5.ToString("F2");

			// The sixth register is neither cast nor scaled and is shown as a whole number.
			var settemperature6long=m100Variables[5].GetInt64(0, out experienceData);
	 		Tb_Temperature_SetHeatingCurve.Text=settemperature6long.ToString("F0");

			// The second block of six registers, starting at mintemp, holds min and max pairs for
			// the set, outside and DHW temperatures, in that index order.
			aux3=mintemp;

			CreateAndRegisterVariables100(aux3, 6);
			this.mDriver.UpdateItem(this.mStatusItem);
			
	 		var signedint10=(Int16)m100Variables[0].GetInt64(0, out experienceData);
	 		var settemperature10=Convert.ToDouble((~(signedint10)+1))/(-100);
	 		Tb_Temperature_SetTemp_Min.Text=settemperature10.ToString("F2");

			var signedint20=(Int16)m100Variables[1].GetInt64(0, out experienceData);
	 		var settemperature20=Convert.ToDouble((~(signedint20)+1))/(-100);
	 		Tb_Temperature_SetTemp_Max.Text=settemperature20.ToString("F2");

			var signedint30=(Int16)m100Variables[2].GetInt64(0, out experienceData);
	 		var settemperature30=Convert.ToDouble((~(signedint30)+1))/(-100);
	 		Tb_Temperature_SetOutsideTemp_Min.Text=settemperature30.ToString("F2");

			var signedint40=(Int16)m100Variables[3].GetInt64(0, out experienceData);
	 		var settemperature40=Convert.ToDouble((~(signedint40)+1))/(-100);
	 		Tb_Temperature_SetOutsideTemp_Max.Text=settemperature40.ToString("F2");

			var signedint50=(Int16)m100Variables[4].GetInt64(0, out experienceData);
	 		var settemperature50=Convert.ToDouble((~(signedint50)+1))/(-100);
	 		Tb_Temperature_SetDHWTemp_Min.Text=settemperature50.ToString("F2");

			var signedint60=(Int16)m100Variables[5].GetInt64(0, out experienceData);
	 		var settemperature60=Convert.ToDouble((~(signedint60)+1))/(-100);
	 		Tb_Temperature_SetDHWTemp_Max.Text=settemperature60.ToString("F2");
                
			RuntimeValueAttributes experienceData0;
			
			// From here on each read is a single register, taken through
			// CreateAndRegisterVariables and mStatus. Bit 0 of the settings word picks the unit:
			// clear for °C and set for °F.
			CreateAndRegisterVariables(settings);
			this.mDriver.UpdateItem(this.mStatusItem);
	 		var c0 = this.mStatus.GetInt64(0, out experienceData0);
       
	 		if((c0 & 0x0001)==0)
            {
            Cb_Temperature_OperationMode.Text="°C";
            }
			
	 		else
            {
            Cb_Temperature_OperationMode.Text="°F";
            }
			
			
			int aux4=decplaces1;
			
			CreateAndRegisterVariables(aux4);
			this.mDriver.UpdateItem(this.mStatusItem);
	 		var d0 = this.mStatus.GetInt64(0, out experienceData0);
	 		// The low nibble gives the displayed decimals and bits 8 to 11 give the set decimals.
	 		// Only 0, 1 and 2 are mapped, so any other value leaves the box's previous text. For
	 		// example, 0x0201 shows 1 and sets 2.
	 		if((d0 & 0x000F)==0x00)
			Tb_Temperature_DecShowPlace.Text="0";
	 		if((d0 & 0x000F)==0x01)
			Tb_Temperature_DecShowPlace.Text="1";
	 		if((d0 & 0x000F)==0x02)
			Tb_Temperature_DecShowPlace.Text="2";
	 		if((d0 & 0x0F00)==0x00)
            Tb_Temperature_DecSetPlace.Text="0";
	 		if((d0 & 0x0F00)==0x100)
            Tb_Temperature_DecSetPlace.Text="1";
	 		if((d0 & 0x0F00)==0x200)
            Tb_Temperature_DecSetPlace.Text="2";
			
			
			int aux5=corrtemp;
			
			CreateAndRegisterVariables(aux5);
			this.mDriver.UpdateItem(this.mStatusItem);
			// Uses the same signed-hundredths conversion as the set points, so 0xFFCE (-50) shows
			// -0.50.
			var corr1tmp=(Int16)mStatus.GetInt64(0, out experienceData0);
	 		var corr1=Convert.ToDouble((~(corr1tmp)+1))/(-100);
	 		Tb_Temperature_Corr.Text=corr1.ToString("F2");


			int aux6=step1;
			
			CreateAndRegisterVariables(aux6);
			this.mDriver.UpdateItem(this.mStatusItem);

			// Only the low byte counts, read in hundredths. For example, 0x0132 keeps 0x32 = 50
			// and shows 0.50.
			var step2=this.mStatus.GetInt64(0, out experienceData0);
			step2 &= 0x00FF;
	 		var step3=Convert.ToDouble(step2)/(100);
	 		Tb_Temperature_Step.Text=step3.ToString("F2");


			} finally {
			Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Decodes one serial-port settings word into the parity and stop-bit combo boxes, without
		/// taking the form lock.
		/// </summary>
		void serialport()
        {
			CreateAndRegisterVariables(serialportsettings);
			this.mDriver.UpdateItem(this.mStatusItem);
			RuntimeValueAttributes experienceData0;
			var parity = this.mStatus.GetInt64(0, out experienceData0);
            // Bit 0 means Even and bit 1 means Odd. If both bits are set, the Odd check runs later
            // and wins. None is chosen only when both bits are clear.
            if ((parity & 0x0001) >0)
            Cb_Settings_SerialPort_Parity.Text="Even";
            if ((parity & 0x0002) >0)
            Cb_Settings_SerialPort_Parity.Text="Odd";
            if ((parity & 0x0003) ==0)
            Cb_Settings_SerialPort_Parity.Text="None";
			
			// Bit 2 set selects two stop bits, and clear selects one.
			if ((parity & 0x0004) >0)
            Cb_Settings_SerialPort__StopBits.Text="Two";
            if ((parity & 0x0004) ==0)
            Cb_Settings_SerialPort__StopBits.Text="One";
			
		}
		
		/// <summary>
		/// Sorts seven 12-entry blocks of SCHEDULE, starting at 54, 66, 78, 90, 102, 114 and 126.
		/// Each block is treated as six two-value pairs and ordered ascending by each pair's first
		/// value, with the second value moving with it. Each nested loop is a bubble sort.
		/// </summary>
		void sortprogram(){
    	 	   
    	    // Both counters also step inside the body, so each advances by two. j runs 1, 3, 5, 7,
    	    // 9, giving five passes, which is enough for six pairs. i visits 54 through 62, so i+3
    	    // never passes 65.
    	    for (int j = 1; j < 11; j++)
    	    {
    	        for (int i = 54; i < 64; i++)
    	        {
    	            
    	            // The strict > keeps pairs with equal keys in their order. For example, pairs
    	            // (8,1),(6,2) at 54..57 become (6,2),(8,1).
    	            if (SCHEDULE[i] > SCHEDULE[i + 2])
    	            {
    	                var temp = SCHEDULE[i + 2];
    	                var temp2 = SCHEDULE[i + 3];
    	                SCHEDULE[i + 2] = SCHEDULE[i];
    	                SCHEDULE[i] = temp;
    	                SCHEDULE[i + 3] = SCHEDULE[i + 1];
    	                SCHEDULE[i + 1] = temp2;
    	            }
    	            i++;
    	        }
    	        j++;
    	    }
    	    
			// Repeats the same sort for the block 66 to 77. The loops below do the same for the
			// blocks starting at 78, 90, 102 and 114.
			for (int j = 1; j < 11; j++)
    	    {
    	        for (int i = 66; i < 76; i++)
    	        {
    	            
    	            if (SCHEDULE[i] > SCHEDULE[i + 2])
    	            {
    	                var temp = SCHEDULE[i + 2];
    	                var temp2 = SCHEDULE[i + 3];
    	                SCHEDULE[i + 2] = SCHEDULE[i];
    	                SCHEDULE[i] = temp;
    	                SCHEDULE[i + 3] = SCHEDULE[i + 1];
    	                SCHEDULE[i + 1] = temp2;
    	            }
    	            i++;
    	        }
    	        j++;
    	    }
    	    
		   	for (int j = 1; j < 11; j++)
    	    {
    	        for (int i = 78; i < 88; i++)
    	        {
    	            
    	            if (SCHEDULE[i] > SCHEDULE[i + 2])
    	            {
    	                var temp = SCHEDULE[i + 2];
    	                var temp2 = SCHEDULE[i + 3];
    	                SCHEDULE[i + 2] = SCHEDULE[i];
    	                SCHEDULE[i] = temp;
    	                SCHEDULE[i + 3] = SCHEDULE[i + 1];
    	                SCHEDULE[i + 1] = temp2;
    	            }
    	            i++;
    	        }
    	        j++;
    	    }
    	    
		   	for (int j = 1; j < 11; j++)
    	    {
    	        for (int i = 90; i < 100; i++)
    	        {
    	            
    	            if (SCHEDULE[i] > SCHEDULE[i + 2])
    	            {
    	                var temp = SCHEDULE[i + 2];
    	                var temp2 = SCHEDULE[i + 3];
    	                SCHEDULE[i + 2] = SCHEDULE[i];
    	                SCHEDULE[i] = temp;
    	                SCHEDULE[i + 3] = SCHEDULE[i + 1];
    	                SCHEDULE[i + 1] = temp2;
    	            }
    	            i++;
    	        }
    	        j++;
    	    }
    	    
		   	for (int j = 1; j < 11; j++)
    	    {
    	        for (int i = 102; i < 112; i++)
    	        {
    	            
    	            if (SCHEDULE[i] > SCHEDULE[i + 2])
    	            {
    	                var temp = SCHEDULE[i + 2];
    	                var temp2 = SCHEDULE[i + 3];
    	                SCHEDULE[i + 2] = SCHEDULE[i];
    	                SCHEDULE[i] = temp;
    	                SCHEDULE[i + 3] = SCHEDULE[i + 1];
    	                SCHEDULE[i + 1] = temp2;
    	            }
    	            i++;
    	        }
    	        j++;
    	    }
    	    
		   	for (int j = 1; j < 11; j++)
    	    {
    	        for (int i = 114; i < 124; i++)
    	        {
    	            
    	            if (SCHEDULE[i] > SCHEDULE[i + 2])
    	            {
    	                var temp = SCHEDULE[i + 2];
    	                var temp2 = SCHEDULE[i + 3];
    	                SCHEDULE[i + 2] = SCHEDULE[i];
    	                SCHEDULE[i] = temp;
    	                SCHEDULE[i + 3] = SCHEDULE[i + 1];
    	                SCHEDULE[i + 1] = temp2;
    	            }
    	            i++;
    	        }
    	        j++;
    	    }

   			// Sorts the last block, 126 to 137, which reaches index 137, so SCHEDULE must hold at
   			// least 138 entries.
   			for (int j = 1; j < 11; j++)
    	    {
    	        for (int i = 126; i < 136; i++)
    	        {
    	            
    	            if (SCHEDULE[i] > SCHEDULE[i + 2])
    	            {
    	                var temp = SCHEDULE[i + 2];
    	                var temp2 = SCHEDULE[i + 3];
    	                SCHEDULE[i + 2] = SCHEDULE[i];
    	                SCHEDULE[i] = temp;
    	                SCHEDULE[i + 3] = SCHEDULE[i + 1];
    	                SCHEDULE[i + 1] = temp2;
    	            }
    	            i++;
    	        }
    	        j++;
    	    }
    	}
	}
}
