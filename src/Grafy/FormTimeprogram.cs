/*
 * Draws a weekly time program held in the SCHEDULE array as step graphs, one graph control per
 * weekday, and writes the same array out through SetValue when Save is clicked. Each day owns a
 * block of 12 consecutive SCHEDULE entries, from 54 for Monday to 126 for Sunday. The entries are
 * read as time/value pairs p entries apart, and pairs whose value has bit 0x8000 set are skipped.
 * namalujdografuAnalog plots each pair's raw value, while namalujdografuHeatingCooling reads the
 * value as a period code and plots a heating and a cooling setpoint for it. Both methods share the
 * n, p, teplota, chlazeni, oldteplota and oldchlazeni fields, so each day after Monday starts at
 * the level the previous day ended on. The Save handler sends entries 54 to 137, with an address
 * offset chosen by the localmodule string.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ESG.WinControls.TimeGraph;
using ESG.Graphs.Implementation;
using ESG.Graphs.Implementation.Base;


namespace Grafy
{
    public partial class FormTimeprogram : Form
    {
        #region Kresleni grafu
        // ANALOG  
        private void namalujdografuAnalog()
        {
            #region Pondeli
            // Pondeli
            GraphLine tireg2 = timeGraphControlMonday.GraphImplementation.LinesBuffer.AddLine();
            // The line opens at time 0 with oldteplota, the last level drawn before this point.
            // This gives the step curve a value from midnight until the first enabled switching
            // time; for Monday it is whatever the field held before the call.
            tireg2.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            // Walks Monday's block of 12 entries, 54 to 65. The n = n + p inside the body plus the
            // loop's n++ give a stride of p + 1, so SCHEDULE[n] is a switching time and SCHEDULE[n
            // + p] is its value. With p = 1, for example, the pairs are (54,55), (56,57) …
            // (64,65), six in all.
            for (n = 54; n < 54 + 12; n++)
            {
                // A value with bit 0x8000 set marks the pair as unused. No point is added and
                // oldteplota is left alone, so the previous level simply continues through that
                // slot.
                if((SCHEDULE[n+p] & 0x8000) == 0)
                {
                teplota = (int)SCHEDULE[n+p];
                // Times are scaled by 600000000 onto the graph's time axis. The closing point at
                // 86400000000 equals 144 × 600000000, so a time of 144 lands on the right edge; a
                // time of 36, for example, gives 21600000000, a quarter of the way across.
                tireg2.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                oldcas = (int)SCHEDULE[n]; 
                // Remembered so that the closing point of this day and the opening point of the
                // next day repeat this value.
                oldteplota = (int)SCHEDULE[n+p];
                }
                // Steps over the value entry; together with the loop's n++ this moves n to the
                // next pair's time entry.
                n = n + p;
            }
            // The closing point holds the last enabled value out to the end of the day span;
            // without it the step line would stop at the last switching time.
            tireg2.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            // Step style keeps each value flat until the next point, so a level stays in force
            // until the next switching time instead of sloping toward it.
            tireg2.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            tireg2.ShowMeasuredValues = false;
            tireg2.Name = "Mo";

            // Pondeli - cas
            timeGraphControlMonday.ShowMouseInfoBox = true;
            timeGraphControlMonday.GraphImplementation.Legend.IsEnabled = false;
            // These three calls run only after every point is in the buffer, so they see the
            // finished line; the same sequence closes each day's block in both drawing methods.
            timeGraphControlMonday.GraphImplementation.RecountAxes();
            timeGraphControlMonday.GraphImplementation.Redraw();
            timeGraphControlMonday.GraphImplementation.ShowAllData();
            #endregion

            #region Utery
            // Utery
            GraphLine tireg3 = timeGraphControlTuesday.GraphImplementation.LinesBuffer.AddLine();
            // Tuesday repeats Monday's steps; its opening value is whatever Monday's last enabled
            // pair left in oldteplota.
            tireg3.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            // Tuesday's block is entries 66 to 77, with the same p + 1 stride.
            for (n = 66; n < 66 + 12; n++)
            {
                // Disabled pairs are skipped here the same way, leaving the previous level in
                // force.
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    teplota = (int)SCHEDULE[n + p];
                    tireg3.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    oldcas = (int)SCHEDULE[n];
                    oldteplota = (int)SCHEDULE[n + p];
                }
                n = n + p;
            }
            // Tuesday's last level stays in oldteplota and becomes Wednesday's opening value.
            tireg3.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            tireg3.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            tireg3.ShowMeasuredValues = false;
            tireg3.Name = "Tu";

            // Utery - cas
            timeGraphControlTuesday.ShowMouseInfoBox = true;
            timeGraphControlTuesday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlTuesday.GraphImplementation.RecountAxes();
            timeGraphControlTuesday.GraphImplementation.Redraw();
            timeGraphControlTuesday.GraphImplementation.ShowAllData();
            #endregion

            #region Streda
            // Streda
            GraphLine tireg4 = timeGraphControlWednesday.GraphImplementation.LinesBuffer.AddLine();
            // Wednesday opens at the level Tuesday ended on.
            tireg4.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            // Wednesday's block is entries 78 to 89.
            for (n = 78; n < 78 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    teplota = (int)SCHEDULE[n + p];
                    tireg4.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    oldcas = (int)SCHEDULE[n];
                    oldteplota = (int)SCHEDULE[n + p];
                }
                n = n + p;
            }
            // Holds Wednesday's last enabled level to the right edge.
            tireg4.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            tireg4.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            tireg4.ShowMeasuredValues = false;
            tireg4.Name = "We";

            // Streda - cas
            timeGraphControlWednesday.ShowMouseInfoBox = true;
            timeGraphControlWednesday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlWednesday.GraphImplementation.RecountAxes();
            timeGraphControlWednesday.GraphImplementation.Redraw();
            timeGraphControlWednesday.GraphImplementation.ShowAllData();
            #endregion

            #region Ctvrtek
            // Ctvrtek
            GraphLine tireg5 = timeGraphControlThursday.GraphImplementation.LinesBuffer.AddLine();
            // Thursday opens at the level Wednesday ended on.
            tireg5.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            // Thursday's block is entries 90 to 101.
            for (n = 90; n < 90 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    teplota = (int)SCHEDULE[n + p];
                    tireg5.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    oldcas = (int)SCHEDULE[n];
                    oldteplota = (int)SCHEDULE[n + p];
                }
                n = n + p;
            }
            // Holds Thursday's last enabled level to the right edge.
            tireg5.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            tireg5.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            tireg5.ShowMeasuredValues = false;
            tireg5.Name = "Th";
           
            // Ctvrtek - cas
            timeGraphControlThursday.ShowMouseInfoBox = true;
            timeGraphControlThursday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlThursday.GraphImplementation.RecountAxes();
            timeGraphControlThursday.GraphImplementation.Redraw();
            timeGraphControlThursday.GraphImplementation.ShowAllData();
            #endregion

            #region Patek
            // Patek
            GraphLine tireg6 = timeGraphControlFriday.GraphImplementation.LinesBuffer.AddLine();
            // Friday opens at the level Thursday ended on.
            tireg6.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            // Friday's block is entries 102 to 113.
            for (n = 102; n < 102 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    teplota = (int)SCHEDULE[n + p];
                    tireg6.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    oldcas = (int)SCHEDULE[n];
                    oldteplota = (int)SCHEDULE[n + p];
                }
                n = n + p;
            }
            // Holds Friday's last enabled level to the right edge.
            tireg6.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            tireg6.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            tireg6.ShowMeasuredValues = false;
            tireg6.Name = "Fr";

            // Patek - cas
            timeGraphControlFriday.ShowMouseInfoBox = true;
            timeGraphControlFriday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlFriday.GraphImplementation.RecountAxes();
            timeGraphControlFriday.GraphImplementation.Redraw();
            timeGraphControlFriday.GraphImplementation.ShowAllData();
            #endregion

            #region Sobota
            GraphLine tireg7 = timeGraphControlSaturday.GraphImplementation.LinesBuffer.AddLine();
            // Saturday opens at the level Friday ended on.
            tireg7.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            // Saturday's block is entries 114 to 125.
            for (n = 114; n < 114 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    teplota = (int)SCHEDULE[n + p];
                    tireg7.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    oldcas = (int)SCHEDULE[n];
                    oldteplota = (int)SCHEDULE[n + p];
                }
                n = n + p;
            }
            // Holds Saturday's last enabled level to the right edge.
            tireg7.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            tireg7.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            tireg7.ShowMeasuredValues = false;
            tireg7.Name = "Sa";

            // Sobota - cas
            timeGraphControlSaturday.ShowMouseInfoBox = true;
            timeGraphControlSaturday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlSaturday.GraphImplementation.RecountAxes();
            timeGraphControlSaturday.GraphImplementation.Redraw();
            timeGraphControlSaturday.GraphImplementation.ShowAllData();
            #endregion

            #region Nedele
            // Nedele
            GraphLine tireg8 = timeGraphControlSunday.GraphImplementation.LinesBuffer.AddLine();
            // Sunday opens at the level Saturday ended on.
            tireg8.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            // Sunday's block is entries 126 to 137, the last entries of the program and the last
            // ones the Save handler writes.
            for (n = 126; n < 126 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    teplota = (int)SCHEDULE[n + p];
                    tireg8.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    oldcas = (int)SCHEDULE[n];
                    oldteplota = (int)SCHEDULE[n + p];
                }
                n = n + p;
            }
            // Sunday's closing level is left in oldteplota, so a later call to either drawing
            // method starts Monday from it.
            tireg8.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            tireg8.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            tireg8.ShowMeasuredValues = false;
            tireg8.Name = "Su";
         
            // Nedele - cas
            timeGraphControlSunday.ShowMouseInfoBox = true;
            timeGraphControlSunday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlSunday.GraphImplementation.RecountAxes();
            timeGraphControlSunday.GraphImplementation.Redraw();
            timeGraphControlSunday.GraphImplementation.ShowAllData();
            #endregion
        }
     





        // HeatingCooling
        private void namalujdografuHeatingCooling()
        {
            #region Pondeli
            // Pondeli
            GraphLine Heat2 = timeGraphControlMonday.GraphImplementation.LinesBuffer.AddLine();
            // Heating and cooling get separate lines on the same day control, both fed from the
            // same schedule pairs.
            GraphLine Cool2 = timeGraphControlMonday.GraphImplementation.LinesBuffer.AddLine();
            // Both lines open at time 0 with oldteplota and oldchlazeni, which hold the levels
            // last drawn before this point. oldteplota is shared with namalujdografuAnalog, so
            // whichever method ran last sets Monday's opening heating level.
            Heat2.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            Cool2.DataBuffer.AddValue(new GraphValue(0, oldchlazeni));

            // Uses the same stride as the analog method: time at n and period code at n + p, for
            // Monday's entries 54 to 65.
            for (n = 54; n < 54 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    // Here the value is read as a period code, not a temperature: 0, 1 and 2 each
                    // select one pair of heating and cooling setpoints.
                    int perioda = (int)SCHEDULE[n + p];
                    
                    // The three tests are separate but exclusive, so at most one assignment runs.
                    // For any other code none runs, and teplota and chlazeni keep the values from
                    // the previous enabled pair or earlier use of these fields, so that setpoint
                    // is drawn again.
                    if(perioda == 0)
                    {
                    teplota = daycomfortheatingtemp;
                    chlazeni = daycomfortcoolingtemp;
                    }
                    
                    if(perioda == 1)
                    {
                    teplota = nightprecomfortheatingtemp;
                    chlazeni = nightprecomfortcoolingtemp;
                    }
                    
                    if (perioda == 2)
                    {
                    teplota = depressioneconomyheatingtemp;
                    chlazeni = depressioneconomycoolingtemp;
                    }
                    
                    // Both lines get a point at the same scaled time, so heating and cooling
                    // switch together. For example, time 36 becomes 21600000000 on both.
                    Heat2.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    Cool2.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, chlazeni));

                    oldcas = (int)SCHEDULE[n];
                    // Carries the chosen setpoints to the closing points and to Tuesday's opening
                    // points.
                    oldteplota = teplota;
                    oldchlazeni = chlazeni;
                }
                n = n + p;
            }
            
            // The closing points at 86400000000 hold each line's last setpoint to the end of the
            // day.
            Heat2.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            Heat2.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Heat2.ShowMeasuredValues = false;
            Heat2.Name = "Heat";
            // Heating is drawn red and cooling blue on the same control; every day uses these
            // colors.
            Heat2.Color = Color.Red;

            Cool2.DataBuffer.AddValue(new GraphValue(86400000000, oldchlazeni));
            Cool2.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Cool2.ShowMeasuredValues = false;
            Cool2.Name = "Cool";
            Cool2.Color = Color.Blue;

            // Pondeli - cas
            timeGraphControlMonday.ShowMouseInfoBox = true;
            timeGraphControlMonday.GraphImplementation.Legend.IsEnabled = false;
            // Runs after both lines are complete, so both are covered by the recount and the
            // redraw.
            timeGraphControlMonday.GraphImplementation.RecountAxes();
            timeGraphControlMonday.GraphImplementation.Redraw();
            timeGraphControlMonday.GraphImplementation.ShowAllData();

            #endregion

            #region Utery
            // Utery
            GraphLine Heat3 = timeGraphControlTuesday.GraphImplementation.LinesBuffer.AddLine();
            GraphLine Cool3 = timeGraphControlTuesday.GraphImplementation.LinesBuffer.AddLine();
             // Tuesday opens both lines at the setpoints Monday ended on.
             Heat3.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            Cool3.DataBuffer.AddValue(new GraphValue(0, oldchlazeni));

            // Tuesday's block is entries 66 to 77.
            for (n = 66; n < 66 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    // The code is mapped to setpoints by the same three tests as on Monday.
                    int perioda = (int)SCHEDULE[n + p];
                    
                    if(perioda == 0)
                    {
                    teplota = daycomfortheatingtemp;
                    chlazeni = daycomfortcoolingtemp;
                    }
                    
                    if(perioda == 1)
                    {
                    teplota = nightprecomfortheatingtemp;
                    chlazeni = nightprecomfortcoolingtemp;
                    }
                    
                    if (perioda == 2)
                    {
                    teplota = depressioneconomyheatingtemp;
                    chlazeni = depressioneconomycoolingtemp;
                    }
                    
                    Heat3.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    Cool3.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, chlazeni));

                    oldcas = (int)SCHEDULE[n];
                    oldteplota = teplota;
                    oldchlazeni = chlazeni;
                }
                n = n + p;
            }
            // Closes Tuesday's heating line at its last setpoint.
            Heat3.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            Heat3.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Heat3.ShowMeasuredValues = false;
            Heat3.Name = "Heat";
            Heat3.Color = Color.Red;

            Cool3.DataBuffer.AddValue(new GraphValue(86400000000, oldchlazeni));
            Cool3.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Cool3.ShowMeasuredValues = false;
            Cool3.Name = "Cool";
            Cool3.Color = Color.Blue;

            // Utery - cas
            timeGraphControlTuesday.ShowMouseInfoBox = true;
            timeGraphControlTuesday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlTuesday.GraphImplementation.RecountAxes();
            timeGraphControlTuesday.GraphImplementation.Redraw();
            timeGraphControlTuesday.GraphImplementation.ShowAllData();
            #endregion

            #region Streda
            // Streda
             GraphLine Heat4 = timeGraphControlWednesday.GraphImplementation.LinesBuffer.AddLine();
            GraphLine Cool4 = timeGraphControlWednesday.GraphImplementation.LinesBuffer.AddLine();
             // Wednesday opens both lines at the setpoints Tuesday ended on.
             Heat4.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            Cool4.DataBuffer.AddValue(new GraphValue(0, oldchlazeni));

            // Wednesday's block is entries 78 to 89.
            for (n = 78; n < 78 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    int perioda = (int)SCHEDULE[n + p];
                    
                    if(perioda == 0)
                    {
                    teplota = daycomfortheatingtemp;
                    chlazeni = daycomfortcoolingtemp;
                    }
                    
                    if(perioda == 1)
                    {
                    teplota = nightprecomfortheatingtemp;
                    chlazeni = nightprecomfortcoolingtemp;
                    }
                    
                    if (perioda == 2)
                    {
                    teplota = depressioneconomyheatingtemp;
                    chlazeni = depressioneconomycoolingtemp;
                    }
                    
                    Heat4.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    Cool4.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, chlazeni));

                    oldcas = (int)SCHEDULE[n];
                    oldteplota = teplota;
                    oldchlazeni = chlazeni;
                }
                n = n + p;
            }
            // Closes Wednesday's heating line at its last setpoint.
            Heat4.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            Heat4.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Heat4.ShowMeasuredValues = false;
            Heat4.Name = "Heat";
            Heat4.Color = Color.Red;

            Cool4.DataBuffer.AddValue(new GraphValue(86400000000, oldchlazeni));
            Cool4.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Cool4.ShowMeasuredValues = false;
            Cool4.Name = "Cool";
            Cool4.Color = Color.Blue;
            
            // Streda - cas
            timeGraphControlWednesday.ShowMouseInfoBox = true;
            timeGraphControlWednesday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlWednesday.GraphImplementation.RecountAxes();
            timeGraphControlWednesday.GraphImplementation.Redraw();
            timeGraphControlWednesday.GraphImplementation.ShowAllData();

            #endregion

            #region Ctvrtek
            // Ctvrtek
             GraphLine Heat5 = timeGraphControlThursday.GraphImplementation.LinesBuffer.AddLine();
            GraphLine Cool5 = timeGraphControlThursday.GraphImplementation.LinesBuffer.AddLine();
            // Thursday opens both lines at the setpoints Wednesday ended on.
            Heat5.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            Cool5.DataBuffer.AddValue(new GraphValue(0, oldchlazeni));

            // Thursday's block is entries 90 to 101.
            for (n = 90; n < 90 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    int perioda = (int)SCHEDULE[n + p];
                    
                    if(perioda == 0)
                    {
                    teplota = daycomfortheatingtemp;
                    chlazeni = daycomfortcoolingtemp;
                    }
                    
                    if(perioda == 1)
                    {
                    teplota = nightprecomfortheatingtemp;
                    chlazeni = nightprecomfortcoolingtemp;
                    }
                    
                    if (perioda == 2)
                    {
                    teplota = depressioneconomyheatingtemp;
                    chlazeni = depressioneconomycoolingtemp;
                    }
                    
                    Heat5.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    Cool5.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, chlazeni));

                    oldcas = (int)SCHEDULE[n];
                    oldteplota = teplota;
                    oldchlazeni = chlazeni;
                }
                n = n + p;
            }
            // Closes Thursday's heating line at its last setpoint.
            Heat5.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            Heat5.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Heat5.ShowMeasuredValues = false;
            Heat5.Name = "Heat";
            Heat5.Color = Color.Red;

            Cool5.DataBuffer.AddValue(new GraphValue(86400000000, oldchlazeni));
            Cool5.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Cool5.ShowMeasuredValues = false;
            Cool5.Name = "Cool";
            Cool5.Color = Color.Blue;

            // Ctvrtek - cas
            timeGraphControlThursday.ShowMouseInfoBox = true;
            timeGraphControlThursday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlThursday.GraphImplementation.RecountAxes();
            timeGraphControlThursday.GraphImplementation.Redraw();
            timeGraphControlThursday.GraphImplementation.ShowAllData();
            #endregion

            #region Patek
            // Patek
             GraphLine Heat6 = timeGraphControlFriday.GraphImplementation.LinesBuffer.AddLine();
            GraphLine Cool6 = timeGraphControlFriday.GraphImplementation.LinesBuffer.AddLine();
             // Friday opens both lines at the setpoints Thursday ended on.
             Heat6.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            Cool6.DataBuffer.AddValue(new GraphValue(0, oldchlazeni));

            // Friday's block is entries 102 to 113.
            for (n = 102; n < 102 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    int perioda = (int)SCHEDULE[n + p];
                    
                    if(perioda == 0)
                    {
                    teplota = daycomfortheatingtemp;
                    chlazeni = daycomfortcoolingtemp;
                    }
                    
                    if(perioda == 1)
                    {
                    teplota = nightprecomfortheatingtemp;
                    chlazeni = nightprecomfortcoolingtemp;
                    }
                    
                    if (perioda == 2)
                    {
                    teplota = depressioneconomyheatingtemp;
                    chlazeni = depressioneconomycoolingtemp;
                    }
                    
                    Heat6.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    Cool6.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, chlazeni));

                    oldcas = (int)SCHEDULE[n];
                    oldteplota = teplota;
                    oldchlazeni = chlazeni;
                }
                n = n + p;
            }
            // Closes Friday's heating line at its last setpoint.
            Heat6.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            Heat6.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Heat6.ShowMeasuredValues = false;
            Heat6.Name = "Heat";
            Heat6.Color = Color.Red;

            Cool6.DataBuffer.AddValue(new GraphValue(86400000000, oldchlazeni));
            Cool6.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Cool6.ShowMeasuredValues = false;
            Cool6.Name = "Cool";
            Cool6.Color = Color.Blue;

            // Patek - cas
            timeGraphControlFriday.ShowMouseInfoBox = true;
            timeGraphControlFriday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlFriday.GraphImplementation.RecountAxes();
            timeGraphControlFriday.GraphImplementation.Redraw();
            timeGraphControlFriday.GraphImplementation.ShowAllData();
            #endregion

            #region Sobota
             GraphLine Heat7 = timeGraphControlSaturday.GraphImplementation.LinesBuffer.AddLine();
            GraphLine Cool7 = timeGraphControlSaturday.GraphImplementation.LinesBuffer.AddLine();
             // Saturday opens both lines at the setpoints Friday ended on.
             Heat7.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            Cool7.DataBuffer.AddValue(new GraphValue(0, oldchlazeni));

            // Saturday's block is entries 114 to 125.
            for (n = 114; n < 114 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    int perioda = (int)SCHEDULE[n + p];
                    
                    if(perioda == 0)
                    {
                    teplota = daycomfortheatingtemp;
                    chlazeni = daycomfortcoolingtemp;
                    }
                    
                    if(perioda == 1)
                    {
                    teplota = nightprecomfortheatingtemp;
                    chlazeni = nightprecomfortcoolingtemp;
                    }
                    
                    if (perioda == 2)
                    {
                    teplota = depressioneconomyheatingtemp;
                    chlazeni = depressioneconomycoolingtemp;
                    }
                    
                    Heat7.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    Cool7.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, chlazeni));

                    oldcas = (int)SCHEDULE[n];
                    oldteplota = teplota;
                    oldchlazeni = chlazeni;
                }
                n = n + p;
            }
            // Closes Saturday's heating line at its last setpoint.
            Heat7.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            Heat7.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Heat7.ShowMeasuredValues = false;
            Heat7.Name = "Heat";
            Heat7.Color = Color.Red;

            Cool7.DataBuffer.AddValue(new GraphValue(86400000000, oldchlazeni));
            Cool7.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Cool7.ShowMeasuredValues = false;
            Cool7.Name = "Cool";
            Cool7.Color = Color.Blue;
            // Sobota - cas
            timeGraphControlSaturday.ShowMouseInfoBox = true;
            timeGraphControlSaturday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlSaturday.GraphImplementation.RecountAxes();
            timeGraphControlSaturday.GraphImplementation.Redraw();
            timeGraphControlSaturday.GraphImplementation.ShowAllData();
            #endregion

            #region Nedele
             GraphLine Heat8 = timeGraphControlSunday.GraphImplementation.LinesBuffer.AddLine();
            GraphLine Cool8 = timeGraphControlSunday.GraphImplementation.LinesBuffer.AddLine();
             // Sunday opens both lines at the setpoints Saturday ended on.
             Heat8.DataBuffer.AddValue(new GraphValue(0, oldteplota));
            Cool8.DataBuffer.AddValue(new GraphValue(0, oldchlazeni));

            // Sunday's block is entries 126 to 137.
            for (n = 126; n < 126 + 12; n++)
            {
                if ((SCHEDULE[n + p] & 0x8000) == 0)
                {
                    int perioda = (int)SCHEDULE[n + p];
                    
                    if(perioda == 0)
                    {
                    teplota = daycomfortheatingtemp;
                    chlazeni = daycomfortcoolingtemp;
                    }
                    
                    if(perioda == 1)
                    {
                    teplota = nightprecomfortheatingtemp;
                    chlazeni = nightprecomfortcoolingtemp;
                    }
                    
                    if (perioda == 2)
                    {
                    teplota = depressioneconomyheatingtemp;
                    chlazeni = depressioneconomycoolingtemp;
                    }
                    
                    
                    Heat8.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, teplota));
                    Cool8.DataBuffer.AddValue(new GraphValue(SCHEDULE[n] * 600000000, chlazeni));

                    oldcas = (int)SCHEDULE[n];
                    oldteplota = teplota;
                    oldchlazeni = chlazeni;
                }
                n = n + p;
            }
            // Sunday's final setpoints stay in oldteplota and oldchlazeni for the next drawing
            // call.
            Heat8.DataBuffer.AddValue(new GraphValue(86400000000, oldteplota));
            Heat8.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Heat8.ShowMeasuredValues = false;
            Heat8.Name = "Heat";
            Heat8.Color = Color.Red;

            Cool8.DataBuffer.AddValue(new GraphValue(86400000000, oldchlazeni));
            Cool8.DrawingStyle = GraphLine.GraphLineDrawingStyle.Step;
            Cool8.ShowMeasuredValues = false;
            Cool8.Name = "Cool";
            Cool8.Color = Color.Blue;

   
            // Nedele - cas
            timeGraphControlSunday.ShowMouseInfoBox = true;
            timeGraphControlSunday.GraphImplementation.Legend.IsEnabled = false;
            timeGraphControlSunday.GraphImplementation.RecountAxes();
            timeGraphControlSunday.GraphImplementation.Redraw();
            timeGraphControlSunday.GraphImplementation.ShowAllData();
            #endregion
        }
        #endregion





        #region Tlacitka

        // Tlacitko Close
        private void button11_Click(object sender, EventArgs e)
        {
            // Closes the form without calling SetValue, so nothing in SCHEDULE is written from
            // here.
            this.Close();
        }

        // Tlacitko Save
        private void button10_Click(object sender, EventArgs e)
        {
            // Showpreview runs before any write, whatever module is selected.
            Showpreview();
           
#region FC modul
            // The four module blocks test different strings, so at most one runs. For any other
            // localmodule value nothing is written and no message is shown.
            if (localmodule == "FC")
            {
                // Odeslani dat pres protokol
                for (n = 54; n < 54 + 84; n++)
                {
                    // Index 137 is the last entry of the Sunday block, so SetMaskValue runs once,
                    // just before that final entry is written.
                    if (n == 137)
                    {
                        SetMaskValue(1, 1, 2);      // Potvrzeni zapisu do na adr. 55    
                    }
                    SetValue(SCHEDULE[n], n - 1);

                    // The progress value runs from 0 to 83 across the 84 writes, one step per
                    // entry.
                    progressBar1.Value = n - 54;
                }
                                    
                // Hlaska na zavreni
                string text = "Writing complete!";
                string caption = "Writing complete!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                // The message appears only after the loop returns, and the handler waits here
                // until it is dismissed.
                result = MessageBox.Show(text, caption, buttons);

                // The progress bar is cleared only after the message is dismissed; Refresh
                // repaints the form at once so the cleared bar shows.
                this.progressBar1.Value = 0;
                this.Refresh();

            }
#endregion
      
#region FA modul - ostatni se meni
             // FA repeats the same write sequence but shifts the target.
             if (localmodule == "FA")
            {
            // Odeslani dat pres protokol
                for (n = 54; n < 54 + 84; n++)
                {
                    if (n == 137)
                    {
                        SetMaskValue(1, 1, 2);      // Potvrzeni zapisu do na adr. 55    
                    }

                    // The FA target is n + 7 - 1, so entries 54 to 137 go to 60 to 143.
                    SetValue(SCHEDULE[n], n + 7 - 1);

                    progressBar1.Value = n - 54;
                }

                // Hlaska na zavreni
                string text = "Writing complete!";
                string caption = "Writing complete!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(text, caption, buttons);

                this.progressBar1.Value = 0;
                this.Refresh();        
            } 
#endregion

#region UC modul   
             // UC writes to the same targets as FC, n - 1, with the same SetMaskValue step before
             // entry 137.
             if (localmodule == "UC")
            {
            // Odeslani dat pres protokol
                for (n = 54; n < 54 + 84; n++)
                {
                    if (n == 137)
                    {
                        SetMaskValue(1, 1, 2);      // Potvrzeni zapisu do na adr. 55    
                    }
                    SetValue(SCHEDULE[n], n - 1);

                    progressBar1.Value = n - 54;
                }
                                    
                // Hlaska na zavreni
                string text = "Writing complete!";
                string caption = "Writing complete!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(text, caption, buttons);

                this.progressBar1.Value = 0;
                this.Refresh();

            }
#endregion

#region UI modul  
             // UI repeats the sequence with a larger shift.
             if (localmodule == "UI")
            {
            // Odeslani dat pres protokol
                for (n = 54; n < 54 + 84; n++)
                {
                    if (n == 137)
                    {
                        SetMaskValue(1, 1, 2);      // Potvrzeni zapisu do na adr. 55    
                    }
                    
                    // The UI target is n - 1 + 47, so entries 54 to 137 go to 100 to 183.
                    SetValue(SCHEDULE[n], n - 1 + 47);

                    progressBar1.Value = n - 54;
                }
                                    
                // Hlaska na zavreni
                string text = "Writing complete!";
                string caption = "Writing complete!";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result;

                result = MessageBox.Show(text, caption, buttons);

                // Resets the progress bar for the next save, as the other module blocks do.
                this.progressBar1.Value = 0;
                this.Refresh();
            } 
#endregion

        }
        #endregion
    }
}
