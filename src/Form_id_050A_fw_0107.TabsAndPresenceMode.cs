/*
 * Reads controller settings from the device into the form's tabs, writes presence-mode choices
 * back, and sets the device clock. Reads always follow the same order: register variables for an
 * address block, call mDriver.UpdateItem(mStatusItem), then read values and decode bit flags,
 * bytes or scaled numbers into controls. The shared allowwrite flag is false while a read fills
 * controls, because the change handlers below only write when it is true; otherwise every value
 * just loaded would be sent straight back. The tab-change handlers pick which read runs,
 * TimeSynchronize sends BCD clock fields to four registers with pauses between them, and
 * sortprogram orders value pairs inside SCHEDULE.
 */
using ESG.RcWare.SCADA.Runtime.Shared.Data;

using System;
using System.Data;
using System.Windows.Forms;

namespace Caldelio
{
    public partial class Form_id_050A_fw_0107 : Form
    {
        #region Nastavení regulátrů
        /// <summary>
        /// Reads five blocks registered by CreateAndRegisterVariables100 (start 25 with 4 values,
        /// 36 with 8, 137 with 3, 146 with 1, 161 with 2). After each call the code reads from
        /// index 0 again, so an index into m100Variables always refers to the most recently
        /// registered block. Indexes 0 to 3 of the first block correspond to modules 25 to 28 as
        /// labelled in the comments.
        /// </summary>
        private void regulatorsett()
        {
            // modul 25 <ID9>:
            // 0x0001: režim prítomnosti: 0-hotel, 1-rezident
            // 0x0002: umísténí teploty: 0-relativní, 1-absolutní
            // 0x0004: zobrazení CO2: 0-procenta, 1-PPM
            // 0x0040: zapojení ventilu regulátoru: 0-vypnuto, 1-zapnuto
            // 0x0080: vnitrní rozdelení polarity ventilu: 0-NC, 1-NO 
            //-------------------------------------------------------------------------------------
            CreateAndRegisterVariables100(25, 4);
            // UpdateItem is called after the block is registered and before its first read; every
            // later block repeats this register-then-update pair.
            mDriver.UpdateItem(mStatusItem);
            var attributes = new RuntimeValueAttributes();
            // attributes receives the quality of this read, and only this first value of the whole
            // method is checked for quality.
            long hodnota = m100Variables[0].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // Bad is tested as a flag within Quality. When it is set, a message is shown and the
            // method returns before any control is changed, so the tab keeps whatever it showed
            // before.
            if ((attributes.Quality & ValueQuality.Bad) == ValueQuality.Bad)
            {
                MessageBox.Show("Read error!", "Read error!", MessageBoxButtons.OK);
                return;
            }
            // Each flag bit checks one of a pair of radio buttons, the first when set and the
            // other when clear. For example, 0x0041 gives Residential, Relative, percent, valve
            // exercise On and NC.
            if ((hodnota & 0x0001) > 0) Rb_ControllerSettings_PresenceMode_Residential.Checked = true;
            else Rb_ControllerSettings_PresenceMode_Hotel.Checked = true;

            if ((hodnota & 0x0002) > 0) Rb_ControllerSettings_TempCorr_Absolute.Checked = true;
            else Rb_ControllerSettings_TempCorr_Relative.Checked = true;

            if ((hodnota & 0x0004) > 0) Rb_ControllerSettings_CO2view_ppm.Checked = true;
            else Rb_ControllerSettings_CO2view_percent.Checked = true;

            if ((hodnota & 0x0040) > 0) Rb_ControllerSettings_ValveExercise_On.Checked = true;
            else Rb_ControllerSettings_ValveExercise_Off.Checked = true;

            if ((hodnota & 0x0080) > 0) Rb_ControllerSettings_ValvePolarity_NO.Checked = true;
            else Rb_ControllerSettings_ValvePolarity_NC.Checked = true;

            // modul 26 <ID10>:
            // P, pásmo (0,1): 0 (H: 0,1) H -> 800
            //------------------------------------------------------------------
            hodnota = m100Variables[1].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The raw value is in tenths, so 215 is shown as 21.5.
            double vyslednahodnota = Convert.ToDouble(hodnota) / 10;
            Tb_ControllerSettings_PBand.Text = String.Format("{0:F1}", vyslednahodnota);

            // modul 27 <ID11>:
            // I_konst.[1/ts]: 0 -> 50
            //------------------------------------------------------------------
            hodnota = m100Variables[2].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            Tb_ControllerSettings_Iconst.Text = String.Format("{0:F0}", hodnota);

            // modul 28 <ID3C>:
            // 0x0001: autoreset CO2 rychlosti ventilátor 1-povolen, 0-zakázán
            // 0x0002: regulátor obsahuje 0-slave rozhraní nebo ne 1-ano (obsahuje) 0-ne
            // 0x0004: presence čidlo na DI2: 0-zakáz,1-povol
            // 0x0008: Reset teplotní korekce 0-deaktivován, 1-zatížení
            // 0x0010: typ regulace: 0-PI, 1-ON/OFF
            // 0x0040: Aktivace komfortní jednotky: nelze používat pro rekuperaci: 0-zakázán, 1-povolen
            // 0x0080: Typ výměníku: 0-2trubkový, 1-4trubkový
            // 0xFF00: pocet vysílaných slave adres na zbernici, 0-255, 0-nevysíla se, 1-1 ...
            //---------------------------------------------------------------------------------
            hodnota = m100Variables[3].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // In this word the low byte holds flags and the high byte holds a count (see the
            // 0xFF00 mask below).
            if ((hodnota & 0x0001) > 0) Rb_ControllerSettings_AutoResetFan_Enable.Checked = true;
            else Rb_ControllerSettings_AutoResetFan_Disable.Checked = true;

            // The slave flag also controls the slave-count box, which is editable only when the
            // flag is clear.
            if ((hodnota & 0x0002) > 0)
            {
                Rb_ControllerSettings_Slave_Enable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = false;
            }
            else
            {
                Rb_ControllerSettings_Slave_Disable.Checked = true;
                Tb_ControllerSettings_NumberOfSlave.Enabled = true;
            }

            if ((hodnota & 0x0004) > 0) Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked = true;
            else Rb_ControllerSettings_DI2AlarmFunction_Disable.Checked = true;

            if ((hodnota & 0x0008) > 0) Rb_ControllerSettings_ResetTempCorrection_Enable.Checked = true;
            else Rb_ControllerSettings_ResetTempCorrection_Disable.Checked = true;

            if ((hodnota & 0x0010) > 0) Rb_ControllerSettings_RegulationType_OnOff.Checked = true;
            else Rb_ControllerSettings_RegulationType_PI.Checked = true;

            if ((hodnota & 0x0040) > 0) Rb_ControllerSettings_Convector_Enable.Checked = true;
            else Rb_ControllerSettings_Convector_Disable.Checked = true;

            if ((hodnota & 0x0080) > 0) Rb_ControllerType_FancoilType_4pipe.Checked = true;
            else Rb_ControllerType_FancoilType_2pipe.Checked = true;
            // The high byte is shifted down to give the count. For example, 0x0385 shows 3, and
            // its low byte 0x85 also sets auto reset, DI2 and 4-pipe above.
            Tb_ControllerSettings_NumberOfSlave.Text = Convert.ToString((hodnota & 0xFF00) >> 8);



            // modul 29 <82>:
            // a, teplotní korekce: -32768 (H: 0x8000) H -> 32767 (H:0x7FFF)
            // b, krok teploty: 1 (H: 0x0001) H -> 255 (H:0x00FF)
            // c, krok Timeschedule: 1 (H: 0x0001) H -> 255 (H:0x00FF)
            //--------------------------------------------------------
            CreateAndRegisterVariables100(36, 8);
            // Second block of eight values from address 36, read at indexes 0, 2, 3 and 4 to 7.
            mDriver.UpdateItem(mStatusItem);

            hodnota = m100Variables[0].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The (Int16) cast turns the low 16 bits into a signed value before scaling by 1/100.
            // For example, 0xFF9C becomes -100 and is shown as -1.00.
            long vyslednahodnotaint = (Int16)hodnota;
            double VyslednaHodnota = Convert.ToDouble(vyslednahodnotaint) / 100;
            Tb_ControllerSettings_TempSensorCorr.Text = String.Format("{0:F2}", VyslednaHodnota);

            hodnota = m100Variables[2].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The low byte is the temperature step in hundredths, so 0x0A is shown as 0.10.
            long  teplotnikrok = hodnota & 0x00FF;
            double vysledneteplotnikrok = Convert.ToDouble(teplotnikrok) / 100;
            Tb_ControllerSettings_TemperatureStep.Text = String.Format("{0:F2}", vysledneteplotnikrok);
            long timeschedkrok = hodnota; ;
            // The high byte of the same word is the time-schedule step as a whole number. For
            // example, 0x0F0A gives 15 here and 0.10 above.
            double vyslednytimeschedkrok = Convert.ToDouble((timeschedkrok & 0xFF00) >> 8);
            Tb_ControllerSettings_TimeSchedStep.Text = String.Format("{0:F0}", vyslednytimeschedkrok);


            hodnota = m100Variables[3].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The CO2 correction is signed 16-bit and shown without scaling, so 0xFFCE is shown as
            // -50.
            long proceso2 = (Int16)hodnota;
            double vyslednacorrco2 = Convert.ToDouble(proceso2);
            TbCO2sensorcorr.Text = String.Format("{0:F0}", vyslednacorrco2);

            // modul 30 <82>:
            // 0x0001: Na hlavnim displeji zobrazena skutecna teplota mistnosti 0-ne, 1-ano
            // 0x0002: Na hlavnim displeji zobrazena skutecna exterèní teplota 0-ne, 1-ano
            // 0x0004: Na hlavnim displeji zobrazen èas 0-ne, 1-ano
            // 0x0008: Na hlavnim displeji zobrazena korekce teploty 0-ne, 1-ano
            // 0x0010: Na hlavnim displeji zobrazena vlhkost vzduchu 0-ne, 1-ano
            // 0x0020: Na hlavnim displeji zobrazeno CO2 0-ne,1-ano
            // a, èas (hh:mm) zobrazení (s): 1 (H: 0x0001) H -> 255 (H:0x00FF)
            // b, èas (hh:mm) editace (s): 1 (H: 0x0001) H -> 255 (H:0x00FF) vícenásobkem 0,25
            // c, Rychlá editace: 0x0000: NIC, 0x0001: Pøítomnost, 0x0002: Ventilátor, 0x0003: Žaluzie
            // d, 0xFF00: doba prodlení sepnutí rychlé editace v charakteru sekund, nápø 0x000F - 15s, 0x0001 - 1s, 0x0008 - 8s...
            // 0x00FF: 1/10 doby podržení tlaèítka pro LongPush (0-25,5 s)
            // 0xFF00: 1/10 doby podržení tlaèítka pro SuperLongPush (0-25,5s)
            //----------------------------------------------------------------------------------

            hodnota = m100Variables[4].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // All six boxes are cleared first because the tests below only ever set Checked to
            // true. Without this step, a bit that is now zero would keep a tick left by an earlier
            // read.
            Chb_ControllerSettings_ShowMode_Temp.Checked = false;
            Chb_ControllerSettings_ShowMode_OutTemp.Checked = false;
            Chb_ControllerSettings_ShowMode_Time.Checked = false;
            Chb_ControllerSettings_ShowMode_TempCorr.Checked = false;
            Chb_ControllerSettings_ShowMode_Humidity.Checked = false;
            Chb_ControllerSettings_ShowMode_CO2.Checked = false;
            if ((hodnota & 0x0001) > 0) Chb_ControllerSettings_ShowMode_Temp.Checked = true;
            if ((hodnota & 0x0002) > 0) Chb_ControllerSettings_ShowMode_OutTemp.Checked = true;
            if ((hodnota & 0x0004) > 0) Chb_ControllerSettings_ShowMode_Time.Checked = true;
            if ((hodnota & 0x0008) > 0) Chb_ControllerSettings_ShowMode_TempCorr.Checked = true;

            if ((hodnota & 0x0010) > 0) Chb_ControllerSettings_ShowMode_Humidity.Checked = true;

            if ((hodnota & 0x0020) > 0) Chb_ControllerSettings_ShowMode_CO2.Checked = true;

            hodnota = m100Variables[5].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The low byte is divided by ten and formatted with one decimal, so 25 shows as 2.5.
            vyslednahodnota = Convert.ToDouble(hodnota & 0x00FF) / 10;
            Tb_ControllerSettings_ShowTime.Text = String.Format("{0:F1}", vyslednahodnota);

            // The high byte is the edit return time as a whole number. For example, 0x3C19 shows
            // 60 here and 2.5 as the show time above.
            long editcas = hodnota;
            double vyslednaeditcas = Convert.ToDouble((editcas & 0xFF00) >> 8);
            Tb_ControllerSettings_EditReturnTime.Text = String.Format("{0:F0}", vyslednaeditcas);

            hodnota = m100Variables[6].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // Only low-byte values 0 to 3 are mapped to combo text. Any other value leaves
            // Cb_ControllerSettings_QuickEditMode.Text unchanged.
            if ((hodnota & 0x00FF) == 0x0000) Cb_ControllerSettings_QuickEditMode.Text = "None";
            if ((hodnota & 0x00FF) == 0x0001) Cb_ControllerSettings_QuickEditMode.Text = "Presence";
            if ((hodnota & 0x00FF) == 0x0002) Cb_ControllerSettings_QuickEditMode.Text = "Fan";
            if ((hodnota & 0x00FF) == 0x0003) Cb_ControllerSettings_QuickEditMode.Text = "Sun blind";

            long lpushsupershort = hodnota;
            // The high byte is the quick-switch delay in whole units. For example, 0x0F02 shows 15
            // together with mode "Fan".
            double vyslednaquickswitch = Convert.ToDouble((lpushsupershort & 0xFF00) >> 8);
            TbTimedelayswitch.Text = String.Format("{0:F0}", vyslednaquickswitch);

            hodnota = m100Variables[7].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            long lpush = hodnota;
            // Both bytes of this word are times in tenths. For example, 0x1E0F gives a long push
            // of 1.5 and a super long push of 3.0.
            vyslednahodnota = Convert.ToDouble(lpush & 0x00FF) / 10;
            Tb_ControllerSettings_LongPushTime.Text = String.Format("{0:F1}", vyslednahodnota);
            long superlpush = hodnota;
            double vyslednalsuperpush = Convert.ToDouble((superlpush & 0xFF00) >> 8) / 10;
            Tb_ControllerSettings_SuperLongPushTime.Text = String.Format("{0:F1}", vyslednalsuperpush);

            // modul 31 <283>:
            // a, min. rychlost VAV ventilatoru - v,2f(%): 0 (H:0) H -> 10000 (H:2710)
            //----------------------------------------------
            CreateAndRegisterVariables100(137, 3);
            // Third block, three values from address 137: VAV minimum, AQ P band and AQ setpoint.
            mDriver.UpdateItem(mStatusItem);
            hodnota = m100Variables[0].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            vyslednahodnotaint = (Int16)hodnota;
            // Hundredths of a percent, so 2500 is shown as 25.00.
            VyslednaHodnota = Convert.ToDouble(vyslednahodnotaint) / 100;
            TbVAVminimum.Text = String.Format("{0:F2}", VyslednaHodnota);

            // modul 32 <284>:
            // a, AQ pasmo P v jednotkách ppm(CO2) nebo Pa(VOC): 50 (H: 0x) H -> 10000 (H:x)
            //--------------------------------------------------------------------------------
            hodnota = m100Variables[1].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The AQ P band and the setpoint below are read as signed 16-bit integers and shown
            // unscaled.
            vyslednahodnotaint = (Int16)hodnota;
            vyslednacorrco2 = Convert.ToDouble(vyslednahodnotaint);
            TbAQPband.Text = String.Format("{0:F0}", vyslednacorrco2);

            // modul 33 <285>:
            // a, AQ setpoint v jednotkách ppm(CO2) nebo Pa(VOC): 0 (H: 0x) H -> 10000 (H:x)
            //---------------------------------------------------------------------------------
            hodnota = m100Variables[2].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            vyslednahodnotaint = (Int16)hodnota;
            vyslednacorrco2 = Convert.ToDouble(vyslednahodnotaint);
            TbAQsetpoint.Text = String.Format("{0:F0}", vyslednacorrco2);

            // modul 34 <286>
            // a,  Korekce senzoru humidity −327,68 -> 327,67 %rH
            //-----------------------------
            CreateAndRegisterVariables100(146, 1);
            // A single value from address 146: the humidity correction, signed and in hundredths,
            // so 0xFF38 becomes -200 and is shown as -2.00.
            mDriver.UpdateItem(mStatusItem);
            hodnota = m100Variables[0].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            vyslednahodnotaint = (Int16)hodnota;
            VyslednaHodnota = Convert.ToDouble(vyslednahodnotaint) / 100;
            TbrHsensorcorr.Text = String.Format("{0:F2}", VyslednaHodnota);

            // modul 35 <287>
            // a, CO2_100% [ppm]: 1000 H->65535
            // b, CO2_0% [ppm]: 0 H->65535
            //----------------------------------------
            CreateAndRegisterVariables100(161, 2);
            // Two values from address 161, the CO2 ppm at 100 % and at 0 %. Each is cast to Int16
            // and shown unscaled.
            mDriver.UpdateItem(mStatusItem);
            hodnota = m100Variables[0].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            vyslednahodnotaint = (Int16)hodnota;
            vyslednacorrco2 = Convert.ToDouble(vyslednahodnotaint);
            Tb_ControllerSettings_CO2_100percent_ppm.Text = String.Format("{0:F0}", vyslednacorrco2);

            hodnota = m100Variables[1].GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            vyslednahodnotaint = (Int16)hodnota;
            vyslednacorrco2 = Convert.ToDouble(vyslednahodnotaint);
            Tb_ControllerSettings_CO2_0percent_ppm.Text = String.Format("{0:F0}", vyslednacorrco2);
        }
        #endregion

