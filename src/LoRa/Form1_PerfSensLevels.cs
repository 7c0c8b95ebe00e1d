/*
 * Keeps eight per-data-rate sensitivity start-power controls (DR0 to DR7) on a half-unit grid,
 * steps them all together, saves parameters and checks them against the matching criteria and
 * stop-power fields, then lays out the certification panels from the window size. Two shared flags
 * in Module1 gate the work: gAtest_flag nonzero disables nearly all of it, and gOpeningDutInfoFlag
 * nonzero makes the value-changed handlers skip snapping and saving. change_sens_pow_start raises
 * gOpeningDutInfoFlag while it rewrites the controls, so handler calls made during its own writes
 * skip the snap-and-save step and do not re-enter it. The step buttons and start handlers all
 * finish by snapping and saving; the criteria handlers only save and check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft;

using System.Drawing.Imaging;
using DataTable = System.Data.DataTable;
using DataSet = System.Data.DataSet;
using System.Data;
using OpenTK;
using Word = Microsoft.Office.Interop.Word;
using OpenTK.Graphics.OpenGL;

namespace LoRa
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Snaps all eight start values, DR7 first, down to DR0, and does nothing while gAtest_flag
		/// is nonzero. pre_state records whether gOpeningDutInfoFlag was already raised so the flag
		/// can be put back to the caller's value rather than always cleared.
		/// </summary>
		void change_sens_pow_start()
		{
			if (Module1.gAtest_flag == 0) {
			
				int pre_state = 0;
				if (Module1.gOpeningDutInfoFlag == 1) {
					pre_state = 1;
				}
				try
				{
					// Raised for the duration of the rewrites so that any start handler run by
					// these assignments skips its own snap-and-save branch, though it still runs
					// its range check.
					Module1.gOpeningDutInfoFlag = 1;
				
					decimal tmp_col;
					int tmp_int;
				
					// Doubling and casting to int truncates toward zero, and tmp_int * 5 / 10d
					// halves it again, leaving a multiple of 0.5. Example: 12.3 gives 24.6, then
					// 24, then 12.0; -95.7 gives -191.4, then -191, then -95.5. Negative values
					// therefore move up toward zero, positive values down.
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR7.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					// Assigning a value outside the control's Minimum or Maximum makes
					// NumericUpDown throw. The catch below swallows any exception and ends the
					// method at that point.
					NUM_PERF_SENS_POW_START_DR7.Value = tmp_col;
				
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR6.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					NUM_PERF_SENS_POW_START_DR6.Value = tmp_col;
				
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR5.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					NUM_PERF_SENS_POW_START_DR5.Value = tmp_col;
				
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR4.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					NUM_PERF_SENS_POW_START_DR4.Value = tmp_col;
				
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR3.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					NUM_PERF_SENS_POW_START_DR3.Value = tmp_col;
				
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR2.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					NUM_PERF_SENS_POW_START_DR2.Value = tmp_col;
				
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR1.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					NUM_PERF_SENS_POW_START_DR1.Value = tmp_col;
				
					tmp_int = ((int)(NUM_PERF_SENS_POW_START_DR0.Value * 2));
					tmp_col = (decimal)(tmp_int * 5 / 10d);
					NUM_PERF_SENS_POW_START_DR0.Value = tmp_col;
				
				
					// Restored before change_sens_pow_stop runs, so that call sees the flag as the
					// caller left it, not the forced 1.
					if (pre_state == 1) {
						Module1.gOpeningDutInfoFlag = 1;
				
					} else {
						Module1.gOpeningDutInfoFlag = 0;
				
					}
				
				
				
					change_sens_pow_stop();
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Adds 1 to every start value, but only when gOpeningDutInfoFlag is clear. After the eight
		/// controls are stepped, they are snapped, the parameters are saved and all ranges are
		/// re-checked, once each.
		/// </summary>
		private void BT_INC_PER_START_POW_Click(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0) {
			

				decimal maximum = NUM_PERF_SENS_POW_START_DR0.Maximum;
				// A control already at its Maximum is left untouched. Math.Min clamps a step that
				// would overshoot. Example: with Maximum -80 and value -80.5, -79.5 is cut back to
				// -80.
				if (NUM_PERF_SENS_POW_START_DR0.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR0.Value = Math.Min(NUM_PERF_SENS_POW_START_DR0.Value + 1, maximum);
				}
				maximum = NUM_PERF_SENS_POW_START_DR1.Maximum;
				if (NUM_PERF_SENS_POW_START_DR1.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR1.Value = Math.Min(NUM_PERF_SENS_POW_START_DR1.Value + 1, maximum);
				}
				maximum = NUM_PERF_SENS_POW_START_DR2.Maximum;
				if (NUM_PERF_SENS_POW_START_DR2.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR2.Value = Math.Min(NUM_PERF_SENS_POW_START_DR2.Value + 1, maximum);
				}
				maximum = NUM_PERF_SENS_POW_START_DR3.Maximum;
				if (NUM_PERF_SENS_POW_START_DR3.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR3.Value = Math.Min(NUM_PERF_SENS_POW_START_DR3.Value + 1, maximum);
				}
				maximum = NUM_PERF_SENS_POW_START_DR4.Maximum;
				if (NUM_PERF_SENS_POW_START_DR4.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR4.Value = Math.Min(NUM_PERF_SENS_POW_START_DR4.Value + 1, maximum);
				}
				maximum = NUM_PERF_SENS_POW_START_DR5.Maximum;
				if (NUM_PERF_SENS_POW_START_DR5.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR5.Value = Math.Min(NUM_PERF_SENS_POW_START_DR5.Value + 1, maximum);
				}
				maximum = NUM_PERF_SENS_POW_START_DR6.Maximum;
				if (NUM_PERF_SENS_POW_START_DR6.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR6.Value = Math.Min(NUM_PERF_SENS_POW_START_DR6.Value + 1, maximum);
				}
				maximum = NUM_PERF_SENS_POW_START_DR7.Maximum;
				if (NUM_PERF_SENS_POW_START_DR7.Value < maximum) {
					NUM_PERF_SENS_POW_START_DR7.Value = Math.Min(NUM_PERF_SENS_POW_START_DR7.Value + 1, maximum);
				}
				// Runs after all eight assignments, so the snap sees the new values and the save
				// and full range check reflect the finished step.
				change_sens_pow_start();
				save_prv_perf_params();
				check_invalid_sens_cri_range_all();
			}
		}
		/// <summary>
		/// Mirror of the increase button: subtracts 1 from each start value, stopping at its
		/// Minimum, then snaps, saves and re-checks every range.
		/// </summary>
		private void BT_DEC_PER_START_POW_Click(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0) {
			
			
				decimal minimum = NUM_PERF_SENS_POW_START_DR0.Minimum;
				// Math.Max clamps a step below Minimum. Example: with Minimum -140 and value
				// -139.5, -140.5 becomes -140. A control already at Minimum is skipped.
				if (NUM_PERF_SENS_POW_START_DR0.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR0.Value = Math.Max(NUM_PERF_SENS_POW_START_DR0.Value - 1, minimum);
				}
				minimum = NUM_PERF_SENS_POW_START_DR1.Minimum;
				if (NUM_PERF_SENS_POW_START_DR1.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR1.Value = Math.Max(NUM_PERF_SENS_POW_START_DR1.Value - 1, minimum);
				}
				minimum = NUM_PERF_SENS_POW_START_DR2.Minimum;
				if (NUM_PERF_SENS_POW_START_DR2.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR2.Value = Math.Max(NUM_PERF_SENS_POW_START_DR2.Value - 1, minimum);
				}
				minimum = NUM_PERF_SENS_POW_START_DR3.Minimum;
				if (NUM_PERF_SENS_POW_START_DR3.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR3.Value = Math.Max(NUM_PERF_SENS_POW_START_DR3.Value - 1, minimum);
				}
				minimum = NUM_PERF_SENS_POW_START_DR4.Minimum;
				if (NUM_PERF_SENS_POW_START_DR4.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR4.Value = Math.Max(NUM_PERF_SENS_POW_START_DR4.Value - 1, minimum);
				}
				minimum = NUM_PERF_SENS_POW_START_DR5.Minimum;
				if (NUM_PERF_SENS_POW_START_DR5.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR5.Value = Math.Max(NUM_PERF_SENS_POW_START_DR5.Value - 1, minimum);
				}
				minimum = NUM_PERF_SENS_POW_START_DR6.Minimum;
				if (NUM_PERF_SENS_POW_START_DR6.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR6.Value = Math.Max(NUM_PERF_SENS_POW_START_DR6.Value - 1, minimum);
				}
				minimum = NUM_PERF_SENS_POW_START_DR7.Minimum;
				if (NUM_PERF_SENS_POW_START_DR7.Value > minimum) {
					NUM_PERF_SENS_POW_START_DR7.Value = Math.Max(NUM_PERF_SENS_POW_START_DR7.Value - 1, minimum);
				}
				change_sens_pow_start();
				save_prv_perf_params();
				check_invalid_sens_cri_range_all();
			}
		}
		/// <summary>
		/// Each start handler re-snaps all eight controls and saves only when no test runs and
		/// gOpeningDutInfoFlag is clear. The range check for its own data rate runs whenever
		/// gAtest_flag is 0, even during change_sens_pow_start's rewrites.
		/// </summary>
		private void NUM_PERF_SENS_POW_START_DR0_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				// Passes this rate's criteria control, start control and stop-power text box
				// together. DR0 here, and each later handler passes its own DR set.
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR0, NUM_PERF_SENS_POW_START_DR0, TB_NUM_PERF_STOP_POW_DR0);
			}
		}
		private void NUM_PERF_SENS_POW_START_DR1_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR1, NUM_PERF_SENS_POW_START_DR1, TB_NUM_PERF_STOP_POW_DR1);
			}
		}
		private void NUM_PERF_SENS_POW_START_DR2_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR2, NUM_PERF_SENS_POW_START_DR2, TB_NUM_PERF_STOP_POW_DR2);
			}
		}
		private void NUM_PERF_SENS_POW_START_DR3_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR3, NUM_PERF_SENS_POW_START_DR3, TB_NUM_PERF_STOP_POW_DR3);
			}
		}
		private void NUM_PERF_SENS_POW_START_DR4_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR4, NUM_PERF_SENS_POW_START_DR4, TB_NUM_PERF_STOP_POW_DR4);
			}
		}
		private void NUM_PERF_SENS_POW_START_DR5_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR5, NUM_PERF_SENS_POW_START_DR5, TB_NUM_PERF_STOP_POW_DR5);
			}
		}
		private void NUM_PERF_SENS_POW_START_DR6_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR6, NUM_PERF_SENS_POW_START_DR6, TB_NUM_PERF_STOP_POW_DR6);
			}
		}
		private void NUM_PERF_SENS_POW_START_DR7_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0 && Module1.gOpeningDutInfoFlag == 0) {

				change_sens_pow_start();
				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR7, NUM_PERF_SENS_POW_START_DR7, TB_NUM_PERF_STOP_POW_DR7);
			}
		}
		/// <summary>
		/// Criteria handlers save but never snap, since the snapping in this file applies only to
		/// the start controls. The range check uses the same triple as the start handler for this
		/// data rate.
		/// </summary>
		private void NUM_PERF_SENS_POW_CRITERIA_DR0_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR0, NUM_PERF_SENS_POW_START_DR0, TB_NUM_PERF_STOP_POW_DR0);
			}
		}
		private void NUM_PERF_SENS_POW_CRITERIA_DR1_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR1, NUM_PERF_SENS_POW_START_DR1, TB_NUM_PERF_STOP_POW_DR1);
			}
		}
		private void NUM_PERF_SENS_POW_CRITERIA_DR2_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR2, NUM_PERF_SENS_POW_START_DR2, TB_NUM_PERF_STOP_POW_DR2);
			}
		}
		private void NUM_PERF_SENS_POW_CRITERIA_DR3_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR3, NUM_PERF_SENS_POW_START_DR3, TB_NUM_PERF_STOP_POW_DR3);
			}
		}
		private void NUM_PERF_SENS_POW_CRITERIA_DR4_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR4, NUM_PERF_SENS_POW_START_DR4, TB_NUM_PERF_STOP_POW_DR4);
			}
		}
		private void NUM_PERF_SENS_POW_CRITERIA_DR5_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR5, NUM_PERF_SENS_POW_START_DR5, TB_NUM_PERF_STOP_POW_DR5);
			}
		}
		private void NUM_PERF_SENS_POW_CRITERIA_DR6_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR6, NUM_PERF_SENS_POW_START_DR6, TB_NUM_PERF_STOP_POW_DR6);
			}
		}
		private void NUM_PERF_SENS_POW_CRITERIA_DR7_ValueChanged(object sender, System.EventArgs e)
		{
			if (Module1.gOpeningDutInfoFlag == 0 && Module1.gAtest_flag == 0) {

				save_prv_perf_params();
				
			}
			if (Module1.gAtest_flag == 0) {
				Module1.check_invalid_sens_cri_range(NUM_PERF_SENS_POW_CRITERIA_DR7, NUM_PERF_SENS_POW_START_DR7, TB_NUM_PERF_STOP_POW_DR7);
			}
		}
		/// <summary>
		/// Reconfigures the test items for the newly chosen error-check method, then refreshes the
		/// info window, in that order, so the window shows the new setup. Runs even while
		/// gAtest_flag is set.
		/// </summary>
		private void CK_ERR_CHK_METHOD_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			perf_setup_test_item_ato_class_n_mode();
			update_perf_info_window();
		}
		/// <summary>
		/// Does nothing while gAtest_flag is nonzero. Hides all six panels first so at most the
		/// port configuration panel, plus the performance configuration panel, end up visible.
		/// </summary>
		private void BT_DUT_PORT_OPEN_2_Click(object sender, System.EventArgs e)
		{
			if (Module1.gAtest_flag == 0) {
				
				PN_CONFIG.Visible = false;
				PN_CREATING_DUT.Visible = false;
				PN_REPORT_LIST_BOX.Visible = false;
				PN_DUT_CMD.Visible = false;
				PN_RWC5020A_CONTROL.Visible = false;
				PN_PERF_TEST_CONFIG.Visible = false;
				
				// On any tab other than TAB_LORA_CERTI, the channel list is refreshed before the
				// performance configuration panel is shown alongside the port panel. On that tab
				// only the port panel appears.
				if (TAB_MAIN_MENU.SelectedTab != TAB_LORA_CERTI) {
					update_only_ch_list();
					PN_PERF_TEST_CONFIG.Visible = true;
					
				}
				
				PN_DUT_PORT_CFG.Visible = true;
			}
		}

		/// <summary>
		/// Derives sizes and positions from the form height and TAB_CERTI_SUB's size. Example with
		/// TAB_CERTI_SUB at 600 by 500: group boxes become 565 wide at Y 353 (500 - 176 + 29),
		/// trees 565 by 281, and the side panels 262 high.
		/// </summary>
		private void set_cert_tabs_size_and_pos()
		{
			// Both heights follow the form height, so calling this after a resize keeps the region
			// panel and its shadow one pixel apart.
			PN_CERTI_REGION_SHAOW.Size = new Size(PN_CERTI_REGION_SHAOW.Size.Width, this.Height - 202);
			PN_CERTI_REGION.Size = new Size(PN_CERTI_REGION.Size.Width, this.Height - 203);
			GRB_EU_CERTI_PARAMS.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, GRB_EU_CERTI_PARAMS.Size.Height);
			GRB_US_CERTI_PARAMS.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, GRB_US_CERTI_PARAMS.Size.Height);
			GRB_AS_CERTI_PARAMS.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, GRB_AS_CERTI_PARAMS.Size.Height);
			GRB_KR_CERTI_PARAMS.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, GRB_KR_CERTI_PARAMS.Size.Height);
			GRB_AL_CERTI_PARAMS.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, GRB_AL_CERTI_PARAMS.Size.Height);
			GRB_SKT_CERTI_PARAMS.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, GRB_SKT_CERTI_PARAMS.Size.Height);
			// Only Y changes; each group box keeps its X. The offset -176 + 29 nets to 147 pixels
			// above the sub-tab's bottom edge.
			GRB_EU_CERTI_PARAMS.Location = new Point(GRB_EU_CERTI_PARAMS.Location.X, TAB_CERTI_SUB.Size.Height - 176 + 29);
			GRB_US_CERTI_PARAMS.Location = new Point(GRB_US_CERTI_PARAMS.Location.X, TAB_CERTI_SUB.Size.Height - 176 + 29);
			GRB_AS_CERTI_PARAMS.Location = new Point(GRB_AS_CERTI_PARAMS.Location.X, TAB_CERTI_SUB.Size.Height - 176 + 29);
			GRB_KR_CERTI_PARAMS.Location = new Point(GRB_KR_CERTI_PARAMS.Location.X, TAB_CERTI_SUB.Size.Height - 176 + 29);
			GRB_IN_CERTI_PARAMS.Location = new Point(GRB_IN_CERTI_PARAMS.Location.X, TAB_CERTI_SUB.Size.Height - 176 + 29);
			GRB_AL_CERTI_PARAMS.Location = new Point(GRB_AL_CERTI_PARAMS.Location.X, TAB_CERTI_SUB.Size.Height - 176 + 29);
			GRB_SKT_CERTI_PARAMS.Location = new Point(GRB_SKT_CERTI_PARAMS.Location.X, TAB_CERTI_SUB.Size.Height - 176 + 29);
			TREE_CERTI_EU_TC.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			TREE_CERTI_US_TC.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			TREE_CERTI_AS_TC.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			TREE_CERTI_KR_TC.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			TREE_CERTI_IN_TC.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			TREE_CERTI_TT_TC.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			TREE_CERTI_AL_TC.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			TREE_CERTI_SKT.Size = new Size(TAB_CERTI_SUB.Size.Width - 35, TAB_CERTI_SUB.Size.Height - 219);
			// Must follow the tree resizing above, because each panel height is read from the
			// tree's new height less 19.
			panel50.Size = new Size(panel50.Size.Width, TREE_CERTI_EU_TC.Size.Height - 19);
			panel54.Size = new Size(panel54.Size.Width, TREE_CERTI_US_TC.Size.Height - 19);
			panel65.Size = new Size(panel65.Size.Width, TREE_CERTI_AS_TC.Size.Height - 19);
			panel78.Size = new Size(panel78.Size.Width, TREE_CERTI_KR_TC.Size.Height - 19);
			panel66.Size = new Size(panel66.Size.Width, TREE_CERTI_SKT.Size.Height - 19);
			panel19.Size = new Size(panel19.Size.Width, TREE_CERTI_TT_TC.Size.Height - 19);
			panel75.Size = new Size(panel75.Size.Width, TREE_CERTI_AL_TC.Size.Height - 19);
		}
	}
}
