/*
 * Turns edits on the form's checkboxes, radio buttons, combo boxes and time text boxes into
 * SetMaskValue calls, each naming a bit mask, a value inside that mask and an index. It also sorts
 * seven blocks of the SCHEDULE array. The checkbox, radio and combo handlers act only while
 * allowwrite is true. Most two-state handlers pass the mask itself when checked and zero when
 * cleared. The single-choice radio groups make a call only when a button becomes checked. The time
 * text boxes share lastvalue, so each box's Enter must run before its KeyDown or Leave for a
 * rejected entry to be put back, and accepted times are sent as tenths, so 0 to 25.5 becomes 0 to
 * 255.
 */
namespace Caldelio
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Threading;
  using System.Windows.Forms;

  public partial class FormFC013_fw_0019 : Form
  {
    /// <summary>
    /// Sorts seven 12-element blocks of SCHEDULE, starting at 54, 66, 78, 90, 102, 114 and 126.
    /// Each block is treated as six (even, odd) pairs and sorted in ascending order of the even
    /// element, with the odd element carried along. Each block is a bubble sort and entries never
    /// move between blocks. Indices up to 137 are read, so SCHEDULE must hold at least 138
    /// elements.
    /// </summary>
    private void sortprogram()
    {
      // Both k++ and the k += 1 in the body advance k, so k takes 1, 3, 5, 7 and 9. That gives
      // five passes, which is the most a bubble sort of six pairs can need.
      for (int k = 1; k < 11; k++)
      {
        // i2 also advances by two per turn, from the header plus the body, visiting 54, 56, 58, 60
        // and 62. It therefore always lands on the even element of a pair and compares it with the
        // next pair's even element at i2 + 2. The last comparison is 62 against 64, and that pair
        // ends at 65.
        for (int i2 = 54; i2 < 64; i2++)
        {
          // Strict greater-than leaves pairs with equal keys in their order, so the sort is
          // stable. Example: [54]=600, [55]=7, [56]=300, [57]=9 becomes [54]=300, [55]=9,
          // [56]=600, [57]=7.
          if (this.SCHEDULE[i2] > this.SCHEDULE[i2 + 2])
          {
            // Both halves of the following pair are saved first because the assignments below
            // overwrite them.
            long nextTime = this.SCHEDULE[i2 + 2];
            long nextValue = this.SCHEDULE[i2 + 3];

            this.SCHEDULE[i2 + 2] = this.SCHEDULE[i2];
            this.SCHEDULE[i2] = nextTime;

            // The odd element is swapped together with the even one, so each value stays attached
            // to its key.
            this.SCHEDULE[i2 + 3] = this.SCHEDULE[i2 + 1];
            this.SCHEDULE[i2 + 1] = nextValue;

          }

          i2 += 1;
        }

        k += 1;
      }


      // Same pass structure for the block 66 to 77, with five passes of five comparisons.
      for (int k = 1; k < 11; k++)
      {
        for (int i2 = 66; i2 < 76; i2++)
        {
          if (this.SCHEDULE[i2] > this.SCHEDULE[i2 + 2])
          {
            long nextTime = this.SCHEDULE[i2 + 2];
            long nextValue = this.SCHEDULE[i2 + 3];

            this.SCHEDULE[i2 + 2] = this.SCHEDULE[i2];
            this.SCHEDULE[i2] = nextTime;

            this.SCHEDULE[i2 + 3] = this.SCHEDULE[i2 + 1];
            this.SCHEDULE[i2 + 1] = nextValue;

          }

          i2 += 1;
        }

        k += 1;
      }

      // Block 78 to 89.
      for (int k = 1; k < 11; k++)
      {
        for (int i2 = 78; i2 < 88; i2++)
        {
          if (this.SCHEDULE[i2] > this.SCHEDULE[i2 + 2])
          {
            long nextTime = this.SCHEDULE[i2 + 2];
            long nextValue = this.SCHEDULE[i2 + 3];

            this.SCHEDULE[i2 + 2] = this.SCHEDULE[i2];
            this.SCHEDULE[i2] = nextTime;

            this.SCHEDULE[i2 + 3] = this.SCHEDULE[i2 + 1];
            this.SCHEDULE[i2 + 1] = nextValue;

          }

          i2 += 1;
        }

        k += 1;
      }

      // Block 90 to 101.
      for (int k = 1; k < 11; k++)
      {
        for (int i2 = 90; i2 < 100; i2++)
        {
          if (this.SCHEDULE[i2] > this.SCHEDULE[i2 + 2])
          {
            long nextTime = this.SCHEDULE[i2 + 2];
            long nextValue = this.SCHEDULE[i2 + 3];

            this.SCHEDULE[i2 + 2] = this.SCHEDULE[i2];
            this.SCHEDULE[i2] = nextTime;

            this.SCHEDULE[i2 + 3] = this.SCHEDULE[i2 + 1];
            this.SCHEDULE[i2 + 1] = nextValue;

          }

          i2 += 1;
        }

        k += 1;
      }

      // Block 102 to 113.
      for (int k = 1; k < 11; k++)
      {
        for (int i2 = 102; i2 < 112; i2++)
        {
          if (this.SCHEDULE[i2] > this.SCHEDULE[i2 + 2])
          {
            long nextTime = this.SCHEDULE[i2 + 2];
            long nextValue = this.SCHEDULE[i2 + 3];

            this.SCHEDULE[i2 + 2] = this.SCHEDULE[i2];
            this.SCHEDULE[i2] = nextTime;

            this.SCHEDULE[i2 + 3] = this.SCHEDULE[i2 + 1];
            this.SCHEDULE[i2 + 1] = nextValue;

          }

          i2 += 1;
        }

        k += 1;
      }

      // Block 114 to 125.
      for (int k = 1; k < 11; k++)
      {
        for (int i2 = 114; i2 < 124; i2++)
        {
          if (this.SCHEDULE[i2] > this.SCHEDULE[i2 + 2])
          {
            long nextTime = this.SCHEDULE[i2 + 2];
            long nextValue = this.SCHEDULE[i2 + 3];

            this.SCHEDULE[i2 + 2] = this.SCHEDULE[i2];
            this.SCHEDULE[i2] = nextTime;

            this.SCHEDULE[i2 + 3] = this.SCHEDULE[i2 + 1];
            this.SCHEDULE[i2 + 1] = nextValue;

          }

          i2 += 1;
        }

        k += 1;
      }
      // Last block, 126 to 137. Its final comparison reads SCHEDULE[134] and its swaps reach index
      // 137.
      for (int k = 1; k < 11; k++)
      {
        for (int i2 = 126; i2 < 136; i2++)
        {
          if (this.SCHEDULE[i2] > this.SCHEDULE[i2 + 2])
          {
            long nextTime = this.SCHEDULE[i2 + 2];
            long nextValue = this.SCHEDULE[i2 + 3];

            this.SCHEDULE[i2 + 2] = this.SCHEDULE[i2];
            this.SCHEDULE[i2] = nextTime;

            this.SCHEDULE[i2 + 3] = this.SCHEDULE[i2 + 1];
            this.SCHEDULE[i2 + 1] = nextValue;

          }

          i2 += 1;
        }

        k += 1;
      }
    }

    /// <summary>
    /// Presence-mode allow flags go to index 45 as single bits: Comfort 1, Precomfort 2, Economy 4,
    /// Auto 8 and Party 16. While allowwrite is false the change makes no call at all, so setting
    /// the checkbox from code in that state writes nothing.
    /// </summary>
    private void Chb_PresenceMode_Allowed_Comfort_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Comfort.Checked)
        {
          // Checked passes a value equal to the mask, and cleared passes zero. In both cases the
          // mask is the single bit 1.
          this.SetMaskValue(1L, 1L, 45);
        }
        else
        {
          this.SetMaskValue(1L, 0L, 45);
        }
      }
    }

    private void Chb_PresenceMode_Allowed_Precomfort_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Precomfort.Checked)
        {
          this.SetMaskValue(2L, 2L, 45);
        }
        else
        {
          this.SetMaskValue(2L, 0L, 45);
        }
      }
    }

    private void Chb_PresenceMode_Allowed_Economy_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Economy.Checked)
        {
          this.SetMaskValue(4L, 4L, 45);
        }
        else
        {
          this.SetMaskValue(4L, 0L, 45);
        }
      }
    }

    /// <summary>
    /// Day uses the same mask 1 at index 45 as Comfort, Night the same 2 as Precomfort, and
    /// Depression the same 4 as Economy. Each of these checkbox pairs therefore acts on one shared
    /// bit.
    /// </summary>
    private void Chb_PresenceMode_Allowed_Day_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Day.Checked)
        {
          this.SetMaskValue(1L, 1L, 45);
        }
        else
        {
          this.SetMaskValue(1L, 0L, 45);
        }
      }
    }

    private void Chb_PresenceMode_Allowed_Night_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Night.Checked)
        {
          this.SetMaskValue(2L, 2L, 45);
        }
        else
        {
          this.SetMaskValue(2L, 0L, 45);
        }
      }
    }

    private void Chb_PresenceMode_Allowed_Depression_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Depression.Checked)
        {
          this.SetMaskValue(4L, 4L, 45);
        }
        else
        {
          this.SetMaskValue(4L, 0L, 45);
        }
      }
    }

    private void Chb_PresenceMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Auto.Checked)
        {
          this.SetMaskValue(8L, 8L, 45);
        }
        else
        {
          this.SetMaskValue(8L, 0L, 45);
        }
      }
    }

    private void Chb_PresenceMode_Allowed_Party_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_PresenceMode_Allowed_Party.Checked)
        {
          this.SetMaskValue(16L, 16L, 45);
        }
        else
        {
          this.SetMaskValue(16L, 0L, 45);
        }
      }
    }

    /// <summary>
    /// Handles only the button that becomes checked. The unchecked event of the previous button
    /// does nothing, so one selection makes one call. The value is 0x8000 plus the bit the Comfort
    /// allow flag uses, here 0x8001, sent to index 22.
    /// </summary>
    private void Rb_PresenceMode_SET_Comfort_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Comfort.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8001L, 22);
      }
    }

    private void Rb_PresenceMode_SET_Precomfort_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Precomfort.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8002L, 22);
      }
    }

    private void Rb_PresenceMode_SET_Economy_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Economy.Checked)
      {
        this.SetMaskValue(0xfffffL, 0x8004L, 22);
      }
    }

    /// <summary>
    /// Day, Night and Depression send the same values as Comfort, Precomfort and Economy: 0x8001,
    /// 0x8002 and 0x8004.
    /// </summary>
    private void Rb_PresenceMode_SET_Day_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Day.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8001L, 22);
      }
    }

    private void Rb_PresenceMode_SET_Night_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Night.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8002L, 22);
      }
    }

    private void Rb_PresenceMode_SET_Depression_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Depression.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8004L, 22);
      }
    }

    private void Rb_PresenceMode_SET_Auto_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Auto.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8008L, 22);
      }
    }

    /// <summary>
    /// Party sends 0x8000 plus 0x10, matching its allow bit 16 at index 45.
    /// </summary>
    private void Rb_PresenceMode_SET_Party_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_PresenceMode_SET_Party.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8010L, 22);
      }
    }

    /// <summary>
    /// Edit-mode flags share index 44: TempCorrection 1, DayTemp 2, NightTemp 4 and DepressTemp 8.
    /// The cooling day, night and depress flags are 0x10, 0x20 and 0x40. Time is 0x80, PresenceMode
    /// 0x100, FanMode 0x200 and TimeProgram 0x400.
    /// </summary>
    private void Chb_EditModes_TempCorrection_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_TempCorrection.Checked)
        {
          this.SetMaskValue(1L, 1L, 44);
        }
        else
        {
          this.SetMaskValue(1L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_DayTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_DayTemp.Checked)
        {
          this.SetMaskValue(2L, 2L, 44);
        }
        else
        {
          this.SetMaskValue(2L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_NightTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_NightTemp.Checked)
        {
          this.SetMaskValue(4L, 4L, 44);
        }
        else
        {
          this.SetMaskValue(4L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_DepressTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_DepressTemp.Checked)
        {
          this.SetMaskValue(8L, 8L, 44);
        }
        else
        {
          this.SetMaskValue(8L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_CoolingDayTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_CoolingDayTemp.Checked)
        {
          this.SetMaskValue(0x10L, 0x10L, 44);
        }
        else
        {
          this.SetMaskValue(0x10L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_CoolingNightTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_CoolingNightTemp.Checked)
        {
          this.SetMaskValue(0x20L, 0x20L, 44);
        }
        else
        {
          this.SetMaskValue(0x20L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_CoolingDepressTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_CoolingDepressTemp.Checked)
        {
          this.SetMaskValue(0x40L, 0x40L, 44);
        }
        else
        {
          this.SetMaskValue(0x40L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_Time_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_Time.Checked)
        {
          this.SetMaskValue(0x80L, 0x80L, 44);
        }
        else
        {
          this.SetMaskValue(0x80L, 0L, 44);
        }
      }
    }

    /// <summary>
    /// TimeProgram uses 0x400, higher than the PresenceMode 0x100 and FanMode 0x200 handlers that
    /// follow it, so the bit does not follow the order of the handlers.
    /// </summary>
    private void Chb_EditModes_TimeProgram_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_TimeProgram.Checked)
        {
          this.SetMaskValue(0x400L, 0x400L, 44);
        }
        else
        {
          this.SetMaskValue(0x400L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_PresenceMode_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_PresenceMode.Checked)
        {
          this.SetMaskValue(0x100L, 0x100L, 44);
        }
        else
        {
          this.SetMaskValue(0x100L, 0L, 44);
        }
      }
    }

    private void Chb_EditModes_FanMode_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_EditModes_FanMode.Checked)
        {
          this.SetMaskValue(0x200L, 0x200L, 44);
        }
        else
        {
          this.SetMaskValue(0x200L, 0L, 44);
        }
      }
    }

    /// <summary>
    /// Fan-mode allow flags at index 46 are Auto 1, Off 2, Man1 4, Man2 8 and Man3 0x10.
    /// </summary>
    private void Chb_FanMode_Allowed_Auto_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_FanMode_Allowed_Auto.Checked)
        {
          this.SetMaskValue(1L, 1L, 46);
        }
        else
        {
          this.SetMaskValue(1L, 0L, 46);
        }
      }
    }

    private void Chb_FanMode_Allowed_Off_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_FanMode_Allowed_Off.Checked)
        {
          this.SetMaskValue(2L, 2L, 46);
        }
        else
        {
          this.SetMaskValue(2L, 0L, 46);
        }
      }
    }

    private void Chb_FanMode_Allowed_Man1_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_FanMode_Allowed_Man1.Checked)
        {
          this.SetMaskValue(4L, 4L, 46);
        }
        else
        {
          this.SetMaskValue(4L, 0L, 46);
        }
      }
    }

    private void Chb_FanMode_Allowed_Man2_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_FanMode_Allowed_Man2.Checked)
        {
          this.SetMaskValue(8L, 8L, 46);
        }
        else
        {
          this.SetMaskValue(8L, 0L, 46);
        }
      }
    }

    private void Chb_FanMode_Allowed_Man3_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_FanMode_Allowed_Man3.Checked)
        {
          this.SetMaskValue(0x10L, 0x10L, 46);
        }
        else
        {
          this.SetMaskValue(0x10L, 0L, 46);
        }
      }
    }

    /// <summary>
    /// Fan-mode selection at index 23 follows the presence pattern: 0x8000 plus that mode's allow
    /// bit. Auto sends 0x8001 and Man3 sends 0x8010, with mask 0xffff.
    /// </summary>
    private void Rb_FanMode_Set_Auto_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_FanMode_Set_Auto.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8001L, 23);
      }
    }

    private void Rb_FanMode_Set_Off_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_FanMode_Set_Off.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8002L, 23);
      }
    }

    private void Rb_FanMode_Set_Man1_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_FanMode_Set_Man1.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8004L, 23);
      }
    }

    private void Rb_FanMode_Set_Man2_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_FanMode_Set_Man2.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8008L, 23);
      }
    }

    private void Rb_FanMode_Set_Man3_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_FanMode_Set_Man3.Checked)
      {
        this.SetMaskValue(0xffffL, 0x8010L, 23);
      }
    }

    /// <summary>
    /// Parity and stop bits share index 4 but use separate masks, 0x11 and 2, so neither combo box
    /// passes a value for the other's bits. Parity maps None to 0, Even to 1 (bit 0) and Odd to
    /// 0x10 (bit 4). Text matching none of the three makes no call.
    /// </summary>
    private void Cb_SerialPortSettings_Parity_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Cb_SerialPortSettings_Parity.Text == "None")
        {
          this.SetMaskValue(0x11L, 0L, 4);
        }

        if (this.Cb_SerialPortSettings_Parity.Text == "Even")
        {
          this.SetMaskValue(0x11L, 1L, 4);
        }

        if (this.Cb_SerialPortSettings_Parity.Text == "Odd")
        {
          this.SetMaskValue(0x11L, 0x10L, 4);
        }
      }
    }

    /// <summary>
    /// One passes 0 and Two passes 2 for the single bit 2. Any other text makes no call.
    /// </summary>
    private void Cb_SerialPortSettings_StopBits_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Cb_SerialPortSettings_StopBits.Text == "One")
        {
          this.SetMaskValue(2L, 0L, 4);
        }

        if (this.Cb_SerialPortSettings_StopBits.Text == "Two")
        {
          this.SetMaskValue(2L, 2L, 4);
        }
      }
    }

    /// <summary>
    /// Polarity is inverted here: checked passes 0 for bit 1 and unchecked passes 1. The group
    /// boxes follow, so groupBox9 is enabled only in the checked state and groupBox10 only in the
    /// other.
    /// </summary>
    private void Rb_ControllerSettings_PresenceMode_Hotel_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_PresenceMode_Hotel.Checked)
        {
          this.SetMaskValue(1L, 0L, 0x19);
          this.groupBox9.Enabled = true;
          this.groupBox10.Enabled = false;
        }
        else
        {
          this.SetMaskValue(1L, 1L, 0x19);
          this.groupBox10.Enabled = true;
          this.groupBox9.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Further settings bits at index 0x19 are TempCorr Absolute 2, StopFanWhenHeating 4,
    /// StopFanWhenCooling 8, ValveExercise 0x40 and ValvePolarity NO 0x80. Each handler passes its
    /// bit when checked and zero otherwise.
    /// </summary>
    private void Rb_ControllerSettings_TempCorr_Absolute_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_TempCorr_Absolute.Checked)
        {
          this.SetMaskValue(2L, 2L, 0x19);
        }
        else
        {
          this.SetMaskValue(2L, 0L, 0x19);
        }
      }
    }

    private void Rb_ControllerSettings_StopFanWhenHeating_Enable_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_StopFanWhenHeating_Enable.Checked)
        {
          this.SetMaskValue(4L, 4L, 0x19);
        }
        else
        {
          this.SetMaskValue(4L, 0L, 0x19);
        }
      }
    }

    private void Rb_ControllerSettings_StopFanWhenCooling_Enable_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_StopFanWhenCooling_Enable.Checked)
        {
          this.SetMaskValue(8L, 8L, 0x19);
        }
        else
        {
          this.SetMaskValue(8L, 0L, 0x19);
        }
      }
    }

    private void Rb_ControllerSettings_ValveExercise_On_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_ValveExercise_On.Checked)
        {
          this.SetMaskValue(0x40L, 0x40L, 0x19);
        }
        else
        {
          this.SetMaskValue(0x40L, 0L, 0x19);
        }
      }
    }

    private void Rb_ControllerSettings_ValvePolarity_NO_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_ValvePolarity_NO.Checked)
        {
          this.SetMaskValue(0x80L, 0x80L, 0x19);
        }
        else
        {
          this.SetMaskValue(0x80L, 0L, 0x19);
        }
      }
    }

    /// <summary>
    /// Index 0x1c holds AutoResetFan 1, Slave 2, DI2 alarm 4, ResetTempCorrection 8 and
    /// RegulationType OnOff 0x10.
    /// </summary>
    private void Rb_ControllerSettings_AutoResetFan_Enable_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_AutoResetFan_Enable.Checked)
        {
          this.SetMaskValue(1L, 1L, 0x1c);
        }
        else
        {
          this.SetMaskValue(1L, 0L, 0x1c);
        }
      }
    }

    private void Rb_ControllerSettings_Slave_Enable_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_Slave_Enable.Checked)
        {
          // Mask 0xff02 with value 2 sets bit 2 and also passes zeros for bits 8 to 15, while the
          // slave-count box is set to "0" and disabled. Unchecking passes only bit 2 and
          // re-enables the box without restoring a count.
          this.SetMaskValue(0xff02L, 2L, 0x1c);
          this.Tb_ControllerSettings_NumberOfSlave.Text = "0";
          this.Tb_ControllerSettings_NumberOfSlave.Enabled = false;
        }
        else
        {
          this.SetMaskValue(2L, 0L, 0x1c);
          this.Tb_ControllerSettings_NumberOfSlave.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Display flags at index 40 are Temp 1, OutTemp 2 and Time 4.
    /// </summary>
    private void Chb_ControllerSettings_ShowMode_Temp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_ControllerSettings_ShowMode_Temp.Checked)
        {
          this.SetMaskValue(1L, 1L, 40);
        }
        else
        {
          this.SetMaskValue(1L, 0L, 40);
        }
      }
    }

    private void Chb_ControllerSettings_ShowMode_OutTemp_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_ControllerSettings_ShowMode_OutTemp.Checked)
        {
          this.SetMaskValue(2L, 2L, 40);
        }
        else
        {
          this.SetMaskValue(2L, 0L, 40);
        }
      }
    }

    private void Chb_ControllerSettings_ShowMode_Time_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Chb_ControllerSettings_ShowMode_Time.Checked)
        {
          this.SetMaskValue(4L, 4L, 40);
        }
        else
        {
          this.SetMaskValue(4L, 0L, 40);
        }
      }
    }

    private void Rb_ControllerSettings_DI2AlarmFunction_Enable_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_DI2AlarmFunction_Enable.Checked)
        {
          this.SetMaskValue(4L, 4L, 0x1c);
        }
        else
        {
          this.SetMaskValue(4L, 0L, 0x1c);
        }
      }
    }

    private void Rb_ControllerSettings_ResetTempCorrection_Enable_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_ResetTempCorrection_Enable.Checked)
        {
          this.SetMaskValue(8L, 8L, 0x1c);
        }
        else
        {
          this.SetMaskValue(8L, 0L, 0x1c);
        }
      }
    }

    private void Rb_ControllerSettings_RegulationType_OnOff_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite)
      {
        if (this.Rb_ControllerSettings_RegulationType_OnOff.Checked)
        {
          this.SetMaskValue(0x10L, 0x10L, 0x1c);
        }
        else
        {
          this.SetMaskValue(0x10L, 0L, 0x1c);
        }
      }
    }

    /// <summary>
    /// Quick-edit mode is a whole-byte value at index 42 with mask 0xff: None 0, Presence 1 and Fan
    /// 2. Only the button that becomes checked sends it.
    /// </summary>
    private void Rb_ControllerSettings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_None.Checked)
      {
        this.SetMaskValue(0xffL, 0L, 42);
      }
    }

    private void Rb_ControllerSettings_QuickEditMode_Presence_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_Presence.Checked)
      {
        this.SetMaskValue(0xffL, 1L, 42);
      }
    }

    private void Rb_ControllerSettings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e)
    {
      if (this.allowwrite && this.Rb_ControllerSettings_QuickEditMode_Fan.Checked)
      {
        this.SetMaskValue(0xffL, 2L, 42);
      }
    }

    /// <summary>
    /// lastvalue is shared by all the time boxes and each Enter overwrites it. A rejected entry is
    /// therefore restored to the text this box had on gaining focus, or to its last accepted value.
    /// </summary>
    private void Tb_ControllerSettings_ShowTime_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
    }

    /// <summary>
    /// Commits only on Return; other keys pass through without effect. No allowwrite test is made
    /// here, so an accepted value is always passed on.
    /// </summary>
    private void Tb_ControllerSettings_ShowTime_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0)
          {
            // The lock on this form is held from here to Monitor.Exit, covering the conversion,
            // the call and the lastvalue update.
            Monitor.Enter(this);
            // Scales to tenths: 2.5 becomes 25 and 25.5 becomes 255, the largest value the 0xff
            // mask holds. Convert.ToInt64 rounds halves to even, so 1.25 gives 12.5 and then 12.
            var num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
            this.SetMaskValue(0xffL, (long)num, 41);
            // lastvalue tracks each accepted entry, so a later rejection goes back to it.
            this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
            Monitor.Exit(this);
          }
          else
          {
            // An out-of-range number shows the message, puts back lastvalue and makes no call.
            string text = "Only number (0 -> 25.5)";
            string title = "Show time";
            var buttons = MessageBoxButtons.OK;
            var dialogResult = MessageBox.Show(text, title, buttons);
            this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
          }
        }
      }
      catch (Exception)
      {
        // A parse failure takes the same path as an out-of-range value.
        string text = "Only number (0 -> 25.5)";
        string title = "Show time";
        var buttons = MessageBoxButtons.OK;
        var dialogResult = MessageBox.Show(text, title, buttons);
        this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Repeats the KeyDown validation without the key test, so leaving the box either commits or
    /// reverts the text. Pressing Return and then leaving makes the same call twice.
    /// </summary>
    private void Tb_ControllerSettings_ShowTime_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) >= 0.0)
        {
          Monitor.Enter(this);
          // Same scaling as KeyDown: 0.3 becomes 3 and 25.5 becomes 255.
          var num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_ShowTime.Text) * 10.0);
          this.SetMaskValue(0xffL, (long)num, 41);
          this.lastvalue = this.Tb_ControllerSettings_ShowTime.Text;
          Monitor.Exit(this);
        }
        else
        {
          string text = "Only number (0 -> 25.5)";
          string title = "Show time";
          var buttons = MessageBoxButtons.OK;
          var dialogResult = MessageBox.Show(text, title, buttons);
          this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        string text = "Only number (0 -> 25.5)";
        string title = "Show time";
        var buttons = MessageBoxButtons.OK;
        var dialogResult = MessageBox.Show(text, title, buttons);
        this.Tb_ControllerSettings_ShowTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Stores this box's text in lastvalue so its KeyDown and Leave can restore it.
    /// </summary>
    private void Tb_ControllerSettings_LongPushTime_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
    }

    private void Tb_ControllerSettings_LongPushTime_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
          {
            Monitor.Enter(this);
            // Tenths again: 0.8 gives 8, held in the low byte.
            var num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
            // Mask 0xff covers only the low byte. The super long push time uses the high byte,
            // mask 0xff00, of the same index 43.
            this.SetMaskValue(0xffL, (long)num, 43);
            this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
            Monitor.Exit(this);
          }
          else
          {
            string text = "Only number (0 -> 25,5)";
            string title = "Long push time";
            var buttons = MessageBoxButtons.OK;
            var dialogResult = MessageBox.Show(text, title, buttons);
            this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
          }
        }
      }
      catch (Exception)
      {
        string text = "Only number (0 -> 25,5)";
        string title = "Long push time";
        var buttons = MessageBoxButtons.OK;
        var dialogResult = MessageBox.Show(text, title, buttons);
        this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Same checks as the KeyDown handler, run on focus loss, sending tenths to the low byte of
    /// index 43.
    /// </summary>
    private void Tb_ControllerSettings_LongPushTime_Leave(object sender, EventArgs e)
    {
      try
      {
        if (Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) >= 0.0)
        {
          Monitor.Enter(this);
          var num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_LongPushTime.Text) * 10.0);
          this.SetMaskValue(0xffL, (long)num, 43);
          this.lastvalue = this.Tb_ControllerSettings_LongPushTime.Text;
          Monitor.Exit(this);
        }
        else
        {
          string text = "Only number (0 -> 25,5)";
          string title = "Long push time";
          var buttons = MessageBoxButtons.OK;
          var dialogResult = MessageBox.Show(text, title, buttons);
          this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
        }
      }
      catch (Exception)
      {
        string text = "Only number (0 -> 25,5)";
        string title = "Long push time";
        var buttons = MessageBoxButtons.OK;
        var dialogResult = MessageBox.Show(text, title, buttons);
        this.Tb_ControllerSettings_LongPushTime.Text = this.lastvalue;
      }
    }

    /// <summary>
    /// Super long push time shares lastvalue with the other time boxes and shares index 43 with the
    /// long push time.
    /// </summary>
    private void Tb_ControllerSettings_SuperLongPushTime_Enter(object sender, EventArgs e)
    {
      this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
    }

    private void Tb_ControllerSettings_SuperLongPushTime_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode == Keys.Return)
        {
          // Same inclusive 0 to 25.5 range as the other time boxes, checked before any shifting.
          if (Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) <= 25.5 & Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) >= 0.0)
          {
            Monitor.Enter(this);
            var num = (ushort)Convert.ToInt64(Convert.ToDouble(this.Tb_ControllerSettings_SuperLongPushTime.Text) * 10.0);
            // Shifted into the high byte to match mask 0xff00: 1.5 gives 15, then 15 << 8 = 3840
            // (0x0F00). The maximum 255 becomes 65280, which still fits the ushort.
            num = (ushort)((int)(num) << 8);
            this.SetMaskValue(0xff00L, (long)num, 43);
            this.lastvalue = this.Tb_ControllerSettings_SuperLongPushTime.Text;
            Monitor.Exit(this);
          }
          else
          {
            string text = "Only number (0 -> 25,5)";
            string title = "Super long push time";
            var buttons = MessageBoxButtons.OK;
            var dialogResult = MessageBox.Show(text, title, buttons);
            this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
          }
        }
      }
      catch (Exception)
      {
        // A failed parse restores the text saved by Enter or by the last accepted entry.
        string text = "Only number (0 -> 25,5)";
        string title = "Super long push time";
        var buttons = MessageBoxButtons.OK;
        var dialogResult = MessageBox.Show(text, title, buttons);
        this.Tb_ControllerSettings_SuperLongPushTime.Text = this.lastvalue;
      }
    }
  }
}
