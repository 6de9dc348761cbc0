/*
 * Turns edits on the form's digital-I/O and settings controls into device writes. Each combo,
 * check box and radio handler returns at once while allowwrite is false. Otherwise it maps the
 * control's text or checked state to a mask and value pair and passes them to SetMaskValue with a
 * target argument, or builds whole words for SetValue. The five relay handlers share longvalue2,
 * longvalue3 and longvalue4 under a lock on the form, and each rebuilds all three words from every
 * relay control, so the result does not depend on which control fired. The two text boxes save
 * their text on Enter in lastvalue and restore it when a typed value fails parsing or the range
 * test.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using ESG.RcWare.SCADA.Runtime.Shared;
using ESG.RcWare.SCADA.Runtime.Drivers;

namespace Caldelio {
	public partial class FormUIxxx_fw_0207 : Form {


		/// <summary>
		/// The DI2 latch uses two targets. Bit 512 under the literal 6 enables it, and bit 2 of
		/// latchstate picks the level.
		/// </summary>
		private void Cb_Digital_LatchStateDI2Enabled_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				// Disabled clears only the enable bit and leaves the latchstate bit alone, so the
				// last Log level survives a disable and re-enable. Text that matches none of the
				// three options writes nothing.
				if (Cb_Digital_LatchStateDI2Enabled.Text == "Disabled") {
					SetMaskValue((long)512, (long)0, 6);
				}
				if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(1)") {
					SetMaskValue((long)512, (long)512, 6);
					// Log(1) sets bit 1 (value 2) of latchstate and Log(0) below clears it. The
					// mask 2 here and the mask 0x0300 in the relay handlers cover different bits
					// of latchstate.
					SetMaskValue((long)2, (long)2, latchstate);
				}
				if (Cb_Digital_LatchStateDI2Enabled.Text == "Log(0)") {
					SetMaskValue((long)512, (long)512, 6);
					SetMaskValue((long)2, (long)0, latchstate);
				}
			}
		}

		/// <summary>
		/// The push latch is one enable bit, 1024, under the same literal 6 as the DI2 bit 512, so
		/// the two latches sit on neighbouring bits. Only Disabled and Log(1) are matched; any
		/// other text leaves the bit unchanged.
		/// </summary>
		private void Cb_Digital_LatchStatePUSHEnabled_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Disabled") {
					SetMaskValue((long)1024, (long)0, 6);
				}
				if (Cb_Digital_LatchStatePUSHEnabled.Text == "Log(1)") {
					SetMaskValue((long)1024, (long)1024, 6);
				}
			}
		}

		/// <summary>
		/// Rebuilds the three relay words from all four relay combos plus the wait time, and this
		/// body is the same in every relay handler and in the wait-time handler. longvalue2 bits
		/// 0x0100 and 0x0200 mark that DO1 or DO2 has an offline action. longvalue3 holds the
		/// offline on/off level in bits 0 and 1 and the wait time in bits 8 to 15. longvalue4 marks
		/// a start action in bits 0 and 1 and holds its level in bits 8 and 9. A change to any step
		/// here has to be made in all five copies.
		/// </summary>
		private void Cb_Digital_DO1_OfflineAction_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				// The lock on the form guards longvalue2, longvalue3 and longvalue4, which all
				// five relay handlers read and rewrite. Monitor.Exit sits after a catch that takes
				// every exception, so the lock is released on both the success and the failure
				// path.
				Monitor.Enter((object)this);
				try {
					// Clears bits 8 to 15 and then puts the wait time there; for text "5", 5 << 8
					// = 1280 (0x0500). Text that is not an integer throws at the conversion,
					// before any SetValue or SetMaskValue call, and control goes to the catch.
					longvalue3 = longvalue3 & ~0xFF00L;
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					// None clears only the offline flag. The level bit in longvalue3 keeps its
					// earlier value and is still sent by SetValue below.
					if (Cb_Digital_DO1_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 0;
					}
					// Relay On and Relay Off both set the flag and differ only in bit 0 of
					// longvalue3: 1 for on, 0 for off.
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 1;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 0;
					}
					// DO2 repeats the DO1 pattern one bit higher, with flag 0x0200 in longvalue2
					// and level bit 0x0002 in longvalue3.
					if (Cb_Digital_DO2_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 2;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 0;
					}
					// Start actions live in longvalue4. Bit 0 marks that DO1 has one and bit 8
					// (256) carries its level. As in the offline case, None clears only the flag
					// and leaves bit 8 as it was.
					if (Cb_Digital_DO1_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 256;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 0;
					}
					// The DO2 start action uses bit 1 as its flag and bit 9 (512) as its level.
					if (Cb_Digital_DO2_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 512;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 0;
					}
					// Worked example with all fields starting at 0: wait 5, DO1 offline Relay On,
					// DO2 offline None, DO1 start Relay Off, DO2 start None. This gives longvalue3
					// = 0x0501, longvalue4 = 0x0001, and latchstate gets mask 0x0300 with value
					// 0x0100. Only the two offline flags of longvalue2 are sent, through mask
					// 0x0300.
					SetValue(longvalue3, relaystate);
					SetValue(longvalue4, relaystart);
					SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
				} catch (Exception) {
					// Any exception in the block, including a failed parse of the wait time, shows
					// this same box. On a failed parse, all three writes are skipped.
					string message = "Only numbers";
					string caption = "Only numbers";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
				}
				Monitor.Exit((object)this);
			}
		}

		/// <summary>
		/// Same rebuild as the DO1 offline handler. Firing from the DO1 start combo changes nothing
		/// in how the words are built.
		/// </summary>
		private void Cb_Digital_DO1_StartAction_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				Monitor.Enter((object)this);
				try {
					longvalue3 = longvalue3 & ~0xFF00L;
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					// The offline choices are re-read here even though only the start combo
					// changed, because the whole longvalue3 word goes to relaystate below.
					if (Cb_Digital_DO1_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 1;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 2;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 256;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 512;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 0;
					}
					// Writes all three words even when only the DO1 start choice changed, so the
					// other relay's settings and the wait time are also sent from the form's
					// current choices.
					SetValue(longvalue3, relaystate);
					SetValue(longvalue4, relaystart);
					SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
				} catch (Exception) {
					string message = "Only numbers";
					string caption = "Only numbers";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
				}
				Monitor.Exit((object)this);
			}
		}

		/// <summary>
		/// Same rebuild again. The DO2 offline choice reaches longvalue2 bit 9 and longvalue3 bit 1
		/// through the same steps as in the other copies.
		/// </summary>
		private void Cb_Digital_DO2_OfflineAction_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				Monitor.Enter((object)this);
				try {
					longvalue3 = longvalue3 & ~0xFF00L;
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					// The DO1 offline flag is rebuilt here too, so switching DO2 alone still
					// resends DO1's flag under the shared mask 0x0300.
					if (Cb_Digital_DO1_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 1;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 2;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 256;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 512;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 0;
					}
					SetValue(longvalue3, relaystate);
					SetValue(longvalue4, relaystart);
					SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
				} catch (Exception) {
					string message = "Only numbers";
					string caption = "Only numbers";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
				}
				Monitor.Exit((object)this);
			}
		}

		/// <summary>
		/// Same rebuild, entered from the DO2 start combo. The DO2 start choice lands in longvalue4
		/// bits 1 and 9.
		/// </summary>
		private void Cb_Digital_DO2_StartAction_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				Monitor.Enter((object)this);
				try {
					longvalue3 = longvalue3 & ~0xFF00L;
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					// Both offline choices are recomputed first, so longvalue2 & 0x0300 below
					// always reflects both relays together.
					if (Cb_Digital_DO1_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 1;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 2;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 256;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 512;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 0;
					}
					SetValue(longvalue3, relaystate);
					SetValue(longvalue4, relaystart);
					SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
				} catch (Exception) {
					string message = "Only numbers";
					string caption = "Only numbers";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
				}
				Monitor.Exit((object)this);
			}
		}

		/// <summary>
		/// The wait-time combo runs the same rebuild, because the wait shares longvalue3 with the
		/// offline levels and SetValue sends the whole word. A wait of 255 gives 0xFF00, the top of
		/// the cleared field.
		/// </summary>
		private void Cb_Digital_WaitTime_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				Monitor.Enter((object)this);
				try {
					longvalue3 = longvalue3 & ~0xFF00L;
					// Non-numeric wait text, such as an empty combo, makes Convert.ToInt64 throw.
					// The field was already cleared in memory on the line before, and it stays
					// cleared until the next successful rebuild.
					longvalue3 = longvalue3 | (Convert.ToInt64(Cb_Digital_WaitTime.Text) << 8);
					if (Cb_Digital_DO1_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 1;
					}
					if (Cb_Digital_DO1_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0100L;
						longvalue2 = longvalue2 | 256;
						longvalue3 = longvalue3 & ~0x0001L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "None") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 0;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay On") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 2;
					}
					if (Cb_Digital_DO2_OfflineAction.Text == "Relay Off") {
						longvalue2 = longvalue2 & ~0x0200L;
						longvalue2 = longvalue2 | 512;
						longvalue3 = longvalue3 & ~0x0002L;
						longvalue3 = longvalue3 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 256;
					}
					if (Cb_Digital_DO1_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0001L;
						longvalue4 = longvalue4 | 1;
						longvalue4 = longvalue4 & ~0x0100L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "None") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 0;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay On") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 512;
					}
					if (Cb_Digital_DO2_StartAction.Text == "Relay Off") {
						longvalue4 = longvalue4 & ~0x0002L;
						longvalue4 = longvalue4 | 2;
						longvalue4 = longvalue4 & ~0x0200L;
						longvalue4 = longvalue4 | 0;
					}
					SetValue(longvalue3, relaystate);
					SetValue(longvalue4, relaystart);
					SetMaskValue(0x0300, longvalue2 & 0x0300, latchstate);
				} catch (Exception) {
					string message = "Only numbers";
					string caption = "Only numbers";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
				}
				Monitor.Exit((object)this);
			}
		}

		/// <summary>
		/// Each show-mode check box owns one bit of showmode: checked sets the bit, unchecked
		/// clears it. Temperature takes bit 0 (1) and Humidity bit 1 (2), with the values doubling
		/// from there.
		/// </summary>
		private void Chb_Settings_ShowMode_Temperature_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Temperature.Checked) {
					SetMaskValue((long)1, (long)1, showmode);
				} else {
					SetMaskValue((long)1, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Humidity_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Humidity.Checked) {
					SetMaskValue((long)2, (long)2, showmode);
				} else {
					SetMaskValue((long)2, (long)0, showmode);
				}
			}
		}

		/// <summary>
		/// Time is bit 2 (4). DayTemp, NightTemp, OutsideTemp and DHWTemp that follow take bits 3
		/// to 6.
		/// </summary>
		private void Chb_Settings_ShowMode_Time_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Time.Checked) {
					SetMaskValue((long)4, (long)4, showmode);
				} else {
					SetMaskValue((long)4, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_DayTemp_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_DayTemp.Checked) {
					SetMaskValue((long)8, (long)8, showmode);
				} else {
					SetMaskValue((long)8, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_NightTemp_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_NightTemp.Checked) {
					SetMaskValue((long)16, (long)16, showmode);
				} else {
					SetMaskValue((long)16, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_OutsideTemp_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_OutsideTemp.Checked) {
					SetMaskValue((long)32, (long)32, showmode);
				} else {
					SetMaskValue((long)32, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_DHWTemp_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_DHWTemp.Checked) {
					SetMaskValue((long)64, (long)64, showmode);
				} else {
					SetMaskValue((long)64, (long)0, showmode);
				}
			}
		}

		/// <summary>
		/// HeatingCurve is bit 7 (128), the top of the low byte. The Remote0 to Remote4 boxes that
		/// follow take bits 8 to 12, from 256 to 4096.
		/// </summary>
		private void Chb_Settings_ShowMode_HeatingCurve_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_HeatingCurve.Checked) {
					SetMaskValue((long)128, (long)128, showmode);
				} else {
					SetMaskValue((long)128, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Remote0_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Remote0.Checked) {
					SetMaskValue((long)256, (long)256, showmode);
				} else {
					SetMaskValue((long)256, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Remote1_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Remote1.Checked) {
					SetMaskValue((long)512, (long)512, showmode);
				} else {
					SetMaskValue((long)512, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Remote2_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Remote2.Checked) {
					SetMaskValue((long)1024, (long)1024, showmode);
				} else {
					SetMaskValue((long)1024, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Remote3_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Remote3.Checked) {
					SetMaskValue((long)2048, (long)2048, showmode);
				} else {
					SetMaskValue((long)2048, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_Remote4_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_Remote4.Checked) {
					SetMaskValue((long)4096, (long)4096, showmode);
				} else {
					SetMaskValue((long)4096, (long)0, showmode);
				}
			}
		}

		/// <summary>
		/// TPO is bit 13 (8192). SetTemp below uses bit 15 (32768), and no handler here uses bit 14
		/// (16384).
		/// </summary>
		private void Chb_Settings_ShowMode_TPO_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_TPO.Checked) {
					SetMaskValue((long)8192, (long)8192, showmode);
				} else {
					SetMaskValue((long)8192, (long)0, showmode);
				}
			}
		}

		private void Chb_Settings_ShowMode_SetTemp_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Chb_Settings_ShowMode_SetTemp.Checked) {
					SetMaskValue((long)32768, (long)32768, showmode);
				} else {
					SetMaskValue((long)32768, (long)0, showmode);
				}
			}
		}

		/// <summary>
		/// The instant-edit value goes into bits 8 to 11 (mask 3840 = 0x0F00) of the target passed
		/// as the literal 22; text "3" gives 3 &lt;&lt; 8 = 768 (0x0300). The text must parse as an
		/// integer or Convert throws. The shift is done on a long before Convert.ToUInt16, which
		/// throws once the result passes 65535, that is for text 256 or more.
		/// </summary>
		private void Chb_Settings_KnobSettings_InstantEdit_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_InstantEdit.Text) << 8);
				SetMaskValue((long)3840, (long)shortvalue, 22);
			}
		}

		/// <summary>
		/// The long-edit value fills bits 12 to 15 (mask 61440 = 0xF000) of the same literal 22,
		/// beside the instant-edit nibble; text "2" gives 8192 (0x2000). Convert.ToUInt16 throws
		/// once the shifted value passes 65535, which happens from text 16 upward.
		/// </summary>
		private void Chb_Settings_KnobSettings_LongEdit_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				shortvalue = Convert.ToUInt16(Convert.ToInt64(Chb_Settings_KnobSettings_LongEdit.Text) << 12);
				SetMaskValue((long)61440, (long)shortvalue, 22);
			}
		}

		/// <summary>
		/// The quick-edit mode is a number in the high byte (mask 65280 = 0xFF00) of
		/// quckeditmodenumber, shifted left by 8: None 0, PresenceMode 1, DayNIghtMode 2, Fan 3,
		/// HeatCoolMode 4, ChangeShowMode 5, UserPatternMode 6. These handlers do not read Checked,
		/// so each one writes its number whenever its CheckedChanged event fires.
		/// </summary>
		private void Rb_Settings_QuickEditMode_None_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				SetMaskValue((long)65280, (long)0x0000, quckeditmodenumber);
			}
		}

		private void Rb_Settings_QuickEditMode_PresenceMode_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				SetMaskValue((long)65280, (long)0x0100, quckeditmodenumber);
			}
		}

		private void Rb_Settings_QuickEditMode_DayNIghtMode_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				SetMaskValue((long)65280, (long)0x0200, quckeditmodenumber);
			}
		}

		private void Rb_Settings_QuickEditMode_Fan_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				SetMaskValue((long)65280, (long)0x0300, quckeditmodenumber);
			}
		}

		private void Rb_Settings_QuickEditMode_HeatCoolMode_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				SetMaskValue((long)65280, (long)0x0400, quckeditmodenumber);
			}
		}

		private void Rb_Settings_QuickEditMode_ChangeShowMode_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				SetMaskValue((long)65280, (long)0x0500, quckeditmodenumber);
			}
		}

		/// <summary>
		/// The value passes through shortvalue, which ends as 0x0600, so the write is the same as
		/// passing the literal directly.
		/// </summary>
		private void Rb_Settings_QuickEditMode_UserPatternMode_CheckedChanged(object sender, EventArgs e) {
			if (allowwrite) {
				shortvalue = 0x0600;
				SetMaskValue((long)65280, (long)shortvalue, quckeditmodenumber);
			}
		}

		/// <summary>
		/// Parity takes the low two bits (mask 3) of serialportsettings: None 0, Even 1, Odd 2. Any
		/// other text writes nothing.
		/// </summary>
		private void Cb_Settings_SerialPort_Parity_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Cb_Settings_SerialPort_Parity.Text == "None") {
					SetMaskValue((long)3, (long)0, serialportsettings);
				}
				if (Cb_Settings_SerialPort_Parity.Text == "Even") {
					SetMaskValue((long)3, (long)1, serialportsettings);
				}
				if (Cb_Settings_SerialPort_Parity.Text == "Odd") {
					SetMaskValue((long)3, (long)2, serialportsettings);
				}
			}
		}

		/// <summary>
		/// Stop bits use bit 2 (mask 4) of serialportsettings, just above the parity bits. One
		/// clears the bit and Two sets it.
		/// </summary>
		private void Cb_Settings_SerialPort__StopBits_SelectedIndexChanged(object sender, EventArgs e) {
			if (allowwrite) {
				if (Cb_Settings_SerialPort__StopBits.Text == "One") {
					SetMaskValue((long)0x00004, (long)0, serialportsettings);
				}
				if (Cb_Settings_SerialPort__StopBits.Text == "Two") {
					SetMaskValue((long)0x00004, (long)0x00004, serialportsettings);
				}
			}
		}

		/// <summary>
		/// Saves the text on focus so the key and leave handlers can put it back after a rejected
		/// value.
		/// </summary>
		private void Tb_Settings_ShowTime_Enter(object sender, EventArgs e) {
			lastvalue = Tb_Settings_ShowTime.Text;
		}

		/// <summary>
		/// Only the Return key commits; any other key passes through with no work. The XOR is true
		/// exactly for 0 to 25 inclusive: 10 gives true ^ false and passes, -1 gives true ^ true
		/// and fails, 30 gives false ^ false and fails.
		/// </summary>
		private void Tb_Settings_ShowTime_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_ShowTime.Text)) < 0)) {
						Monitor.Enter((object)this);
						// The value is stored in tenths in the low byte (mask 0x00ff): 12.5
						// becomes 125, and the upper limit 25 becomes 250, which still fits.
						// Convert.ToInt64 rounds to the nearest whole number, so 0.04 becomes 0.
						shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
						SetMaskValue((long)0x00ff, (long)shortvalue, showtime);
						// lastvalue moves to the accepted text, so a later rejection restores this
						// value rather than the one saved on Enter.
						lastvalue = Tb_Settings_ShowTime.Text;
						Monitor.Exit((object)this);
					} else {
						string message = "Only number (0 -> 25)";
						string caption = "Only number (0 -> 25)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Settings_ShowTime.Text = lastvalue;
					}
				}
			} catch (Exception) {
				string message = "Only number (0 -> 25)";
				string caption = "Only number (0 -> 25)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Settings_ShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Leaving the box commits the same way Return does, with the same range check and tenths
		/// conversion, so tabbing away also writes. After Return, leaving writes the same value a
		/// second time.
		/// </summary>
		private void Tb_Settings_ShowTime_Leave(object sender, EventArgs e) {
			try {
				if ((Convert.ToDouble(Tb_Settings_ShowTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_ShowTime.Text)) < 0)) {
					Monitor.Enter((object)this);
					shortvalue = (ushort)Convert.ToInt64(Convert.ToDouble(Tb_Settings_ShowTime.Text) * 10);
					SetMaskValue((long)0x00ff, (long)shortvalue, showtime);
					lastvalue = Tb_Settings_ShowTime.Text;
					Monitor.Exit((object)this);
				} else {
					string message = "Only number (0 -> 25)";
					string caption = "Only number (0 -> 25)";
					MessageBoxButtons buttons = MessageBoxButtons.OK;
					DialogResult result;
					result = MessageBox.Show(message, caption, buttons);
					Tb_Settings_ShowTime.Text = lastvalue;
				}
			} catch (Exception) {
				string message = "Only number (0 -> 25)";
				string caption = "Only number (0 -> 25)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Settings_ShowTime.Text = lastvalue;
			}
		}

		/// <summary>
		/// Saves the text for restoring after a rejected edit, as the show-time box does.
		/// </summary>
		private void Tb_Settings_EditReturnTime_Enter(object sender, EventArgs e) {
			lastvalue = Tb_Settings_EditReturnTime.Text;
		}

		/// <summary>
		/// Here the XOR uses &lt;= 0 on the right, so 0 itself is rejected and the accepted range
		/// is above 0 up to 25: 0 gives true ^ true and fails, 0.5 gives true ^ false and passes.
		/// </summary>
		private void Tb_Settings_EditReturnTime_KeyDown(object sender, KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Return) {
					if ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text) <= 25) ^ ((Convert.ToDouble(Tb_Settings_EditReturnTime.Text)) <= 0)) {
						Monitor.Enter((object)this);
						// Tenths are shifted into the high byte (mask 0xff00) of editreturntime:
						// 2.5 gives 25 << 8 = 6400 (0x1900), and 25 gives 250 << 8 = 64000, inside
						// the ushort range. A value that passes the check but rounds to 0 tenths,
						// such as 0.01 or 0.04, is written as 0.
						shortvalue = (ushort)(Convert.ToInt64(Convert.ToDouble(Tb_Settings_EditReturnTime.Text) * 10) << 8);
						SetMaskValue((long)0xff00, (long)shortvalue, editreturntime);
						lastvalue = Tb_Settings_EditReturnTime.Text;
						Monitor.Exit((object)this);
					} else {
						string message = "Only number (0,01 -> 25)";
						string caption = "Only number (0,01 -> 25)";
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						DialogResult result;
						result = MessageBox.Show(message, caption, buttons);
						Tb_Settings_EditReturnTime.Text = lastvalue;
					}
				}
			} catch (Exception) {
				string message = "Only number (0,01 -> 25)";
				string caption = "Only number (0,01 -> 25)";
				MessageBoxButtons buttons = MessageBoxButtons.OK;
				DialogResult result;
				result = MessageBox.Show(message, caption, buttons);
				Tb_Settings_EditReturnTime.Text = lastvalue;
			}
		}

	} // Class
} // Namespace