        #region Podsvícení
        /// <summary>
        /// Reads four single addresses, 147 to 150, each through CreateAndRegisterVariables
        /// followed by UpdateItem, then a read of mStatus. Unlike regulatorsett, this method does
        /// not check the read quality. It ends by setting allowwrite to true itself.
        /// </summary>
        private void readBacklight()
        {
            //Nastavení podsvícení LED diod ovládacího prvku
            // 0: autonomní funkce (dolní LCD podsvícení je pøedefinováno ICON_LOAD + je aktivován  pøi aktivaci regulace vystupu regulátoru
            // 1: master/slave funkce je aktivní - dolní LCD podsvícení je ICON_LOAD
            //====================================================================================
            //Modul 368:
            // 0x0001: režim intenzity: 0-nastavení ON=1/OFF=0, 1-nastavení HH/L a podmínkách
            // 0x0002: stav dolního LCD podsvícení: 0-OFF/HH, 1-ON/L
            // 0x0004: funkce RGB knob: 0-OFF/HH, 1-ON/L
            // 0x0008: doznívání 0-OFF, 1-ON; pro funkci zapotøebí master/slave funkce
            //=============================================
            CreateAndRegisterVariables(147);
            mDriver.UpdateItem(mStatusItem);

            long hodnota = mStatus.GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // Each flag bit selects combo index 1 when set and index 0 when clear. For example,
            // 0x0005 gives Mode 1, LCD 0, Knob 1 and Afterglow 0.
            if ((hodnota & 0x0001) > 0) Cb_Backlight_Mode.SelectedIndex = 1;
            else Cb_Backlight_Mode.SelectedIndex = 0;

            if ((hodnota & 0x0002) > 0) Cb_Backlight_LCD.SelectedIndex = 1;
            else Cb_Backlight_LCD.SelectedIndex = 0;

            if ((hodnota & 0x0004) > 0) Cb_Backlight_Knob.SelectedIndex = 1;
            else Cb_Backlight_Knob.SelectedIndex = 0;

            if ((hodnota & 0x0008) > 0) Cb_Backlight_Afterglow.SelectedIndex = 1;
            else Cb_Backlight_Afterglow.SelectedIndex = 0;

            //Nastavení intenzity podsvícení LED diod ovládacího prvku
            //===========================================================
            // modul 369
            // Intenzita horního LCD svìtla [0;0;LCD0H;LCD0L]=[0;0;xx;yy], xx= 0-100H, yy=0-100L
            //====================================================================
            CreateAndRegisterVariables(148);
            mDriver.UpdateItem(mStatusItem);

            hodnota = mStatus.GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The low byte goes to the "Hight" box and the high byte to the "Low" box. For
            // example, 0x3264 shows 100 and 50.
            double LCD2svetlovt = Convert.ToDouble(hodnota & 0x00FF);
            Tb_Backlight_LCDIntensityHight.Text = String.Format("{0:F0}", LCD2svetlovt);
            double LCD2svetlovn = Convert.ToDouble((hodnota & 0xFF00) >> 8);
            Tb_Backlight_LCDIntensityLow.Text = String.Format("{0:F0}", LCD2svetlovn);


            // modul 370
            // Intenzita KNOB svìtla [0;0;KNOB0H;KNOB0L]=[0;0;xx;yy], xx= 0-100H, yy=0-100L
            //=====================================================================
            CreateAndRegisterVariables(149);
            mDriver.UpdateItem(mStatusItem);

            hodnota = mStatus.GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // The knob intensity word is split the same way: low byte to the high-intensity box,
            // high byte to the low-intensity box.
            double KNOBsvetlovt = Convert.ToDouble(hodnota & 0x00FF);
            Tb_Backlight_KNOBIntensityHight.Text = String.Format("{0:F0}", KNOBsvetlovt);
            double KNOBsvetlovn = Convert.ToDouble((hodnota & 0xFF00) >> 8);
            Tb_Backlight_KNOBIntensityLow.Text = String.Format("{0:F0}", KNOBsvetlovn);

            // modul 371
            // Intenzita doznívání podsvícení [0;0;noLCD0;noKNOB0]=[0;0;xx;yy], xx= 0-100H, yy=0-100L
            //==================================================================
            CreateAndRegisterVariables(150);
            mDriver.UpdateItem(mStatusItem);

            hodnota = mStatus.GetInt64(ValueSelection.RealTime, out attributes, ValueTransformation.None);
            // In the afterglow word the low byte is the LCD level and the high byte is the knob
            // level.
            double LCD3svetlo = Convert.ToDouble(hodnota & 0x00FF);
            Tb_Backlight_LCDAfterglow.Text = String.Format("{0:F0}", LCD3svetlo);
            double KNOB3svetlo = Convert.ToDouble((hodnota & 0xFF00) >> 8);
            Tb_Backlight_KNOBAfterglow.Text = String.Format("{0:F0}", KNOB3svetlo);

            // This re-enables writes from inside the read. The tabControl1 handler also sets
            // allowwrite to true right after this call returns.
            allowwrite = true;
        }
        #endregion

