/*
 * Reads room-unit settings from a Modbus device one register at a time and shows them on the
 * form's displays and text boxes. Every read follows the same three steps:
 * CreateAndRegisterVariables with an address, mDriver.UpdateItem(mStatusItem), then
 * mStatus.GetInt64 for the current value. The steps pass data only through the shared fields
 * mStatusItem and mStatus, so each value must be read before the next address is registered.
 * readTPUserPattern copies raw register words into five pattern displays. The four readTPRemote
 * methods also turn signed 16-bit hundredths into two-decimal text and decode packed settings
 * words.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ESG.Graphs.Implementation.Base;
using ESG.Graphs;
using ESG.Graphs.Implementation;
using ESG.RcWare.SCADA.Runtime.Shared.Data;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Drivers.Modbus;
using ESG.RcWare.SCADA.Runtime.Channels.ClientUpdateChannels;



namespace Caldelio
{
  /// <summary>
  /// Editor Prostorove jednotky
  /// </summary>
  public partial class FormUIxxxBL_fw_0217
  {

    #region FUNCTIONS ------------------------

    /// <summary>
    /// Cteni T Pattern
    /// </summary>
    private void readTPUserPattern()
    {

      // Reads the fifteen consecutive addresses 184 to 198 in groups of three, one group per
      // display. So 184, 185 and 186 fill registers 0, 1 and 2 of display_V2_UserPattern1, and 198
      // ends up in register 2 of display_V2_UserPattern5. Changing an address shifts which display
      // slot receives that word.
      CreateAndRegisterVariables(184);    
      mDriver.UpdateItem(mStatusItem);

      // The attributes returned in ss are never checked, so a stale or bad-quality value is shown
      // like any other. The value is passed on raw, without scaling or a sign cast.
      RuntimeValueAttributes ss;    
      Int64 mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      // The Allow field is set to 0xFFFF, with all low 16 bits set, in the same block that writes
      // the value. The same pairing is repeated for every register below.
      display_V2_UserPattern1.SymbolRegisterAllow0 = 0xFFFF;
      display_V2_UserPattern1.SymbolRegister0 = mIntIN;


      CreateAndRegisterVariables(185);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern1.SymbolRegisterAllow1 = 0xFFFF;
      display_V2_UserPattern1.SymbolRegister1 = mIntIN;


      CreateAndRegisterVariables(186);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern1.SymbolRegisterAllow2 = 0xFFFF;
      display_V2_UserPattern1.SymbolRegister2 = mIntIN;


      CreateAndRegisterVariables(187);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern2.SymbolRegisterAllow0 = 0xFFFF;
      display_V2_UserPattern2.SymbolRegister0 = mIntIN;


      CreateAndRegisterVariables(188);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern2.SymbolRegisterAllow1 = 0xFFFF;
      display_V2_UserPattern2.SymbolRegister1 = mIntIN;


      CreateAndRegisterVariables(189);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern2.SymbolRegisterAllow2 = 0xFFFF;
      display_V2_UserPattern2.SymbolRegister2 = mIntIN;


      CreateAndRegisterVariables(190);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern3.SymbolRegisterAllow0 = 0xFFFF;
      display_V2_UserPattern3.SymbolRegister0 = mIntIN;


      CreateAndRegisterVariables(191);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern3.SymbolRegisterAllow1 = 0xFFFF;
      display_V2_UserPattern3.SymbolRegister1 = mIntIN;


      CreateAndRegisterVariables(192);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern3.SymbolRegisterAllow2 = 0xFFFF;
      display_V2_UserPattern3.SymbolRegister2 = mIntIN;


      CreateAndRegisterVariables(193);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern4.SymbolRegisterAllow0 = 0xFFFF;
      display_V2_UserPattern4.SymbolRegister0 = mIntIN;


      CreateAndRegisterVariables(194);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern4.SymbolRegisterAllow1 = 0xFFFF;
      display_V2_UserPattern4.SymbolRegister1 = mIntIN;


      CreateAndRegisterVariables(195);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern4.SymbolRegisterAllow2 = 0xFFFF;
      display_V2_UserPattern4.SymbolRegister2 = mIntIN;


      CreateAndRegisterVariables(196);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern5.SymbolRegisterAllow0 = 0xFFFF;
      display_V2_UserPattern5.SymbolRegister0 = mIntIN;


      CreateAndRegisterVariables(197);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern5.SymbolRegisterAllow1 = 0xFFFF;
      display_V2_UserPattern5.SymbolRegister1 = mIntIN;


      CreateAndRegisterVariables(198);
      mDriver.UpdateItem(mStatusItem);

      mIntIN = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_V2_UserPattern5.SymbolRegisterAllow2 = 0xFFFF;
      display_V2_UserPattern5.SymbolRegister2 = mIntIN;

    }


    /// <summary>
    /// Cteni T Remote
    /// </summary>
    private void readTPRemote1()
    {

      // Reads, in order: the current value, the decimal-place settings word, three symbol words,
      // then min, max and step. The displayed value is computed first but only written inside the
      // decimal-place checks below.
      CreateAndRegisterVariables(remote1);    
      mDriver.UpdateItem(mStatusItem);

      RuntimeValueAttributes ss;    
      // The cast keeps only the low 16 bits and sign-extends them. For example, a raw 0xFF9C
      // becomes -100 instead of 65436.
      int mIntIN = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      // For an int, ~x+1 equals -x, so dividing by -100 gives x/100. Traced: -100 gives 100/-100 =
      // -1.00, and 2150 gives -2150/-100 = 21.50.
      double vyst1 = Convert.ToDouble(~mIntIN+1)/-100;




      // The settings word decodes as follows: the low nibble (bits 0 to 3) picks the ShowPlace
      // text and bits 8 to 11 pick the SetPlace text. For example, 0x0102 shows ShowPlace "2" and
      // SetPlace "1".
      CreateAndRegisterVariables(decplaces4);
      mDriver.UpdateItem(mStatusItem);

      long mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      
      // Only nibble values 0, 1 and 2 are handled. Any other value leaves the text box holding
      // whatever it showed before.
      if ((mIntIN2 & 0x000F) == 0) Tb_Rem1_ShowPlace.Text = "0";
      if ((mIntIN2 & 0x000F) == 1) Tb_Rem1_ShowPlace.Text = "1";
      if ((mIntIN2 & 0x000F) == 2) Tb_Rem1_ShowPlace.Text = "2";

      // Tb_Rem1_Value is written only when bits 8 to 11 hold 0, 1 or 2, so any other setting
      // leaves the old value visible. The value is always formatted with two decimals, whichever
      // place digit is selected.
      if ((mIntIN2 & 0x0F00) == 0x0000) { Tb_Rem1_SetPlace.Text = "0"; Tb_Rem1_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0100) { Tb_Rem1_SetPlace.Text = "1"; Tb_Rem1_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0200) { Tb_Rem1_SetPlace.Text = "2"; Tb_Rem1_Value.Text = String.Format("{0:F2}", vyst1); }



      // The three symbol words go unscaled into registers 0 to 2 of display_Remote1, following the
      // same Allow-then-value pattern as the user patterns.
      CreateAndRegisterVariables(remote1symbols0);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote1.SymbolRegisterAllow0 = 0xFFFF;
      display_Remote1.SymbolRegister0 = mIntIN2;



      CreateAndRegisterVariables(remote1symbols1);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote1.SymbolRegisterAllow1 = 0xFFFF;
      display_Remote1.SymbolRegister1 = mIntIN2;



      CreateAndRegisterVariables(remote1symbols2);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote1.SymbolRegisterAllow2 = 0xFFFF;
      display_Remote1.SymbolRegister2 = mIntIN2;




      // Min and max use the same 16-bit sign cast and division by -100 of the negated value as the
      // current value. For example, a raw 0xFE0C is -500 and shows as -5.00.
      CreateAndRegisterVariables(minremote1);    
      mDriver.UpdateItem(mStatusItem);

      long mMinOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMinOutD = Convert.ToDouble(~mMinOut+1)/(-100);
      Tb_Rem1_Min.Text = String.Format("{0:F2}",mMinOutD);


      CreateAndRegisterVariables(maxremote1);    
      mDriver.UpdateItem(mStatusItem);

      long mMaxOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMaxOutD = Convert.ToDouble(~mMaxOut+1)/(-100);
      Tb_Rem1_Max.Text = String.Format("{0:F2}",mMaxOutD);


      // The remote 1 step is the high byte of the step2 word, taken without sign, so it ranges
      // from 0.00 to 2.55. For example, 0x0A05 gives 0x0A = 10, which shows as 0.10.
      CreateAndRegisterVariables(step2);    
      mDriver.UpdateItem(mStatusItem);

      long mStep = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mStepD = Convert.ToDouble((mStep & 0x00FF00) >> 8)/100;
      Tb_Rem1_Step.Text = String.Format("{0:F2}",mStepD);

    }



    /// <summary>
    /// Cteni T Remote
    /// </summary>
    private void readTPRemote2()
    {

      // Follows the same sequence as readTPRemote1, using the remote 2 addresses, decplaces5 and
      // the low byte of step3.
      CreateAndRegisterVariables(remote2);    
      mDriver.UpdateItem(mStatusItem);

      RuntimeValueAttributes ss;    
      int mIntIN = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      // Here ~x+2 equals -x+1, and the added 0.01 cancels the extra 1/-100, so the result is again
      // x/100. Traced for 2150: -2149 / -100 = 21.49, plus 0.01 gives 21.50. Any floating-point
      // residue is absorbed by the two-decimal format.
      double vyst1 = Convert.ToDouble(~mIntIN + 2)/-100 + 0.01;




      // Decoded exactly like decplaces4 in readTPRemote1: the low nibble drives ShowPlace, and
      // bits 8 to 11 drive SetPlace and the value text.
      CreateAndRegisterVariables(decplaces5);
      mDriver.UpdateItem(mStatusItem);

      long mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      
      if ((mIntIN2 & 0x000F) == 0) Tb_Rem2_ShowPlace.Text = "0";
      if ((mIntIN2 & 0x000F) == 1) Tb_Rem2_ShowPlace.Text = "1";
      if ((mIntIN2 & 0x000F) == 2) Tb_Rem2_ShowPlace.Text = "2";

      if ((mIntIN2 & 0x0F00) == 0x0000) { Tb_Rem2_SetPlace.Text = "0"; Tb_Rem2_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0100) { Tb_Rem2_SetPlace.Text = "1"; Tb_Rem2_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0200) { Tb_Rem2_SetPlace.Text = "2"; Tb_Rem2_Value.Text = String.Format("{0:F2}", vyst1); }
      


      // Fills registers 0 to 2 of display_Remote2, in the same order as the remote 1 symbol words.
      CreateAndRegisterVariables(remote2symbols0);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote2.SymbolRegisterAllow0 = 0xFFFF;
      display_Remote2.SymbolRegister0 = mIntIN2;



      CreateAndRegisterVariables(remote2symbols1);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote2.SymbolRegisterAllow1 = 0xFFFF;
      display_Remote2.SymbolRegister1 = mIntIN2;



      CreateAndRegisterVariables(remote2symbols2);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote2.SymbolRegisterAllow2 = 0xFFFF;
      display_Remote2.SymbolRegister2 = mIntIN2;




      // Min and max for remote 2 are scaled the same way: a signed 16-bit value is shown in
      // hundredths with two decimals.
      CreateAndRegisterVariables(minremote2);    
      mDriver.UpdateItem(mStatusItem);

      long mMinOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMinOutD = Convert.ToDouble(~mMinOut+1)/(-100);
      Tb_Rem2_Min.Text = String.Format("{0:F2}",mMinOutD);


      CreateAndRegisterVariables(maxremote2);    
      mDriver.UpdateItem(mStatusItem);

      long mMaxOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMaxOutD = Convert.ToDouble(~mMaxOut+1)/(-100);
      Tb_Rem2_Max.Text = String.Format("{0:F2}",mMaxOutD);


      // The remote 2 step is the low byte of step3. For example, 0x0A05 gives 5, which shows as
      // 0.05.
      CreateAndRegisterVariables(step3);    
      mDriver.UpdateItem(mStatusItem);

      long mStep = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mStepD = Convert.ToDouble(mStep & 0x0000FF)/100;
      Tb_Rem2_Step.Text = String.Format("{0:F2}",mStepD);
   
    }



    /// <summary>
    /// Cteni T Remote
    /// </summary>
    private void readTPRemote3()
    {


      // Follows the same sequence as readTPRemote2, using the remote 3 addresses, decplaces6 and
      // the high byte of step3.
      CreateAndRegisterVariables(remote3);    
      mDriver.UpdateItem(mStatusItem);

      RuntimeValueAttributes ss;    
      int mIntIN = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      // This is the same ~x+2 form as in readTPRemote2, giving x/100. For example, a raw -250
      // shows as -2.50.
      double vyst1 = Convert.ToDouble(~mIntIN + 2)/-100 + 0.01;



      // Uses the same nibble decoding as the other remotes. Values outside 0 to 2 leave the
      // Tb_Rem3 boxes unchanged.
      CreateAndRegisterVariables(decplaces6);
      mDriver.UpdateItem(mStatusItem);

      long mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      
      if ((mIntIN2 & 0x000F) == 0) Tb_Rem3_ShowPlace.Text = "0";
      if ((mIntIN2 & 0x000F) == 1) Tb_Rem3_ShowPlace.Text = "1";
      if ((mIntIN2 & 0x000F) == 2) Tb_Rem3_ShowPlace.Text = "2";

      if ((mIntIN2 & 0x0F00) == 0x0000) { Tb_Rem3_SetPlace.Text = "0"; Tb_Rem3_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0100) { Tb_Rem3_SetPlace.Text = "1"; Tb_Rem3_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0200) { Tb_Rem3_SetPlace.Text = "2"; Tb_Rem3_Value.Text = String.Format("{0:F2}", vyst1); }



      // Fills registers 0 to 2 of display_Remote3.
      CreateAndRegisterVariables(remote3symbols0);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      
      display_Remote3.SymbolRegisterAllow0 = 0xFFFF;
      display_Remote3.SymbolRegister0 = mIntIN2;



      CreateAndRegisterVariables(remote3symbols1);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote3.SymbolRegisterAllow1 = 0xFFFF;
      display_Remote3.SymbolRegister1 = mIntIN2;



      CreateAndRegisterVariables(remote3symbols2);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote3.SymbolRegisterAllow2 = 0xFFFF;
      display_Remote3.SymbolRegister2 = mIntIN2;




      // Min and max use the same sign cast and hundredths scaling as the current value.
      CreateAndRegisterVariables(minremote3);    
      mDriver.UpdateItem(mStatusItem);

      long mMinOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMinOutD = Convert.ToDouble(~mMinOut+1)/(-100);
      Tb_Rem3_Min.Text = String.Format("{0:F2}",mMinOutD);


      CreateAndRegisterVariables(maxremote3);    
      mDriver.UpdateItem(mStatusItem);

      long mMaxOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMaxOutD = Convert.ToDouble(~mMaxOut+1)/(-100);
      Tb_Rem3_Max.Text = String.Format("{0:F2}",mMaxOutD);


      // step3 is read again here, but this time its high byte is used. One word therefore supplies
      // both the remote 2 step (low byte) and the remote 3 step (high byte). For example, 0x0A05
      // shows 0.05 for remote 2 and 0.10 for remote 3.
      CreateAndRegisterVariables(step3);    
      mDriver.UpdateItem(mStatusItem);

      long mStep = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mStepD = Convert.ToDouble((mStep & 0x00FF00) >> 8)/100;
      Tb_Rem3_Step.Text = String.Format("{0:F2}",mStepD);


    }



    /// <summary>
    /// Cteni T Remote
    /// </summary>
    private void readTPRemote4()
    {

      // Follows the same sequence as readTPRemote2, using the remote 4 addresses and decplaces7.
      CreateAndRegisterVariables(remote4);    
      mDriver.UpdateItem(mStatusItem);

      RuntimeValueAttributes ss;    
      int mIntIN = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      // The same ~x+2 and +0.01 form again yields x/100.
      double vyst1 = Convert.ToDouble(~mIntIN + 2)/-100 + 0.01;




      // Uses the same nibble decoding as the other remotes, applied to decplaces7.
      CreateAndRegisterVariables(decplaces7);
      mDriver.UpdateItem(mStatusItem);

      long mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      
      if ((mIntIN2 & 0x000F) == 0) Tb_Rem4_ShowPlace.Text = "0";
      if ((mIntIN2 & 0x000F) == 1) Tb_Rem4_ShowPlace.Text = "1";
      if ((mIntIN2 & 0x000F) == 2) Tb_Rem4_ShowPlace.Text = "2";

      if ((mIntIN2 & 0x0F00) == 0x0000) { Tb_Rem4_SetPlace.Text = "0"; Tb_Rem4_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0100) { Tb_Rem4_SetPlace.Text = "1"; Tb_Rem4_Value.Text = String.Format("{0:F2}", vyst1); }
      if ((mIntIN2 & 0x0F00) == 0x0200) { Tb_Rem4_SetPlace.Text = "2"; Tb_Rem4_Value.Text = String.Format("{0:F2}", vyst1); }
      


      // Fills registers 0 to 2 of display_Remote4.
      CreateAndRegisterVariables(remote4symbols0);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      
      display_Remote4.SymbolRegisterAllow0 = 0xFFFF;
      display_Remote4.SymbolRegister0 = mIntIN2;



      CreateAndRegisterVariables(remote4symbols1);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote4.SymbolRegisterAllow1 = 0xFFFF;
      display_Remote4.SymbolRegister1 = mIntIN2;



      CreateAndRegisterVariables(remote4symbols2);
      mDriver.UpdateItem(mStatusItem);

      mIntIN2 = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);

      display_Remote4.SymbolRegisterAllow2 = 0xFFFF;
      display_Remote4.SymbolRegister2 = mIntIN2;




      // Min and max use the signed hundredths scaling shared by every remote.
      CreateAndRegisterVariables(minremote4);    
      mDriver.UpdateItem(mStatusItem);

      long mMinOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMinOutD = Convert.ToDouble(~mMinOut+1)/(-100);
      Tb_Rem4_Min.Text = String.Format("{0:F2}",mMinOutD);


      CreateAndRegisterVariables(maxremote4);    
      mDriver.UpdateItem(mStatusItem);

      long mMaxOut = (Int16)mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mMaxOutD = Convert.ToDouble(~mMaxOut+1)/(-100);
      Tb_Rem4_Max.Text = String.Format("{0:F2}",mMaxOutD);


      // The remote 4 step is the low byte of step4, in the range 0.00 to 2.55. For example, 0x0A05
      // shows as 0.05.
      CreateAndRegisterVariables(step4);    
      mDriver.UpdateItem(mStatusItem);

      long mStep = mStatus.GetInt64(ValueSelection.Current, out ss, ValueTransformation.Default);
      double mStepD = Convert.ToDouble(mStep & 0x0000FF)/100;
      Tb_Rem4_Step.Text = String.Format("{0:F2}",mStepD);


    }

    #endregion


    }
}
