/*
 * Reads the device's configuration registers one at a time and puts the decoded values into the
 * form's text boxes, combo boxes, radio buttons and display controls. Every value goes through the
 * same three steps: CreateAndRegisterVariables picks the register, mDriver.UpdateItem(mStatusItem)
 * refreshes it, and mStatus.GetInt64 returns its content. Because mStatus only ever holds the most
 * recently registered register, each read has to happen before the next CreateAndRegisterVariables
 * call. Raw 16-bit words are decoded as signed hundredths, as single bytes, or as bit fields and
 * nibbles. The allowwrite field is set at the end of the CO2, backlight and TPG reads.
 */
using System;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class FormUIxxxBL_fw_0206 : Form
    {
        /// <summary>
        /// Fills the Tb_Rem1_* boxes and display_Remote1 from the remote1, decplaces4,
        /// remote1symbols0..2, minremote1, maxremote1 and step2 registers, in that order. Each
        /// register is registered, updated and then read from mStatus before the next one is
        /// registered, because mStatus is overwritten by every refresh. The local attributes
        /// variable receives the value attributes and is not inspected afterwards.
        /// </summary>
        private void readTPRemote1()
        {
            // nacteni v USTATUS nastaveni desetinne tecky
            CreateAndRegisterVariables(remote1);
            // The refresh has to come after CreateAndRegisterVariables and before GetInt64;
            // otherwise mStatus still holds whichever register was read last.
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;

            // The Int16 cast keeps the low 16 bits as a signed value, so 0xFF38 becomes -200. The
            // next line works out -(-x) / 100, which is x / 100: ~(-200) + 1 = 200, and 200 / -100
            // gives -2.00. A raw 2150 gives 21.50.
            Int16 regUSTATUS = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // prevedeni do float ciselné soustavy - TP je v Domatu vzdy se dvema desetinnými místy (x.xx)
            double pointlocation = (Convert.ToDouble(~regUSTATUS + 1)) / (-100);

            // nacteni v U_STATUS dalsi vlastnosti TP
            CreateAndRegisterVariables(decplaces4);
            // Registering decplaces4 replaces the remote1 value in mStatus, so pointlocation has
            // to be computed before this point.
            mDriver.UpdateItem(mStatusItem);

            // Bits 0-3 of this word give the number of shown decimal places, and bits 8-11 give
            // the number of decimal places used when setting. For example, 0x0102 shows 2 places
            // and sets 1.
            long DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // kolik desetinych mist je zobrazeno
            if ((DecRegUSTATUS & 0x0F) == 0)
            {
                // Only the values 0, 1 and 2 are handled. A low nibble of 3 to 15 leaves
                // Tb_Rem1_ShowPlace with whatever text it had before.
                Tb_Rem1_ShowPlace.Text = "0";
            }
            if ((DecRegUSTATUS & 0x0F) == 1)
            {
                Tb_Rem1_ShowPlace.Text = "1";
            }
            if ((DecRegUSTATUS & 0x0F) == 2)
            {
                Tb_Rem1_ShowPlace.Text = "2";
            }

            // nastaveni desetinna mista upravy
            if ((DecRegUSTATUS & 0x0F00) == 0x0000)
            {
                Tb_Rem1_SetPlace.Text = "0";
                // Tb_Rem1_Value is only written inside these three branches, and it always uses
                // two decimals whatever SetPlace says. If bits 8-11 are not 0, 1 or 2, neither
                // SetPlace nor Value changes.
                Tb_Rem1_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0100)
            {
                Tb_Rem1_SetPlace.Text = "1";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0200)
            {
                Tb_Rem1_SetPlace.Text = "2";
                Tb_Rem1_Value.Text = string.Format("{0:F2}", pointlocation);
            }

            // nacteni hodnoty symbolu
            CreateAndRegisterVariables(remote1symbols0);
            // DecRegUSTATUS is reused to hold each of the three symbol words in turn. Every word
            // is handed to the display before the next register is read.
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // 4 registry pro symboly
            display_Remote1.SymbolRegisterAllow0 = 0xFFFF;
            // The allow mask is set to the full 16 bits 0xFFFF before the raw symbol word is
            // assigned. The same pair of steps is repeated for registers 1 and 2.
            display_Remote1.SymbolRegister0 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote1symbols1);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote1.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote1.SymbolRegister1 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote1symbols2);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote1.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote1.SymbolRegister2 = DecRegUSTATUS;

            // nacteni min hodnoty
            CreateAndRegisterVariables(minremote1);
            mDriver.UpdateItem(mStatusItem);
            // This uses the same signed-hundredths decoding as the setpoint. A raw 0xFFCE becomes
            // -50 after the Int16 cast and is shown as -0.50.
            long tmpValue = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double value = (Convert.ToDouble(~tmpValue + 1)) / (-100);
            Tb_Rem1_Min.Text = string.Format("{0:F2}", value);

            // nacteni max hodnoty
            CreateAndRegisterVariables(maxremote1);
            mDriver.UpdateItem(mStatusItem);
            // The Int16 cast is needed so that a maximum stored as a negative 16-bit word shows up
            // negative rather than as a large positive number.
            long tmpValueMax = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double max = (Convert.ToDouble(~tmpValueMax + 1)) / (-100);
            Tb_Rem1_Max.Text = string.Format("{0:F2}", max);

            // nacteni step regulace a potvrzovaci hysterze
            CreateAndRegisterVariables(step2);
            mDriver.UpdateItem(mStatusItem);
            // There is no Int16 cast here because only one byte of the word is used.
            long regUstep = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // prevedeni do float ciselné soustavy
            double pointlocationStep = (Convert.ToDouble((regUstep & 0xFF00) >> 8)) / 100;
            // The step is taken from the high byte of step2, in hundredths. A raw 0x3219 gives
            // 0x32 = 50, which is shown as 0.50.
            Tb_Rem1_Step.Text = string.Format("{0:F2}", pointlocationStep);
        }

        /// <summary>
        /// Does the same work as readTPRemote1 for the Tb_Rem2_* boxes and display_Remote2, using
        /// remote2, decplaces5, remote2symbols0..2, minremote2, maxremote2 and step3. It differs
        /// only in how the setpoint is calculated and in which byte of the step word it reads.
        /// </summary>
        private void readTPRemote2() // 3x remote
        {
            // nacteni v USTATUS nastaveni desetinne tecky
            CreateAndRegisterVariables(remote2);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;

            Int16 regUSTATUS = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // ~x + 2 equals 1 - x, so dividing by -100 gives x/100 - 0.01, and adding 0.01 brings
            // the result back to x/100. For a raw 2150: ~2150 + 2 = -2149, then / -100 = 21.49,
            // then + 0.01 = 21.50.
            double pointlocation = (Convert.ToDouble(~regUSTATUS + 2) / (-100)) + 0.01;

            // nacteni v U_STATUS dalsi vlastnosti TP
            CreateAndRegisterVariables(decplaces5);
            mDriver.UpdateItem(mStatusItem);

            // The decplaces5 word is decoded with the same nibble layout as for remote 1: bits 0-3
            // are the shown places and bits 8-11 the set places.
            long DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // kolik desetinych mist je zobrazeno
            if ((DecRegUSTATUS & 0x0F) == 0)
            {
                Tb_Rem2_ShowPlace.Text = "0";
            }
            if ((DecRegUSTATUS & 0x0F) == 1)
            {
                Tb_Rem2_ShowPlace.Text = "1";
            }
            if ((DecRegUSTATUS & 0x0F) == 2)
            {
                Tb_Rem2_ShowPlace.Text = "2";
            }

            // nastaveni desetinna mista upravy
            if ((DecRegUSTATUS & 0x0F00) == 0x0000)
            {
                Tb_Rem2_SetPlace.Text = "0";
                // Here too the value box is only refreshed when bits 8-11 hold 0, 1 or 2.
                Tb_Rem2_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0100)
            {
                Tb_Rem2_SetPlace.Text = "1";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0200)
            {
                Tb_Rem2_SetPlace.Text = "2";
                Tb_Rem2_Value.Text = string.Format("{0:F2}", pointlocation);
            }

            // nacteni hodnoty symbolu
            CreateAndRegisterVariables(remote2symbols0);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // 4 registry pro symboly
            display_Remote2.SymbolRegisterAllow0 = 0xFFFF;
            // The allow mask goes to 0xFFFF first, and then the raw word is assigned, the same as
            // for display_Remote1.
            display_Remote2.SymbolRegister0 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote2symbols1);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote2.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote2.SymbolRegister1 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote2symbols2);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote2.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote2.SymbolRegister2 = DecRegUSTATUS;

            // nacteni min hodnoty
            CreateAndRegisterVariables(minremote2);
            mDriver.UpdateItem(mStatusItem);
            // Decoded as signed hundredths: a raw 0x00C8 gives 2.00 and 0xFF38 gives -2.00.
            long tmpValue = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double value = (Convert.ToDouble(~tmpValue + 1)) / (-100);
            Tb_Rem2_Min.Text = string.Format("{0:F2}", value);

            // nacteni max hodnoty
            CreateAndRegisterVariables(maxremote2);
            mDriver.UpdateItem(mStatusItem);
            long tmpValueMax = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double max = (Convert.ToDouble(~tmpValueMax + 1)) / (-100);
            Tb_Rem2_Max.Text = string.Format("{0:F2}", max);

            // nacteni step regulace a potvrzovaci hysterze
            CreateAndRegisterVariables(step3);
            mDriver.UpdateItem(mStatusItem);
            long regUstep = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // prevedeni do float ciselné soustavy
            double pointlocationStep = (Convert.ToDouble(regUstep & 0xFF)) / 100;
            // This takes the low byte of step3, whereas readTPRemote3 takes the high byte of the
            // same register. A raw 0x3219 gives 0x19 = 25, shown as 0.25.
            Tb_Rem2_Step.Text = string.Format("{0:F2}", pointlocationStep);
        }

        /// <summary>
        /// Fills the Tb_Rem3_* boxes and display_Remote3 from remote3, decplaces6,
        /// remote3symbols0..2, minremote3, maxremote3 and step3. It follows the same sequence as
        /// readTPRemote2.
        /// </summary>
        private void readTPRemote3() // 3x remote
        {
            // nacteni v USTATUS nastaveni desetinne tecky
            CreateAndRegisterVariables(remote3);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;

            Int16 regUSTATUS = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // Arithmetically the result is raw/100: for raw -150, ~(-150) + 2 = 151, then / -100 =
            // -1.51, then + 0.01 = -1.50.
            double pointlocation = (Convert.ToDouble(~regUSTATUS + 2) / (-100)) + 0.01; // uprava protoze je v remote o 1 jinak

            // nacteni v U_STATUS dalsi vlastnosti TP
            CreateAndRegisterVariables(decplaces6);
            mDriver.UpdateItem(mStatusItem);

            // The decplaces6 word holds the shown places in bits 0-3 and the set places in bits
            // 8-11.
            long DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // kolik desetinych mist je zobrazeno
            if ((DecRegUSTATUS & 0x0F) == 0)
            {
                Tb_Rem3_ShowPlace.Text = "0";
            }
            if ((DecRegUSTATUS & 0x0F) == 1)
            {
                Tb_Rem3_ShowPlace.Text = "1";
            }
            if ((DecRegUSTATUS & 0x0F) == 2)
            {
                Tb_Rem3_ShowPlace.Text = "2";
            }

            // nastaveni desetinna mista upravy
            if ((DecRegUSTATUS & 0x0F00) == 0x0000)
            {
                Tb_Rem3_SetPlace.Text = "0";
                // The same pointlocation is formatted with two decimals in all three branches.
                // Only the SetPlace text is different between them.
                Tb_Rem3_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0100)
            {
                Tb_Rem3_SetPlace.Text = "1";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0200)
            {
                Tb_Rem3_SetPlace.Text = "2";
                Tb_Rem3_Value.Text = string.Format("{0:F2}", pointlocation);
            }

            // nacteni hodnoty symbolu
            CreateAndRegisterVariables(remote3symbols0);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // 4 registry pro symboly
            display_Remote3.SymbolRegisterAllow0 = 0xFFFF;
            // The three symbol words go to display_Remote3 in register order, 0 to 2.
            display_Remote3.SymbolRegister0 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote3symbols1);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote3.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote3.SymbolRegister1 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote3symbols2);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote3.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote3.SymbolRegister2 = DecRegUSTATUS;

            // nacteni min hodnoty
            CreateAndRegisterVariables(minremote3);
            mDriver.UpdateItem(mStatusItem);
            // The minimum is decoded as signed hundredths after the Int16 cast.
            long tmpValue = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double value = (Convert.ToDouble(~tmpValue + 1)) / (-100);
            Tb_Rem3_Min.Text = string.Format("{0:F2}", value);

            // nacteni max hodnoty
            CreateAndRegisterVariables(maxremote3);
            mDriver.UpdateItem(mStatusItem);
            long tmpValueMax = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double max = (Convert.ToDouble(~tmpValueMax + 1)) / (-100);
            Tb_Rem3_Max.Text = string.Format("{0:F2}", max);

            // nacteni step regulace a potvrzovaci hysterze
            CreateAndRegisterVariables(step3);
            // step3 is read again here, after readTPRemote2 has read it, but this method uses the
            // high byte.
            mDriver.UpdateItem(mStatusItem);
            long regUstep = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // prevedeni do float ciselné soustavy
            double pointlocationStep = (Convert.ToDouble((regUstep & 0xFF00) >> 8)) / 100;
            // For a raw 0x3219 the high byte 0x32 = 50 is shown as 0.50.
            Tb_Rem3_Step.Text = string.Format("{0:F2}", pointlocationStep);
        }

        /// <summary>
        /// Fills the Tb_Rem4_* boxes and display_Remote4 from remote4, decplaces7,
        /// remote4symbols0..2, minremote4, maxremote4 and step4. The setpoint uses the same +2 /
        /// +0.01 calculation as remotes 2 and 3.
        /// </summary>
        private void readTPRemote4() // 3x remote
        {
            // nacteni v USTATUS nastaveni desetinne tecky
            CreateAndRegisterVariables(remote4);
            mDriver.UpdateItem(mStatusItem);
            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;

            // The signed 16-bit setpoint turns into hundredths on the next line: a raw 1995
            // becomes 19.95.
            Int16 regUSTATUS = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // prevedeni do float ciselné soustavy - TP je v Domatu vzdy se dvema desetinnými místy (x.xx)
            double pointlocation = (Convert.ToDouble(~regUSTATUS + 2) / (-100)) + 0.01;

            // nacteni v U_STATUS dalsi vlastnosti TP
            CreateAndRegisterVariables(decplaces7);
            mDriver.UpdateItem(mStatusItem);

            long DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // kolik desetinych mist je zobrazeno
            if ((DecRegUSTATUS & 0x0F) == 0)
            {
                Tb_Rem4_ShowPlace.Text = "0";
            }
            if ((DecRegUSTATUS & 0x0F) == 1)
            {
                Tb_Rem4_ShowPlace.Text = "1";
            }
            if ((DecRegUSTATUS & 0x0F) == 2)
            {
                Tb_Rem4_ShowPlace.Text = "2";
            }

            // nastaveni desetinna mista upravy
            if ((DecRegUSTATUS & 0x0F00) == 0)
            {
                // Checking for 0 is the same as the 0x0000 test used in the other remote readers.
                Tb_Rem4_SetPlace.Text = "0";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0100)
            {
                Tb_Rem4_SetPlace.Text = "1";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", pointlocation);
            }
            if ((DecRegUSTATUS & 0x0F00) == 0x0200)
            {
                Tb_Rem4_SetPlace.Text = "2";
                Tb_Rem4_Value.Text = string.Format("{0:F2}", pointlocation);
            }

            // nacteni hodnoty symbolu
            CreateAndRegisterVariables(remote4symbols0);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // 4 registry pro symboly
            display_Remote4.SymbolRegisterAllow0 = 0xFFFF;
            // Each symbol word is handed to display_Remote4 straight after it is read, because
            // DecRegUSTATUS is overwritten by the next read.
            display_Remote4.SymbolRegister0 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote4symbols1);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote4.SymbolRegisterAllow1 = 0xFFFF;
            display_Remote4.SymbolRegister1 = DecRegUSTATUS;

            CreateAndRegisterVariables(remote4symbols2);
            mDriver.UpdateItem(mStatusItem);
            DecRegUSTATUS = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            display_Remote4.SymbolRegisterAllow2 = 0xFFFF;
            display_Remote4.SymbolRegister2 = DecRegUSTATUS;

            // nacteni min hodnoty
            CreateAndRegisterVariables(minremote4);
            mDriver.UpdateItem(mStatusItem);
            // The signed-hundredths decoding is the same as in the other remotes: a raw 500 is
            // shown as 5.00.
            long tmpValue = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double value = (Convert.ToDouble(~tmpValue + 1)) / (-100);
            Tb_Rem4_Min.Text = string.Format("{0:F2}", value);

            // nacteni max hodnoty
            CreateAndRegisterVariables(maxremote4);
            mDriver.UpdateItem(mStatusItem);
            long tmpValueMax = (Int16)mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double max = (Convert.ToDouble(~tmpValueMax + 1)) / (-100);
            Tb_Rem4_Max.Text = string.Format("{0:F2}", max);

            // nacteni step regulace a potvrzovaci hysterze
            CreateAndRegisterVariables(step4);
            // step4's low byte becomes the step for remote 4.
            mDriver.UpdateItem(mStatusItem);
            long regUstep = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // prevedeni do float ciselné soustavy
            double pointlocationStep = (Convert.ToDouble(regUstep & 0xFF)) / 100;
            // A raw 0x0A05 gives the low byte 5, which is shown as 0.05.
            Tb_Rem4_Step.Text = string.Format("{0:F2}", pointlocationStep);
        }

        /// <summary>
        /// Reads the CO2 setpoint, the calibration points, the correction, the unit, the hysteresis
        /// and the DO1 mode into the Tb_CO2_* and Cb_CO2_* controls. Unlike the remote readers, it
        /// stores its results in the class fields attributes and longvalue, so it changes state
        /// that the other methods share.
        /// </summary>
        private void readTPCO2()
        {
            // The register is given here as a number rather than as a named field. Its content is
            // shown as a whole number with no scaling.
            CreateAndRegisterVariables(0x45);
            mDriver.UpdateItem(mStatusItem);

            long regCO2 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double valCO2 = Convert.ToDouble(regCO2);
            // F0 prints the raw integer unchanged: a content of 800 is shown as 800.
            Tb_CO2_CO2set.Text = string.Format("{0:F0}", valCO2);

            // 100% CO2
            CreateAndRegisterVariables(0xC9);
            mDriver.UpdateItem(mStatusItem);

            long regCO2p = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double valCO2p = Convert.ToDouble(regCO2p);
            // The 100% and 0% points, like the setpoint, are shown as raw integers with no sign
            // conversion.
            Tb_CO2_100percentCO2.Text = string.Format("{0:F0}", valCO2p);

            // 0% CO2
            CreateAndRegisterVariables(0xCA);
            mDriver.UpdateItem(mStatusItem);
            long regCO2p0 = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double valCO2p0 = Convert.ToDouble(regCO2p0);
            Tb_CO2_0percentCO2.Text = string.Format("{0:F0}", valCO2p0);

            // CO2 korekce

            CreateAndRegisterVariables(0xCB);
            mDriver.UpdateItem(mStatusItem);
            long regCO2pCOR = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // Only the correction is treated as signed: a raw 0xFFF6 becomes -10 after the Int16
            // cast and is shown as -10.
            regCO2pCOR = (Int16)regCO2pCOR;
            Tb_CO2_CO2corr.Text = Convert.ToString(regCO2pCOR);

            // cteni v U_STATUS promennych CO2 kde mimo jine se dozvime v jakych jednotkach se da zadavat pozadovana konc.hodnota CO2
            // a hystereze, ktera se pouziva pro staticku regulaci CO2


            CreateAndRegisterVariables(TPCO2_DI_DO_Settings);    // 0x16
            mDriver.UpdateItem(mStatusItem);
            // longvalue is a class field, so this value stays there after the method returns until
            // the next read overwrites it.
            longvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);
            // Only bit 0x20 is tested: when it is set the unit is ppm, and when it is clear it is
            // %. For example, 0x0024 gives ppm.
            if ((longvalue & 0x20) > 0) // podle posledniho bitu v UESTATUS pro TPCO2 jsou jednotky CO2 v % nebo ppm
            {
                Cb_CO2_OperationMode.Text = "ppm";
            }
            else
            {
                Cb_CO2_OperationMode.Text = "%";
            }

            // nacteni hysterze CO2 v %
            CreateAndRegisterVariables(0x5); // TPCO2 - CO2 hysteresis
            mDriver.UpdateItem(mStatusItem);
            // Register 0x5 holds two values: the hysteresis in the low byte and the DO1 mode in
            // the high byte.
            longvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);
            // The hysteresis is printed as a raw integer. A content of 0x0205 gives 5 here and DO1
            // mode 2 below.
            Tb_CO2_CO2Hysteresis.Text = Convert.ToString(longvalue & 0xFF);

            // nastaveni DO1 na TPCO2 - remote,static,thermo,hygro 
            if (((longvalue & 0xFF00) >> 8) == 0)
            {
                // High-byte values 0 to 3 correspond to Remote, CO2Stat, Thermostat and Hygrostat.
                // Any other value leaves the combo box text unchanged.
                Cb_CO2_DO1settings.Text = "Remote";
            }
            if (((longvalue & 0xFF00) >> 8) == 1)
            {
                Cb_CO2_DO1settings.Text = "CO2Stat";
            }
            if (((longvalue & 0xFF00) >> 8) == 2)
            {
                Cb_CO2_DO1settings.Text = "Thermostat";
            }
            if (((longvalue & 0xFF00) >> 8) == 3)
            {
                Cb_CO2_DO1settings.Text = "Hygrostat";
            }
            // allowwrite is set to true only once every CO2 control has been filled.
            allowwrite = true;
        }

        /// <summary>
        /// Reads the backlight control, intensity and afterglow registers into the Cb_Backlight_*
        /// and Tb_Backlight_* controls. It uses the shared attributes and longvalue fields for the
        /// control word and a local reg for the three byte-pair registers.
        /// </summary>
        private void readBacklight()  //tpg
        {
            // nacteni stavu backlight control register (0x208)
            CreateAndRegisterVariables(TPCO2_BLCON);  // 0xD0
            mDriver.UpdateItem(mStatusItem);
            longvalue = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);
            // Bits 0 to 3 of the control word each drive one combo box (Mode, LCD, Knob,
            // Afterglow). A set bit selects index 1 and a clear bit selects index 0, so the combo
            // boxes must have at least two items.
            if ((longvalue & 0x01) > 0)
            {
                // A control word of 0x05, for example, gives Mode = 1, LCD = 0, Knob = 1 and
                // Afterglow = 0.
                Cb_Backlight_Mode.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Mode.SelectedIndex = 0;

            }
            if ((longvalue & 0x02) > 0)
            {
                Cb_Backlight_LCD.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_LCD.SelectedIndex = 0;
            }
            if ((longvalue & 0x04) > 0)
            {
                Cb_Backlight_Knob.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Knob.SelectedIndex = 0;
            }
            if ((longvalue & 0x08) > 0)
            {
                Cb_Backlight_Afterglow.SelectedIndex = 1;
            }
            else
            {
                Cb_Backlight_Afterglow.SelectedIndex = 0;
            }

            // nacteni intenzity lcd displaye normal a standby  (0x209)
            CreateAndRegisterVariables(TPCO2_BLINT);  // 0xD1
            mDriver.UpdateItem(mStatusItem);
            // Each of the following registers packs two 8-bit values into one word, so they are
            // split with a mask and a shift.
            long reg = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // The low byte goes to the "Hight" box and the high byte to the "Low" box. A raw
            // 0x2864 gives Hight 100 and Low 40.
            double lcdIntensityHight = Convert.ToDouble(reg & 0xff); 
            Tb_Backlight_LCDIntensityHight.Text = string.Format("{0:F0}", lcdIntensityHight);

            double lcdIntensityLow = Convert.ToDouble((reg & 0xff00)>>8);
            Tb_Backlight_LCDIntensityLow.Text = string.Format("{0:F0}", lcdIntensityLow);

            // nacteni intenzity knofliku normal a standby (0x20A)
            CreateAndRegisterVariables(TPCO2_BLINT_KNOB);  // 0xD2
            mDriver.UpdateItem(mStatusItem);
            reg = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // The knob intensity uses the same byte layout as the LCD intensity: low byte Hight,
            // high byte Low.
            double knobIntensityHight = Convert.ToDouble(reg & 0xff);
            Tb_Backlight_KNOBIntensityHight.Text = string.Format("{0:F0}", knobIntensityHight);

            double knobIntensityLow = Convert.ToDouble((reg & 0xff00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = string.Format("{0:F0}", knobIntensityLow);

            // nacteni doby vyjezdu lcd (0x20B)
            CreateAndRegisterVariables(TPCO2_TIMERAFTEGLOW);  // 0xD3
            mDriver.UpdateItem(mStatusItem);
            // This one read supplies both afterglow times: the low byte is for the LCD and the
            // high byte for the knob.
            reg = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double lcdAfterglow = Convert.ToDouble(reg & 0xff); 
            Tb_Backlight_LCDAfterglow.Text = string.Format("{0:F0}", lcdAfterglow);

            // nacteni doby vyjezdu knofliku (0x20B)
            double knobAfterglow = Convert.ToDouble((reg & 0xff00) >> 8);
            // No second register is read here. The knob afterglow comes from the high byte of the
            // reg value read just above, so a raw 0x1E0A gives LCD 10 and knob 30.
            Tb_Backlight_KNOBAfterglow.Text = string.Format("{0:F0}", knobAfterglow);

            // allowwrite is set to true once all the backlight controls have been filled.
            allowwrite = true;
        }


        /// <summary>
        /// Reads the TPG input selection, the minimum and maximum times, the time decimal places,
        /// the time step and the minute step into the Rb_TPG_*, Tb_TPG_* and TPG_Step_Minutes
        /// controls. allowwrite is held at false only while the radio buttons are being set.
        /// </summary>
        private void readTPG() // TP se zamlazenim
        {
            // allowwrite is false for the next radio-button assignments, so any code that checks
            // it during those assignments will see false.
            allowwrite = false;
            // vstup do antizamlzovace presence je DI1
             // nacteni stavu DI a pomoci "SEL" nastaveno co je vstup do antizam.presence
            CreateAndRegisterVariables(TPCO2_DI_DO_Settings);    // 0x16
            mDriver.UpdateItem(mStatusItem);

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes attributes;
            long content = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // Bit 0x04 selects Presence and bit 0x08 selects DayNight. When neither bit is set, no
            // radio button is touched.
            if ((content & 0x0004)>0)
            {
                Rb_TPG_Presence.Checked = true;
            }
            if ((content & 0x0008)>0)
            {
                Rb_TPG_DayNight.Checked = true;
            }
            if (((content & 0x0004)>0) && ((content & 0x0008)>0))
            {
                // With both bits set (0x0C), Presence and DayNight are checked first, and Analog
                // is checked last.
                Rb_TPG_Analog.Checked = true;
            }

            // allowwrite goes back to true before the time registers are read, so the text boxes
            // below are filled while writing is allowed.
            allowwrite = true;

            // nastaveni min. doby zamlze
            CreateAndRegisterVariables(TPG_MINTIME);    // 0x2E
            mDriver.UpdateItem(mStatusItem);
            long contentTime = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);
            // Times are stored in hundredths: a raw 150 is shown as 1.50.
            double minTime = Convert.ToDouble(contentTime) / 100;           
            Tb_TPG_MinTime.Text = string.Format("{0:F2}", minTime);


            CreateAndRegisterVariables(TPG_MAXTIME);    // 0x2F
            mDriver.UpdateItem(mStatusItem);
            contentTime = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);
            double maxTime = Convert.ToDouble(contentTime)/100;
            Tb_TPG_MaxTime.Text = string.Format("{0:F2}", maxTime);
            
            // Nastaveni desetinnych mist pro dobu zamlze; 0x37 
            CreateAndRegisterVariables(TPG_UserSettings);    // 0x37      
            mDriver.UpdateItem(mStatusItem);
            // Only the low nibble of TPG_UserSettings is used here. Its high byte is read again
            // further down for the minute step.
            content = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // Values 0, 1 and 2 set the decimal-places text. Any other low nibble leaves it
            // unchanged.
            if ((content & 0xf)==0)
            {
                Tb_TPG_TimeDecPlaces.Text = "0";
            }
            if ((content & 0xf) == 1)
            {
                Tb_TPG_TimeDecPlaces.Text = "1";
            }
            if ((content & 0xf)==2)
            {
                Tb_TPG_TimeDecPlaces.Text = "2";
            }

            // krokovani doby zamlze
            CreateAndRegisterVariables(0x3B);
            mDriver.UpdateItem(mStatusItem);
            // Only the high byte of register 0x3B is used, in hundredths: a raw 0x0500 gives 5,
            // which is shown as 0.05.
            content = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            double timeStep = Convert.ToDouble((content & 0xFF00) >> 8) / 100;
            Tb_TPG_TimeStep.Text = string.Format("{0:F2}", timeStep);

            // stepy pro rest v minutach
            CreateAndRegisterVariables(TPG_UserSettings);    // 0x37
            // TPG_UserSettings is registered and read again because content was overwritten by the
            // 0x3B read. Its high byte holds the minute step.
            mDriver.UpdateItem(mStatusItem);
            content = mStatus.GetInt64(ESG.RcWare.SCADA.Runtime.Shared.Data.ValueSelection.Content, out attributes);

            // The high byte is used as a whole number with no scaling. A raw 0x0502 gives 5
            // minutes here, and its low nibble 2 was the decimal places above.
            double valueStep = Convert.ToDouble((content & 0xFF00) >> 8) ;
            // ToString is used without a format string, so whole values appear with no decimals,
            // for example "5".
            TPG_Step_Minutes.Text = valueStep.ToString();
        }
    }
}