        /// <summary>
        /// Runs the read for the tab that was just selected. The tests are independent ifs, but
        /// only one index can match. Each read runs with allowwrite false so that the control
        /// change handlers don't send loaded values back to the device. Tabs 2 and 3 both call
        /// regulatorsett. Tab 4 calls temperature without touching allowwrite.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                allowwrite = false;
                // Tab 0 runs three reads in a row under one allowwrite=false window.
                presencemode();
                allowedmodes();
                setmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 1)
            {
                allowwrite = false;
                allowedoperationsmodes();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 2)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 3)
            {
                allowwrite = false;
                regulatorsett();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 4)
            {
                temperature();
            }

            if (tabControl1.SelectedIndex == 5)
            {
                allowwrite = false;
                inputss();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 6)
            {
                allowwrite = false;
                outputs();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 7)
            {
                allowwrite = false;
                serialport();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 8)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 9)
            {
                allowwrite = false;
                readBacklight();
                allowwrite = true;
            }

            if (tabControl1.SelectedIndex == 10)
            {
                allowwrite = false;
                readsunblind();
                allowwrite = true;
            }
        }

        #region Ostatní tlačítka zida tabControl1
        /// <summary>
        /// Refreshes the sub-tabs of tabControl2: index 0 reloads the allowed modes and index 1
        /// reloads the set modes, each with writes held off.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedIndex == 0)
            {
                allowwrite = false;
                allowedmodes();
                allowwrite = true;
            }

            if (tabControl2.SelectedIndex == 1)
            {
                allowwrite = false;
                setmodes();
                allowwrite = true;
            }
        }

        /// <summary>
        /// Both sub-tabs of tabControl3 reload through the same fanmode read.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl3.SelectedIndex == 0)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }

            if (tabControl3.SelectedIndex == 1)
            {
                allowwrite = false;
                fanmode();
                allowwrite = true;
            }
        }
        #endregion

        /// <summary>
        /// Writes four clock registers, each as packed BCD: 0x30 holds minutes and seconds, 0x31
        /// holds the day number and hour, 0x32 holds month and day, and 0x33 holds the year. The
        /// time comes from the PC clock or from the text boxes, depending on ChbSynchronizePCTime.
        /// </summary>
        private void TimeSynchronize()
        {
            // BtSynchronize and ReadingTimer are switched off for the whole write sequence and
            // switched back on in finally, even after an input error. Refresh repaints the form so
            // the disabled button shows before the thread sleeps.
            BtSynchronize.Enabled = false;
            ReadingTimer.Enabled = false;
            Refresh();
            try
            {

            // Ukládání závislostí na den v týdnu
            if (ChbSynchronizePCTime.Checked)
            {
                #region pondelí až nedele čítají jako 1 až 7 (1 je pondìlí, 7 je nedìle)
                // Maps the English day name to 1 for Monday through 7 for Sunday. This numbering
                // differs from DayOfWeek, where Sunday is 0.
                if (DateTime.Now.DayOfWeek.ToString() == "Monday") den = 1;
                else if (DateTime.Now.DayOfWeek.ToString() == "Tuesday") den = 2;
                else if (DateTime.Now.DayOfWeek.ToString() == "Wednesday") den = 3;
                else if (DateTime.Now.DayOfWeek.ToString() == "Thursday") den = 4;
                else if (DateTime.Now.DayOfWeek.ToString() == "Friday") den = 5;
                else if (DateTime.Now.DayOfWeek.ToString() == "Saturday") den = 6;
                else if (DateTime.Now.DayOfWeek.ToString() == "Sunday") den = 7;
                #endregion

                // Minutes and seconds are packed as BCD, one decimal digit per nibble: 47 min 09 s
                // gives 0x4710, as the time is taken one second ahead.
                DateTime ahead = DateTime.Now.AddSeconds(1);
                long hodnota = ((ahead.Minute / 10) << 12) + ((ahead.Minute % 10) << 8) +
                                  ((ahead.Second / 10) << 4) + (ahead.Second % 10);
                // Every field write is preceded by writing bit 0x0001 to register 0x02. In PC mode
                // the order is 0x30, 0x31, 0x33, 0x32.
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x30);
                // There is a 300 ms pause after each field in PC mode; entered values use 500 ms
                // from the hour onward.
                System.Threading.Thread.Sleep(300);
                // den goes in the high byte and the hour as BCD in the low byte, so Thursday at 14
                // h gives 0x0414.
                hodnota = (den << 8) + (((DateTime.Now.Hour / 10) << 4) + DateTime.Now.Hour % 10);
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x31);
                System.Threading.Thread.Sleep(300);
                // The year comes from the PC clock in PC-time mode. Only the two digits after
                // 2000 are sent, as BCD: 2024 gives 0x24.
                hodnota = (((DateTime.Now.Year - 2000) / 10) << 4) + ((DateTime.Now.Year - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x33);
                System.Threading.Thread.Sleep(300);
                // Month BCD goes in the high byte and day of month in the low byte, so 25 December
                // gives 0x1225.
                hodnota = ((DateTime.Now.Month / 10) << 12) + ((DateTime.Now.Month % 10) << 8) +
                   (((DateTime.Now.Day / 10) << 4) + (DateTime.Now.Day % 10));
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x32);
                System.Threading.Thread.Sleep(300);
            }
            else
            {
                // One second is added as with PC time, and TimeSpan carries it over. Entering 12
                // min 59 s gives 13 min 0 s, sent as 0x1300, and 59:59 gives Minutes 0 and Seconds
                // 0. Convert.ToInt16 throws FormatException for non-numeric text and
                // OverflowException outside the Int16 range; both are caught below.
                TimeSpan entered = new TimeSpan(0, Convert.ToInt16(TbSynchronizeMinute.Text), Convert.ToInt16(TbSynchronizeSeconds.Text) + 1);
                long hodnota = ((entered.Minutes / 10) << 12) +
                    ((entered.Minutes % 10) << 8) +
                    ((entered.Seconds / 10) << 4) +
                    (entered.Seconds % 10);
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x30);
                System.Threading.Thread.Sleep(300);
                #region pondelí až nedele čítají jako 1 až 7 (1 je pondìlí, 7 je nedìle)
                // The day comes from the combo text. Text that matches no name leaves den at
                // whatever value it last held.
                if (CbSynchronizeDay.Text == "Monday") den = 1;
                else if (CbSynchronizeDay.Text == "Tuesday") den = 2;
                else if (CbSynchronizeDay.Text == "Wednesday") den = 3;
                else if (CbSynchronizeDay.Text == "Thursday") den = 4;
                else if (CbSynchronizeDay.Text == "Friday") den = 5;
                else if (CbSynchronizeDay.Text == "Saturday") den = 6;
                else if (CbSynchronizeDay.Text == "Sunday") den = 7;
                #endregion
                // The hour text is parsed twice, once for the tens digit and once for the units
                // digit of the BCD byte.
                hodnota = (den << 8) + (((Convert.ToInt16(TbSynchronizeHour.Text) / 10) << 4) +
                    Convert.ToInt16(TbSynchronizeHour.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x31);
                System.Threading.Thread.Sleep(500);
                hodnota = ((Convert.ToInt16(TbSynchronizeMonth.Text) / 10) << 12) +
                    ((Convert.ToInt16(TbSynchronizeMonth.Text) % 10) << 8) +
                    (((Convert.ToInt16(TbSynchronizeDaynumber.Text) / 10) << 4) +
                   Convert.ToInt16(TbSynchronizeDaynumber.Text) % 10);
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x32);
                System.Threading.Thread.Sleep(500);
                // Only the two digits after 2000 are sent as BCD, so 2031 gives 0x31.
                hodnota = (((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) / 10) << 4) +
                     ((Convert.ToInt16(TbSynchronizeYear.Text) - 2000) % 10);
                SetMaskValue(0x0001, 0x0001, 0x02);
                SetMaskValue(0xFFFF, hodnota, 0x33);
                System.Threading.Thread.Sleep(500);
            }
            }
            catch (FormatException)
            {
                // The fields are written one by one, so registers written before the failing parse
                // keep their new values. For example, a bad hour text comes after minutes and
                // seconds have already been sent.
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            catch (OverflowException)
            {
                MessageBox.Show("Only number", "Synchronize", MessageBoxButtons.OK);
            }
            finally
            {
                // This runs on success and after either caught exception.
                BtSynchronize.Enabled = true;
                ReadingTimer.Enabled = true;
            }
        }

        #region SORT
        /// <summary>
        /// Sorts seven sections of SCHEDULE, each twelve entries long (starts 54, 66, 78, 90, 102,
        /// 114 and 126, up to index 137). Each section holds six pairs: an even-offset key followed
        /// by its companion value. Pairs are ordered by ascending key, and each companion moves
        /// with its key. The extra i++ in the body makes i step by two (54, 56 … 62), so the last
        /// comparison is key 62 against key 64. The extra j++ gives five passes (j = 1, 3, 5, 7,
        /// 9), which is enough bubble passes for six pairs.
        /// </summary>
        private void sortprogram()
        {
            for (int j = 1; j < 11; j++)
            {
                for (int i = 54; i < 64; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        // The swap moves the whole pair. For example, (600, a) followed by (300,
                        // b) becomes (300, b) followed by (600, a).
                        long pomos = SCHEDULE[i + 2];
                        long pomoss = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomos;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoss;
                    }
                    i++;
                }
                j++;
            }
            // The same five-pass pair sort, for the section at 66 to 77.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 66; i < 76; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pomos = SCHEDULE[i + 2];
                        long pomoss = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomos;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoss;
                    }
                    i++;
                }
                j++;
            }
            // The same pair sort, for the section at 78 to 89.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 78; i < 88; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pomos = SCHEDULE[i + 2];
                        long pomoss = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomos;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoss;
                    }
                    i++;
                }
                j++;
            }
            // The same pair sort, for the section at 90 to 101.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 90; i < 100; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pomos = SCHEDULE[i + 2];
                        long pomoss = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomos;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoss;
                    }
                    i++;
                }
                j++;
            }
            // The same pair sort, for the section at 102 to 113.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 102; i < 112; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pomos = SCHEDULE[i + 2];
                        long pomoss = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomos;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoss;
                    }
                    i++;
                }
                j++;
            }
            // The same pair sort, for the section at 114 to 125.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 114; i < 124; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pomos = SCHEDULE[i + 2];
                        long pomoss = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomos;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoss;
                    }
                    i++;
                }
                j++;
            }
            // The same pair sort, for the last section, 126 to 137.
            for (int j = 1; j < 11; j++)
            {
                for (int i = 126; i < 136; i++)
                {
                    if (SCHEDULE[i] > SCHEDULE[i + 2])
                    {
                        long pomos = SCHEDULE[i + 2];
                        long pomoss = SCHEDULE[i + 3];
                        SCHEDULE[i + 2] = SCHEDULE[i];
                        SCHEDULE[i] = pomos;
                        SCHEDULE[i + 3] = SCHEDULE[i + 1];
                        SCHEDULE[i + 1] = pomoss;
                    }
                    i++;
                }
                j++;
            }
        }
        #endregion

        #region Chb Presence Mode tlačítka
        /// <summary>
        /// Each allowed-mode box writes one bit of register 0x2D: the mask is that bit, and the
        /// value is the bit when checked or zero when unchecked. Nothing is sent while allowwrite
        /// is false, so filling the boxes during a read causes no writes.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Comfort.Checked) SetMaskValue(0x0001, 0x0001, 0x2D);
                else SetMaskValue(0x0001, 0x0000, 0x2D);
            }
        }

        private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Precomfort.Checked) SetMaskValue(0x0002, 0x0002, 0x2D);
                else SetMaskValue(0x0002, 0x0000, 0x2D);
            }
        }

        private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Economy.Checked) SetMaskValue(0x0004, 0x0004, 0x2D);
                else SetMaskValue(0x0004, 0x0000, 0x2D);
            }
        }

        /// <summary>
        /// Day, Night and Depression use the same bits, 0x0001, 0x0002 and 0x0004, as Comfort,
        /// Precomfort and Economy, so both sets of boxes address the same three bits of 0x2D.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Day.Checked) SetMaskValue(0x0001, 0x0001, 0x2D);
                else SetMaskValue(0x0001, 0x0000, 0x2D);
            }
        }

        private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Night.Checked) SetMaskValue(0x0002, 0x0002, 0x2D);
                else SetMaskValue(0x0002, 0x0000, 0x2D);
            }
        }

        private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Depression.Checked) SetMaskValue(0x0004, 0x0004, 0x2D);
                else SetMaskValue(0x0004, 0x0000, 0x2D);
            }
        }

        /// <summary>
        /// Auto and Party have their own bits, 0x0008 and 0x0010.
        /// </summary>
        private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Auto.Checked) SetMaskValue(0x0008, 0x0008, 0x2D);
                else SetMaskValue(0x0008, 0x0000, 0x2D);
            }
        }

        private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Chb_PresenceMode_Allowed_Party.Checked) SetMaskValue(0x0010, 0x0010, 0x2D);
                else SetMaskValue(0x0010, 0x0000, 0x2D);
            }
        }

        /// <summary>
        /// CheckedChanged fires both for the button that gets unchecked and for the one that gets
        /// checked. Testing Checked means that switching modes sends exactly one write, to register
        /// 0x16. Each code has 0x8000 set, and its low bits select the mode.
        /// </summary>
        private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Comfort.Checked) SetMaskValue(0xFFFF, 0x8001, 0x16);
            }
        }

        private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Precomfort.Checked) SetMaskValue(0xFFFF, 0x8002, 0x16);
            }
        }

        private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Economy.Checked) SetMaskValue(0xFFFFF, 0x8004, 0x16);
            }
        }

        /// <summary>
        /// Day, Night and Depression send the same codes, 0x8001, 0x8002 and 0x8004, as Comfort,
        /// Precomfort and Economy.
        /// </summary>
        private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Day.Checked) SetMaskValue(0xFFFF, 0x8001, 0x16);
            }
        }

        private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Night.Checked) SetMaskValue(0xFFFF, 0x8002, 0x16);
            }
        }

        private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
        {
            if (allowwrite)
            {
                if (Rb_PresenceMode_SET_Depression.Checked) SetMaskValue(0xFFFF, 0x8004, 0x16);
            }
        }
        #endregion
    }
}
