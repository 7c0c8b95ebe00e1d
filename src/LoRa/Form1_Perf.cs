/*
 * Runs the performance page's tests against the RWC5020A tester from a background thread and turns
 * their results into labels, graphs, result text and a report. Each item is addressed by one index
 * into the check boxes, the labels and the parallel result arrays, so those arrays and lists must
 * keep the same order. The run methods fill the arrays and call back to the window's thread
 * through Invoke for every screen update, while the paint handlers, the result text and the
 * summary table only read the arrays. Test parameters live in Module1 globals and numeric boxes,
 * move between them when an item is selected or edited, and are stored in the DUT's ini file. The
 * LBT test and the document builder follow the same thread-plus-Invoke pattern.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace LoRa
{
    /// <summary>
    /// Performance page: the PER RX1/RX2 (sensitivity) and TX power runs on the tester, their
    /// results, graphs, result text and report, and the LBT run.
    /// </summary>
    public partial class Form1 : Form
    {
        // Results by item index: 0..7 RX1 DR0..DR7, 8..15 RX2 DR0..DR7, 16..31 TX power index
        // 0..15 (IDX_STT_OF_RX1 .. IDX_END_OF_POW). Verdict 1 pass, -1 fail, 0 not tested.
        int[] perf_verdict = new int[32];
        float[][] perf_step_pow = new float[32][];   // RX: level of each power step (dBm)
        float[][] perf_step_per = new float[32][];   // RX: PER at each step (0..1)
        float[] perf_level = new float[32];          // RX: lowest level that met the target PER (NaN: none); TX: average power
        float[] perf_pow_min = new float[32];        // TX: lowest power measured
        float[] perf_pow_max = new float[32];        // TX: highest power measured
        float[] perf_limit_lo = new float[32];       // RX: target PER; TX: lower power limit
        float[] perf_limit_hi = new float[32];       // RX: sensitivity criteria (dBm); TX: upper power limit
        string perf_tested_mode = "";                // CB_RWC5020_MODE text the results were taken in

        /// <summary>
        /// Builds a new array on each call, in item index order, so ck[idx] is the box of
        /// perf_verdict[idx]; adding or moving an item means changing this list, perf_lb_items and
        /// the result arrays together.
        /// </summary>
        CheckBox[] perf_ck_items()
        {
            return new CheckBox[] {
                CK_PERF_RX1_DR0, CK_PERF_RX1_DR1, CK_PERF_RX1_DR2, CK_PERF_RX1_DR3, CK_PERF_RX1_DR4, CK_PERF_RX1_DR5, CK_PERF_RX1_DR6, CK_PERF_RX1_DR7,
                CK_PERF_RX2_DR0, CK_PERF_RX2_DR1, CK_PERF_RX2_DR2, CK_PERF_RX2_DR3, CK_PERF_RX2_DR4, CK_PERF_RX2_DR5, CK_PERF_RX2_DR6, CK_PERF_RX2_DR7,
                CK_PERF_TXP_IDX_0, CK_PERF_TXP_IDX_1, CK_PERF_TXP_IDX_2, CK_PERF_TXP_IDX_3, CK_PERF_TXP_IDX_4, CK_PERF_TXP_IDX_5, CK_PERF_TXP_IDX_6, CK_PERF_TXP_IDX_7,
                CK_PERF_TXP_IDX_8, CK_PERF_TXP_IDX_9, CK_PERF_TXP_IDX_10, CK_PERF_TXP_IDX_11, CK_PERF_TXP_IDX_12, CK_PERF_TXP_IDX_13, CK_PERF_TXP_IDX_14, CK_PERF_TXP_IDX_15 };
        }

        /// <summary>
        /// Same order as perf_ck_items. The labels do double duty: their text is the item title,
        /// and their Visible flag marks which items the region offers, which the run loop, the
        /// summary table and the TX power graph all check.
        /// </summary>
        Label[] perf_lb_items()
        {
            return new Label[] {
                LB_PERF_RX1_DR0, LB_PERF_RX1_DR1, LB_PERF_RX1_DR2, LB_PERF_RX1_DR3, LB_PERF_RX1_DR4, LB_PERF_RX1_DR5, LB_PERF_RX1_DR6, LB_PERF_RX1_DR7,
                LB_PERF_RX2_DR0, LB_PERF_RX2_DR1, LB_PERF_RX2_DR2, LB_PERF_RX2_DR3, LB_PERF_RX2_DR4, LB_PERF_RX2_DR5, LB_PERF_RX2_DR6, LB_PERF_RX2_DR7,
                LB_PER_TX_POW_IDX_0_TITLE, LB_PER_TX_POW_IDX_1_TITLE, LB_PER_TX_POW_IDX_2_TITLE, LB_PER_TX_POW_IDX_3_TITLE,
                LB_PER_TX_POW_IDX_4_TITLE, LB_PER_TX_POW_IDX_5_TITLE, LB_PER_TX_POW_IDX_6_TITLE, LB_PER_TX_POW_IDX_7_TITLE,
                LB_PER_TX_POW_IDX_8_TITLE, LB_PER_TX_POW_IDX_9_TITLE, LB_PER_TX_POW_IDX_10_TITLE, LB_PER_TX_POW_IDX_11_TITLE,
                LB_PER_TX_POW_IDX_12_TITLE, LB_PER_TX_POW_IDX_13_TITLE, LB_PER_TX_POW_IDX_14_TITLE, LB_PER_TX_POW_IDX_15_TITLE };
        }

        /// <summary>Start level and sensitivity criteria of DR0..DR7, shared by RX1 and RX2.</summary>
        NumericUpDown[] perf_num_sens(bool criteria)
        {
            // DR-indexed, 0..7; perf_run_sens_item picks the box with idx % 8, so RX1 DR3 and RX2
            // DR3 read the same start level and criteria.
            if (criteria)
                return new NumericUpDown[] { NUM_PERF_SENS_POW_CRITERIA_DR0, NUM_PERF_SENS_POW_CRITERIA_DR1, NUM_PERF_SENS_POW_CRITERIA_DR2, NUM_PERF_SENS_POW_CRITERIA_DR3,
                                             NUM_PERF_SENS_POW_CRITERIA_DR4, NUM_PERF_SENS_POW_CRITERIA_DR5, NUM_PERF_SENS_POW_CRITERIA_DR6, NUM_PERF_SENS_POW_CRITERIA_DR7 };
            return new NumericUpDown[] { NUM_PERF_SENS_POW_START_DR0, NUM_PERF_SENS_POW_START_DR1, NUM_PERF_SENS_POW_START_DR2, NUM_PERF_SENS_POW_START_DR3,
                                         NUM_PERF_SENS_POW_START_DR4, NUM_PERF_SENS_POW_START_DR5, NUM_PERF_SENS_POW_START_DR6, NUM_PERF_SENS_POW_START_DR7 };
        }

        /// <summary>Target (0), lower limit (1) or upper limit (2) of TX power index 0..15.</summary>
        NumericUpDown[] perf_num_pow(int which)
        {
            if (which == 1)
                return new NumericUpDown[] { NUM_PERF_SENS_POW_CRI_POW_MIN_0, NUM_PERF_SENS_POW_CRI_POW_MIN_1, NUM_PERF_SENS_POW_CRI_POW_MIN_2, NUM_PERF_SENS_POW_CRI_POW_MIN_3,
                                             NUM_PERF_SENS_POW_CRI_POW_MIN_4, NUM_PERF_SENS_POW_CRI_POW_MIN_5, NUM_PERF_SENS_POW_CRI_POW_MIN_6, NUM_PERF_SENS_POW_CRI_POW_MIN_7,
                                             NUM_PERF_SENS_POW_CRI_POW_MIN_8, NUM_PERF_SENS_POW_CRI_POW_MIN_9, NUM_PERF_SENS_POW_CRI_POW_MIN_10, NUM_PERF_SENS_POW_CRI_POW_MIN_11,
                                             NUM_PERF_SENS_POW_CRI_POW_MIN_12, NUM_PERF_SENS_POW_CRI_POW_MIN_13, NUM_PERF_SENS_POW_CRI_POW_MIN_14, NUM_PERF_SENS_POW_CRI_POW_MIN_15 };
            if (which == 2)
                return new NumericUpDown[] { NUM_PERF_SENS_POW_CRI_POW_MAX_0, NUM_PERF_SENS_POW_CRI_POW_MAX_1, NUM_PERF_SENS_POW_CRI_POW_MAX_2, NUM_PERF_SENS_POW_CRI_POW_MAX_3,
                                             NUM_PERF_SENS_POW_CRI_POW_MAX_4, NUM_PERF_SENS_POW_CRI_POW_MAX_5, NUM_PERF_SENS_POW_CRI_POW_MAX_6, NUM_PERF_SENS_POW_CRI_POW_MAX_7,
                                             NUM_PERF_SENS_POW_CRI_POW_MAX_8, NUM_PERF_SENS_POW_CRI_POW_MAX_9, NUM_PERF_SENS_POW_CRI_POW_MAX_10, NUM_PERF_SENS_POW_CRI_POW_MAX_11,
                                             NUM_PERF_SENS_POW_CRI_POW_MAX_12, NUM_PERF_SENS_POW_CRI_POW_MAX_13, NUM_PERF_SENS_POW_CRI_POW_MAX_14, NUM_PERF_SENS_POW_CRI_POW_MAX_15 };
            // Any value of which other than 1 or 2 lands here; the ini code uses 0 for the
            // targets.
            return new NumericUpDown[] { NUM_PERF_POW_TARGET_0, NUM_PERF_POW_TARGET_1, NUM_PERF_POW_TARGET_2, NUM_PERF_POW_TARGET_3,
                                         NUM_PERF_POW_TARGET_4, NUM_PERF_POW_TARGET_5, NUM_PERF_POW_TARGET_6, NUM_PERF_POW_TARGET_7,
                                         NUM_PERF_POW_TARGET_8, NUM_PERF_POW_TARGET_9, NUM_PERF_POW_TARGET_10, NUM_PERF_POW_TARGET_11,
                                         NUM_PERF_POW_TARGET_12, NUM_PERF_POW_TARGET_13, NUM_PERF_POW_TARGET_14, NUM_PERF_POW_TARGET_15 };
        }

        string perf_item_title(int idx)
        {
            // Strips the suffix the run loop puts on the label while the item is under test, so
            // "DR0_SF12BW125 -Testing" reads back as "DR0_SF12BW125". The RX items' title is sent
            // to the tester as the data rate name, so it must be text the tester accepts.
            return perf_lb_items()[idx].Text.Replace(" -Testing", "");
        }

        private void init_perf_per_test_mem()
        {
            for (int i = 0; i < perf_verdict.Length; i++)
            {
                perf_verdict[i] = 0;
                // Empty arrays rather than null, so the result text and the PER graph can loop
                // over an untested item without a null check.
                perf_step_pow[i] = new float[0];
                perf_step_per[i] = new float[0];
                // NaN marks "no level met the target PER"; the result text and the summary table
                // test for it.
                perf_level[i] = float.NaN;
                perf_pow_min[i] = perf_pow_max[i] = 0;
            }
            // With no mode recorded, check_perf_result gives 0 for any mode until a run stores
            // one.
            perf_tested_mode = "";
        }

        /// <summary>
        /// Number of items tested in the given tester mode; 0 when the results were taken in
        /// another mode or nothing is tested.
        /// </summary>
        private int check_perf_result(string mode)
        {
            int n = 0;
            // Example: three items tested in END DEVICE mode give 3 for that mode text and 0 for a
            // GATEWAY one.
            if (mode.Equals(perf_tested_mode))
            {
                foreach (int v in perf_verdict)
                {
                    if (v != 0) n++;
                }
            }
            return n;
        }

        private void BT_RUN_PERF_TEST_Click(object sender, EventArgs e)
        {
            // The same button starts a run while no test is flagged and stops one otherwise.
            if (Module1.gAtest_flag == 0)
            {
                // Without an opened project and DUT the click does nothing, with no message.
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                    return;
                if (Module1.gRWC5020_IsConnected == 0)
                {
                    MessageBox.Show("Connect RWC5020A first");
                    return;
                }
                close_my_popup();
                save_prv_perf_params();
                BT_RUN_PERF_TEST.Text = "STOP TEST";
                system_change_bt_img_to(BT_RUN_PERF_TEST, 106);
                // The run goes on thr_auto so the window's thread stays free to paint progress and
                // take the STOP click.
                thr_auto = new Thread(StartLoraPerfAutoThread);
                thr_auto.Start();
            }
            else
            {
                // The run loop ends after the step it is in; the stop monitor then resets the page.
                Module1.gAtest_flag = 0;
                // The text stays until the run thread finishes its current step and the page is
                // reset.
                BT_RUN_PERF_TEST.Text = "Waiting...";
            }
        }

        private void BT_RUN_LBT_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                // Same preconditions as the performance run: project and DUT open, tester
                // connected.
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                    return;
                if (Module1.gRWC5020_IsConnected == 0)
                {
                    MessageBox.Show("Connect RWC5020A first");
                    return;
                }
                close_my_popup();
                BT_RUN_LBT.Text = "       STOP";
                system_change_bt_img_to(BT_RUN_LBT, 106);
                // Unlike the performance run, no parameters are saved before the thread starts.
                thr_auto = new Thread(StartLoraLbtThread);
                thr_auto.Start();
            }
            else
            {
                // The LBT polling loop sees the cleared flag on its next pass and sends the tester
                // its stop command.
                Module1.gAtest_flag = 0;
            }
        }

        /// <summary>
        /// Runs each selected item (checked and shown) on the tester, RX1 and RX2 data rates as a
        /// sensitivity run over the configured power steps, TX power indexes as a power reading of
        /// the DUT's uplinks, and keeps its results. Runs on the test thread; clearing gAtest_flag
        /// stops it after the current item.
        /// </summary>
        private unsafe void lora_perf_per_test_auto_win(int to)
        {
            // Remote calls take a ushort timeout, so larger values are clamped; 100000 becomes
            // 65535.
            ushort tmo = (ushort)Math.Min(to, ushort.MaxValue);
            CheckBox[] ck = perf_ck_items();
            Label[] lb = perf_lb_items();

            // Invoke blocks until the delegate has run on the window's thread, so the start time
            // is set before any tester command goes out.
            this.Invoke(new MyInvokeDelegate(() =>
            {
                set_test_begin_time("PERF_PER");
                begin_timer_total_test_time();
            }));
            // Results from another tester mode are dropped; in the same mode the results of items
            // not run this time stay, so a summary can combine several partial runs.
            if (!perf_tested_mode.Equals(CB_RWC5020_MODE.Text))
                init_perf_per_test_mem();
            // Recorded before any item runs, so a stopped run still counts as taken in this mode.
            perf_tested_mode = CB_RWC5020_MODE.Text;
            Module1.gPerfTestingImemCnt = 0;
            // RX path loss is sent once per run. Items run in index order, so every RX item runs
            // before the first TX item replaces it with the TX path loss.
            send_remote_cmd_with_float(Module1.lora_conf_rf_pathloss, (double)NUM_PERF_USER_PATH_LOSS.Value, tmo);

            for (int idx = Module1.IDX_STT_OF_RX1; idx < Module1.IDX_END_OF_POW; idx++)
            {
                // Stop is checked only between items here; the sensitivity loop checks it between
                // polls as well.
                if (Module1.gAtest_flag == 0)
                    break;
                // An item must be both checked and visible; a checked item the region does not
                // offer is skipped.
                if (!(ck[idx].Checked && ck[idx].Visible))
                    continue;
                Module1.gPerfTestingImemCnt++;
                // PN_DRAW_TPOW_CH reads this index to choose the TX power item it draws.
                Module1.gPerfPerTestItemIdx = idx;
                // Read before the label gets " -Testing", and captured by the lambdas below so
                // they restore the plain title.
                string title = perf_item_title(idx);
                this.Invoke(new MyInvokeDelegate(() =>
                {
                    count_Perf_test_items();
                    lb[idx].Text = title + " -Testing";
                    // 0 for RX1 items, 1 for RX2, 2 for TX power, matching perf_sel_test_graph's
                    // report index.
                    perf_sel_test_graph(idx < Module1.IDX_STT_OF_RX2 ? 0 : (idx < Module1.IDX_STT_OF_POW ? 1 : 2));
                }));

                if (idx < Module1.IDX_STT_OF_POW)
                    perf_run_sens_item(idx, title, tmo);
                else
                    perf_run_txpow_item(idx, tmo);

                // Recolours all titles and shows only this item's text, so richTextBox1 ends the
                // run on the last item tested.
                this.Invoke(new MyInvokeDelegate(() =>
                {
                    lb[idx].Text = title;
                    perf_renew_per_tested_graph_and_text();
                    perf_show_per_tested_single_result_to_rtb(idx);
                }));
            }

            this.Invoke(new MyInvokeDelegate(() =>
            {
                stop_timer_total_test_time();
                set_test_finish_time("PERF_PER");
                // Elapsed time is stored for the project data after the timer stops.
                PrjData.PerfPerElasedTime = Module1.change_sec2str(Module1.gTotalElpsTime);
            }));
        }

        /// <summary>
        /// One RX1/RX2 data rate: the tester sends NUM_POW steps of NUM_PACKET packets from the
        /// DR's start level down by POW_STEP; each finished step gives its level and PER. The
        /// sensitivity is the lowest level whose PER met the target; the item passes when there
        /// is one and, with more than one step, it is at or below the DR's criteria.
        /// </summary>
        private unsafe void perf_run_sens_item(int idx, string title, ushort tmo)
        {
            bool rx1 = idx < Module1.IDX_STT_OF_RX2;
            bool gw = CB_RWC5020_MODE.Text.Contains("GATEWAY");
            // Data rate number of the item; RX2 DR3 (index 11) gives 3.
            int dr = idx % 8;
            // In gateway mode one parameter set serves both windows; in end-device mode RX1 and
            // RX2 each have their own.
            double step = gw ? Module1.LORA_PERF_GW_POW_STEP : (rx1 ? Module1.LORA_PERF_RX1_POW_STEP : Module1.LORA_PERF_RX2_POW_STEP);
            int num_pow = gw ? Module1.LORA_PERF_GW_NUM_POW : (rx1 ? Module1.LORA_PERF_RX1_NUM_POW : Module1.LORA_PERF_RX2_NUM_POW);
            double target = gw ? Module1.LORA_PERF_GW_TARGET_PER : (rx1 ? Module1.LORA_PERF_RX1_TARGET_PER : Module1.LORA_PERF_RX2_TARGET_PER);
            int num_pkt = gw ? Module1.LORA_PERF_GW_NUM_PACKET : (rx1 ? Module1.LORA_PERF_RX1_NUM_PACKET : Module1.LORA_PERF_RX2_NUM_PACKET);
            // Start level and criteria come from the shared per-DR boxes, read here on the test
            // thread.
            double start = (double)perf_num_sens(false)[dr].Value;
            float criteria = (float)perf_num_sens(true)[dr].Value;
            // At least one step, so the arrays below and the progress loop are never empty.
            num_pow = Math.Max(1, num_pow);

            if (rx1)
            {
                // The data rate is chosen on the tester by its name, taken from the label title.
                query_remote_cmd("CONF:PROTOCOL:UPLINK_DR " + title, tmo);
                send_remote_cmd(Module1.lora_conf_sens_rxwin_rx1, tmo);
            }
            else
            {
                query_remote_cmd("CONF:PROTOCOL:RX2_DR " + title, tmo);
                send_remote_cmd(Module1.lora_conf_sens_rxwin_rx2, tmo);
            }
            // Start level, step, step count, target PER and packets are set before moving to the
            // sensitivity screen and starting the run.
            send_remote_cmd_with_float(Module1.lora_conf_sens_start_pow, start, tmo);
            send_remote_cmd_with_float(Module1.lora_conf_sens_step_pow, step, tmo);
            send_remote_cmd_with_integer(Module1.lora_conf_sens_num_pow, num_pow, tmo);
            send_remote_cmd_with_float(Module1.lora_conf_sens_target_per, target, tmo);
            send_remote_cmd_with_integer(Module1.lora_conf_sens_packet_num, num_pkt, tmo);
            send_remote_cmd(Module1.lora_conf_move_scr_sens, tmo);
            send_remote_cmd(Module1.lora_exec_sens_run, tmo);

            // Only the first done entries are valid; the rest stay 0 until their step is read.
            float[] pow = new float[num_pow];
            float[] per = new float[num_pow];
            int done = 0;
            bool busy = true;
            while (done < num_pow)
            {
                // A stop mid-item halts the tester's run and leaves the steps read so far as the
                // item's result.
                if (Module1.gAtest_flag == 0)
                {
                    send_remote_cmd(Module1.lora_exec_sens_stop, tmo);
                    break;
                }
                // Number of steps the tester has finished; steps up to it that were not read yet
                // are read below.
                int progress = get_rsp_int_remote_cmd(Module1.lora_read_sens_progress, tmo);
                // done advances only after a step parses; a step whose reply fails to parse breaks
                // out with done unchanged and is asked for again on the next poll.
                for (; done < progress && done < num_pow; done++)
                {
                    // The reply is "level,PER" for the step index given after the command.
                    string[] rsp = query_remote_cmd(new string(Module1.lora_read_sens_level) + " " + done, tmo).Split(',');
                    if (rsp.Length < 2 || !float.TryParse(rsp[0], NumberStyles.Float, CultureInfo.InvariantCulture, out pow[done])
                        || !float.TryParse(rsp[1], NumberStyles.Float, CultureInfo.InvariantCulture, out per[done]))
                        break;
                    // Example: level -120.5 and PER 0.012 on step 3 of 10 give "... : -120.5 dBm,
                    // PER 1.20 % (3/10)".
                    string stat = title + " : " + pow[done].ToString("F1") + " dBm, PER " + (per[done] * 100).ToString("F2") + " % (" + (done + 1) + "/" + num_pow + ")";
                    // Stores the partial result after every step, so the graph and a stop both see
                    // the steps read so far.
                    perf_keep_sens_result(idx, pow, per, done + 1, target, criteria);
                    this.Invoke(new MyInvokeDelegate(() => { LB_PER_STAT.Text = stat; PN_DRAW_PER.Invalidate(); }));
                }
                // A run that ended without all its steps (stopped on the tester) ends the item.
                if (!busy)
                    break;
                // Status is read after the steps are collected, and the loop breaks only on the
                // pass after an idle status, so a step finished just before the tester went idle
                // is still read.
                busy = query_remote_cmd(new string(Module1.lora_read_sens_status), tmo).Contains("BUSY");
                // Polls every 100 ms while the tester is busy; an idle status loops straight round
                // for that last read.
                if (busy)
                    Module1.Sleep(100);
            }
            // The final store uses the steps actually read, which is fewer than num_pow after a
            // stop or an early end.
            perf_keep_sens_result(idx, pow, per, done, target, criteria);
        }

        private void perf_keep_sens_result(int idx, float[] pow, float[] per, int n, double target, float criteria)
        {
            float level = float.NaN;
            // The stored arrays are new copies sized to n, so the PER graph never sees entries the
            // test thread writes later.
            float[] p = new float[n], r = new float[n];
            Array.Copy(pow, p, n);
            Array.Copy(per, r, n);
            // The level is the lowest power of all steps whose PER met the target, not the last
            // one before a failure. Example with target 0.1: -110 dBm PER 0, -115 dBm 0.05, -120
            // dBm 0.3 gives -115.
            for (int k = 0; k < n; k++)
            {
                if (r[k] <= target && (float.IsNaN(level) || p[k] < level))
                    level = p[k];
            }
            perf_step_pow[idx] = p;
            perf_step_per[idx] = r;
            perf_level[idx] = level;
            // Target and criteria are stored with the result, so the text shows the limits the
            // item was judged by even after the boxes change.
            perf_limit_lo[idx] = (float)target;
            perf_limit_hi[idx] = criteria;
            // No steps leaves the item untested (0). A single step passes whenever it met the
            // target, without the criteria; with more steps the level must be at or below the
            // criteria. Example: criteria -118, level -115 gives -1.
            perf_verdict[idx] = (n == 0) ? 0 : ((!float.IsNaN(level) && (n == 1 || level <= criteria)) ? 1 : -1);
        }

        /// <summary>
        /// One TX power index: the DUT is told the index (LinkADR TXPower), the tester reads the
        /// power of its uplinks on the TX power DR and channel mask; the item passes when every
        /// reading lies within the index's limits.
        /// </summary>
        private unsafe void perf_run_txpow_item(int idx, ushort tmo)
        {
            // TX power index of the item; index 16 gives 0.
            int n = idx - Module1.IDX_STT_OF_POW;
            // TX path loss replaces the RX one on the tester for this and the following TX items.
            send_remote_cmd_with_float(Module1.lora_conf_rf_pathloss, (double)NUM_PERF_TXPOW_PATH_LOSS.Value, tmo);
            // The selected index is the data rate number, as the DR lists are built with DR n at
            // item n.
            send_remote_cmd_with_integer(Module1.lora_conf_pow_dr, CB_PERF_TXPOW_DR.SelectedIndex, tmo);
            send_remote_cmd_with_integer(Module1.lora_conf_pow_ch_mask0, (int)NUM_PERF_TXPOW_CH_MASK.Value, tmo);
            // The index reaches the DUT as the LinkADR TX power value, so each item asks the DUT
            // for a different power.
            send_remote_cmd_with_integer(Module1.lora_conf_link_adr_tx_pow, n, tmo);
            send_remote_cmd(Module1.lora_conf_move_scr_pow_ch, tmo);
            send_remote_cmd(Module1.lora_link_run, tmo);
            // The tester averages the uplinks of one second.
            Module1.Sleep(1000);
            // Lowest and highest power over all readings; the average is read from channel 0 only.
            perf_pow_min[idx] = get_rsp_float_remote_cmd(Module1.lora_read_pow_all_min, tmo);
            perf_pow_max[idx] = get_rsp_float_remote_cmd(Module1.lora_read_pow_all_max, tmo);
            perf_level[idx] = get_rsp_float_remote_cmd(Module1.lora_read_pow_ch_0_avg, tmo);
            // The link is stopped only after all three readings are taken.
            send_remote_cmd(Module1.lora_link_stop, tmo);
            // Limits are taken from the boxes at run time and stored, so later edits do not change
            // this result's text.
            perf_limit_lo[idx] = (float)perf_num_pow(1)[n].Value;
            perf_limit_hi[idx] = (float)perf_num_pow(2)[n].Value;
            // Only the lowest and highest readings are judged; the average is not compared.
            // Example: limits 12..16 dBm and lowest 11.8 dBm give a fail.
            perf_verdict[idx] = (perf_pow_min[idx] >= perf_limit_lo[idx] && perf_pow_max[idx] <= perf_limit_hi[idx]) ? 1 : -1;
        }

        /// <summary>
        /// Colours each item's title by its verdict (blue pass, red fail, black not tested) and
        /// redraws the graphs.
        /// </summary>
        private void perf_renew_per_tested_graph_and_text()
        {
            Label[] lb = perf_lb_items();
            for (int i = 0; i < lb.Length; i++)
            {
                lb[i].ForeColor = (perf_verdict[i] > 0) ? Color.Blue : ((perf_verdict[i] < 0) ? Color.Red : Color.Black);
            }
            // Labels are recoloured before the graphs are redrawn from the same verdicts.
            invalidate_perf_graphs();
        }

        /// <summary>
        /// Shows one item's result in richTextBox1: its title, the PER of each power step and the
        /// sensitivity, or the TX power readings against the limits.
        /// </summary>
        private void perf_show_per_tested_single_result_to_rtb(int idx)
        {
            // Indexes outside the item range leave the text box untouched.
            if (idx < Module1.IDX_STT_OF_RX1 || idx >= Module1.IDX_END_OF_POW)
                return;
            richTextBox1.Clear();
            // An untested item shows only the notice and no result text.
            if (perf_verdict[idx] == 0)
            {
                show_per_not_tested_item_notice(idx);
                return;
            }
            // The title box is built in RTB_TMP and its RTF copied in, so richTextBox1 keeps its
            // own formatting.
            Module1.make_title_box(RTB_TMP, perf_item_title(idx));
            copy_rtf_to_rtf(RTB_TMP, richTextBox1);
            SetText(1000, perf_result_text(idx));
            Module1.set_pass_fail_text_change(richTextBox1);
            richTextBox1.SelectionStart = 0;
        }

        string perf_result_text(int idx)
        {
            // Untested items also read FAIL here; both callers only pass tested items.
            string verdict = (perf_verdict[idx] > 0) ? "PASS" : "FAIL";
            string s = "";
            if (idx < Module1.IDX_STT_OF_POW)
            {
                s = "\tLEVEL (dBm)\tPER (%)\n";
                // One row per step read; PER is shown in percent, 0.0123 as 1.23.
                for (int k = 0; k < perf_step_pow[idx].Length; k++)
                {
                    s += "\t" + perf_step_pow[idx][k].ToString("F1") + "\t\t" + (perf_step_per[idx][k] * 100).ToString("F2") + "\n";
                }
                // "-" when no step met the target; the target PER is stored as a fraction and
                // shown in percent.
                s += "\n\tSENSITIVITY\t: " + (float.IsNaN(perf_level[idx]) ? "-" : perf_level[idx].ToString("F1") + " dBm")
                   + "  (TARGET PER " + (perf_limit_lo[idx] * 100).ToString("F2") + " %, CRITERIA " + perf_limit_hi[idx].ToString("F1") + " dBm)\t" + verdict + "\n\n";
            }
            else
            {
                // The TX line shows lowest, average and highest power against the limits stored at
                // run time.
                s = "\tTX POWER\t: MIN " + perf_pow_min[idx].ToString("F2") + " / AVG " + perf_level[idx].ToString("F2") + " / MAX " + perf_pow_max[idx].ToString("F2") + " dBm"
                  + "  (LIMITS " + perf_limit_lo[idx].ToString("F1") + " .. " + perf_limit_hi[idx].ToString("F1") + " dBm)\t" + verdict + "\n\n";
            }
            return s;
        }

        /// <summary>
        /// Performance summary into rtb: one row per item shown on the page with its result and
        /// verdict, built as an RTF table in RTB_TMP and copied in, like the certification summary.
        /// </summary>
        private void create_perf_summary_table(RichTextBox rtb)
        {
            Label[] lb = perf_lb_items();
            // RTF row definition: three bordered cells with right edges at 4000, 7000 and 9000
            // twips and 10-point text; it is repeated before every row.
            string cellSet = "\\trowd\\trgaph208\\trleft-108\\trbrdrt\\brdrs\\brdrw10\\brdrcf1 \\trbrdrl\\brdrs\\brdrw10\\brdrcf1 " +
                             "\\trbrdrb\\brdrs\\brdrw10\\brdrcf1 \\trbrdrr\\brdrs\\brdrw10\\brdrcf1 " +
                             "\\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs\\clbrdrb\\brdrw15\\brdrs\\clbrdrr\\brdrw15\\brdrs \\cellx4000 " +
                             "\\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs\\clbrdrb\\brdrw15\\brdrs\\clbrdrr\\brdrw15\\brdrs \\cellx7000 " +
                             "\\clbrdrt\\brdrw15\\brdrs\\clbrdrl\\brdrw15\\brdrs\\clbrdrb\\brdrw15\\brdrs\\clbrdrr\\brdrw15\\brdrs \\cellx9000 \\intbl\\fs20 ";
            // An exception anywhere ends the table quietly, with whatever was appended to rtb so
            // far.
            try
            {
                // Only the page's text box is cleared; the report box already holds the cover page
                // when this is called from gen_perf_doc.
                if (rtb == richTextBox1)
                    rtb.Clear();
                rtb.AppendText("\n\t");
                rtb.SelectionColor = Color.DarkBlue;
                rtb.SelectionFont = new Font("Calibri", 20.0f, FontStyle.Bold | FontStyle.Underline);
                rtb.AppendText("LORA PERFORMANCE TEST SUMMARY\n");
                rtb.SelectionFont = new Font("Calibri", 8.25f, FontStyle.Regular);
                rtb.SelectionColor = Color.Black;
                rtb.AppendText("\n");

                // RTF header with its font and colour tables, then the bold ITEMS / RESULT /
                // VERDICT header row.
                string table = "{\\rtf1\\fbidis\\ansi\\ansicpg1252\\deff0\\deflang1033{\\fonttbl{\\f0\\fswiss\\fprq2\\fcharset0 Calibri;}" +
                               "{\\f1\\fnil\\fcharset0 Microsoft Calibri;}}{\\colortbl ;\\red0\\green0\\blue0;}\\viewkind4\\uc1" +
                               cellSet + "\\b ITEMS\\cell RESULT\\cell VERDICT\\b0 \\cell \\row ";
                for (int i = Module1.IDX_STT_OF_RX1; i < Module1.IDX_END_OF_POW; i++)
                {
                    // Items the region does not offer are left out; offered but untested items
                    // appear as NOT TESTED with an empty result.
                    if (!lb[i].Visible)
                        continue;
                    string result = "";
                    if (perf_verdict[i] != 0)
                    {
                        // TX items show the average power with two decimals; RX items the
                        // sensitivity with one, or nothing when no level met the target.
                        if (i >= Module1.IDX_STT_OF_POW)
                            result = perf_level[i].ToString("F2") + " dBm";
                        else if (!float.IsNaN(perf_level[i]))
                            result = perf_level[i].ToString("F1") + " dBm";
                    }
                    // RX items are prefixed with their window, since RX1 and RX2 share data rate
                    // titles.
                    string group = (i < Module1.IDX_STT_OF_RX2) ? "RX1 " : ((i < Module1.IDX_STT_OF_POW) ? "RX2 " : "");
                    table += cellSet + group + perf_item_title(i) + "\\cell " + result + "\\cell " +
                             ((perf_verdict[i] > 0) ? "PASS" : ((perf_verdict[i] < 0) ? "FAIL" : "NOT TESTED")) + "\\cell \\row ";
                }
                // Closes the table with an empty paragraph and the document's closing brace.
                table += "\\pard\\ltrpar\\sa200\\sl276\\slmult1\\par\\pard\\ltrpar\\f1\\fs17\\par}";
                // RTB_TMP serves as scratch: setting Rtf renders the table, and the copy carries
                // it into rtb with its formatting.
                RTB_TMP.Rtf = table;
                RTB_TMP.AppendText("\n");
                copy_rtf_to_rtf(RTB_TMP, rtb);
                rtb.AppendText("\f");
                Module1.set_pass_fail_text_change(rtb);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the stored parameters of the item's kind into the parameter window (RX1, RX2 or,
        /// in gateway mode, the gateway ones) and marks the item's title as selected.
        /// </summary>
        private void perf_renew_test_params(int idx)
        {
            // The flag's value is kept and restored in finally, so a load during DUT opening
            // leaves it as it found it.
            int opening = Module1.gOpeningDutInfoFlag;
            bool gw = CB_RWC5020_MODE.Text.Contains("GATEWAY");
            Label[] lb = perf_lb_items();

            // The value handlers would store what is loaded here straight back; they stay out.
            Module1.gOpeningDutInfoFlag = 1;
            try
            {
                // RX items load the step, step count, target PER and packet count of their set:
                // gateway, RX1 or RX2.
                if (idx < Module1.IDX_STT_OF_POW)
                {
                    bool rx1 = idx < Module1.IDX_STT_OF_RX2;
                    perf_set_num(NUM_PERF_SENS_POW_STEP, gw ? Module1.LORA_PERF_GW_POW_STEP : (rx1 ? Module1.LORA_PERF_RX1_POW_STEP : Module1.LORA_PERF_RX2_POW_STEP));
                    perf_set_num(NUM_PERF_SENS_STEP_NUMBER, gw ? Module1.LORA_PERF_GW_NUM_POW : (rx1 ? Module1.LORA_PERF_RX1_NUM_POW : Module1.LORA_PERF_RX2_NUM_POW));
                    perf_set_num(NUM_PERF_SENS_TARGET_PER, gw ? Module1.LORA_PERF_GW_TARGET_PER : (rx1 ? Module1.LORA_PERF_RX1_TARGET_PER : Module1.LORA_PERF_RX2_TARGET_PER));
                    perf_set_num(NUM_PERF_SENS_POW_REPEAT_NUMBER, gw ? Module1.LORA_PERF_GW_NUM_PACKET : (rx1 ? Module1.LORA_PERF_RX1_NUM_PACKET : Module1.LORA_PERF_RX2_NUM_PACKET));
                }
                else if (gw)
                {
                    perf_set_num(NUM_PERF_SENS_POW_CRI_POW_MAX_0, Module1.LORA_PERF_GW_POW_CRI_MAX);
                    perf_set_num(NUM_PERF_SENS_POW_CRI_POW_MIN_0, Module1.LORA_PERF_GW_POW_CRI_MIN);
                }
            }
            finally
            {
                Module1.gOpeningDutInfoFlag = opening;
            }
            change_sens_pow_stop();
            // Exactly one title is marked as selected; all others are unmarked.
            for (int i = 0; i < lb.Length; i++)
            {
                if (i == idx) set_perf_per_test_item_sel(lb[i]);
                else set_perf_per_test_item_unsel(lb[i]);
            }
        }

        void perf_set_num(NumericUpDown num, double value)
        {
            // Clamped because assigning a NumericUpDown a Value outside Minimum..Maximum throws;
            // 35 in a box with maximum 30 becomes 30.
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, (decimal)value));
        }

        private void save_perf_rx1_curr_test_params()
        {
            // Nothing is stored while a test runs, so a box change during a run leaves the stored
            // parameters alone.
            if (Module1.gAtest_flag != 0)
                return;
            // End-device mode stores the RX1 set, gateway mode the shared gateway set, any other
            // mode text nothing.
            if (CB_RWC5020_MODE.Text.Contains("END DEVICE"))
            {
                Module1.LORA_PERF_RX1_POW_STEP = (double)NUM_PERF_SENS_POW_STEP.Value;
                Module1.LORA_PERF_RX1_NUM_POW = (int)NUM_PERF_SENS_STEP_NUMBER.Value;
                Module1.LORA_PERF_RX1_TARGET_PER = (double)NUM_PERF_SENS_TARGET_PER.Value;
                Module1.LORA_PERF_RX1_NUM_PACKET = (int)NUM_PERF_SENS_POW_REPEAT_NUMBER.Value;
                target_mask_ck_value_set();
            }
            else if (CB_RWC5020_MODE.Text.Contains("GATEWAY"))
            {
                save_perf_gw_curr_test_params();
            }
        }

        private void save_perf_rx2_curr_test_params()
        {
            if (Module1.gAtest_flag != 0)
                return;
            if (CB_RWC5020_MODE.Text.Contains("END DEVICE"))
            {
                Module1.LORA_PERF_RX2_POW_STEP = (double)NUM_PERF_SENS_POW_STEP.Value;
                Module1.LORA_PERF_RX2_NUM_POW = (int)NUM_PERF_SENS_STEP_NUMBER.Value;
                Module1.LORA_PERF_RX2_TARGET_PER = (double)NUM_PERF_SENS_TARGET_PER.Value;
                Module1.LORA_PERF_RX2_NUM_PACKET = (int)NUM_PERF_SENS_POW_REPEAT_NUMBER.Value;
            }
            else if (CB_RWC5020_MODE.Text.Contains("GATEWAY"))
            {
                save_perf_gw_curr_test_params();
            }
        }

        void save_perf_gw_curr_test_params()
        {
            // The gateway set is shared by the RX1 and RX2 views, so an edit in either changes
            // both.
            Module1.LORA_PERF_GW_POW_STEP = (double)NUM_PERF_SENS_POW_STEP.Value;
            Module1.LORA_PERF_GW_NUM_POW = (int)NUM_PERF_SENS_STEP_NUMBER.Value;
            Module1.LORA_PERF_GW_TARGET_PER = (double)NUM_PERF_SENS_TARGET_PER.Value;
            Module1.LORA_PERF_GW_NUM_PACKET = (int)NUM_PERF_SENS_POW_REPEAT_NUMBER.Value;
        }

        /// <summary>
        /// [PERF_PARAMS] of the DUT file: the RX1, RX2 and gateway power steps, target PER and
        /// packets, the gateway power limits, the data rates' start levels and criteria, and the
        /// TX power indexes' targets and limits.
        /// </summary>
        private void save_perf_params_ini(myini.INI ini)
        {
            string s = "PERF_PARAMS";
            ini.writeINI(s, "RX1_POW_STEP", Module1.LORA_PERF_RX1_POW_STEP);
            ini.writeINI(s, "RX1_NUM_POW", Module1.LORA_PERF_RX1_NUM_POW);
            ini.writeINI(s, "RX1_TARGET_PER", Module1.LORA_PERF_RX1_TARGET_PER);
            ini.writeINI(s, "RX1_NUM_PACKET", Module1.LORA_PERF_RX1_NUM_PACKET);
            ini.writeINI(s, "RX2_POW_STEP", Module1.LORA_PERF_RX2_POW_STEP);
            ini.writeINI(s, "RX2_NUM_POW", Module1.LORA_PERF_RX2_NUM_POW);
            ini.writeINI(s, "RX2_TARGET_PER", Module1.LORA_PERF_RX2_TARGET_PER);
            ini.writeINI(s, "RX2_NUM_PACKET", Module1.LORA_PERF_RX2_NUM_PACKET);
            ini.writeINI(s, "GW_POW_STEP", Module1.LORA_PERF_GW_POW_STEP);
            ini.writeINI(s, "GW_NUM_POW", Module1.LORA_PERF_GW_NUM_POW);
            ini.writeINI(s, "GW_TARGET_PER", Module1.LORA_PERF_GW_TARGET_PER);
            ini.writeINI(s, "GW_NUM_PACKET", Module1.LORA_PERF_GW_NUM_PACKET);
            ini.writeINI(s, "GW_POW_CRI_MIN", Module1.LORA_PERF_GW_POW_CRI_MIN);
            ini.writeINI(s, "GW_POW_CRI_MAX", Module1.LORA_PERF_GW_POW_CRI_MAX);
            // Start level and criteria are written per data rate, DR0..DR7, from their boxes.
            for (int n = 0; n < 8; n++)
            {
                ini.writeINI(s, "START_DR" + n, (double)perf_num_sens(false)[n].Value);
                ini.writeINI(s, "CRITERIA_DR" + n, (double)perf_num_sens(true)[n].Value);
            }
            // Targets and limits of all sixteen TX power indexes are written, offered by the
            // region or not.
            for (int n = 0; n < 16; n++)
            {
                ini.writeINI(s, "POW_TARGET_" + n, (double)perf_num_pow(0)[n].Value);
                ini.writeINI(s, "POW_MIN_" + n, (double)perf_num_pow(1)[n].Value);
                ini.writeINI(s, "POW_MAX_" + n, (double)perf_num_pow(2)[n].Value);
            }
        }

        /// <summary>
        /// Reads what save_perf_params_ini writes (a missing key keeps the value in use) and shows
        /// the items of the DUT's region and the selected item's parameters.
        /// </summary>
        private void open_perf_params_ini(myini.INI ini)
        {
            string s = "PERF_PARAMS";
            // Each read falls back to the value in use, so an older file without a key keeps it;
            // counts are cast from the stored number.
            Module1.LORA_PERF_RX1_POW_STEP = ini.readINI(s, "RX1_POW_STEP", Module1.LORA_PERF_RX1_POW_STEP);
            Module1.LORA_PERF_RX1_NUM_POW = (int)ini.readINI(s, "RX1_NUM_POW", Module1.LORA_PERF_RX1_NUM_POW);
            Module1.LORA_PERF_RX1_TARGET_PER = ini.readINI(s, "RX1_TARGET_PER", Module1.LORA_PERF_RX1_TARGET_PER);
            Module1.LORA_PERF_RX1_NUM_PACKET = (int)ini.readINI(s, "RX1_NUM_PACKET", Module1.LORA_PERF_RX1_NUM_PACKET);
            Module1.LORA_PERF_RX2_POW_STEP = ini.readINI(s, "RX2_POW_STEP", Module1.LORA_PERF_RX2_POW_STEP);
            Module1.LORA_PERF_RX2_NUM_POW = (int)ini.readINI(s, "RX2_NUM_POW", Module1.LORA_PERF_RX2_NUM_POW);
            Module1.LORA_PERF_RX2_TARGET_PER = ini.readINI(s, "RX2_TARGET_PER", Module1.LORA_PERF_RX2_TARGET_PER);
            Module1.LORA_PERF_RX2_NUM_PACKET = (int)ini.readINI(s, "RX2_NUM_PACKET", Module1.LORA_PERF_RX2_NUM_PACKET);
            Module1.LORA_PERF_GW_POW_STEP = ini.readINI(s, "GW_POW_STEP", Module1.LORA_PERF_GW_POW_STEP);
            Module1.LORA_PERF_GW_NUM_POW = (int)ini.readINI(s, "GW_NUM_POW", Module1.LORA_PERF_GW_NUM_POW);
            Module1.LORA_PERF_GW_TARGET_PER = ini.readINI(s, "GW_TARGET_PER", Module1.LORA_PERF_GW_TARGET_PER);
            Module1.LORA_PERF_GW_NUM_PACKET = (int)ini.readINI(s, "GW_NUM_PACKET", Module1.LORA_PERF_GW_NUM_PACKET);
            Module1.LORA_PERF_GW_POW_CRI_MIN = ini.readINI(s, "GW_POW_CRI_MIN", Module1.LORA_PERF_GW_POW_CRI_MIN);
            Module1.LORA_PERF_GW_POW_CRI_MAX = ini.readINI(s, "GW_POW_CRI_MAX", Module1.LORA_PERF_GW_POW_CRI_MAX);
            for (int n = 0; n < 8; n++)
            {
                // Box values go through perf_set_num, so a stored value outside a box's range is
                // clamped, not thrown on.
                perf_set_num(perf_num_sens(false)[n], ini.readINI(s, "START_DR" + n, (double)perf_num_sens(false)[n].Value));
                perf_set_num(perf_num_sens(true)[n], ini.readINI(s, "CRITERIA_DR" + n, (double)perf_num_sens(true)[n].Value));
            }
            for (int n = 0; n < 16; n++)
            {
                perf_set_num(perf_num_pow(0)[n], ini.readINI(s, "POW_TARGET_" + n, (double)perf_num_pow(0)[n].Value));
                perf_set_num(perf_num_pow(1)[n], ini.readINI(s, "POW_MIN_" + n, (double)perf_num_pow(1)[n].Value));
                perf_set_num(perf_num_pow(2)[n], ini.readINI(s, "POW_MAX_" + n, (double)perf_num_pow(2)[n].Value));
            }
            // Items are shown for the region first, then the parameters of the last item index
            // used are loaded into the window.
            sel_perf_test_item_display();
            perf_renew_test_params(Module1.gPerfPerTestItemIdx);
        }

        /// <summary>
        /// The end-device TX power page keeps its own target channel mask (the limits stay in
        /// their boxes).
        /// </summary>
        private void save_perf_curr_edt_pow_test_params()
        {
            if (Module1.gAtest_flag == 0 && CB_RWC5020_MODE.Text.Contains("END DEVICE"))
            {
                target_mask_ck_value_set();
            }
        }

        /// <summary>
        /// Parameter window of the RX1 (0) or RX2 (1) PER test: the PER parameters next to the TX
        /// power ones, and the chosen window's title marked.
        /// </summary>
        private void perf_sel_perf_params_window(int idx)
        {
            // Both panels take the same places whichever window is chosen; only the two titles'
            // colours change.
            PN_PERF_PER_PARAM.Location = new Point(4, 3);
            PN_PERF_POWER_TEST_PARAM.Location = new Point(285, 3);
            LB_PERF_SENS_AND_POW_TEST.BackColor = (idx == 0) ? Color.LightSteelBlue : Color.AliceBlue;
            LB_PERF_SENS_RX2.BackColor = (idx == 1) ? Color.LightSteelBlue : Color.AliceBlue;
        }

        /// <summary>
        /// Graph of report idx: the PER graph for RX1 (0) and RX2 (1), the two TX power graphs for
        /// TX power (2). The graph panel is shown again when the PER window is on and the PER page
        /// is showing, the layout set_report_windows_disp gives it room in.
        /// </summary>
        private void perf_sel_test_graph(int idx)
        {
            // The report combo follows the graph chosen, 0 RX1, 1 RX2, 2 TX power.
            CB_PERF_POW_PER_REPORT_MODE.SelectedIndex = idx;
            // The PER graph and the two TX power graphs are never shown together.
            PN_DRAW_PER.Visible = idx != 2;
            PN_DRAW_TPOW.Visible = idx == 2;
            PN_DRAW_TPOW_CH.Visible = idx == 2;
            // Outside the PER page, or with the PER window off, the graph area is hidden.
            if (CK_SHOW_PER_WIN.Checked && TAB_MAIN_MENU.SelectedTab == TAB_PERF && TAB_PERF_SUB.SelectedTab == TAB_PERF_PER)
                perf_set_per_chart_enable();
            else
                set_perf_per_pow_disable();
            invalidate_perf_graphs();
        }

        /// <summary>
        /// Shows the PER and TX power graphs above the report text again (set_perf_per_pow_disable
        /// hides them).
        /// </summary>
        private void perf_set_per_chart_enable()
        {
            PN_GRAPH_BACK.Visible = true;
        }

        /// <summary>
        /// Shows the RX1/RX2 data rates and TX power indexes of the region: the data rates of the
        /// region's RX2 list (up to eight) and its number of TX power indexes.
        /// </summary>
        private unsafe void sel_perf_test_item_display()
        {
            // At most eight data rates are offered; a list of 14 gives 8, a list of 6 gives 6.
            int num_dr = Math.Min(8, CB_PROT_RX2_DR.Items.Count);
            // The titles are copied as ANSI strings onto the unmanaged heap because
            // set_perf_rx1_rx2_text takes sbyte pointers; unused slots get empty strings, so all
            // eight pointers are valid.
            IntPtr[] titles = new IntPtr[8];
            // stackalloc memory ends with this method, and the strings are freed in finally, so
            // the pointers are good only during the call below.
            sbyte** title_arr = stackalloc sbyte*[8];

            for (int i = 0; i < 8; i++)
            {
                titles[i] = Marshal.StringToHGlobalAnsi(i < num_dr ? CB_PROT_RX2_DR.Items[i].ToString() : "");
                title_arr[i] = (sbyte*)titles[i].ToPointer();
            }
            // Hidden rates are unchecked on the way; that is no user choice.
            Module1.gPerfRx1CheckChanging = 1;
            Module1.gPerfRx2CheckChanging = 1;
            try
            {
                set_perf_rx1_rx2_text(title_arr, num_dr, num_dr);
                // Region TX power items are set up next, then the items of the tester mode.
                set_num_perf_txpow_test_ato_region(CB_LORA_REGION.SelectedIndex);
                perf_setup_test_item_ato_class_n_mode();
            }
            finally
            {
                Module1.gPerfRx1CheckChanging = 0;
                Module1.gPerfRx2CheckChanging = 0;
                // Freed only after set_perf_rx1_rx2_text has returned; it must not keep the
                // pointers.
                foreach (IntPtr p in titles)
                    Marshal.FreeHGlobal(p);
            }
            // Status checks run after the flags are cleared, as ordinary check changes.
            check_perf_per1_ck_status();
            check_perf_per2_ck_status();
        }

        /// <summary>
        /// TX power items of the tester mode: an end device has the region's TX power indexes, a
        /// gateway transmits at one power (item P1_0).
        /// </summary>
        private void perf_setup_test_item_ato_class_n_mode()
        {
            CheckBox[] ck = perf_ck_items();
            Label[] lb = perf_lb_items();
            // A gateway gets one TX power item, an end device the region's number.
            int num = CB_RWC5020_MODE.Text.Contains("GATEWAY") ? 1 : Module1.gNum_Perf_TxPow_Test;

            for (int n = 0; n < 16; n++)
            {
                int i = Module1.IDX_STT_OF_POW + n;
                // Titles are rewritten as "TX POWER n" each time, whatever they held.
                lb[i].Text = "TX POWER " + n;
                lb[i].Visible = n < num;
                ck[i].Visible = n < num;
                // Items hidden for this mode or region are unchecked so they stay out of the
                // count.
                if (n >= num && ck[i].Checked)
                    ck[i].Checked = false;
            }
            check_perf_txpow_ck_status();
            count_Perf_test_items();
        }

        // ---- graphs ----

        /// <summary>
        /// Axes of a graph in pn: title, x and y ranges with five divisions each; returns the plot
        /// rectangle.
        /// </summary>
        RectangleF perf_draw_axes(Graphics g, Panel pn, string title, string xtitle, float xmin, float xmax, float ymin, float ymax, string yfmt)
        {
            Font font = new Font("consolas", 7f, FontStyle.Regular);
            // Plot area with 40 px left, 32 px top, 15 px right and 26 px bottom margins; a 400 by
            // 300 panel gives a 345 by 242 plot at (40, 32).
            RectangleF r = new RectangleF(40, 32, pn.ClientSize.Width - 55, pn.ClientSize.Height - 58);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The left of the top row holds the graph's check boxes.
            g.DrawString(title, new Font("Calibri", 8f, FontStyle.Bold), Brushes.Black, pn.ClientSize.Width - title.Length * 6 - 6, 3f);
            g.DrawString(xtitle, font, Brushes.DarkGray, r.Left + r.Width / 2 - xtitle.Length * 2.5f, r.Bottom + 13);
            g.DrawRectangle(Pens.LightGray, r.Left, r.Top, r.Width, r.Height);
            // Six grid lines each way, for five divisions.
            for (int i = 0; i <= 5; i++)
            {
                float x = r.Left + r.Width * i / 5, y = r.Top + r.Height * i / 5;
                g.DrawLine(Pens.LightGray, x, r.Top, x, r.Bottom);
                g.DrawLine(Pens.LightGray, r.Left, y, r.Right, y);
                // X labels rise left to right, rounded to whole numbers.
                g.DrawString((xmin + (xmax - xmin) * i / 5).ToString("F0"), font, Brushes.DarkGray, x - 8, r.Bottom + 2);
                // Y labels fall from the top; 0..100 gives 100, 80, 60, 40, 20, 0.
                g.DrawString((ymax - (ymax - ymin) * i / 5).ToString(yfmt), font, Brushes.DarkGray, 2, y - 6);
            }
            return r;
        }

        /// <summary>
        /// Colour by data rate number, so RX1 and RX2 of a rate share a colour; the marker shape
        /// tells them apart.
        /// </summary>
        static readonly Color[] perf_dr_colors = { Color.YellowGreen, Color.Violet, Color.DarkGreen, Color.SkyBlue, Color.DarkRed, Color.DarkBlue, Color.Orange, Color.Black };

        /// <summary>
        /// PER against level of the RX1 (circles) and RX2 (squares) data rates: while a run goes,
        /// the selected ones, else all the region has; NUM_PERF_PER_SCALE tops the PER axis.
        /// </summary>
        private void PN_DRAW_PER_Paint(object sender, PaintEventArgs e)
        {
            // During a run and when idle, different display conditions choose the data rates
            // drawn.
            bool running = Module1.gAtest_flag != 0;
            float xmin = float.MaxValue, xmax = float.MinValue;
            // The scale must lie in (0, 1], else the full 0..100 % is used; 0.2 draws 0..20 %.
            float scale = (NUM_PERF_PER_SCALE.Value > 0 && NUM_PERF_PER_SCALE.Value <= 1) ? (float)NUM_PERF_PER_SCALE.Value : 1f;
            bool[] show = new bool[Module1.IDX_STT_OF_POW];

            for (int i = 0; i < show.Length; i++)
            {
                bool rx1 = i < Module1.IDX_STT_OF_RX2;
                int cond = rx1 ? (running ? Rx1_display_condition_while_test(i) : Rx1_display_condition_while_idle(i))
                               : (running ? Rx2_display_condition_while_test(i) : Rx2_display_condition_while_idle(i));
                // A data rate is drawn only when its condition gives 1 and its window's graph box
                // is checked.
                show[i] = cond == 1 && (rx1 ? CK_PER_GRAPH_RX1.Checked : CK_PER_GRAPH_RX2.Checked) && perf_step_pow[i] != null;
                if (!show[i])
                    continue;
                foreach (float p in perf_step_pow[i])
                {
                    xmin = Math.Min(xmin, p);
                    xmax = Math.Max(xmax, p);
                }
            }
            // With no points to draw, a default -140..-90 dBm axis is used.
            if (xmin > xmax)
            {
                xmin = -140;
                xmax = -90;
            }
            else
            {
                // Rounded out to multiples of 5 with 5 dB more each side, so the range is at least
                // 10 dB wide. Example: levels -123.5..-101 give -130..-95.
                xmin = (float)Math.Floor(xmin / 5) * 5 - 5;
                xmax = (float)Math.Ceiling(xmax / 5) * 5 + 5;
            }
            RectangleF r = perf_draw_axes(e.Graphics, PN_DRAW_PER, "PER vs. LEVEL", "LEVEL (dBm)", xmin, xmax, 0, scale * 100, "F0");
            for (int i = 0; i < show.Length; i++)
            {
                if (!show[i])
                    continue;
                Pen pen = new Pen(perf_dr_colors[i % 8]);
                PointF prev = PointF.Empty;
                for (int k = 0; k < perf_step_pow[i].Length; k++)
                {
                    // PER above the scale is drawn at the top edge.
                    float per = Math.Min(perf_step_per[i][k], scale);
                    // Level maps linearly onto the plot width, PER onto its height, 0 at the
                    // bottom.
                    PointF pt = new PointF(r.Left + (perf_step_pow[i][k] - xmin) / (xmax - xmin) * r.Width, r.Bottom - per / scale * r.Height);
                    if (i < Module1.IDX_STT_OF_RX2)
                        Module1.draw_circ_dot(e.Graphics, pen, (int)pt.X, (int)pt.Y, 4);
                    else
                        Module1.draw_rect_dot(e.Graphics, pen, (int)pt.X, (int)pt.Y, 4);
                    // Steps are joined in the order they were measured.
                    if (k > 0)
                        e.Graphics.DrawLine(pen, prev, pt);
                    prev = pt;
                }
            }
        }

        /// <summary>
        /// Average power of each TX power index shown, with its lower and upper limit marks; fixed
        /// -20..30 dBm or, with CK_TPOW_AUTOSCALE, the range of the values.
        /// </summary>
        private void PN_DRAW_TPOW_Paint(object sender, PaintEventArgs e)
        {
            Label[] lb = perf_lb_items();
            // Fixed range when autoscale is off.
            float ymin = -20, ymax = 30;
            int num = 0;
            // Counts visible indexes from 0 up to the first hidden one; the x axis has one slot
            // each.
            while (num < 16 && lb[Module1.IDX_STT_OF_POW + num].Visible)
                num++;
            if (CK_TPOW_AUTOSCALE.Checked)
            {
                ymin = float.MaxValue;
                ymax = float.MinValue;
                for (int n = 0; n < num; n++)
                {
                    int i = Module1.IDX_STT_OF_POW + n;
                    // Tested indexes span their readings and stored limits; untested ones the
                    // limits in the boxes.
                    float lo = (perf_verdict[i] != 0) ? Math.Min(perf_pow_min[i], perf_limit_lo[i]) : (float)perf_num_pow(1)[n].Value;
                    float hi = (perf_verdict[i] != 0) ? Math.Max(perf_pow_max[i], perf_limit_hi[i]) : (float)perf_num_pow(2)[n].Value;
                    ymin = Math.Min(ymin, lo);
                    ymax = Math.Max(ymax, hi);
                }
                // Equal bounds are widened by 5 dB each side; 14..14 gives 9..19, then 7..21 after
                // the rounding below.
                if (ymin >= ymax)
                {
                    ymin -= 5;
                    ymax += 5;
                }
                // Rounded out to whole dB with 2 dB more each side.
                ymin = (float)Math.Floor(ymin) - 2;
                ymax = (float)Math.Ceiling(ymax) + 2;
            }
            RectangleF r = perf_draw_axes(e.Graphics, PN_DRAW_TPOW, "TX POWER vs. INDEX", "TX POWER INDEX", 0, Math.Max(1, num), ymin, ymax, "F0");
            // Values outside the range are clamped to the plot edge.
            Func<float, float> py = v => r.Bottom - (Math.Max(ymin, Math.Min(ymax, v)) - ymin) / (ymax - ymin) * r.Height;
            for (int n = 0; n < num; n++)
            {
                int i = Module1.IDX_STT_OF_POW + n;
                // Each index sits in the middle of its slot; with four indexes, index 0 is an
                // eighth of the width from the left.
                float x = r.Left + (n + 0.5f) / Math.Max(1, num) * r.Width;
                // Limit ticks come from the boxes as they are now, drawn for tested and untested
                // indexes alike.
                e.Graphics.DrawLine(Pens.Gray, x - 4, py((float)perf_num_pow(1)[n].Value), x + 4, py((float)perf_num_pow(1)[n].Value));
                e.Graphics.DrawLine(Pens.Gray, x - 4, py((float)perf_num_pow(2)[n].Value), x + 4, py((float)perf_num_pow(2)[n].Value));
                if (perf_verdict[i] == 0)
                    continue;
                Pen pen = (perf_verdict[i] > 0) ? Pens.Blue : Pens.Red;
                // A vertical bar from lowest to highest reading with a dot at the average, blue
                // when the index passed and red when it failed.
                e.Graphics.DrawLine(pen, x, py(perf_pow_min[i]), x, py(perf_pow_max[i]));
                Module1.draw_circ_dot(e.Graphics, pen, (int)x, (int)py(perf_level[i]), 4);
            }
        }

        /// <summary>
        /// Readings of the selected TX power index: lowest, average and highest power against its
        /// limits.
        /// </summary>
        private void PN_DRAW_TPOW_CH_Paint(object sender, PaintEventArgs e)
        {
            // The selected item index is clamped into the TX range, so with an RX item selected
            // the first TX power index is drawn.
            int i = Math.Max(Module1.IDX_STT_OF_POW, Math.Min(Module1.IDX_END_OF_POW - 1, Module1.gPerfPerTestItemIdx));
            int n = i - Module1.IDX_STT_OF_POW;
            float lo = (float)perf_num_pow(1)[n].Value, hi = (float)perf_num_pow(2)[n].Value;
            // The range spans the box limits and, once tested, the readings, with 3 dB more each
            // side.
            float ymin = (float)Math.Floor(Math.Min(lo, perf_verdict[i] != 0 ? perf_pow_min[i] : lo)) - 3;
            float ymax = (float)Math.Ceiling(Math.Max(hi, perf_verdict[i] != 0 ? perf_pow_max[i] : hi)) + 3;
            RectangleF r = perf_draw_axes(e.Graphics, PN_DRAW_TPOW_CH, perf_item_title(i), "MIN / AVG / MAX", 0, 3, ymin, ymax, "F0");
            Func<float, float> py = v => r.Bottom - (v - ymin) / (ymax - ymin) * r.Height;
            e.Graphics.DrawLine(Pens.Gray, r.Left, py(lo), r.Right, py(lo));
            e.Graphics.DrawLine(Pens.Gray, r.Left, py(hi), r.Right, py(hi));
            if (perf_verdict[i] == 0)
                return;
            float[] v3 = { perf_pow_min[i], perf_level[i], perf_pow_max[i] };
            for (int k = 0; k < 3; k++)
            {
                // Three bars of a sixth of the width each, placed a quarter slot in.
                float x = r.Left + (k + 0.25f) / 3 * r.Width, w = r.Width / 6;
                // Each bar is coloured by its own value against the box limits, so an average can
                // show in range while the minimum does not.
                Brush b = (v3[k] >= lo && v3[k] <= hi) ? Brushes.SteelBlue : Brushes.IndianRed;
                // Bars rise from the bottom edge to the value's height.
                e.Graphics.FillRectangle(b, x, Math.Min(py(v3[k]), r.Bottom), w, Math.Abs(r.Bottom - py(v3[k])));
            }
        }

        // ---- LBT ----

        /// <summary>
        /// The LBT test of the selected mode (channel or burst, gCurLbtTestSel): the RWC2020A that
        /// makes the interference must answer through the tester, as BT_LBT_INDI checks it; the
        /// result goes to richTextBox1 and the mode's _EDT_LBT_*_TEST_RESULT.rtf in the DUT folder.
        /// </summary>
        private void lora_perf_lbt_test_auto_win(int to)
        {
            ushort tmo = (ushort)Math.Min(to, ushort.MaxValue);
            // The mode is captured once at the start; a change on screen during the run does not
            // switch modes.
            int sel = Module1.gCurLbtTestSel;
            string mode = (sel == 0) ? "CHANN" : "BURST";
            Label title = (sel == 0) ? LB_LBT_CH_MODE_TITLE : LB_LBT_BURST_MODE_TITLE;
            // Set inside the Invoke below; Invoke waits for the delegate, so the value is there
            // when checked.
            bool connected = false;

            this.Invoke(new MyInvokeDelegate(() =>
            {
                set_test_begin_time("PERF_LBT");
                richTextBox1.Clear();
                connected = check_is_rwc2020_connedted();
            }));
            // Without the RWC2020A the run ends after writing the notice, and the title is set
            // back to black.
            if (!connected)
            {
                this.Invoke(new MyInvokeDelegate(() =>
                {
                    write_header_text_at_showbox("LBT TEST RESULT\n");
                    SetText((int)Module1.LogItem.LOG_MAIN, "\tRWC2020A : NOT CONNECTED\n\tConnect the RWC2020A to the RWC5020A and run again.\n");
                    title.ForeColor = Color.Black;
                }));
                return;
            }

            this.Invoke(new MyInvokeDelegate(() =>
            {
                enable_rwc2020a();
                display_basic_dut_data_sn_date(query_remote_cmd("*SERIAL?", tmo), LB_BEGIN_TIME.Text);
                display_lbt_test_header(sel);
                // 1 for the channel mode, 2 for the burst mode.
                Module1.gLbtTestIdx = sel + 1;
                enable_lbt_timer();
            }));
            if (sel == 0)
            {
                query_remote_cmd("CONF:LBT:MODE CHANNEL", tmo);
                query_remote_cmd("CONF:LBT:DURATION " + NUM_LBT_TEST_1_DUR.Value, tmo);
                query_remote_cmd("CONF:LBT:REF_POW " + NUM_LBT_TEST_1_POW.Value, tmo);
                // The eight channel boxes go to the tester as CH_00..CH_07.
                ComboBox[] ch = { CB_LBT_TEST_1_CH00, CB_LBT_TEST_1_CH01, CB_LBT_TEST_1_CH02, CB_LBT_TEST_1_CH03,
                                  CB_LBT_TEST_1_CH04, CB_LBT_TEST_1_CH05, CB_LBT_TEST_1_CH06, CB_LBT_TEST_1_CH07 };
                for (int n = 0; n < ch.Length; n++)
                    query_remote_cmd("CONF:LBT:CH_" + n.ToString("D2") + " " + ch[n].Text, tmo);
            }
            else
            {
                query_remote_cmd("CONF:LBT:MODE BURST", tmo);
                query_remote_cmd("CONF:LBT:ITERATION " + NUM_LBT_TEST_2_DUR.Value, tmo);
                query_remote_cmd("CONF:LBT:NORMAL_POW " + NUM_LBT_NORMAL_POW.Value, tmo);
                query_remote_cmd("CONF:LBT:NORMAL_TIME " + NUM_LBT_NORMAL_TIME.Value, tmo);
                query_remote_cmd("CONF:LBT:BURST_POW " + NUM_LBT_BURST_POW.Value, tmo);
                query_remote_cmd("CONF:LBT:BURST_TIME " + NUM_LBT_BURST_TIME.Value, tmo);
            }
            query_remote_cmd("EXEC:LBT:RUN", tmo);
            // Polls every 500 ms while the tester reports BUSY and no stop was asked for.
            while (Module1.gAtest_flag != 0 && query_remote_cmd("READ:LBT:STATUS?", tmo).Contains("BUSY"))
                Module1.Sleep(500);
            // The tester is told to stop only when the run ended by a user stop.
            if (Module1.gAtest_flag == 0)
                query_remote_cmd("EXEC:LBT:STOP", tmo);
            // Verdict and result are read either way, so a stopped run shows what the tester holds
            // at that point.
            string verdict = query_remote_cmd("READ:LBT:VERDICT?", tmo);
            string result = query_remote_cmd("READ:LBT:RESULT?", tmo);

            this.Invoke(new MyInvokeDelegate(() =>
            {
                disable_lbt_timer();
                disable_rwc2020a();
                SetText((int)Module1.LogItem.LOG_MAIN, "\t\tRESULT\t\t\t: " + result + "\n\t\tVERDICT\t\t\t: " + verdict + "\n");
                Module1.set_pass_fail_text_change(richTextBox1);
                // Any verdict text not containing PASS colours the title red.
                title.ForeColor = verdict.Contains("PASS") ? Color.Blue : Color.Red;
                try
                {
                    // The file name holds the mode, CHANN or BURST; gen_perf_doc reads both names
                    // back for the LBT report.
                    richTextBox1.SaveFile(PrjData.DutPath + "\\" + PrjData.DutName + "_EDT_LBT_" + mode + "_MODE_TEST_RESULT.rtf", RichTextBoxStreamType.RichText);
                }
                catch (Exception)
                {
                }
                set_test_finish_time("PERF_LBT");
            }));
        }

        // ---- report ----

        /// <summary>
        /// The performance report of the page shown: a cover page, then for PER and TX power the
        /// summary table, the graphs (per.bmp, pow.bmp, pow2.bmp) and each tested item's result,
        /// for LBT the two LBT result files; written as the DUT's ..._PERFORMANCE_TEST_RESULT (or
        /// _LBT_TEST_RESULT) .doc and .pdf through Create_pdf_doc, then listed. Runs on the report
        /// thread (thr_gen); the window's controls are used on the window's thread.
        /// </summary>
        private void gen_perf_doc()
        {
            // Base name; the suffix chosen below names the .rtf and the files Create_pdf_doc is
            // given.
            string fname = PrjData.DutPath + "\\" + PrjData.DutName;

            // The report text is built on the window's thread, since it reads and writes controls.
            this.Invoke(new MethodInvoker(delegate
            {
                RTB_SUMMARY.Clear();
                create_summary_info_face(_Certi_t.CERTI_PERF);
                if (TAB_PERF_SUB.SelectedTab == TAB_PERF_LBT_TEST)
                {
                    fname += "_LBT_TEST_RESULT";
                    // Each LBT mode's saved result is appended after the cover page.
                    read_file_copy_rtb(PrjData.DutPath + "\\" + PrjData.DutName + "_EDT_LBT_CHANN_MODE_TEST_RESULT.rtf", RTB_SUMMARY);
                    read_file_copy_rtb(PrjData.DutPath + "\\" + PrjData.DutName + "_EDT_LBT_BURST_MODE_TEST_RESULT.rtf", RTB_SUMMARY);
                }
                else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER)
                {
                    fname += CB_RWC5020_MODE.Text.Contains("GATEWAY") ? "_GW_PERFORMANCE_TEST_RESULT" : "_ED_PERFORMANCE_TEST_RESULT";
                    create_perf_summary_table(RTB_SUMMARY);
                    // The graphs are saved as drawn now, with the current selection and scale.
                    Module1.save_pnimg_to_file(PN_DRAW_PER, "per.bmp");
                    Module1.save_pnimg_to_file(PN_DRAW_TPOW, "pow.bmp");
                    Module1.save_pnimg_to_file(PN_DRAW_TPOW_CH, "pow2.bmp");
                    add_chart_data(26, 2001);
                    add_chart_data(27, 2001);
                    add_chart_data(28, 2001);
                    RTB_SUMMARY.AppendText("\f");
                    // Only tested items get a result section, each with its title box.
                    for (int i = Module1.IDX_STT_OF_RX1; i < Module1.IDX_END_OF_POW; i++)
                    {
                        if (perf_verdict[i] == 0)
                            continue;
                        Module1.make_title_box(RTB_TMP, perf_item_title(i));
                        copy_rtf_to_rtf(RTB_TMP, RTB_SUMMARY);
                        RTB_SUMMARY.AppendText(perf_result_text(i));
                    }
                    Module1.set_pass_fail_text_change(RTB_SUMMARY);
                }
                else
                {
                    // Any other page sets fname to null inside the delegate; the variable is
                    // shared with the code after Invoke, which then returns without a file.
                    fname = null;
                    return;
                }
                PRG_CREATING_DOC.Value = 50;
                // The .rtf is written first, from the finished report text.
                RTB_SUMMARY.SaveFile(fname + ".rtf", RichTextBoxStreamType.RichText);
            }));
            if (fname == null)
                return;
            // Runs on the report thread, outside Invoke, so the window stays free while the .doc
            // and .pdf are made.
            Module1.Create_pdf_doc(fname, 2);
            this.Invoke(new MethodInvoker(delegate
            {
                PRG_CREATING_DOC.Value = 100;
                // The list is refreshed from the DUT folder so the new files show.
                update_report_list(PrjData.DutPath);
            }));
        }
    }
}
