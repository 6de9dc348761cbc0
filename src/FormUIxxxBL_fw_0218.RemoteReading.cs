/*
 * Reads values from a Modbus device into this form's text boxes and Display_V2 controls, one
 * register at a time. Every read uses the shared mStatus, mStatusItem and mDriver fields in the
 * same order: CreateAndRegisterVariables is called with a register identifier, then
 * mDriver.UpdateItem(mStatusItem), then mStatus.GetInt64 for the last received main value. Because
 * one variable and one updater item serve every register, the code takes each value before moving
 * on to the next register. readTPUserPattern fills five pattern displays, three registers each,
 * and each readTPRemoteN method fills one remote's value, decimal places, symbols, min, max and
 * step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0218 : Form
    {
    #region Members

      // Define Communication Variable-object.
      private Int64CommunicationVariable mStatus;

      // Define a single updater item.
      private UpdaterItem mStatusItem;

      // Define the Modbus driver.
      private ModbusUpdateDriver mDriver;

      // TP-UserPattern
      private TextBox Tb_Rem1_Value;
      private TextBox Tb_Rem2_Value;
      private TextBox Tb_Rem3_Value;
      private TextBox Tb_Rem4_Value;

      /// <summary>
      /// Filled by readTPRemote1: SetPlace and ShowPlace get "0", "1" or "2" from the decimal-place
      /// register, and Step, Max and Min get values formatted with two decimals.
      /// </summary>
      private TextBox Tb_Rem1_SetPlace;
      private TextBox Tb_Rem1_ShowPlace;
      private TextBox Tb_Rem1_Step;
      private TextBox Tb_Rem1_Max;
      private TextBox Tb_Rem1_Min;

      private TextBox Tb_Rem2_SetPlace;
      private TextBox Tb_Rem2_ShowPlace;
      private TextBox Tb_Rem2_Step;
      private TextBox Tb_Rem2_Max;
      private TextBox Tb_Rem2_Min;

      private TextBox Tb_Rem3_ShowPlace;
      private TextBox Tb_Rem3_SetPlace;
      private TextBox Tb_Rem3_Step;
      private TextBox Tb_Rem3_Max;
      private TextBox Tb_Rem3_Min;
      
      private TextBox Tb_Rem4_SetPlace;
      private TextBox Tb_Rem4_ShowPlace;
      private TextBox Tb_Rem4_Step;
      private TextBox Tb_Rem4_Max;
      private TextBox Tb_Rem4_Min;
      
      //TP-UserPattern 
      private Display_V2.Display_V2 display_Remote1;
      private Display_V2.Display_V2 display_Remote2;
      private Display_V2.Display_V2 display_Remote3;
      private Display_V2.Display_V2 display_Remote4;

      /// <summary>
      /// Filled only by readTPUserPattern, which reads registers 184 to 198 in that order: display
      /// 1 gets 184 to 186, display 2 gets 187 to 189, and so on up to display 5 with 196 to 198.
      /// </summary>
      private Display_V2.Display_V2 display_V2_UserPattern2;
      private Display_V2.Display_V2 display_V2_UserPattern3;
      private Display_V2.Display_V2 display_V2_UserPattern4;
      private Display_V2.Display_V2 display_V2_UserPattern5;
      private Display_V2.Display_V2 display_V2_UserPattern1;


	   /// <summary>
	   /// Each of the fifteen reads stores the raw 64-bit register value in one symbol slot (0, 1
	   /// or 2) of one display, so register 184 + 3*(n-1) + k lands in SymbolRegister k of display
	   /// n. No scaling or masking is applied, and nothing is written to any text box.
	   /// </summary>
	   private void readTPUserPattern() //READS TP-UserPattern EEPROM
	  {
        //get TP-UserPattern v1
        CreateAndRegisterVariables(184);              
	    // The update must come after CreateAndRegisterVariables and before GetInt64, so that
	    // GetInt64 returns what this update received for the register just set up rather than the
	    // previous one.
	    mDriver.UpdateItem(mStatusItem);
	    RuntimeValueAttributes RuntimeValueAttr1;
	    long Symboly_TPv;
	    // The attributes returned through RuntimeValueAttr1 are never examined, so a value with
	    // bad quality attributes is still shown.
	    Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // SymbolRegisterAllow0 is set to 0xffff before the value is stored in SymbolRegister0. The
	    // same pairing is repeated for every slot below.
	    display_V2_UserPattern1.SymbolRegisterAllow0 = 0xffff;
        display_V2_UserPattern1.SymbolRegister0 = Symboly_TPv;

        CreateAndRegisterVariables(185);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_V2_UserPattern1.SymbolRegisterAllow1 = 0xffff;
        display_V2_UserPattern1.SymbolRegister1 = Symboly_TPv;

        CreateAndRegisterVariables(186);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern1.SymbolRegisterAllow2 = 0xffff;
        display_V2_UserPattern1.SymbolRegister2 = Symboly_TPv;

        //get TP-UserPattern v2
        CreateAndRegisterVariables(187);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern2.SymbolRegisterAllow0 = 0xffff;
        display_V2_UserPattern2.SymbolRegister0 = Symboly_TPv;
       
        CreateAndRegisterVariables(188);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern2.SymbolRegisterAllow1 = 0xffff;
        display_V2_UserPattern2.SymbolRegister1 = Symboly_TPv;

        CreateAndRegisterVariables(189);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern2.SymbolRegisterAllow2 = 0xffff;
        display_V2_UserPattern2.SymbolRegister2 = Symboly_TPv;
        
        //get TP-UserPattern v3
        CreateAndRegisterVariables(190);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern3.SymbolRegisterAllow0 = 0xffff;
        display_V2_UserPattern3.SymbolRegister0 = Symboly_TPv;

        CreateAndRegisterVariables(191);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern3.SymbolRegisterAllow1 = 0xffff;
        display_V2_UserPattern3.SymbolRegister1 = Symboly_TPv;

        CreateAndRegisterVariables(192);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern3.SymbolRegisterAllow2 = 0xffff;
        display_V2_UserPattern3.SymbolRegister2 = Symboly_TPv;

        //get TP-UserPattern v4
        CreateAndRegisterVariables(193);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern4.SymbolRegisterAllow0 = 0xffff;
        display_V2_UserPattern4.SymbolRegister0 = Symboly_TPv;

        CreateAndRegisterVariables(194);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern4.SymbolRegisterAllow1 = 0xffff;
        display_V2_UserPattern4.SymbolRegister1 = Symboly_TPv;

        CreateAndRegisterVariables(195);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern4.SymbolRegisterAllow2 = 0xffff;
        display_V2_UserPattern4.SymbolRegister2 = Symboly_TPv;
  
        //get TP-UserPattern v5
        CreateAndRegisterVariables(196);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern5.SymbolRegisterAllow0 = 0xffff;
        display_V2_UserPattern5.SymbolRegister0 = Symboly_TPv;

        CreateAndRegisterVariables(197);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern5.SymbolRegisterAllow1 = 0xffff;
        display_V2_UserPattern5.SymbolRegister1 = Symboly_TPv;

        CreateAndRegisterVariables(198);
        mDriver.UpdateItem(mStatusItem);
        Symboly_TPv = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_V2_UserPattern5.SymbolRegisterAllow2 = 0xffff;
        display_V2_UserPattern5.SymbolRegister2 = Symboly_TPv;
	  }	    
      /// <summary>
      /// Reads seven values for remote 1 (value, decimal-place setting, three symbol words, min and
      /// max) plus a step byte. Each value is read and shown before the next register is set up.
      /// Signed values are divided by 100 and shown with two decimals.
      /// </summary>
      private void readTPRemote1() //READS TP-Remote_1 EEPROM
      {
	    //get Value
	    CreateAndRegisterVariables(remote1);              
	    mDriver.UpdateItem(mStatusItem);
	    RuntimeValueAttributes RuntimeValueAttr1;
	    Int16 Value;
	    // The cast keeps only the low 16 bits and reads them as signed. For example, a received
	    // 0xFF38 becomes -200.
	    Value = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // ~Value + 1 is the two's-complement negation, done in int after promotion, so dividing by
	    // -100 gives Value / 100. With Value = -200, ~Value + 1 = 200, and 200 / -100 gives -2.00.
	    // Int16.MinValue gives -327.68 without overflow because the sum is an int.
	    double valuenum = Convert.ToDouble(~Value + 1) / -100;

	    //get setting
	    CreateAndRegisterVariables(decplaces4);              
	    mDriver.UpdateItem(mStatusItem);
	    long mask;
	    mask = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);		
				 
		// The low nibble of the setting holds the decimal-place count for showing. Only 0, 1 and 2
		// are handled; any other nibble leaves Tb_Rem1_ShowPlace unchanged.
		if ((mask & 0x000F) == 0x0000)
	    { Tb_Rem1_ShowPlace.Text = "0";	}
	    if ((mask & 0x000F) == 0x0001)
	    { Tb_Rem1_ShowPlace.Text = "1";	}
	    if ((mask & 0x000F) == 0x0002)
	    { Tb_Rem1_ShowPlace.Text = "2";	}
				 
	    // Bits 8 to 11 hold the decimal-place count for setting. For example, mask 0x0102 gives
	    // SetPlace "1" and ShowPlace "2". If these bits are not 0, 1 or 2, neither SetPlace nor
	    // the value text box is updated.
	    if ((mask & 0x0F00) == 0x0000)
	    {
		  Tb_Rem1_SetPlace.Text = "0";	
		  // The value is written only inside these three matching branches and is always formatted
		  // with two decimals, whatever place count matched.
		  Tb_Rem1_Value.Text =  string.Format("{0:F2}", valuenum);				  
	    }
	    if ((mask & 0x0F00) == 0x0100)
	    {
		  Tb_Rem1_SetPlace.Text = "1";
		  Tb_Rem1_Value.Text =  string.Format("{0:F2}", valuenum);				  
	    }
	    if ((mask & 0x0F00) == 0x0200)
	    {
		  Tb_Rem1_SetPlace.Text = "2";
		  Tb_Rem1_Value.Text =  string.Format("{0:F2}", valuenum);				  
	    }

        //get TP-Remote_1 sym0
        CreateAndRegisterVariables(remote1symbols0);              
	    mDriver.UpdateItem(mStatusItem);
	    long Symboly_TPRem1;
	    Symboly_TPRem1 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // The three symbol registers are copied unscaled into slots 0, 1 and 2 of display_Remote1,
	    // in the same way as readTPUserPattern.
	    display_Remote1.SymbolRegisterAllow0 = 0xffff;
        display_Remote1.SymbolRegister0 = Symboly_TPRem1;
        
        //get TP-Remote_1 sym1
        CreateAndRegisterVariables(remote1symbols1);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem1 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_Remote1.SymbolRegisterAllow1 = 0xffff;
        display_Remote1.SymbolRegister1 = Symboly_TPRem1;

        //get TP-Remote_1 sym2
        CreateAndRegisterVariables(remote1symbols2);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem1 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_Remote1.SymbolRegisterAllow2 = 0xffff;
        display_Remote1.SymbolRegister2 = Symboly_TPRem1;

        //get min value
	    CreateAndRegisterVariables(minremote1);              
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Min;
	    Min = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Min, and Max below, use the same signed-16-bit negate-and-divide as the value, so a raw
	    // 500 is shown as 5.00.
	    Double minnum = Convert.ToDouble(~Min + 1) / -100;
	    Tb_Rem1_Min.Text =  string.Format("{0:F2}", minnum);

	    //get max value
	    CreateAndRegisterVariables(maxremote1);
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Max;
	    Max = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    Double maxnum = Convert.ToDouble(~Max + 1) / -100;
	    Tb_Rem1_Max.Text =  string.Format("{0:F2}", maxnum);

	    //get step value
	    CreateAndRegisterVariables(step2);              
	    mDriver.UpdateItem(mStatusItem);
	    long step;
	    step = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Remote 1's step is the high byte of the step2 register, divided by 100. For example,
	    // step 0x0A05 gives (0x0A05 & 0xFF00) >> 8 = 10, which is shown as 0.10.
	    Double stepnum = Convert.ToDouble((step & 0xFF00) >> 8) / 100; 		
	    Tb_Rem1_Step.Text =  string.Format("{0:F2}", stepnum);
      }

      

      /// <summary>
      /// Reads remote 2's value, decimal-place setting, three symbol words, min, max and step into
      /// its text boxes and display_Remote2, in the same order as readTPRemote1.
      /// </summary>
      private void readTPRemote2() //READS TP-Remote_2 EEPROM
      {
	    //get Value
	    CreateAndRegisterVariables(remote2);              
	    mDriver.UpdateItem(mStatusItem);
	    RuntimeValueAttributes RuntimeValueAttr1;
	    Int16 Value;
	    Value = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // ~Value + 2 equals -Value + 1, so dividing by -100 gives (Value - 1) / 100, and adding
	    // 0.01 brings it back to Value / 100 in floating point. For example, Value = 1234 gives
	    // ~1234 + 2 = -1233, then 12.33, then 12.34.
	    double valuenum = Convert.ToDouble(~Value + 2) / -100 + 0.01;

	    //get setting
	    CreateAndRegisterVariables(decplaces5);              
	    mDriver.UpdateItem(mStatusItem);
	    long mask;
	    mask = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);	    				 
	    
		// Only low-nibble values 0, 1 and 2 update Tb_Rem2_ShowPlace. Any other value keeps its
		// previous text.
		if ((mask & 0x000F) == 0x0000)
		{ Tb_Rem2_ShowPlace.Text = "0";	}
		if ((mask & 0x000F) == 0x0001)
		{ Tb_Rem2_ShowPlace.Text = "1";	}
		if ((mask & 0x000F) == 0x0002)
		{ Tb_Rem2_ShowPlace.Text = "2";	}
	    
	    // Bits 8 to 11 pick the SetPlace text. The value text box is written only when one of the
	    // three branches matches.
	    if ((mask & 0x0F00) == 0x0000)
	    {
		  Tb_Rem2_SetPlace.Text = "0";
		  Tb_Rem2_Value.Text =  string.Format("{0:F2}", valuenum);			  
	    }
	    if ((mask & 0x0F00) == 0x0100)
	    {
		  Tb_Rem2_SetPlace.Text = "1";
		  Tb_Rem2_Value.Text =  string.Format("{0:F2}", valuenum);			  
	    }
	    if ((mask & 0x0F00) == 0x0200)
	    {
		  Tb_Rem2_SetPlace.Text = "2";
		  Tb_Rem2_Value.Text =  string.Format("{0:F2}", valuenum);			  
	    }
        
        //get TP-Remote_2 sym0
        CreateAndRegisterVariables(remote2symbols0);              
	    mDriver.UpdateItem(mStatusItem);
	    long Symboly_TPRem2;
	    Symboly_TPRem2 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);                
		// The raw symbol words fill slots 0 to 2 of display_Remote2. Each Allow mask is set before
		// its register.
		display_Remote2.SymbolRegisterAllow0 = 0xffff;
        display_Remote2.SymbolRegister0 = Symboly_TPRem2;
        
        //get TP-Remote_2 sym1
        CreateAndRegisterVariables(remote2symbols1);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem2 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_Remote2.SymbolRegisterAllow1 = 0xffff;
        display_Remote2.SymbolRegister1 = Symboly_TPRem2;

        //get TP-Remote_2 sym2
        CreateAndRegisterVariables(remote2symbols2);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem2 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
        display_Remote2.SymbolRegisterAllow2 = 0xffff;
        display_Remote2.SymbolRegister2 = Symboly_TPRem2;

        //get min value
        CreateAndRegisterVariables(minremote2);              
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Min;
	    Min = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Min and max are negated as signed 16-bit values and divided by -100, so they display as
	    // raw / 100.
	    Double minnum = Convert.ToDouble(~Min + 1) / -100;      
	    Tb_Rem2_Min.Text =  string.Format("{0:F2}", minnum);

	    //get max value
	    CreateAndRegisterVariables(maxremote2);
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Max;
	    Max = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    Double maxnum = Convert.ToDouble(~Max + 1) / -100;      
	    Tb_Rem2_Max.Text =  string.Format("{0:F2}", maxnum);

	    //get step value
	    CreateAndRegisterVariables(step3);
	    mDriver.UpdateItem(mStatusItem);
	    long step;
	    step = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Remote 2's step is the low byte of step3, while readTPRemote3 takes the high byte of the
	    // same register. For example, step3 = 0x0A05 gives 0.05 here and 0.10 for remote 3.
	    Double stepnum = Convert.ToDouble(step & 0x00FF) / 100; 		      
	    Tb_Rem2_Step.Text =  string.Format("{0:F2}", stepnum);
      }

      /// <summary>
      /// Reads remote 3's value, decimal-place setting, symbol words, min, max and step, using the
      /// same sequence of register reads as the other remote methods.
      /// </summary>
      private void readTPRemote3() //READS TP-Remote_3 EEPROM
      {
	    //get Value
	    CreateAndRegisterVariables(remote3);              
	    mDriver.UpdateItem(mStatusItem);
	    RuntimeValueAttributes RuntimeValueAttr1;
	    Int16 Value;
	    Value = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Same scaling as remote 2: (-Value + 1) / -100 + 0.01 gives Value / 100. For example, a
	    // raw -50 gives 51 / -100 + 0.01 = -0.50.
	    double valuenum = Convert.ToDouble(~Value + 2) / -100 + 0.01;

	    //get setting
	    CreateAndRegisterVariables(decplaces6); 
	    mDriver.UpdateItem(mStatusItem);
	    long mask;
	    mask = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
				 
		// Low nibble 0, 1 or 2 sets Tb_Rem3_ShowPlace. Other values leave it unchanged.
		if ((mask & 0x000F) == 0x0000)
		{ Tb_Rem3_ShowPlace.Text = "0";	}
		if ((mask & 0x000F) == 0x0001)
		{ Tb_Rem3_ShowPlace.Text = "1";	}
		if ((mask & 0x000F) == 0x0002)
		{ Tb_Rem3_ShowPlace.Text = "2";	}
	    
	    // SetPlace and the value text box are both written only when bits 8 to 11 are 0, 1 or 2.
	    if ((mask & 0x0F00) == 0x0000)
	    {
		  Tb_Rem3_SetPlace.Text = "0";		
		  Tb_Rem3_Value.Text =  string.Format("{0:F2}", valuenum); 
	    }
	    if ((mask & 0x0F00) == 0x0100)
	    {
		  Tb_Rem3_SetPlace.Text = "1";		
		  Tb_Rem3_Value.Text =  string.Format("{0:F2}", valuenum); 	   		   
	    }
	    if ((mask & 0x0F00) == 0x0200)
	    {
		  Tb_Rem3_SetPlace.Text = "2";		
		  Tb_Rem3_Value.Text =  string.Format("{0:F2}", valuenum); 	
	    }
	    
        //get TP-Remote_3 sym0
        CreateAndRegisterVariables(remote3symbols0);              
	    mDriver.UpdateItem(mStatusItem);
	    long Symboly_TPRem3;
	    Symboly_TPRem3 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // The symbol words from remote3symbols0 to remote3symbols2 go unscaled into
	    // display_Remote3 slots 0 to 2.
	    display_Remote3.SymbolRegisterAllow0 = 0xffff;
        display_Remote3.SymbolRegister0 = Symboly_TPRem3;
        
        //get TP-Remote_3 sym1
        CreateAndRegisterVariables(remote3symbols1);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem3 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_Remote3.SymbolRegisterAllow1 = 0xffff;
        display_Remote3.SymbolRegister1 = Symboly_TPRem3;

        //get TP-Remote_3 sym2
        CreateAndRegisterVariables(remote3symbols2);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem3 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_Remote3.SymbolRegisterAllow2 = 0xffff;
        display_Remote3.SymbolRegister2 = Symboly_TPRem3;

      //get min value
	    CreateAndRegisterVariables(minremote3);              
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Min;      
	    Min = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);      
	    // A raw min of 0xFFF6 is read as -10 after the cast and is shown as -0.10. Max follows the
	    // same steps.
	    Double minnum = Convert.ToDouble(~Min + 1) / -100;			      
	    Tb_Rem3_Min.Text =  string.Format("{0:F2}", minnum);

      //get max value
	    CreateAndRegisterVariables(maxremote3);
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Max;      
	    Max = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    Double maxnum = Convert.ToDouble(~Max + 1) / -100;      		      
	    Tb_Rem3_Max.Text =  string.Format("{0:F2}", maxnum);

	    //get step value
	    CreateAndRegisterVariables(step3);
	    mDriver.UpdateItem(mStatusItem);
	    long step;
	    step = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Remote 3's step is the high byte of step3, the register whose low byte readTPRemote2
	    // uses.
	    Double stepnum = Convert.ToDouble((step & 0xFF00) >> 8) / 100;	 
	    Tb_Rem3_Step.Text =  string.Format("{0:F2}", stepnum);
      }

      /// <summary>
      /// Reads remote 4's value, decimal-place setting, symbol words, min, max and step into its
      /// text boxes and display_Remote4.
      /// </summary>
      private void readTPRemote4() //READS TP-Remote_4 EEPROM
      {
	    //get Value
	    CreateAndRegisterVariables(remote4);              
	    mDriver.UpdateItem(mStatusItem);
	    RuntimeValueAttributes RuntimeValueAttr1;
	    Int16 Value;      
	    Value = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Same result as Value / 100 through the + 2 and + 0.01 steps. For example, raw 0 gives ~0
	    // + 2 = 1, then -0.01, then 0.00.
	    double valuenum = Convert.ToDouble(~Value + 2) / -100 + 0.01;

      //get setting
	    CreateAndRegisterVariables(decplaces7);
	    mDriver.UpdateItem(mStatusItem);
	    long mask;
	    mask = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);			
		
		// Only low-nibble values 0 to 2 change Tb_Rem4_ShowPlace.
		if ((mask & 0x000F) == 0x0000)
		{ Tb_Rem4_ShowPlace.Text = "0";	}
		if ((mask & 0x000F) == 0x0001)
		{ Tb_Rem4_ShowPlace.Text = "1";	}
		if ((mask & 0x000F) == 0x0002)
		{ Tb_Rem4_ShowPlace.Text = "2";	}
				 
	    // Bits 8 to 11 choose the SetPlace text. The value text box keeps its old contents if none
	    // of the three cases matches.
	    if ((mask & 0x0F00) == 0x0000)
	    {
		  Tb_Rem4_SetPlace.Text = "0";		
		  Tb_Rem4_Value.Text =  string.Format("{0:F2}", valuenum); 
	    }
	    if ((mask & 0x0F00) == 0x0100)
	    {
		  Tb_Rem4_SetPlace.Text = "1";		
		  Tb_Rem4_Value.Text =  string.Format("{0:F2}", valuenum); 
	    }
	    if ((mask & 0x0F00) == 0x0200)
	    {
		  Tb_Rem4_SetPlace.Text = "2";		  
		  Tb_Rem4_Value.Text =  string.Format("{0:F2}", valuenum); 
	    }
	    
        //get TP-Remote_4 sym0
        CreateAndRegisterVariables(remote4symbols0);              
	    mDriver.UpdateItem(mStatusItem);
	    long Symboly_TPRem4;
	    Symboly_TPRem4 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // The three symbol words fill display_Remote4 slots 0 to 2, each after its Allow mask is
	    // set to 0xffff.
	    display_Remote4.SymbolRegisterAllow0 = 0xffff;
        display_Remote4.SymbolRegister0 = Symboly_TPRem4;
        
        //get TP-Remote_4 sym1
        CreateAndRegisterVariables(remote4symbols1);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem4 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_Remote4.SymbolRegisterAllow1 = 0xffff;
        display_Remote4.SymbolRegister1 = Symboly_TPRem4;

        //get TP-Remote_4 sym2
        CreateAndRegisterVariables(remote4symbols2);              
	    mDriver.UpdateItem(mStatusItem);
	    Symboly_TPRem4 = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    display_Remote4.SymbolRegisterAllow2 = 0xffff;
        display_Remote4.SymbolRegister2 = Symboly_TPRem4;

        //get min value
	    CreateAndRegisterVariables(minremote4);              
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Min;
	    Min = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Min and max are shown as the signed 16-bit raw value / 100. For example, a raw 2500 is
	    // shown as 25.00.
	    Double minnum = Convert.ToDouble(~Min + 1) / -100;      
	    Tb_Rem4_Min.Text =  string.Format("{0:F2}", minnum);

	    //get max value
	    CreateAndRegisterVariables(maxremote4);
	    mDriver.UpdateItem(mStatusItem);
	    Int16 Max;
	    Max = (Int16)mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    Double maxnum = Convert.ToDouble(~Max + 1) / -100;      
	    Tb_Rem4_Max.Text =  string.Format("{0:F2}", maxnum);

	    //get step value
	    CreateAndRegisterVariables(step4);
	    mDriver.UpdateItem(mStatusItem);
	    long step;
	    step = mStatus.GetInt64(ValueSelection.LastReceivedMainValue, out RuntimeValueAttr1, ValueTransformation.UseReceivedMainValue);
	    // Remote 4's step is the low byte of step4, divided by 100. For example, step4 = 0x1419
	    // gives 0x19 = 25, which is shown as 0.25.
	    Double stepnum = Convert.ToDouble(step & 0x00FF) / 100;     
	    Tb_Rem4_Step.Text =  string.Format("{0:F2}", stepnum);
      }
    #endregion
    }
}
