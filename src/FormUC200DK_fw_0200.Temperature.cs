#region Using directives

using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using System.IO.Ports;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

#endregion

namespace Caldelio
{
    public partial class FormUC200DK_fw_0200 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Metoda nastaví hodnoty polím na záložce Regulator a Settings
        /// </summary> 
        private void regulatorsett()
        {
            // Registers 4 values starting at 25. They must be refreshed by the UpdateItem call
            // below before any of them are read.
            CreateAndRegisterVariables100(25, 4);            //spuštění čtení regulatorů a regulačních nastavení
            // The reads below return whatever this update brought in, so it has to come before
            // them.
            mDriver.UpdateItem(mStatusItem);                //update itemu

            ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueAttributes curatt;
            // Element 0 is a bit field. Each flag below sets one of a pair of radio buttons.
            Int64 i = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out curatt, ValueTransformation.Raw);        //zapsání dat, konverze žádná
            if ((curatt.Quality & ValueQuality.TransmissionError) == ValueQuality.TransmissionError)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }

            // Mask 0x0001 chooses between the two Presence mode buttons.
            if (((i & 0x0001) > 0))                                             //kontrola jestli je zapnutá 9.bit v registru - CtrlMode1_1
                RbPmResidential.Checked = true;                                 //pokud je, zapíše se do radiobuttonu Presence mode-residential...true
            else
                Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;        //jinak se tam zapíše true do vedlejšího

            // Mask 0x0002 chooses between the two Temp Correction buttons.
            if ((i & 0x0002) > 0)                                               //kontrola jestli je zapnutá 10.bit v registru - CtrlMode1_1
                Rb_ControllerSettings_TempCorr_Absolute.Checked = true;        //pokud je, zapíše se do radiobuttonu Temp Correction-absolute...true
            else
                RbTcRelative.Checked = true;                                    //jinak se tam zapíše true do vedlejšího

            // Mask 0x0010 chooses between the two Valve Excercise buttons.
            if ((i & 0x0010) > 0)                                               //kontrola jestli je zapnutá 13.bit v registru - CtrlMode1_1
                Rb_ControllerSettings_ValveExcercise_ON.Checked = true;        //pokud je, zapíše se do radiobuttonu Valve Excercise-ON...true
            else
                RbValveExcerciseOff.Checked = true;                             // jinak se tam zapíše true do vedlejšího

            // When the bit is clear, the checkbox is unchecked.
            if ((i & 0x0020) > 0)                                               //kontrola jestli je zapnutá 14.bit v registru - CtrlMode1_1
                Chb_ControllerSettings_Valvepolarity_NO.Checked = true;        // pokud je, zapíše se do radiobuttonu Valve polarity- NO ...true
            else
                Chb_ControllerSettings_Valvepolarity_NO.Checked = false;
            // nic není označeno lze číst NC
            if ((i & 0x0040) > 0)                                               //kontrola jestli je zapnutá 15.bit v registru - CtrlMode1_1
                Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true; //pokud je, zapíše se do radiobuttonu Reset Temp Correction-Enable...true
            else
                ResetTempCorrectionDisable.Checked = true;                       // jinak se tam zapíše true do vedlejšího

            // Mask 0x0080 chooses between the two Regulation Type controls.
            if ((i & 0x0080) > 0)                                               //kontrola jestli je zapnutá 16.bit v registru - CtrlMode1_1
                Chb_ControllerSettings_RegulationType_PI.Checked = true;       // nastaví Regulation Type nad PI ... pokud ano vrací true
            else RegulationTypePI.Checked = true;                                       // jinak se tam zapíše true do vedlejšího

            // The raw value is in tenths.
            i = ((CommunicationVariable)m100Variables[1]).GetInt64(ValueSelection.Current, out curatt, ValueTransformation.Raw);        //zápis dat ze spodního bytu m100[1] - PBand
            // For example, a raw 25 shows as 2.5.
            double x = Convert.ToDouble(i) / 10;                                //prevod na double a celé číslo vydělím 10
            Tb_ControllerSettings_Pband.Text = string.Format("{0:F1}", x);      //zobrazení na prísluš. text. poli

            // Iconst is shown as the raw integer, with no scaling.
            i = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out curatt, ValueTransformation.Raw);        //zápis dat ze Iconst - m100[2]
            Tb_ControllerSettings_Iconst.Text = string.Format("{0:F0}", i);     //převod na celé číslo a zobrazení

            // Element 3 is a second bit field. Masks 0x0010, 0x0020 and 0x0080 drive the Heat
            // Only, Cool Only and regulation temperature controls.
            i = ((CommunicationVariable)m100Variables[3]).GetInt64(ValueSelection.Current, out curatt, ValueTransformation.Raw);        //podmínka pro zapnutý bit v reg. 5. na ofs. 54
            if ((i & 0x0010) > 0)                                               //filtr na 12.bit
                Chb_ControllerSettings_HeatOnly_Enable.Checked = true;         //pokud je tak nastaví Heat Only... enable
            else
                Chb_ControllerSettings_HeatOnly_Disable.Checked = true;        //jinak disable

            if ((i & 0x0020) > 0)                                               //filtr na 13.bit
                Chb_ControllerSettings_CoolOnly_Enable.Checked = true;         //pokud je tak nastaví CoolOnly zapnuto
            else Chb_ControllerSettings_CoolOnly_Disable.Checked = true;       //jinak vypnuto

            if ((i & 0x0080) > 0)                                               //filtr na 15.bit v reg. 5. na ofs. 54
                Chb_ControllerSettings_regulationtemp_External.Checked = true; //pokud je, nastaví se poloho External
            else Chb_ControllerSettings_regulationtemp_Internal.Checked = true; //jinak Internal

            // Registers 8 values starting at 36. This replaces the first set, so from here on
            // m100Variables[0] and m100Variables[2] refer to the new registers.
            CreateAndRegisterVariables100(36, 8);
            mDriver.UpdateItem(mStatusItem);
            // sazeni hodnoty do pole
            i = ((CommunicationVariable)m100Variables[0]).GetInt64(ValueSelection.Current, out curatt, ValueTransformation.Raw);
            // The cast to short keeps only the low 16 bits and sign-extends them. A raw 65526
            // becomes -10, so negative corrections read correctly.
            long signedValue = (((short)(i))); ;
            // The value is in hundredths. For example, -10 shows as -0.10 and 150 shows as 1.50.
            double tempSensCorr = Convert.ToDouble(signedValue) / 100;

            Tb_ControllerSettings_TempSensCorr.Text = string.Format("{0:F2}", tempSensCorr);

            // maska čtecí
            i = ((CommunicationVariable)m100Variables[2]).GetInt64(ValueSelection.Current, out curatt, ValueTransformation.Raw);
            // The time schedule step sits in the high byte of this register.
            long stepWord = i;
            // 65280 is 0xFF00, so this keeps bits 8 to 15 and shifts them down. A raw 0x0A05 gives
            // 10.
            double scheduleStep = Convert.ToDouble((stepWord & 65280) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = string.Format("{0:F0}", scheduleStep);
        }

        /// <summary>
        /// Metoda, která se dívá na klikání na jednotlivé záložky
        /// </summary> 
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes are disabled while a tab's fields are filled from the controller, and enabled
            // again at the end.
            allowwrite = false;
            // Tab indices are 0 Modes, 1 Regulator, 2 Temperature, 3 Inputs, 4 Outputs and 5
            // serial settings. Each tab loads only its own registers, and only when it is
            // selected.
            if (tabControl1.SelectedIndex == 2)       //kliknutí na záložku Temperature
            {
                temperature();                     //načte nastavení v záložce temperatures/sety
            }

            if (tabControl1.SelectedIndex == 4)       //kliknutí na záložku Outputs
            {
                outputs();                          // načte hodnotu z outputs
            }

            if (tabControl1.SelectedIndex == 0)       //kliknutí na záložku modes
            {
                // The Modes tab loads presence mode, allowed modes and set modes together, because
                // the sub-tab shown may be either one.
                presencemode();
                allowedmodes();
                setmodes();
            }

            if (tabControl1.SelectedIndex == 1)       // kliknutí na záložku regulator
            {
                regulatorsett();
            }

            if (tabControl1.SelectedIndex == 5)
            {   // načíst hodnoty bitů a nastaviti stav
                serialport();
            }

            if (tabControl1.SelectedIndex == 3)        // kliknutí na záložku inputs
            {
                inputss();
            }
            // This is reached only when none of the loaders throw.
            allowwrite = true;
        }

        /// <summary>
        /// Metoda, která se dívá na klikání na jednotlivé záložky v záložce modes
        /// </summary> 
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching a sub-tab inside Modes reloads only that sub-tab. Writes are disabled
            // around the load in the same way as for the main tabs.
            if (tabControl2.SelectedIndex == 0)     //kliknutí na záložku Allowed Modes
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }
            if (tabControl2.SelectedIndex == 1)     //kliknutí na záložku Set Modes
            {
                allowwrite = false;
                setmodes();
               allowwrite = true;
            }
        }

        /// <summary>
        /// Metoda pro tlačítko pro Heat Relay nastaví 0000 0000 0000 0001 - pokud se stiskne se přepíše hodnota registru 0
        /// </summary> 
        private void btoutheat_Click(object sender, System.EventArgs e)
        {
            // Each relay button passes a single-bit mask: heat 0x0001, cool 0x0002, fan1 0x0004,
            // fan2 0x0008, fan3 0x0010.
            SetRelayValue(0x0001);
        }

        /// <summary>
        /// Metoda pro tlačítko pro Cool Relay nastaví 0000 0000 0000 0010
        /// </summary> 
        private void btoutcool_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0002);
        }

        /// <summary>
        ///  Metoda pro tlačítko pro Fan1 Relay nastaví 0000 0000 0000 0100
        /// </summary> 
        private void btoutfan1_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0004);
        }

        /// <summary>
        /// Metoda pro tlačítko pro Fan2 Relay nastaví 0000 0000 0000 1000 
        /// </summary> 
        private void btoutfan2_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0008);
        }

        /// <summary>
        /// Metoda pro tlačítko pro Fan3 Relay nastaví 0000 0000 0001 0000 
        /// </summary> 
        private void btoutfan3_Click(object sender, System.EventArgs e)
        {
            SetRelayValue(0x0010);
        }

        /// <summary>
        /// Metoda pro textové pole pro Temperature-sensor correction pokud na něm kliknu bude o glabální proměnné v commandu přiřazena hodnota minulá
        /// </summary> 
        private void Tb_Temperature_SetTempCorrection_Enter(object sender, System.EventArgs e)
        {
            // The text is saved on entry so that a rejected or unparsable value can be put back.
            // All the fields share lastvalue, so it holds only the field entered most recently.
            lastvalue = Tb_Temperature_SetTempCorrection.Text;      //přidání hodnoty
        }

        ////<summary>
        /// Metoda pro textové pole pro Temperature-sensor correction pokud na něm kliknu umožní nastavit požadovanou hodnotu 
        ///měěnit hodnotu v rozmezí <-3,00;+3,00> s jejim zápisem na klávesu Enter
        /// <summary> 
        private void Tb_Temperature_SetTempCorrection_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Keys other than Enter are ignored, so typing itself never writes. A write also
                // happens on Leave.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)                                                      //při stisknutí klávesy Enter
                {
                    // The limits come from valueminreltempcorr and valuemaxreltempcorr, which are
                    // themselves parsed as doubles. Text that will not parse goes to the catch
                    // below.
                    if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)                  //kontrola zda je cislo ve správném rozemzí
                        & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                    {
                        // The lock on the form is held around the conversion, the write and the
                        // update of lastvalue.
                        Monitor.Enter(this);
                        // The correction is sent in hundredths. For example, 1.25 becomes 125.
                        // Convert.ToInt16 rounds to the nearest value, with halves going to the
                        // even number.
                        shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);    //převeď zapsanou hodnotu na celé číslo * 100
                        // The correction goes to index 11 as a signed 16-bit value. This matches
                        // the sign-extending read in regulatorsett.
                        SetValue(shortvalue, 11);                                                                       //nastav hodnotu do registru m_aSuppAlarms[11]
                        // lastvalue is updated only after the write, so the next rejection
                        // restores the last value that was written.
                        lastvalue = Tb_Temperature_SetTempCorrection.Text;                                              //nastav předchozí hodnotu
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // nastavuje hlášku do zprávy o chybě

                        string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                        string title = "Value out of range";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        // After the message, the field is restored to the value saved on entry or
                        // on the last good write.
                        Tb_Temperature_SetTempCorrection.Text = lastvalue;
                    }
                }
            }
            catch (Exception en)
            {
                // Any exception, whether from a parse or from the write, gets the same range
                // message and reverts the field.
                string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }                                                               

        /// <summary>
        ///  Metoda pro textové pole pro Temperature-sensor correction pokud na něm nekliknu a zkusím přejít na jiné textové pole
        /// <summary> 
        private void Tb_Temperature_SetTempCorrection_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // This repeats the Enter-key check when focus leaves. A value confirmed with Enter
                // is therefore written a second time on Leave.
                if (Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) <= Convert.ToDouble(valuemaxreltempcorr)
                    & Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) >= Convert.ToDouble(valueminreltempcorr))
                {
                    Monitor.Enter(this);
                    shortvalue = Convert.ToInt16(Convert.ToDouble(Tb_Temperature_SetTempCorrection.Text) * 100);
                    SetValue(shortvalue, 11);
                    lastvalue = Tb_Temperature_SetTempCorrection.Text;
                    Monitor.Exit(this);
                }
                else
                {

                    // nastavuje hlášku do zprávy o chybě

                    string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                    string title = "Value out of range";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                    Tb_Temperature_SetTempCorrection.Text = lastvalue;
                }
            }
            catch (Exception en)
            {

                string text = "Only number (" + valueminreltempcorr + " ->" + valuemaxreltempcorr + ")";
                string title = "Value out of range";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetTempCorrection.Text = lastvalue;
            }
        }

        ////<summary>
        /// Metoda pro textové pole pro Day Heating temp pokud na něm kliknu umožní nastavit požadovanou hodnotu 
        ///měěnit hodnotu v rozmezí <-199,99;+199,99> s jejim zápisem na klávesu Enter
        /// <summary> 
        private void TbSetDayHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)                                                                                              //při stisknutí klávesy Enter
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00)   //kontrola zda je cislo ve správném rozemzí
                    {
                        Monitor.Enter(this);
                        // Setpoints are sent in hundredths. For example, 21.5 becomes 2150 and
                        // -5.25 becomes -525.
                        long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);                                             //převeď zapsanou hodnotu na celé číslo * 100
                        // The 0xffff mask covers all 16 bits of register index 14.
                        SetMaskValue(0xffff, sLongVal, 14);                                                                                                     //nastav hodnotu do registru m_aSuppAlarms[14] pomocí 16 bit maskyy
                        // lastvalue holds the last value written, so a later invalid entry reverts
                        // to it.
                        lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;                                                                                      //nastav předchozí hodnotu
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // nastavuje hlášku do zprávy o chybě

                        string text = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception en)
            {

                // A parse failure shows the same message as an out-of-range value, and the field
                // is reverted.
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        ///  Metoda pro textové pole pro Day Heating temp pokud na něm nekliknu a zkusím přejít na jiné textové pole
        /// <summary> 
        private void TbSetDayHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= 199.99 ^ Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    // This is the same conversion and write as in KeyDown, so leaving the field
                    // with a valid value sends it.
                    long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, sLongVal, 14);
                    lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    {
                        // nastavuje hlášku do zprávy o chybě
                        string text = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception en)
            {
                {
                    // nastavuje hlášku do zprávy o chybě
                    string text = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                    Tb_Temperature_SetDayHeatingTemp.Text = lastvalue;
                }

            }
        }

        /// <summary>
        /// Metoda pro textové pole pro Day Heating temp pokud na něm kliknu bude o glabální proměnné v commandu přiřazena hodnota minulá
        /// </summary> 
        private void TbSetDayHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            // The value is saved on entry so it can be restored if the edit is rejected.
            lastvalue = Tb_Temperature_SetDayHeatingTemp.Text;
        }

        ////<summary>
        /// Metoda pro textové pole pro Night Heating temp pokud na něm kliknu umožní nastavit požadovanou hodnotu 
        ///měěnit hodnotu v rozmezí <-199,99;+199,99> s jejim zápisem na klávesu Enter
        /// <summary> 
        private void TbSetNightHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99 ^
                        Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        // In hundredths, for example 18.0 becomes 1800. Night heating uses
                        // register index 15.
                        long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                        SetMaskValue(0xffff, sLongVal, 15);
                        lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // nastavuje hlášku do zprávy o chybě
                        string text = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;

                    }
                }
            }
            catch (Exception en)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }                                                             


        /// <summary>
        ///  Metoda pro textové pole pro Night Heating temp pokud na něm nekliknu a zkusím přejít na jiné textové pole
        /// <summary> 
        private void TbSetNightHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= 199.99
                    ^ Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, sLongVal, 15);
                    lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
                    Monitor.Exit(this);
                }

                else
                {
                    // nastavuje hlášku do zprávy o chybě
                    string text = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                    Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception en)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetNightHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Metoda pro textové pole pro Night Heating temp pokud na něm kliknu bude o glabální proměnné v commandu přiřazena hodnota minulá
        /// </summary> 
        private void TbSetNightHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightHeatingTemp.Text;
        }

        ////<summary>
        /// Metoda pro textové pole pro Depression Heating temp pokud na něm kliknu umožní nastavit požadovanou hodnotu 
        ///měěnit hodnotu v rozmezí <-199,99;+199,99> s jejim zápisem na klávesu Enter
        /// <summary> 
        private void TbSetDepressionHeatingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99
                        ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                        // Depression heating uses register index 16.
                        SetMaskValue(0xffff, sLongVal, 16);
                        lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // nastavuje hlášku do zprávy o chybě

                        string text = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception en)
            {
                // nastavuje hlášku do zprávy o chybě

                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        ///  Metoda pro textové pole pro Depression Heating temp pokud na něm nekliknu a zkusím přejít na jiné textové pole
        /// <summary> 
        private void TbSetDepressionHeatingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= 199.99
                    ^ Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionHeatingTemp.Text) * 100);
                    SetMaskValue(0xffff, sLongVal, 16);
                    lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    // nastavuje hlášku do zprávy o chybě

                    string text = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                    Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;
                }
            }
            catch (Exception en)
            {
                // nastavuje hlášku do zprávy o chybě

                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetDepressionHeatingTemp.Text = lastvalue;

            }
        }

        /// <summary>
        /// Metoda pro textové pole pro Depression Heating temp pokud na něm kliknu bude o glabální proměnné v commandu přiřazena hodnota minulá
        /// </summary> 
        private void TbSetDepressionHeatingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionHeatingTemp.Text;
        }

        ////<summary>
        /// Metoda pro textové pole pro Day Cooling temp pokud na něm kliknu umožní nastavit požadovanou hodnotu 
        ///měěnit hodnotu v rozmezí <-199,99;+199,99> s jejim zápisem na klávesu Enter
        /// <summary> 
        private void SetDayCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99
                        ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                        // Day cooling uses register index 17.
                        SetMaskValue(0xffff, sLongVal, 17);
                        lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        // nastavuje hlášku do zprávy o chybě

                        string text = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception en)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        ///  Metoda pro textové pole pro Day Cooling temp pokud na něm nekliknu a zkusím přejít na jiné textové pole
        /// <summary> 
        private void SetDayCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= 199.99
                    ^ Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDayCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, sLongVal, 17);
                    lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
                    Monitor.Exit(this);

                }
                else
                {
                    // nastavuje hlášku do zprávy o chybě

                    string text = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                    Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;

                }
            }
            catch (Exception en)
            {
                // nastavuje hlášku do zprávy o chybě

                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetDayCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Metoda pro textové pole pro Day Cooling temp pokud na něm kliknu bude o glabální proměnné v commandu přiřazena hodnota minulá
        /// </summary> 
        private void SetDayCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDayCoolingTemp.Text;
        }

        ////<summary>
        /// Metoda pro textové pole pro Night Cooling temp pokud na něm kliknu umožní nastavit požadovanou hodnotu 
        ///měěnit hodnotu v rozmezí <-199,99;+199,99> s jejim zápisem na klávesu Enter
        /// <summary> 
        private void TbSetNightCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99
                        ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                        // Night cooling uses register index 18.
                        SetMaskValue(0xffff, sLongVal, 18);
                        lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception en)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        ///  Metoda pro textové pole pro Night Cooling temp pokud na něm nekliknu a zkusím přejít na jiné textové pole
        /// <summary> 
        private void TbSetNightCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= 199.99
                    ^ Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetNightCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, sLongVal, 18);
                    lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
                    Monitor.Exit(this);
                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                    Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception en)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetNightCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Metoda pro textové pole pro Night Cooling temp pokud na něm kliknu bude o glabální proměnné v commandu přiřazena hodnota minulá
        /// </summary> 
        private void TbSetNightCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetNightCoolingTemp.Text;
        }

        ////<summary>
        /// Metoda pro textové pole pro Depression Cooling temp pokud na něm kliknu umožní nastavit požadovanou hodnotu 
        ///měěnit hodnotu v rozmezí <-199,99;+199,99> s jejim zápisem na klávesu Enter
        /// <summary> 
        private void TbSetDepressionCoolingTemp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99
                        ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00)
                    {
                        Monitor.Enter(this);
                        long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                        // Depression cooling uses register index 19.
                        SetMaskValue(0xffff, sLongVal, 19);
                        lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                        Monitor.Exit(this);
                    }
                    else
                    {
                        string text = "Only number (-199,99 -> +199,99)";
                        string title = "Only number (-199,99 -> +199,99)";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult result;
                        result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                        Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                    }
                }
            }
            catch (Exception en)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        ///  Metoda pro textové pole pro Depression Cooling temp pokud na něm nekliknu a zkusím přejít na jiné textové pole
        /// <summary> 
        private void TbSetDepressionCoolingTemp_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= 199.99
                    ^ Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) <= -200.00)
                {
                    Monitor.Enter(this);
                    long sLongVal = Convert.ToInt64(Convert.ToDouble(Tb_Temperature_SetDepressionCoolingTemp.Text) * 100);
                    SetMaskValue(0xffff, sLongVal, 19);
                    lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
                    Monitor.Exit(this);


                }
                else
                {
                    string text = "Only number (-199,99 -> +199,99)";
                    string title = "Only number (-199,99 -> +199,99)";
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;
                    result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                    Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
                }
            }
            catch (Exception en)
            {
                string text = "Only number (-199,99 -> +199,99)";
                string title = "Only number (-199,99 -> +199,99)";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;
                result = System.Windows.Forms.MessageBox.Show(text, title, buttons);
                Tb_Temperature_SetDepressionCoolingTemp.Text = lastvalue;
            }
        }

        /// <summary>
        /// Metoda pro textové pole pro Depression Cooling temp pokud na něm kliknu bude o glabální proměnné v commandu přiřazena hodnota minulá
        /// </summary> 
        private void TbSetDepressionCoolingTemp_Enter(object sender, System.EventArgs e)
        {
            lastvalue = Tb_Temperature_SetDepressionCoolingTemp.Text;
        }     
    }
}
