/*
 * Runs the performance-test page of the form. It keeps the per-item check boxes (eight RX1 data
 * rates, eight RX2 data rates and sixteen TX-power indexes) in step with their group headers,
 * counts how many items are selected, and switches the page between the RX1, RX2 and TX-power
 * views. Shared state lives in Module1 statics, chiefly gPerfTestReportSel (0 selects the RX1
 * view, 1 the RX2 view, 2 the TX-power view) and gPerfPerTestItemIdx. The click paths change these
 * only after save_prv_perf_params has stored the parameters of the view being left. A data-rate
 * check change first refreshes the group header, then rx1_perf_dr_click selects the graph, places
 * the chart panels, refreshes the channel-mask panels and updates the count label. While
 * Module1.gAtest_flag is nonzero, the click paths only refresh that label.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Security.Policy;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using Word = Microsoft.Office.Interop.Word;

namespace LoRa
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Stores the channel-verify frequency spinner into the Module1 global that belongs to the
		/// selected region, then rebuilds the channel list and the three MAC new-channel frequency
		/// labels.
		/// </summary>
		private void save_num_ch_verify_freq_value()
		{
			// The region checks are separate substring tests rather than an else-if chain, so a
			// region text that contains more than one of these tokens writes the same value into
			// each matching global. A text with none of them stores nothing but still runs the
			// refresh below.
			if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_8"))
			{
				Module1.gCH_VERI_FREQ_EU8 = (float)this.NUM_CH_VERI_FREQ.Value;
			}

			if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("EU_4"))
			{
				Module1.gCH_VERI_FREQ_EU4 = (float)this.NUM_CH_VERI_FREQ.Value;
			}

			if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("KR"))
			{
				Module1.gCH_VERI_FREQ_KR = (float)this.NUM_CH_VERI_FREQ.Value;
			}

			if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("IN"))
			{
				Module1.gCH_VERI_FREQ_IN = (float)this.NUM_CH_VERI_FREQ.Value;
			}

			if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
			{
				Module1.gCH_VERI_FREQ_AS = (float)this.NUM_CH_VERI_FREQ.Value;
			}

			if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("RU"))
			{
				Module1.gCH_VERI_FREQ_RU = (float)this.NUM_CH_VERI_FREQ.Value;
			}

			// The refresh runs after the store, so the channel list and labels see the new value.
			// Each MAC label is recomputed from its own index spinner, with the decimal spinner
			// value cast to int.
			update_only_ch_list();
			decimal argvalue = this.MAC_1_NEWCH_NUM_INDEX.Value;
			this.set_newch_freq_value((int)argvalue, this.LB_MAC_1_NEW_CH_FREQ);
			decimal argvalue1 = this.MAC_2_NEWCH_NUM_INDEX.Value;
			this.set_newch_freq_value((int)argvalue1, this.LB_MAC_2_NEW_CH_FREQ);
			decimal argvalue2 = this.MAC_3_NEWCH_NUM_INDEX.Value;
			this.set_newch_freq_value((int)argvalue2, this.LB_MAC_3_NEW_CH_FREQ);
		}

		private void NUM_CH_VERI_FREQ_ValueChanged(object sender, EventArgs e)
		{
			this.save_num_ch_verify_freq_value();
		}

		/// <summary>
		/// Counts the performance items that are both checked and visible across the RX1, RX2 and
		/// TX-power groups. It writes the total to Module1.gPerfSelectedImemCnt and shows it in
		/// LB_PERF_TESTING_CNT.
		/// </summary>
		private void count_Perf_test_items()
		{
			// The count is reset before the tests, so repeated calls never accumulate. A box that
			// is checked but hidden is not counted.
			Module1.gPerfSelectedImemCnt = 0;
			if (this.CK_PERF_RX1_DR0.Checked && this.CK_PERF_RX1_DR0.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX1_DR1.Checked && this.CK_PERF_RX1_DR1.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX1_DR2.Checked && this.CK_PERF_RX1_DR2.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX1_DR3.Checked && this.CK_PERF_RX1_DR3.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX1_DR4.Checked && this.CK_PERF_RX1_DR4.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX1_DR5.Checked && this.CK_PERF_RX1_DR5.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX1_DR6.Checked && this.CK_PERF_RX1_DR6.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX1_DR7.Checked && this.CK_PERF_RX1_DR7.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR0.Checked && this.CK_PERF_RX2_DR0.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR1.Checked && this.CK_PERF_RX2_DR1.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR2.Checked && this.CK_PERF_RX2_DR2.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR3.Checked && this.CK_PERF_RX2_DR3.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR4.Checked && this.CK_PERF_RX2_DR4.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR5.Checked && this.CK_PERF_RX2_DR5.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR6.Checked && this.CK_PERF_RX2_DR6.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_RX2_DR7.Checked && this.CK_PERF_RX2_DR7.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_0.Checked && this.CK_PERF_TXP_IDX_0.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_1.Checked && this.CK_PERF_TXP_IDX_1.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_2.Checked && this.CK_PERF_TXP_IDX_2.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_3.Checked && this.CK_PERF_TXP_IDX_3.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_4.Checked && this.CK_PERF_TXP_IDX_4.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_5.Checked && this.CK_PERF_TXP_IDX_5.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_6.Checked && this.CK_PERF_TXP_IDX_6.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_7.Checked && this.CK_PERF_TXP_IDX_7.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_8.Checked && this.CK_PERF_TXP_IDX_8.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_9.Checked && this.CK_PERF_TXP_IDX_9.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_10.Checked && this.CK_PERF_TXP_IDX_10.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_11.Checked && this.CK_PERF_TXP_IDX_11.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_12.Checked && this.CK_PERF_TXP_IDX_12.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_13.Checked && this.CK_PERF_TXP_IDX_13.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_14.Checked && this.CK_PERF_TXP_IDX_14.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			if (this.CK_PERF_TXP_IDX_15.Checked && this.CK_PERF_TXP_IDX_15.Visible)
			{
				Module1.gPerfSelectedImemCnt++;
			}

			int gPerfSelectedImemCnt;
			int gPerfTestingImemCnt;
			int mPerfSelectedImemCnt;
			// Outside an automatic run, the label shows only the selection, for example "Selected
			// : 3". During a run it shows progress against the selection, for example "Testing :
			// 2/3", where the testing count comes from Module1.gPerfTestingImemCnt.
			if (Module1.gAtest_flag == 0)
			{
				gPerfSelectedImemCnt = Module1.gPerfSelectedImemCnt;
				this.LB_PERF_TESTING_CNT.Text = "Selected : " + gPerfSelectedImemCnt.ToString();
			}
			else
			{
				mPerfSelectedImemCnt = Module1.gPerfSelectedImemCnt;
				gPerfTestingImemCnt = Module1.gPerfTestingImemCnt;
				this.LB_PERF_TESTING_CNT.Text = "Testing : " + gPerfTestingImemCnt.ToString() + "/" + mPerfSelectedImemCnt.ToString();
			}
		}

		/// <summary>
		/// Saves the current test parameters of the view that gPerfTestReportSel names. Callers
		/// must call this before they overwrite gPerfTestReportSel, or the parameters are filed
		/// under the new view.
		/// </summary>
		private void save_prv_perf_params()
		{
			if (Module1.gPerfTestReportSel == 0)
			{
				this.save_perf_rx1_curr_test_params();
			}
			else if (Module1.gPerfTestReportSel == 1)
			{
				this.save_perf_rx2_curr_test_params();
			}
			else if (Module1.gPerfTestReportSel == 2)
			{
				// In the TX-power view, the mode combo chooses between the end-device and gateway
				// save routines. Any other mode text, or a selector value other than 0 to 2, saves
				// nothing.
				if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
				{
					this.save_perf_curr_edt_pow_test_params();
				}
				else if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
				{
					this.save_perf_curr_GWt_pow_test_params();
				}
			}
		}

		/// <summary>
		/// Shows the sensitivity-criteria spinners for DR0 through DR5 only. DR6 and DR7 keep
		/// whatever visibility they already had.
		/// </summary>
		private void set_num_perf_perf_pow_cri_dr0_dr5_true()
		{
			this.NUM_PERF_SENS_POW_CRITERIA_DR0.Visible = true;
			this.NUM_PERF_SENS_POW_CRITERIA_DR1.Visible = true;
			this.NUM_PERF_SENS_POW_CRITERIA_DR2.Visible = true;
			this.NUM_PERF_SENS_POW_CRITERIA_DR3.Visible = true;
			this.NUM_PERF_SENS_POW_CRITERIA_DR4.Visible = true;
			this.NUM_PERF_SENS_POW_CRITERIA_DR5.Visible = true;
		}

		/// <summary>
		/// Hides all eight sensitivity-criteria spinners, DR0 through DR7.
		/// </summary>
		private void set_num_perf_perf_pow_cri_dr0_dr7_false()
		{
			this.NUM_PERF_SENS_POW_CRITERIA_DR0.Visible = false;
			this.NUM_PERF_SENS_POW_CRITERIA_DR1.Visible = false;
			this.NUM_PERF_SENS_POW_CRITERIA_DR2.Visible = false;
			this.NUM_PERF_SENS_POW_CRITERIA_DR3.Visible = false;
			this.NUM_PERF_SENS_POW_CRITERIA_DR4.Visible = false;
			this.NUM_PERF_SENS_POW_CRITERIA_DR5.Visible = false;
			this.NUM_PERF_SENS_POW_CRITERIA_DR6.Visible = false;
			this.NUM_PERF_SENS_POW_CRITERIA_DR7.Visible = false;
		}

		/// <summary>
		/// Switches the page to the RX1 view. Outside an automatic run, it first refreshes the
		/// region channel mask and the panel visibility.
		/// </summary>
		private void show_perf_graph_rx1()
		{
			const int argParameterCount = 1;
			if (Module1.gAtest_flag == 0)
			{
				if (this.RTB_MY.Visible)
				{
					this.RTB_MY.AppendText("show_perf_graph_rx1()\n\tㄴperf_sel_perf_params_window()\n\tㄴperf_renew_per_tested_graph_and_text()\n\tㄴperf_sel_test_graph()");
					this.RTB_MY.ScrollToCaret();
				}

				// The region mask is set up before the panel visibility is recomputed, and both
				// run before the parameter window and graph are chosen.
				this.setup_region_ch_mask();
				this.system_set_rx2_freq_and_ch_mask();
				decimal argvalue = argParameterCount;
				// The step number must be greater than 1 to show the criteria spinners. For
				// example, a step number of 1 hides all eight and a step number of 2 shows DR0
				// through DR5.
				if (this.NUM_PERF_SENS_STEP_NUMBER.Value > argvalue)
				{
					this.set_num_perf_perf_pow_cri_dr0_dr5_true();
				}
				else
				{
					this.set_num_perf_perf_pow_cri_dr0_dr7_false();
				}
			}

			// These three calls run in both modes with view index 0. During an automatic run they
			// are the only work done here.
			this.perf_sel_perf_params_window(0);
			this.perf_renew_per_tested_graph_and_text();
			this.perf_sel_test_graph(0);
		}

		/// <summary>
		/// Same as show_perf_graph_rx1 but for view index 1. The criteria spinners are adjusted
		/// only in END DEVICE mode, and in any other mode their visibility is left unchanged.
		/// </summary>
		private void show_perf_graph_rx2()
		{
			const int argParameterCount = 1;
			if (Module1.gAtest_flag == 0)
			{
				if (this.RTB_MY.Visible)
				{
					this.RTB_MY.AppendText("show_perf_graph_rx2()\n\tㄴperf_sel_perf_params_window()\n\tㄴperf_renew_per_tested_graph_and_text()\n\tㄴperf_sel_test_graph()");
					this.RTB_MY.ScrollToCaret();
				}

				this.setup_region_ch_mask();
				this.system_set_rx2_freq_and_ch_mask();
				if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
				{
					decimal argvalue = argParameterCount;
					if (this.NUM_PERF_SENS_STEP_NUMBER.Value > argvalue)
					{
						this.set_num_perf_perf_pow_cri_dr0_dr5_true();
					}
					else
					{
						this.set_num_perf_perf_pow_cri_dr0_dr7_false();
					}
				}
			}

			this.perf_sel_perf_params_window(1);
			this.perf_renew_per_tested_graph_and_text();
			this.perf_sel_test_graph(1);
		}

		/// <summary>
		/// Every RX1 data-rate handler follows this pattern: refresh the RX1 group header, then
		/// select that data rate as the current item with report index 0.
		/// </summary>
		private void CK_PERF_RX1_DR0_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			// While either flag is nonzero, only the header state is refreshed and no item is
			// selected. This also stops a bulk change of check states from re-running the
			// selection once per box.
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(0, 0);
			}
		}

		private void CK_PERF_RX1_DR1_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(1, 0);
			}
		}

		private void CK_PERF_RX1_DR2_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(2, 0);
			}
		}

		private void CK_PERF_RX1_DR3_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(3, 0);
			}
		}

		private void CK_PERF_RX1_DR4_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(4, 0);
			}
		}

		private void CK_PERF_RX1_DR5_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(5, 0);
			}
		}

		private void CK_PERF_RX1_DR6_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(6, 0);
			}
		}

		private void CK_PERF_RX1_DR7_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_per1_ck_status();
			if (Module1.gPerfRx1CheckChanging == 0 && Module1.gOpeningDutInfoFlag == 0)
			{
				this.rx1_perf_dr_click(7, 0);
			}
		}

		/// <summary>
		/// Recomputes the key and EUI input state whenever this box changes.
		/// </summary>
		private void CK_EUI_YES_CheckedChanged(object sender, EventArgs e)
		{
			this.system_set_key_enable_ato_eui();
		}

		/// <summary>
		/// Brings the PER chart panel to the top slot (y = 12) and moves the TX-power panel down to
		/// y = 500. show_perf_pow_chart makes the opposite swap.
		/// </summary>
		private void show_perf_per_chart()
		{
			Point location = new Point(8, 12);
			this.PN_PERF_PER_RX.Location = location;
			location = new Point(8, 500);
			this.PN_PERF_TX_POWER.Location = location;
		}

		private void show_perf_pow_chart()
		{
			Point location = new Point(8, 500);
			this.PN_PERF_PER_RX.Location = location;
			location = new Point(8, 12);
			this.PN_PERF_TX_POWER.Location = location;
		}

		/// <summary>
		/// Picks the stored target channel-mask value for the current mode and view, sets the
		/// visibility of the target-frequency button, and passes the value to
		/// check_target_mask_value.
		/// </summary>
		private void target_mask_ck_value_get()
		{
			// The value stays 0 when no branch matches, for example in the RX2 view (selector 1)
			// or when the mode is neither END DEVICE nor GATEWAY. In those cases
			// check_target_mask_value receives 0.
			var maskValue = 0;
			if (this.CB_RWC5020_MODE.Text.Contains("END DEVICE"))
			{
				if (Module1.gPerfTestReportSel == 0)
				{
					maskValue = Module1.gPERF_PER_ED_TARGET_MASK_VAL;
					this.BT_TARGET_CH_MASK_FREQ.Visible = true;
				}
				else if (Module1.gPerfTestReportSel == 2)
				{
					// In the end-device TX-power view, a DR item whose text contains "FSK" or
					// "250" uses the second mask global, and any other DR item uses the first.
					if (this.CB_PERF_TXPOW_DR.SelectedItem.ToString().Contains("FSK") || this.CB_PERF_TXPOW_DR.SelectedItem.ToString().Contains("250"))
					{
						maskValue = Module1.gPERF_POW_ED_TARGET_MASK_VAL_2;
					}
					else
					{
						maskValue = Module1.gPERF_POW_ED_TARGET_MASK_VAL;
					}

					this.BT_TARGET_CH_MASK_FREQ.Visible = false;
				}
			}
			else if (this.CB_RWC5020_MODE.Text.Contains("GATEWAY"))
			{
				if (Module1.gPerfTestReportSel == 0)
				{
					maskValue = Module1.gPERF_PER_GW_TARGET_MASK_VAL;
					this.BT_TARGET_CH_MASK_FREQ.Visible = false;
				}
				else if (Module1.gPerfTestReportSel == 2)
				{
					maskValue = Module1.gPERF_POW_GW_TARGET_MASK_VAL;
					this.BT_TARGET_CH_MASK_FREQ.Visible = false;
				}
			}

			this.check_target_mask_value(maskValue);
		}

		/// <summary>
		/// Moves the shared channel-mask panel into the container of the active view. Adding a
		/// control to another control's collection in WinForms removes it from its previous parent,
		/// so one panel is reused by all three views.
		/// </summary>
		private void set_target_ch_mask_pos()
		{
			if (Module1.gPerfTestReportSel == 0 || Module1.gPerfTestReportSel == 1)
			{
				// The RX1 and RX2 views share panel18 at (11, 67), while the TX-power view uses
				// panel56 at (11, 0). For any other selector value the panel stays where it was.
				this.panel18.Controls.Add(this.PN_CH_MASK_CK);
				Point location = new Point(11, 67);
				this.PN_CH_MASK_CK.Location = location;
			}
			else if (Module1.gPerfTestReportSel == 2)
			{
				this.panel56.Controls.Add(this.PN_CH_MASK_CK);
				Point location = new Point(11, 0);
				this.PN_CH_MASK_CK.Location = location;
			}

			// The target-frequency button is shown only in END DEVICE mode with the RX1 view. This
			// matches the rule at the end of system_set_rx2_freq_and_ch_mask.
			bool bPerf_target_mask_visible;
			if (this.CB_RWC5020_MODE.Text.Contains("END DEVICE") && Module1.gPerfTestReportSel == 0)
			{
				bPerf_target_mask_visible = true;
			}
			else
			{
				bPerf_target_mask_visible = false;
			}

			this.BT_TARGET_CH_MASK_FREQ.Visible = bPerf_target_mask_visible;
			// The mask value is loaded before the visibility pass, so the final visibility comes
			// from system_set_rx2_freq_and_ch_mask.
			this.target_mask_ck_value_get();
			this.system_set_rx2_freq_and_ch_mask();
		}

		/// <summary>
		/// Refreshes the TX-power group header first, then reacts to the change only when a project
		/// and a device are loaded and no device info is being opened.
		/// </summary>
		private void CK_PERF_TXP_IDX_0_CheckedChanged(object sender, EventArgs e)
		{
			this.check_perf_txpow_ck_status();
			// A project path of ".\" or a project or device name of "NONE" counts as nothing
			// loaded. In that case the header is still updated, but perf_txpow_check_change is
			// skipped.
			if (PrjData.PrjName.Equals(@".\") || (PrjData.PrjName == "NONE") || (PrjData.DutName == "NONE") ||
				Module1.gOpeningDutInfoFlag != 0)
			{
				return;
			}

			this.perf_txpow_check_change();
		}

		/// <summary>
		/// Sets the TX-power group header from its sixteen index boxes. Only visible boxes count
		/// toward both totals, so hidden boxes never affect the header state.
		/// </summary>
		private void check_perf_txpow_ck_status()
		{
			var checkedCount = 0;
			var validCount = 0;
			if (this.CK_PERF_TXP_IDX_0.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_0.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_1.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_1.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_2.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_2.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_3.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_3.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_4.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_4.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_5.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_5.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_6.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_6.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_7.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_7.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_8.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_8.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_9.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_9.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_10.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_10.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_11.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_11.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_12.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_12.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_13.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_13.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_14.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_14.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_TXP_IDX_15.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_TXP_IDX_15.Checked)
				{
					checkedCount += 1;
				}
			}

			// Three header states: none checked gives white and clears the group box; all visible
			// boxes checked gives black; a partial selection gives light gray. The group box is
			// checked in both of the last two cases.
			if (checkedCount == 0)
			{
				Color backColor = Color.White;
				this.PN_PERF_TX_POW_CK_TOP.BackColor = backColor;

				CK_PERF_TX_POW.Checked = false;
			}
			else
			{
				// The test is <= rather than == because checkedCount can never exceed validCount.
				// For example, 16 visible with 16 checked gives black, and 16 visible with 5
				// checked gives light gray.
				if (validCount <= checkedCount)
				{
					Color backColor = Color.Black;
					this.PN_PERF_TX_POW_CK_TOP.BackColor = backColor;
				}
				else
				{
					Color backColor = Color.LightGray;
					this.PN_PERF_TX_POW_CK_TOP.BackColor = backColor;
				}

				this.CK_PERF_TX_POW.Checked = true;
			}
		}

		/// <summary>
		/// Same three-state header logic as check_perf_txpow_ck_status, applied to the eight RX1
		/// data-rate boxes, PN_PERF_PER_RX1_CK_TOP and CK_PERF_SENS_RX1.
		/// </summary>
		private void check_perf_per1_ck_status()
		{
			var checkedCount = 0;
			var validCount = 0;
			if (this.CK_PERF_RX1_DR0.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR0.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX1_DR1.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR1.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX1_DR2.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR2.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX1_DR3.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR3.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX1_DR4.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR4.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX1_DR5.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR5.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX1_DR6.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR6.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX1_DR7.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX1_DR7.Checked)
				{
					checkedCount += 1;
				}
			}

			// When no box is visible, both counts are 0, so this branch also covers an empty group
			// and shows white.
			if (checkedCount == 0)
			{
				Color backColor = Color.White;
				this.PN_PERF_PER_RX1_CK_TOP.BackColor = backColor;
				this.CK_PERF_SENS_RX1.Checked = false;
			}
			else
			{
				this.CK_PERF_SENS_RX1.Checked = true;
				if (validCount <= checkedCount)
				{
					Color backColor = Color.Black;
					this.PN_PERF_PER_RX1_CK_TOP.BackColor = backColor;
				}
				else
				{
					Color backColor = Color.LightGray;
					this.PN_PERF_PER_RX1_CK_TOP.BackColor = backColor;
				}
			}
		}

		/// <summary>
		/// Same three-state header logic for the eight RX2 data-rate boxes, PN_PERF_PER_RX2_CK_TOP
		/// and CK_PERF_SENS_RX2.
		/// </summary>
		private void check_perf_per2_ck_status()
		{
			var checkedCount = 0;
			var validCount = 0;
			if (this.CK_PERF_RX2_DR0.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR0.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX2_DR1.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR1.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX2_DR2.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR2.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX2_DR3.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR3.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX2_DR4.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR4.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX2_DR5.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR5.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX2_DR6.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR6.Checked)
				{
					checkedCount += 1;
				}
			}

			if (this.CK_PERF_RX2_DR7.Visible)
			{
				validCount += 1;
				if (this.CK_PERF_RX2_DR7.Checked)
				{
					checkedCount += 1;
				}
			}

			if (checkedCount == 0)
			{
				Color backColor = Color.White;
				this.PN_PERF_PER_RX2_CK_TOP.BackColor = backColor;

				this.CK_PERF_SENS_RX2.Checked = false;
			}
			else
			{
				this.CK_PERF_SENS_RX2.Checked = true;
				if (validCount <= checkedCount)
				{
					Color backColor = Color.Black;
					this.PN_PERF_PER_RX2_CK_TOP.BackColor = backColor;
				}
				else
				{
					Color backColor = Color.LightGray;
					this.PN_PERF_PER_RX2_CK_TOP.BackColor = backColor;
				}
			}
		}

		/// <summary>
		/// Reloads the parameters of the item that gPerfPerTestItemIdx names, then repositions the
		/// channel-mask panel and refreshes the info window. The index must already be set before
		/// this is called.
		/// </summary>
		private void perf_dr_sub_call()
		{
			this.perf_renew_test_params(Module1.gPerfPerTestItemIdx);
			this.set_target_ch_mask_pos();
			this.update_perf_info_window();
		}

		/// <summary>
		/// Makes a data rate the current PER test item. test_idx is the data-rate index (0 to 7
		/// from the RX1 handlers) and report_idx the view selector.
		/// </summary>
		private void rx1_perf_dr_click(int test_idx, int report_idx)
		{
			if (Module1.gAtest_flag == 0)
			{
				// Returns before counting when no project or device is loaded, so the count label
				// is not updated in that case.
				if (PrjData.PrjName.Equals(".\\") || (PrjData.PrjName == "NONE") || (PrjData.DutName == "NONE"))
				{
					return;
				}

				if (this.RTB_MY.Visible)
				{
					this.RTB_MY.AppendText("rx1_perf_dr_click()\n\tㄴsave_prv_perf_params()\n쨛erf_sel_test_graph()\n\tㄴshow_perf_per_chart()\n\tㄴshow_perf_graph_rx1()\n\tㄴperf_renew_test_params()\n\tㄴupdate_perf_info_window()\n\tㄴcount_Perf_test_items()");
					this.RTB_MY.ScrollToCaret();
				}

				// The save comes before the two assignments because it reads the old selector.
				// Reversing them would store the previous item's parameters under the new view.
				this.save_prv_perf_params();
				Module1.gPerfTestReportSel = report_idx;
				Module1.gPerfPerTestItemIdx = test_idx;
				this.perf_sel_test_graph(Module1.gPerfTestReportSel);
				this.show_perf_per_chart();
				this.show_perf_graph_rx1();
				this.perf_dr_sub_call();
			}

			// The count label is updated in both modes; during an automatic run this is the only
			// step taken here.
			this.count_Perf_test_items();
		}

		/// <summary>
		/// RX2 counterpart of rx1_perf_dr_click. It saves the previous parameters before writing
		/// its trace text, then sets the selector and item index and uses the RX2 graph path.
		/// </summary>
		private void rx2_perf_dr_click(int test_idx, int report_idx)
		{
			if (Module1.gAtest_flag == 0)
			{
				if (PrjData.PrjName.Equals(".\\") || (PrjData.PrjName == "NONE") || (PrjData.DutName == "NONE"))
				{
					return;
				}

				this.save_prv_perf_params();
				if (this.RTB_MY.Visible)
				{
					this.RTB_MY.AppendText("rx2_perf_dr_click()\n\tㄴsave_prv_perf_params()\n\tㄴperf_sel_test_graph()\n\tㄴshow_perf_per_chart()\n\tㄴshow_perf_graph_rx2()\n\tㄴperf_renew_test_params()\n\tㄴupdate_perf_info_window()\n\tㄴcount_Perf_test_items()");
					this.RTB_MY.ScrollToCaret();
				}

				Module1.gPerfTestReportSel = report_idx;
				Module1.gPerfPerTestItemIdx = test_idx;
				this.perf_sel_test_graph(Module1.gPerfTestReportSel);
				this.show_perf_per_chart();
				this.show_perf_graph_rx2();
				this.perf_dr_sub_call();
			}

			this.count_Perf_test_items();
		}

		/// <summary>
		/// Sets which frequency, ping and channel-mask panels are visible from the mode, the view
		/// selector, the test class and the region. It finishes by setting the target-frequency
		/// button.
		/// </summary>
		private void system_set_rx2_freq_and_ch_mask()
		{
			// "END" matches the END DEVICE mode text. For any mode text that contains neither
			// "END" nor "GATEWAY", the panels keep their current visibility.
			if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
			{
				if (Module1.gPerfTestReportSel == 0)
				{
					this.PN_PERF_ED_RX2_FREQ.Visible = false;
					// A Class B selection takes priority over the region: the ping-frequency panel
					// is shown and the mask panel hidden, whatever the region. Otherwise, regions
					// containing "US" or "AU" hide the mask panel.
					if (this.CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class B"))
					{
						this.PN_PERF_PING_FREQ.Visible = true;
						this.PN_CH_MASK_CK.Visible = false;
					}
					else if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("US") ||
							 this.CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
					{
						this.PN_CH_MASK_CK.Visible = false;
					}
					else
					{
						this.PN_CH_MASK_CK.Visible = true;
					}
				}
				else if (Module1.gPerfTestReportSel == 1)
				{
					// The RX2 view shows only the RX2 frequency panel and hides both the mask
					// panel and the ping panel.
					this.PN_PERF_ED_RX2_FREQ.Visible = true;
					this.PN_CH_MASK_CK.Visible = false;
					this.PN_PERF_PING_FREQ.Visible = false;
				}
				else if (Module1.gPerfTestReportSel == 2)
				{
					if (this.CB_LORA_REGION.SelectedItem.ToString().Contains("US") ||
						this.CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
					{
						this.PN_CH_MASK_CK.Visible = false;
					}
					else
					{
						this.PN_CH_MASK_CK.Visible = true;
					}

					bool bPN_CH_MASK_CK_visible;
					// In the TX-power view, the mask panel is finally hidden when the TX-power
					// mode text contains "CERTI_CW" and shown otherwise.
					if (this.CB_PERF_TXPOW_MODE.SelectedItem.ToString().Contains("CERTI_CW"))
					{
						bPN_CH_MASK_CK_visible = false;
					}
					else
					{
						bPN_CH_MASK_CK_visible = true;
					}

					this.PN_CH_MASK_CK.Visible = bPN_CH_MASK_CK_visible;
				}
			}
			else if (this.CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
			{
				// In GATEWAY mode the mask panel is always shown and the end-device RX2 frequency
				// panel hidden, whatever the view.
				this.PN_CH_MASK_CK.Visible = true;
				this.PN_PERF_ED_RX2_FREQ.Visible = false;
			}

			// This rule uses the mode combo's Text while the checks above use SelectedItem. The
			// button is shown only for END DEVICE with the RX1 view.
			bool bPerf_target_mask_visible;
			if (this.CB_RWC5020_MODE.Text.Contains("END DEVICE") && Module1.gPerfTestReportSel == 0)
			{
				bPerf_target_mask_visible = true;
			}
			else
			{
				bPerf_target_mask_visible = false;
			}

			this.BT_TARGET_CH_MASK_FREQ.Visible = bPerf_target_mask_visible;
		}
	}
}
