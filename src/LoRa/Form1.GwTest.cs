using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace LoRa
{
    /// <summary>
    /// Gateway test (Performance -> GW auto test): the link to the gateway's packet forwarder (Semtech UDP
    /// protocol version 2: version byte 2, 2-byte token, identifier, 8-byte gateway EUI, JSON), the steps of the
    /// auto test, their result memory, result files and graphs.
    /// </summary>
    unsafe public partial class Form1 : Form
    {
        // Result memory, one line per [frequency 0..2][SF7..SF12] of steps x values floats, laid out as the result
        // writers (Module1.GwResultFiles.cs, Module1.GwCwTxPow.cs) and the graphs (Module1.UiHelpers.cs,
        // Module1.GwGraphs.cs, Module1.GwRssiGraphs.cs, Module1.GwCwTxPow.cs) read it.
        // "testing" fills while a step runs and is drawn while a test runs; "tested" holds what a result file holds.
        const int GW_TXPOW = 16 * 5, GW_RSSI = 131 * 10, GW_PER = 131 * 3, GW_SENS = 41 * 3, GW_FOFS = 81 * 3, GW_CW = 41 * 3;
        readonly float* gw_txpow_testing = gw_mem(18 * GW_TXPOW), gw_txpow_tested = gw_mem(18 * GW_TXPOW);
        readonly float* gw_rssi_testing = gw_mem(18 * GW_RSSI), gw_rssi_tested = gw_mem(18 * GW_RSSI);
        readonly float* gw_per_testing = gw_mem(18 * GW_PER), gw_per_tested = gw_mem(18 * GW_PER);
        readonly float* gw_sens_testing = gw_mem(18 * GW_SENS), gw_sens_tested = gw_mem(18 * GW_SENS);
        readonly float* gw_fofs_testing = gw_mem(18 * GW_FOFS), gw_fofs_tested = gw_mem(18 * GW_FOFS);
        readonly float* gw_cw_testing = gw_mem(18 * GW_CW), gw_cw_tested = gw_mem(18 * GW_CW);
        // CW interferer conditions: 41 pairs of offset (MHz from the wanted signal) and spec (dBc), and their count.
        readonly float* gw_cw_cond_testing = gw_mem(41 * 2), gw_cw_cond_tested = gw_mem(41 * 2);
        int gw_cw_num_testing, gw_cw_num_tested;
        readonly float[] gw_freq = new float[3];
        readonly bool[] gw_show_sf = new bool[6], gw_show_freq = new bool[4];

        // Sweeps of the steps: RSSI/PER from -10 dBm down to -140 dBm in GW_RSSI_STEP dB, sensitivity from -100 dBm
        // down in 1 dB until nothing comes through, frequency error -40..+40 ppm in GW_FOFS_STEP at GW_FOFS_LEVEL,
        // the CW interferer up from 0 dBc in GW_CW_STEP while the PER stays within the target.
        const int GW_RSSI_STEP = 10, GW_FOFS_STEP = 5, GW_FOFS_LEVEL = -80, GW_CW_STEP = 5, GW_PL_SIZE = 16;
        const uint GW_UPLINK_WAIT = 300, GW_DOWNLINK_GAP = 100;   // ms; the downlink gap doubles with each SF
        const string GW_CW_SPEC_FILE = "cw_inf_freq_spec.ini";
        static readonly float[] GW_CW_SPEC_DEFAULT = { -10, 60, -5, 55, -2, 45, -1, 35, 0, 0, 1, 35, 2, 45, 5, 55, 10, 60 };
        bool gw_cw_spec_busy;

        // Uplinks of the burst being counted (gw_rx_datr set): good-CRC rxpk of that data rate near gw_rx_freq.
        readonly object gw_rx_lock = new object();
        string gw_rx_datr;
        float gw_rx_freq;
        int gw_rx_n;
        double gw_sig_min, gw_sig_max, gw_sig_lin;
        int gw_token, gw_txpk_cnt;

        static float* gw_mem(int n)
        {
            float* p = (float*)Marshal.AllocHGlobal(n * sizeof(float));
            for (int i = 0; i < n; i++) p[i] = 0;
            return p;
        }

        static int gw_at(int f, int s, int k, int steps, int vals) => ((f * 6 + s) * steps + k) * vals;

        static void gw_clear(float* mem, int f, int s, int line)
        {
            for (int i = 0; i < line; i++) mem[(f * 6 + s) * line + i] = 0;
        }

        void gw_ui(Action a)
        {
            try
            {
                if (InvokeRequired) Invoke(a); else a();
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        #region GW link: listener, PULL_RESP
        /// <summary>
        /// Listener thread (listen_eth_thread_start): takes the gateway's datagrams on myListener until
        /// gStopListenProc is set or another listener replaces it. A receive fails when set_gw_ip_port binds the
        /// port anew; the loop then goes on with the new socket.
        /// </summary>
        private void listen_gw_eth()
        {
            while (Module1.gStopListenProc == 0 && thr_ethernet == Thread.CurrentThread && !IsDisposed)
            {
                byte[] dat;
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    UdpClient l = myListener;
                    l.Client.ReceiveTimeout = 500;
                    dat = l.Receive(ref from);
                }
                catch (Exception)
                {
                    Thread.Sleep(50);
                    continue;
                }
                try
                {
                    gw_take_datagram(dat, from);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// PUSH_DATA (0x00) is answered with PUSH_ACK and its JSON handed to myGwData; PULL_DATA (0x02) is answered
        /// with PULL_ACK, and its source port is where PULL_RESP goes; TX_ACK (0x05) is logged. Anything else is
        /// ignored.
        /// </summary>
        private void gw_take_datagram(byte[] dat, IPEndPoint from)
        {
            if (dat.Length < 4 || dat[0] != 2) return;
            if (dat[3] == 0x00 && dat.Length >= 12)
            {
                myListener.Send(new byte[] { 2, dat[1], dat[2], 0x01 }, 4, from);
                gw_take_up_json(Encoding.UTF8.GetString(dat, 12, dat.Length - 12));
            }
            else if (dat[3] == 0x02 && dat.Length >= 12)
            {
                Module1.gGwPullPort = from.Port;
                myListener.Send(new byte[] { 2, dat[1], dat[2], 0x04 }, 4, from);
            }
            else if (dat[3] == 0x05)
            {
                SetText(1101, "TX_ACK " + (dat.Length > 12 ? Encoding.UTF8.GetString(dat, 12, dat.Length - 12) : "") + "\n");
            }
        }

        /// <summary>
        /// The uplink JSON: rxpk and the status object ("stat" in the protocol) go to myGwData.UpStrData; each
        /// rxpk is shown in the gateway log and counted, and counted for the burst being measured.
        /// </summary>
        private void gw_take_up_json(string json)
        {
            myJsonCtrl.GwCtrl.LoraUpStr up;
            try
            {
                JObject jo = JObject.Parse(json);
                up = jo.ToObject<myJsonCtrl.GwCtrl.LoraUpStr>();
                if (jo["stat"] is JObject) up.rxstat = new[] { jo["stat"].ToObject<myJsonCtrl.GwCtrl.LoraUpStr.RxStat>() };
            }
            catch (Exception)
            {
                return;
            }
            myGwData.stream_Data = json;
            myGwData.UpStrData = up;
            foreach (var pk in up.rxpk ?? new myJsonCtrl.GwCtrl.LoraUpStr.RxPk[0])
            {
                Module1.gRxpkCnt++;
                SetText(1101, "RXPK " + pk.freq.ToString("F3") + " MHz " + pk.datr + " " + pk.codr + " RSSI " + pk.rssi
                    + " SNR " + pk.lsnr + " SIZE " + pk.size + " STAT " + pk.stat + " TMST " + pk.tmst + "\n");
                int cnt = Module1.gRxpkCnt;
                gw_ui(() => BT_RESET_RXPK_CNT.Text = "RxPk Cnt=" + cnt);
                lock (gw_rx_lock)
                {
                    if (gw_rx_datr == null || pk.stat != 1 || pk.datr != gw_rx_datr || Math.Abs(pk.freq - gw_rx_freq) > 0.1)
                        continue;
                    gw_rx_n++;
                    Module1.gRssiMinLin = Math.Min(Module1.gRssiMinLin, pk.rssi);
                    Module1.gRssiMaxLin = Math.Max(Module1.gRssiMaxLin, pk.rssi);
                    Module1.gRssiAvgLin += Math.Pow(10, pk.rssi / 10);
                    Module1.gSnrMinLin = Math.Min(Module1.gSnrMinLin, pk.lsnr);
                    Module1.gSnrMaxLin = Math.Max(Module1.gSnrMaxLin, pk.lsnr);
                    Module1.gSnrAvgLin += Math.Pow(10, pk.lsnr / 10);
                    double sig;
                    if (pk.rsig != null && pk.rsig.Length > 0 && double.TryParse(pk.rsig[0].rssis, NumberStyles.Float, CultureInfo.InvariantCulture, out sig))
                    {
                        gw_sig_min = Math.Min(gw_sig_min, sig);
                        gw_sig_max = Math.Max(gw_sig_max, sig);
                        gw_sig_lin += Math.Pow(10, sig / 10);
                    }
                }
            }
            foreach (var st in up.rxstat ?? new myJsonCtrl.GwCtrl.LoraUpStr.RxStat[0])
            {
                SetText(1101, "STAT " + st.time + " RXNB " + st.rxnb + " RXOK " + st.rxok + " RXFW " + st.rxfw
                    + " ACKR " + st.ackr + " DWNB " + st.dwnb + " TXNB " + st.txnb + "\n");
            }
        }

        /// <summary>
        /// Sends a downlink: PULL_RESP (0x03) with the txpk JSON to the gateway's address (TB_DUT_GW_IP) at the
        /// port its last PULL_DATA came from. Before the gateway has pulled once there is nowhere to send it.
        /// </summary>
        private void query_push_resp(string txpk)
        {
            if (Module1.gGwPullPort == 0 || myListener == null || GwIpEndPoint == null)
            {
                SetText(1101, " -> not sent: no PULL_DATA from the gateway yet\n");
                return;
            }
            byte[] json = Encoding.UTF8.GetBytes(txpk);
            byte[] dat = new byte[4 + json.Length];
            gw_token++;
            dat[0] = 2;
            dat[1] = (byte)(gw_token >> 8);
            dat[2] = (byte)gw_token;
            dat[3] = 0x03;
            json.CopyTo(dat, 4);
            myListener.Send(dat, dat.Length, new IPEndPoint(GwIpEndPoint.Address, Module1.gGwPullPort));
            SetText(1101, " -> PULL_RESP\n");
        }
        #endregion

        #region GW link: buttons
        private void BT_RUN_GW_AUTO_TEST_Click(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
                {
                    MessageBox.Show("You have to create or open a Project");
                    return;
                }
                if (Module1.gRWC5020_IsConnected == 0)
                {
                    MessageBox.Show("Connect RWC5020A first");
                    return;
                }
                close_my_popup();
                gui_disable_all_main_menu();
                BT_RUN_GW_AUTO_TEST.Text = "STOP";
                system_change_bt_img_to(BT_RUN_GW_AUTO_TEST, 106);
                BT_RESET_RXPK_CNT.Visible = true;
                thr_auto = new Thread(Start_LoraGwAutoThread);
                thr_auto.IsBackground = true;
                thr_auto.Start();
            }
            else
            {
                // The run ends after the step it is in; Start_LoraGwAutoThread then resets the page.
                Module1.gAtest_flag = 0;
                BT_RUN_GW_AUTO_TEST.Text = "Waiting...";
            }
        }

        private void BT_RESET_RXPK_CNT_Click(object sender, EventArgs e)
        {
            reset_RxPkCnt();
        }

        private void BT_SKIP_GW_AUTO_SENS_Click(object sender, EventArgs e)
        {
            Module1.gSkipGWtest_per_item = 1;
        }

        private void LB_GW_AUTO_TX_TABLE_Click(object sender, EventArgs e) { gw_sel_result(0); }
        private void LB_GW_AUTO_RSSI_Click(object sender, EventArgs e) { gw_sel_result(1); }
        private void LB_GW_AUTO_SENS_Click(object sender, EventArgs e) { gw_sel_result(2); }
        private void LB_GW_AUTO_FOFS_Click(object sender, EventArgs e) { gw_sel_result(3); }
        private void LB_GW_AUTO_CW_INF_Click(object sender, EventArgs e) { gw_sel_result(4); }
        private void LB_GW_AUTO_IMD_Click(object sender, EventArgs e) { gw_sel_result(5); }

        private void gw_sel_result(int idx)
        {
            if (Module1.gAtest_flag == 0 && Module1.gCurGwTestSel != idx)
            {
                set_perf_gw_auto_params(idx);
            }
        }
        #endregion

        #region GW auto test: steps
        private string gw_result_file(string kind) => PrjData.DutPath + "\\" + PrjData.DutName + "_GW_" + kind + "_RESULT.ini";

        /// <summary>
        /// A step begins: its result files start anew with the begin time, the item timer runs and the listener
        /// starts. Each frequency/SF line goes to the file when it is done, so the file holds the lines tested.
        /// </summary>
        private string[] gw_step_begin(params string[] kinds)
        {
            string now = DateTime.Now.ToString();
            string[] files = new string[kinds.Length];
            gw_ui(begin_timer_Curr_item_test_time);
            gw_ui(() => LB_GW_TEST_TIME.Text = now);
            for (int i = 0; i < kinds.Length; i++)
            {
                files[i] = gw_result_file(kinds[i]);
                try { File.Delete(files[i]); } catch (Exception) { }
                Module1.save_gw_autotest_test_begin_time(files[i], now);
            }
            listen_eth_thread_start();
            return files;
        }

        private void gw_step_end(string[] files)
        {
            listen_eth_thread_stop();
            foreach (string f in files)
            {
                Module1.save_gw_autotest_elapsed(f, LB_ELAPSED_TIME_CURR_ITEM.Text);
            }
            gw_ui(stop_timer_Curr_item_test_time);
        }

        /// <summary>
        /// Runs body(freq_idx, sf_idx) for each checked frequency (NUM_GW_SENS_FREQ_n) and SF until the test
        /// is stopped.
        /// </summary>
        private void gw_for_each_freq_sf(Action<int, int> body)
        {
            gw_freq[0] = (float)NUM_GW_SENS_FREQ_0.Value;
            gw_freq[1] = (float)NUM_GW_SENS_FREQ_1.Value;
            gw_freq[2] = (float)NUM_GW_SENS_FREQ_2.Value;
            for (int f = 0; f < 3; f++)
            {
                for (int s = 0; s < 6; s++)
                {
                    if (Module1.gAtest_flag == 0) return;
                    if (flag_test_enable_ato_freq(f) == 0 || flag_test_enable_ato_sf(s) == 0) continue;
                    int ff = f, ss = s;
                    gw_ui(() => set_cur_testing_item_color(ff, ss));
                    Module1.gSkipGWtest_per_item = 0;
                    body(f, s);
                }
            }
        }

        private double gw_read_num(string cmd, ushort to)
        {
            double v;
            return double.TryParse(query_remote_cmd(cmd, to).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        private void gw_log(int box, string line)
        {
            SetText(box, line + "\n");
            gw_ui(() => LB_GW_AUTO_STAT.Text = line);
        }

        private void gw_redraw(System.Windows.Forms.Control c)
        {
            gw_ui(() => c.Invalidate(true));
        }

        /// <summary>
        /// The tester's packets to the gateway (NST_TX): bandwidth, a zero payload of GW_PL_SIZE bytes and the
        /// interval of NUM_GW_TX_INTV.
        /// </summary>
        private void gw_nst_tx_setup(ushort to)
        {
            query_remote_cmd("CONF:NST:TX:BW 125", to);
            query_remote_cmd("CONF:NST:TX:PAYLOAD_SIZE " + GW_PL_SIZE, to);
            query_remote_cmd("CONF:NST:TX:PAYLOAD 0x" + new string('0', GW_PL_SIZE * 2), to);
            query_remote_cmd("CONF:NST:TX:INTERVAL " + NUM_GW_TX_INTV.Value.ToString(CultureInfo.InvariantCulture), to);
        }

        /// <summary>
        /// One burst of the tester to the gateway: num packets of SF sf at level dBm on freq MHz with a frequency
        /// error of ppm. Returns how many of them the gateway passed up with a good CRC; the RSSI/SNR statistics
        /// of those are left in Module1.gRssi*Lin, gSnr*Lin (linear sums in *AvgLin) and gw_sig_*.
        /// </summary>
        private int gw_nst_tx_burst(float freq, int sf, double level, double ppm, int num, ushort to)
        {
            query_remote_cmd("CONF:RF:FREQ " + freq.ToString("F3", CultureInfo.InvariantCulture), to);
            query_remote_cmd("CONF:NST:TX:SF " + sf, to);
            query_remote_cmd("CONF:RF:TX_POW " + level.ToString("F1", CultureInfo.InvariantCulture), to);
            query_remote_cmd("CONF:RF:FREQ_OFFSET " + (ppm * freq).ToString("F0", CultureInfo.InvariantCulture), to);
            query_remote_cmd("CONF:NST:TX:REPEAT_NUM " + num, to);
            lock (gw_rx_lock)
            {
                gw_rx_n = 0;
                gw_rx_freq = freq;
                gw_rx_datr = "SF" + sf + "BW125";
                Module1.gRssiMinLin = Module1.gSnrMinLin = gw_sig_min = 10000.0;
                Module1.gRssiMaxLin = Module1.gSnrMaxLin = gw_sig_max = -10000.0;
                Module1.gRssiAvgLin = Module1.gSnrAvgLin = gw_sig_lin = 0;
            }
            query_remote_cmd("EXEC:NST:TX:RUN", to);
            // The tester reports BUSY while it sends; the last uplink takes a moment more to come back.
            double limit = to + num * (double)NUM_GW_TX_INTV.Value * 1000;
            for (double t = 0; t < limit && Module1.gAtest_flag != 0; t += 100)
            {
                Module1.Sleep(100);
                if (!query_remote_cmd("READ:NST:TX:STATUS?", to).Contains("BUSY")) break;
            }
            Module1.Sleep(GW_UPLINK_WAIT);
            lock (gw_rx_lock)
            {
                gw_rx_datr = null;
                return gw_rx_n;
            }
        }

        /// <summary>
        /// TX output power table: the tester measures (NST_RX) the gateway's downlinks, NUM_GW_TX_POW_TABLE_PKT at
        /// each power of NUM_GW_AUTO_TX_POW_START/STEP/NUMS, on each checked frequency and SF.
        /// </summary>
        private void lora_perf_gw_tx_tbl_test(int to)
        {
            ushort tmo = (ushort)to;
            float start = (float)NUM_GW_AUTO_TX_POW_START.Value, step = (float)NUM_GW_AUTO_TX_POW_STEP.Value;
            int num = Math.Min(16, (int)NUM_GW_AUTO_TX_POW_NUMS.Value), pkt = (int)NUM_GW_TX_POW_TABLE_PKT.Value;
            string[] files = gw_step_begin("TXPOW");
            myini.INI ini = new myini.INI(files[0]);
            init_gw_auto_tx_tbl_testing_mem();
            Module1.gGwTxpowTestingPkt = pkt;
            Module1.gGwTxpowTestingPlSize = GW_PL_SIZE;
            gw_txpk_cnt = 0;
            gw_ui(() => RTB_TX_POW_TBL.Clear());
            // Downlinks go where the gateway's next PULL_DATA comes from (the port was bound anew); it pulls
            // every few seconds.
            Module1.gGwPullPort = 0;
            for (int t = 0; t < to && Module1.gGwPullPort == 0 && Module1.gAtest_flag != 0; t += 100) Module1.Sleep(100);
            if (Module1.gGwPullPort == 0)
            {
                gw_log(1023, "No PULL_DATA from the gateway: no downlink can be sent");
            }
            else gw_for_each_freq_sf((f, s) =>
            {
                query_remote_cmd("CONF:RF:FREQ " + gw_freq[f].ToString("F3", CultureInfo.InvariantCulture), tmo);
                query_remote_cmd("CONF:NST:RX:SF " + (s + 7), tmo);
                for (int i = 0; i < num && Module1.gAtest_flag != 0; i++)
                {
                    float* v = gw_txpow_testing + gw_at(f, s, i, 16, 5);
                    v[1] = start + i * step;
                    query_remote_cmd("EXEC:NST:RX:RUN", tmo);
                    for (int p = 0; p < pkt && Module1.gAtest_flag != 0; p++)
                    {
                        lora_perf_gw_test_send_gw_packet(gw_freq[f], (int)v[1], s + 7);
                        int cnt = ++gw_txpk_cnt;
                        gw_ui(() => BT_RESET_RXPK_CNT.Text = "TxPk Cnt=" + cnt);
                        Module1.Sleep(GW_DOWNLINK_GAP << s);
                    }
                    Module1.Sleep(GW_UPLINK_WAIT);
                    v[0] = gw_read_num("READ:NST:RX:PKT_CNT?", tmo) > 0 ? 1 : 0;
                    v[2] = (float)gw_read_num("READ:NST:RX:POW_AVG?", tmo);
                    v[3] = (float)gw_read_num("READ:NST:RX:POW_MIN?", tmo);
                    v[4] = (float)gw_read_num("READ:NST:RX:POW_MAX?", tmo);
                    query_remote_cmd("EXEC:NST:RX:STOP", tmo);
                    gw_log(1023, gw_txpow_row(gw_freq[f], s, v));
                }
                fixed (float* fp = gw_freq)
                {
                    Module1.save_gw_txpow_result_sfdata_tofile(ini, start, step, start + step * (num - 1), num, pkt, fp, f, s, (STRU_TX_POW_GS*)gw_txpow_testing);
                }
            });
            gw_step_end(files);
            read_gw_txpow_result_tofile(files[0]);
        }

        private static string gw_txpow_row(float freq, int s, float* v) =>
            freq.ToString("F3") + " MHz  SF" + (s + 7) + "  TARGET " + v[1].ToString("F1") + "  AVG " + v[2].ToString("F1")
            + "  MIN " + v[3].ToString("F1") + "  MAX " + v[4].ToString("F1") + " dBm" + (v[0] == 1 ? "" : "  (not measured)");

        /// <summary>
        /// RSSI/SNR accuracy and PER: NUM_GW_RSSI_NUM_PKT packets at each level of the sweep; the uplinks' RSSI
        /// (channel and signal) and SNR go to the RSSI result, the share lost to the PER result.
        /// </summary>
        private void lora_perf_gw_per_rssi_test(int to)
        {
            ushort tmo = (ushort)to;
            int num = (int)NUM_GW_RSSI_NUM_PKT.Value;
            string[] files = gw_step_begin("RSSI", "PER");
            myini.INI rssi_ini = new myini.INI(files[0]), per_ini = new myini.INI(files[1]);
            init_gw_auto_rssi_testing_mem();
            init_gw_auto_per_testing_mem();
            Module1.gGwRssiTestingPkt = Module1.gGwPERTestingPkt = num;
            Module1.gGwRssiTestingPlSize = Module1.gGwPERTestingPlSize = GW_PL_SIZE;
            gw_nst_tx_setup(tmo);
            gw_for_each_freq_sf((f, s) =>
            {
                for (int k = 130; k >= 0 && Module1.gAtest_flag != 0; k -= GW_RSSI_STEP)
                {
                    int n = gw_nst_tx_burst(gw_freq[f], s + 7, k - 140, 0, num, tmo);
                    float* p = gw_per_testing + gw_at(f, s, k, 131, 3);
                    p[0] = 1;
                    p[1] = 1 - n / (float)num;
                    p[2] = k - 140;
                    float* r = gw_rssi_testing + gw_at(f, s, k, 131, 10);
                    r[0] = 1;
                    lock (gw_rx_lock)
                    {
                        // 1000 marks "no reading" to the graphs.
                        double avg = n > 0 ? 10 * Math.Log10(Module1.gRssiAvgLin / n) : 1000;
                        double sig = gw_sig_lin > 0 ? 10 * Math.Log10(gw_sig_lin / n) : 1000;
                        r[1] = n > 0 ? (float)Module1.gRssiMinLin : 1000;
                        r[2] = (float)avg;
                        r[3] = n > 0 ? (float)Module1.gRssiMaxLin : 1000;
                        r[4] = n > 0 ? (float)(avg - (k - 140)) : 1000;
                        r[5] = gw_sig_lin > 0 ? (float)gw_sig_min : 1000;
                        r[6] = (float)sig;
                        r[7] = gw_sig_lin > 0 ? (float)gw_sig_max : 1000;
                        r[8] = gw_sig_lin > 0 ? (float)(sig - (k - 140)) : 1000;
                        r[9] = n > 0 ? (float)(10 * Math.Log10(Module1.gSnrAvgLin / n)) : 1000;
                    }
                    gw_log(1101, "F" + (f + 1) + " SF" + (s + 7) + " " + (k - 140) + " dBm: " + n + "/" + num
                        + " received, RSSI " + (n > 0 ? r[2].ToString("F1") : "-") + " SNR " + (n > 0 ? r[9].ToString("F1") : "-"));
                    gw_redraw(PN_GW_AUTO_GRAPH_AREA);
                }
                fixed (float* fp = gw_freq)
                {
                    Module1.save_gw_rssi_result_sfdata_tofile(rssi_ini, num, fp, f, s, (a.nh*)gw_rssi_testing);
                    Module1.save_gw_per_result_sfdata_tofile(per_ini, num, fp, f, s, (a.ww*)gw_per_testing);
                }
            });
            gw_step_end(files);
            read_gw_rssi_result_tofile(files[0]);
            read_gw_per_result_tofile(files[1]);
        }

        /// <summary>
        /// Sensitivity: NUM_GW_SENS_NUM_PKT packets at each level from -100 dBm down in 1 dB until none comes
        /// through or BT_SKIP_GW_AUTO_SENS skips the rest of the line.
        /// </summary>
        private void lora_perf_gw_sens_test(int to)
        {
            ushort tmo = (ushort)to;
            int num = (int)NUM_GW_SENS_NUM_PKT.Value;
            string[] files = gw_step_begin("SENS");
            myini.INI ini = new myini.INI(files[0]);
            init_gw_auto_sens_testing_mem();
            Module1.gGwSENSTestingPkt = num;
            Module1.gGwSENSTestingPlSize = GW_PL_SIZE;
            gw_nst_tx_setup(tmo);
            gw_for_each_freq_sf((f, s) =>
            {
                for (int k = 40; k >= 0 && Module1.gAtest_flag != 0 && Module1.gSkipGWtest_per_item == 0; k--)
                {
                    int n = gw_nst_tx_burst(gw_freq[f], s + 7, k - 140, 0, num, tmo);
                    float* p = gw_sens_testing + gw_at(f, s, k, 41, 3);
                    p[0] = 1;
                    p[1] = 1 - n / (float)num;
                    p[2] = k - 140;
                    gw_log(1101, "F" + (f + 1) + " SF" + (s + 7) + " " + (k - 140) + " dBm: PER " + (p[1] * 100).ToString("F1") + " %");
                    gw_redraw(PN_SENS_VS_POW);
                    if (n == 0) break;
                }
                fixed (float* fp = gw_freq)
                {
                    Module1.save_gw_sens_result_sfdata_tofile(ini, num, fp, f, s, (a.pm*)gw_sens_testing);
                }
            });
            gw_step_end(files);
            read_gw_sens_result_tofile(files[0]);
        }

        /// <summary>
        /// Frequency error tolerance: NUM_GW_FOFS_NUM_PKT packets at GW_FOFS_LEVEL for each frequency error of
        /// the sweep.
        /// </summary>
        private void lora_perf_gw_freq_tol_test(int to)
        {
            ushort tmo = (ushort)to;
            int num = (int)NUM_GW_FOFS_NUM_PKT.Value;
            string[] files = gw_step_begin("FOFS");
            myini.INI ini = new myini.INI(files[0]);
            init_gw_auto_fofs_testing_mem();
            Module1.gGwFofsTestingPkt = num;
            Module1.gGwFofsTestingPlSize = GW_PL_SIZE;
            gw_nst_tx_setup(tmo);
            gw_for_each_freq_sf((f, s) =>
            {
                for (int k = 0; k <= 80 && Module1.gAtest_flag != 0; k += GW_FOFS_STEP)
                {
                    int n = gw_nst_tx_burst(gw_freq[f], s + 7, GW_FOFS_LEVEL, k - 40, num, tmo);
                    float* p = gw_fofs_testing + gw_at(f, s, k, 81, 3);
                    p[0] = 1;
                    p[1] = 1 - n / (float)num;
                    p[2] = k - 40;
                    gw_log(1101, "F" + (f + 1) + " SF" + (s + 7) + " " + (k - 40) + " ppm: PER " + (p[1] * 100).ToString("F1") + " %");
                    gw_redraw(PN_PER_VS_FOFFSET);
                }
                fixed (float* fp = gw_freq)
                {
                    Module1.save_gw_fofs_result_sfdata_tofile(ini, num, fp, f, s, (a.rk*)gw_fofs_testing);
                }
            });
            query_remote_cmd("CONF:RF:FREQ_OFFSET 0", tmo);
            gw_step_end(files);
            read_gw_fofs_result_tofile(files[0]);
        }

        /// <summary>
        /// CW interferer immunity on one frequency (lora_perf_gw_cw_inf_test sets up the tester and RWC2020A):
        /// for each checked SF, at the wanted level NUM_CW_INF_POWER_SFn, each offset of the CW spec gets the
        /// highest interferer level (dBc, up in GW_CW_STEP) at which the PER stays within NUM_CW_INF_TARGET_PER %;
        /// status 1 when that meets the spec, 2 when not. Each SF's results go to the result file.
        /// </summary>
        private void lora_st_gw_cw_inf_sf_test(int freq_idx, float freq, short to)
        {
            ushort tmo = (ushort)to;
            NumericUpDown[] wanted = { NUM_CW_INF_POWER_SF7, NUM_CW_INF_POWER_SF8, NUM_CW_INF_POWER_SF9, NUM_CW_INF_POWER_SF10, NUM_CW_INF_POWER_SF11, NUM_CW_INF_POWER_SF12 };
            int num = (int)NUM_CW_INF_NUM_PKT.Value;
            double target = (double)NUM_CW_INF_TARGET_PER.Value / 100;
            string fname = gw_result_file("CW_INF");
            gw_cw_num_testing = gw_load_cw_spec(gw_cw_cond_testing);
            Module1.gGwCwTestingPkt = num;
            Module1.gGwCwTestingPlSize = (int)NUM_CW_INF_PL_SIZE.Value;
            gw_freq[freq_idx] = freq;
            for (int s = 0; s < 6 && Module1.gAtest_flag != 0; s++)
            {
                if (flag_test_enable_ato_sf(s) == 0) continue;
                int ss = s;
                gw_ui(() => set_cur_testing_item_color(freq_idx, ss));
                init_gw_auto_cw_inf_testing_mem_line(freq_idx, s);
                for (int j = 0; j < gw_cw_num_testing && Module1.gAtest_flag != 0; j++)
                {
                    float ofs = gw_cw_cond_testing[j * 2], spec = gw_cw_cond_testing[j * 2 + 1];
                    double best = -1, best_per = 1;
                    for (int dbc = 0; dbc <= 110 && Module1.gAtest_flag != 0; dbc += GW_CW_STEP)
                    {
                        query_remote_cmd("CONF:RWC2020:CH_POW " + ofs.ToString("F3", CultureInfo.InvariantCulture) + " " + dbc, tmo);
                        double per = 1 - gw_nst_tx_burst(freq, s + 7, (double)wanted[s].Value, 0, num, tmo) / (double)num;
                        if (per > target) break;
                        best = dbc;
                        best_per = per;
                    }
                    float* r = gw_cw_testing + gw_at(freq_idx, s, j, 41, 3);
                    r[0] = best >= spec ? 1 : 2;
                    r[1] = (float)Math.Max(best, 0);
                    r[2] = (float)best_per;
                    gw_log(1103, "F" + (freq_idx + 1) + " SF" + (s + 7) + " " + ofs.ToString("F2") + " MHz: " + (best < 0 ? "fails at 0" : best.ToString("F0"))
                        + " dBc (spec " + spec.ToString("F0") + ") " + (r[0] == 1 ? "PASS" : "FAIL"));
                    gw_redraw(PN_CW_INF_RESULT);
                }
                fixed (float* fp = gw_freq)
                {
                    Module1.save_gw_cw_inf_result_sfdata_tofile(new myini.INI(fname), num, (int)NUM_CW_INF_PL_SIZE.Value, gw_cw_num_testing, (a.se*)gw_cw_cond_testing, fp, freq_idx, s, (a.pm*)gw_cw_testing);
                }
            }
            query_remote_cmd("CONF:RWC2020:CH_POW 0 0", tmo);
        }
        #endregion

        #region GW auto test: memory
        private void init_rssi_testing_mem_line(int kur, int ch) { gw_clear(gw_rssi_testing, kur, ch, GW_RSSI); }
        private void init_rssi_tested_mem_line(int kur, int ch) { gw_clear(gw_rssi_tested, kur, ch, GW_RSSI); }
        private void init_gw_auto_per_testing_mem_line(int kur, int ch) { gw_clear(gw_per_testing, kur, ch, GW_PER); }
        private void init_gw_auto_per_tested_mem_line(int kur, int ch) { gw_clear(gw_per_tested, kur, ch, GW_PER); }
        private void init_gw_auto_sens_testing_mem_line(int kur, int ch) { gw_clear(gw_sens_testing, kur, ch, GW_SENS); }
        private void init_gw_auto_sens_tested_mem_line(int kur, int ch) { gw_clear(gw_sens_tested, kur, ch, GW_SENS); }
        private void init_gw_auto_fofs_testing_mem_line(int kur, int ch) { gw_clear(gw_fofs_testing, kur, ch, GW_FOFS); }
        private void init_gw_auto_fofs_tested_mem_line(int kur, int ch) { gw_clear(gw_fofs_tested, kur, ch, GW_FOFS); }
        private void init_gw_auto_tx_tbl_testing_mem_line(int kur, int ch) { gw_clear(gw_txpow_testing, kur, ch, GW_TXPOW); }
        private void init_gw_auto_tx_tbl_tested_mem_line(int kur, int ch) { gw_clear(gw_txpow_tested, kur, ch, GW_TXPOW); }
        private void init_gw_auto_cw_inf_testing_mem_line(int kur, int ch) { gw_clear(gw_cw_testing, kur, ch, GW_CW); }
        private void init_gw_auto_cw_inf_tested_mem_line(int kur, int ch) { gw_clear(gw_cw_tested, kur, ch, GW_CW); }
        #endregion

        #region GW auto test: result files
        /// <summary>
        /// The head of a result file: the frequencies (shown on the F1..F3 result checkboxes) and the test time.
        /// </summary>
        private myini.INI gw_read_head(string fname)
        {
            myini.INI ini = new myini.INI(fname);
            string[] fr = new string[3];
            for (int i = 0; i < 3; i++)
            {
                fr[i] = ("F" + (i + 1) + " " + ini.readINI("FREQ", "FREQ" + i, "")).Trim();
            }
            string time = ini.readINI("TIME_INFO", "TEST_TIME", ""), elapsed = ini.readINI("TIME_INFO", "ELAPSED", "");
            gw_ui(() =>
            {
                CK_GW_AUTO_SHOW_RESULT_F1.Text = fr[0];
                CK_GW_AUTO_SHOW_RESULT_F2.Text = fr[1];
                CK_GW_AUTO_SHOW_RESULT_F3.Text = fr[2];
                LB_GW_TEST_TIME.Text = time + (elapsed.Length > 0 ? "  ELAPSED " + elapsed : "");
            });
            return ini;
        }

        /// <summary>
        /// Reads the "freq_sf_step" sections of a result file into mem (vals values a step, keys in their order,
        /// TESTED first); a step that is not marked tested is cleared.
        /// </summary>
        private static void gw_read_lines(myini.INI ini, float* mem, int steps, string[] keys)
        {
            for (int f = 0; f < 3; f++)
                for (int s = 0; s < 6; s++)
                    for (int k = 0; k < steps; k++)
                    {
                        float* v = mem + gw_at(f, s, k, steps, keys.Length);
                        string sec = f + "_" + s + "_" + k;
                        v[0] = (float)ini.readINI(sec, keys[0], 0.0);
                        for (int i = 1; i < keys.Length; i++)
                        {
                            v[i] = v[0] != 0 ? (float)ini.readINI(sec, keys[i], 0.0) : 0;
                        }
                    }
        }

        private void gw_show_info(int pkt, int plsize)
        {
            gw_ui(() => RTB_GW_AUTO_INFO.Text = gw_auto_result_info(pkt, plsize));
        }

        private void read_gw_txpow_result_tofile(string fname)
        {
            myini.INI ini = gw_read_head(fname);
            Module1.gGwTxpowTestedPkt = (int)ini.readINI("TEST_COND", "PKT_NUM", 0.0);
            Module1.gGwTxpowTestedPlSize = GW_PL_SIZE;
            gw_read_lines(ini, gw_txpow_tested, 16, new[] { "TESTED", "TGT_POW", "AVG_POW", "MIN_POW", "MAX_POW" });
            StringBuilder sb = new StringBuilder();
            for (int f = 0; f < 3; f++)
                for (int s = 0; s < 6; s++)
                    for (int i = 0; i < 16; i++)
                    {
                        float* v = gw_txpow_tested + gw_at(f, s, i, 16, 5);
                        if (v[0] == 1) sb.Append(gw_txpow_row((float)ini.readINI("FREQ", "FREQ" + f, 0.0), s, v) + "\n");
                    }
            gw_ui(() => RTB_TX_POW_TBL.Text = sb.ToString());
            gw_show_info(Module1.gGwTxpowTestedPkt, Module1.gGwTxpowTestedPlSize);
        }

        private void read_gw_rssi_result_tofile(string fname)
        {
            myini.INI ini = gw_read_head(fname);
            Module1.gGwRssiTestedPkt = (int)ini.readINI("TEST_COND", "NUM_PKT", 0.0);
            Module1.gGwRssiTestedPlSize = GW_PL_SIZE;
            gw_read_lines(ini, gw_rssi_tested, 131, new[] { "TESTED", "CH_MIN", "CH_AVG", "CH_MAX", "CH_ERR", "SIG_MIN", "SIG_AVG", "SIG_MAX", "SIG_ERR", "SNR" });
            gw_show_info(Module1.gGwRssiTestedPkt, Module1.gGwRssiTestedPlSize);
            gw_redraw(PN_GW_AUTO_GRAPH_AREA);
        }

        private void read_gw_per_result_tofile(string fname)
        {
            myini.INI ini = gw_read_head(fname);
            Module1.gGwPERTestedPkt = (int)ini.readINI("TEST_COND", "NUM_PKT", 0.0);
            Module1.gGwPERTestedPlSize = GW_PL_SIZE;
            gw_read_lines(ini, gw_per_tested, 131, new[] { "TESTED", "PER", "POW" });
            gw_redraw(PN_PER_VS_POW);
        }

        private void read_gw_sens_result_tofile(string fname)
        {
            myini.INI ini = gw_read_head(fname);
            Module1.gGwSENSTestedPkt = (int)ini.readINI("TEST_COND", "NUM_PKT", 0.0);
            Module1.gGwSENSTestedPlSize = GW_PL_SIZE;
            gw_read_lines(ini, gw_sens_tested, 41, new[] { "TESTED", "SENS", "POW" });
            gw_show_info(Module1.gGwSENSTestedPkt, Module1.gGwSENSTestedPlSize);
            gw_redraw(PN_SENS_VS_POW);
        }

        private void read_gw_fofs_result_tofile(string fname)
        {
            myini.INI ini = gw_read_head(fname);
            Module1.gGwFofsTestedPkt = (int)ini.readINI("TEST_COND", "NUM_PKT", 0.0);
            Module1.gGwFofsTestedPlSize = GW_PL_SIZE;
            gw_read_lines(ini, gw_fofs_tested, 81, new[] { "TESTED", "PER", "FOFS" });
            gw_show_info(Module1.gGwFofsTestedPkt, Module1.gGwFofsTestedPlSize);
            gw_redraw(PN_PER_VS_FOFFSET);
        }

        /// <summary>
        /// The CW result file keeps the centre and right half of the offsets (CW_TEST_F_INFO); the left half is
        /// their mirror image.
        /// </summary>
        private void read_gw_cw_inf_result_tofile(string fname)
        {
            myini.INI ini = gw_read_head(fname);
            Module1.gGwCwTestedPkt = (int)ini.readINI("TEST_COND", "NUM_PKT", 0.0);
            Module1.gGwCwTestedPlSize = (int)ini.readINI("TEST_COND", "PL_SIZE", 0.0);
            int n = Math.Min(41, (int)ini.readINI("TEST_COND", "NUM_FREQ_OFS", 0.0));
            int nf = (n - 1) / 2 + 1;
            for (int k = 0; k < nf && n > 0; k++)
            {
                gw_cw_cond_tested[(k + nf - 1) * 2] = (float)ini.readINI("CW_TEST_F_INFO", "FREQ_" + k, 0.0);
                gw_cw_cond_tested[(k + nf - 1) * 2 + 1] = (float)ini.readINI("CW_TEST_F_INFO", "SPEC_" + k, 0.0);
            }
            for (int j = 0; j < nf - 1; j++)
            {
                gw_cw_cond_tested[j * 2] = -gw_cw_cond_tested[(n - 1 - j) * 2];
                gw_cw_cond_tested[j * 2 + 1] = gw_cw_cond_tested[(n - 1 - j) * 2 + 1];
            }
            gw_cw_num_tested = Math.Max(n, 0);
            gw_read_lines(ini, gw_cw_tested, 41, new[] { "TESTED", "POW", "PER" });
            gw_show_info(Module1.gGwCwTestedPkt, Module1.gGwCwTestedPlSize);
            gw_redraw(PN_CW_INF_RESULT);
        }

        /// <summary>
        /// No step of this program measures intermodulation, so an IMD result file shows its test time only.
        /// </summary>
        private void read_gw_imd_result_tofile(string fname)
        {
            gw_read_head(fname);
            gw_redraw(PN_GW_IMD_RESULT);
        }
        #endregion

        #region GW auto test: graphs
        /// <summary>
        /// The show-result checkboxes as the graphs take them; the test frequency checkboxes into
        /// gCK_GW_SENS_FREQ0..2.
        /// </summary>
        private void update_gw_sens_checked()
        {
            Module1.gCK_GW_SENS_FREQ0 = CK_GW_SENS_FREQ_0.Checked;
            Module1.gCK_GW_SENS_FREQ1 = CK_GW_SENS_FREQ_1.Checked;
            Module1.gCK_GW_SENS_FREQ2 = CK_GW_SENS_FREQ_2.Checked;
            gw_show_freq[0] = CK_GW_AUTO_SHOW_RESULT_F1.Checked;
            gw_show_freq[1] = CK_GW_AUTO_SHOW_RESULT_F2.Checked;
            gw_show_freq[2] = CK_GW_AUTO_SHOW_RESULT_F3.Checked;
            gw_show_sf[0] = CK_GW_AUTO_SHOW_RESULT_SF7.Checked;
            gw_show_sf[1] = CK_GW_AUTO_SHOW_RESULT_SF8.Checked;
            gw_show_sf[2] = CK_GW_AUTO_SHOW_RESULT_SF9.Checked;
            gw_show_sf[3] = CK_GW_AUTO_SHOW_RESULT_SF10.Checked;
            gw_show_sf[4] = CK_GW_AUTO_SHOW_RESULT_SF11.Checked;
            gw_show_sf[5] = CK_GW_AUTO_SHOW_RESULT_SF12.Checked;
        }

        private float* gw_graph_mem(float* testing, float* tested) => Module1.gAtest_flag != 0 ? testing : tested;

        private string gw_graph_title() => "DUT : " + PrjData.DutName;

        /// <summary>
        /// The channel RSSI points of the RSSI memory (CH_AVG as the mean, CH_ERR as the error, the level of the
        /// step as the target), as the RSSI graphs take them.
        /// </summary>
        private RssiTestPoint[][][] gw_rssi_points()
        {
            float* mem = gw_graph_mem(gw_rssi_testing, gw_rssi_tested);
            var r = new RssiTestPoint[3][][];
            for (int f = 0; f < 3; f++)
            {
                r[f] = new RssiTestPoint[6][];
                for (int s = 0; s < 6; s++)
                {
                    r[f][s] = new RssiTestPoint[131];
                    for (int k = 0; k < 131; k++)
                    {
                        float* v = mem + gw_at(f, s, k, 131, 10);
                        r[f][s][k] = new RssiTestPoint { is_Valid = v[0], frequency = gw_freq[f], RSSI_Mean = v[2], RSSI_Target = k - 140, RSSI_Error = v[4] };
                    }
                }
            }
            return r;
        }

        private void PN_RSSI_CH_MEAN_VS_POW_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
            RssiTestPoint[][][] pts = gw_rssi_points();
            bool[] sf = gw_show_sf, fr = gw_show_freq;
            Module1.draw_rssi_ch_mean_result(PN_RSSI_CH_MEAN_VS_POW, e.Graphics, ref pts, ref sf, ref fr, CK_SHOW_GW_LEGEND.Checked, gw_graph_title());
        }

        private void PN_RSSI_CH_ERR_VS_POW_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
            RssiTestPoint[][][] pts = gw_rssi_points();
            bool[] sf = gw_show_sf, fr = gw_show_freq;
            Module1.draw_rssi_ch_err_result(PN_RSSI_CH_ERR_VS_POW, e.Graphics, ref pts, ref sf, ref fr, CK_SHOW_GW_LEGEND.Checked, gw_graph_title());
        }

        private void PN_SNR_VS_POW_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
            float* mem = gw_graph_mem(gw_rssi_testing, gw_rssi_tested);
            var snr = new rfPwrProtocol.ANALYSIS_RSSI_TEST_RESULT[3 * 6 * 131];
            for (int i = 0; i < snr.Length; i++)
            {
                snr[i].validity = mem[i * 10];
                snr[i].snr = mem[i * 10 + 9];
            }
            fixed (rfPwrProtocol.ANALYSIS_RSSI_TEST_RESULT* p = snr)
            fixed (bool* sf = gw_show_sf, fr = gw_show_freq)
            {
                Module1.draw_snr_result(PN_SNR_VS_POW, e.Graphics, p, sf, fr, CK_SHOW_GW_LEGEND.Checked, gw_graph_title());
            }
        }

        private void PN_PER_VS_POW_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
            fixed (bool* sf = gw_show_sf, fr = gw_show_freq)
            {
                Module1.draw_per_result(PN_PER_VS_POW, e.Graphics, (NativeSTORAGE.PER_STATS_ALL*)gw_graph_mem(gw_per_testing, gw_per_tested), sf, fr, CK_SHOW_GW_LEGEND.Checked, gw_graph_title());
            }
        }

        private void PN_SENS_VS_POW_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
            fixed (bool* sf = gw_show_sf, fr = gw_show_freq)
            {
                Module1.draw_sens_result(PN_SENS_VS_POW, e.Graphics, (NativeSTORAGE.SENS_STATS_ALL*)gw_graph_mem(gw_sens_testing, gw_sens_tested), sf, fr, CK_SHOW_GW_LEGEND.Checked, gw_graph_title());
            }
        }

        private void PN_PER_VS_FOFFSET_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
            fixed (bool* sf = gw_show_sf, fr = gw_show_freq)
            {
                Module1.draw_fofs_result(PN_PER_VS_FOFFSET, e.Graphics, (NativeSTORAGE.FOFS_STATS_ALL*)gw_graph_mem(gw_fofs_testing, gw_fofs_tested), sf, fr, CK_SHOW_GW_LEGEND.Checked, gw_graph_title());
            }
        }

        /// <summary>
        /// The CW graph with its spec mask: from the edge (16 MHz) to the centre, each offset of the right half
        /// holds its spec up to the next offset outward.
        /// </summary>
        private void PN_CW_INF_RESULT_Paint(object sender, PaintEventArgs e)
        {
            update_gw_sens_checked();
            bool run = Module1.gAtest_flag != 0;
            float* cond = run ? gw_cw_cond_testing : gw_cw_cond_tested;
            int n = run ? gw_cw_num_testing : gw_cw_num_tested, nf = n > 0 ? (n - 1) / 2 + 1 : 0;
            float[] dur = new float[17], spec = new float[17];
            float outer = 16;
            for (int l = 0; l < 17; l++)
            {
                int k = Math.Max(nf - 1 - l, 0);
                float at = nf > 0 ? Math.Min(16, cond[(k + nf - 1) * 2]) : 0;
                dur[l] = l < nf ? Math.Max(0, outer - at) : 0;
                spec[l] = nf > 0 ? cond[(k + nf - 1) * 2 + 1] : 0;
                outer = Math.Min(outer, at);
            }
            fixed (float* d = dur, sp = spec)
            fixed (bool* sf = gw_show_sf, fr = gw_show_freq)
            {
                Module1.draw_cw_inf_result(CK_SHOW_CW_INF_SPEC.Checked, e.Graphics, n, PN_CW_INF_RESULT, d, sp, (STRU_CW_INF_X_VAL*)cond,
                    (STRU_CW_INF_RESULT_VAL*)gw_graph_mem(gw_cw_testing, gw_cw_tested), fr, sf, CK_SHOW_GW_LEGEND.Checked, gw_graph_title());
            }
        }

        /// <summary>
        /// bt shows "-" (change_bt_text_p_m has toggled it): pn takes the whole graph area; else the graphs go
        /// back to their places.
        /// </summary>
        private void set_gw_test_pn_enlarge(Panel pn, Button bt)
        {
            if (bt.Text.Equals("-"))
            {
                Module1.gPnLarge_isThere = 1;
                pn.Location = PN_CW_INF_RESULT.Location;
                pn.Size = PN_GW_AUTO_GRAPH_AREA.Size;
                pn.BringToFront();
                bt.BringToFront();
            }
            else
            {
                Module1.gPnLarge_isThere = 0;
                set_gw_test_result_graph_size();
            }
            pn.Invalidate();
        }
        #endregion

        #region GW auto test: CW frequency spec
        /// <summary>
        /// The CW spec (DGRID_CW_FREQ: offset MHz, spec dBc; NUM_CW_INF_FREQ_NUMBER rows) is kept in
        /// GW_CW_SPEC_FILE beside rwc5020.ini. The offsets lie symmetric around 0, as the result file keeps the
        /// centre and right half only.
        /// </summary>
        private void init_cw_inf_freq_spec()
        {
            DGRID_CW_FREQ.Rows.Clear();
            for (int i = 0; i < GW_CW_SPEC_DEFAULT.Length; i += 2)
            {
                DGRID_CW_FREQ.Rows.Add(GW_CW_SPEC_DEFAULT[i].ToString(), GW_CW_SPEC_DEFAULT[i + 1].ToString());
            }
            NUM_CW_INF_FREQ_NUMBER.Value = GW_CW_SPEC_DEFAULT.Length / 2;
        }

        private void open_cw_freq_spec()
        {
            if (gw_cw_spec_busy) return;
            gw_cw_spec_busy = true;
            myini.INI ini = new myini.INI(GW_CW_SPEC_FILE);
            int n = (int)ini.readINI("CW_FREQ_SPEC", "NUM", -1.0);
            if (n < 0)
            {
                init_cw_inf_freq_spec();
            }
            else
            {
                NUM_CW_INF_FREQ_NUMBER.Value = Math.Min(n, 41);
                DGRID_CW_FREQ.Rows.Clear();
                for (int i = 0; i < NUM_CW_INF_FREQ_NUMBER.Value; i++)
                {
                    DGRID_CW_FREQ.Rows.Add(ini.readINI("CW_FREQ_SPEC", "FREQ_" + i, "0"), ini.readINI("CW_FREQ_SPEC", "SPEC_" + i, "0"));
                }
            }
            gw_cw_spec_busy = false;
            if (n < 0) save_cw_freq_spec();
        }

        private void save_cw_freq_spec()
        {
            if (gw_cw_spec_busy) return;
            myini.INI ini = new myini.INI(GW_CW_SPEC_FILE);
            ini.writeINI("CW_FREQ_SPEC", "NUM", (double)NUM_CW_INF_FREQ_NUMBER.Value);
            for (int i = 0; i < DGRID_CW_FREQ.Rows.Count; i++)
            {
                if (DGRID_CW_FREQ.Rows[i].IsNewRow) continue;
                ini.writeINI("CW_FREQ_SPEC", "FREQ_" + i, (DGRID_CW_FREQ.Rows[i].Cells[0].Value ?? "0").ToString());
                ini.writeINI("CW_FREQ_SPEC", "SPEC_" + i, (DGRID_CW_FREQ.Rows[i].Cells[1].Value ?? "0").ToString());
            }
            ini.saveINI();
        }

        /// <summary>
        /// The CW spec of GW_CW_SPEC_FILE (GW_CW_SPEC_DEFAULT when there is none) into 41 pairs; returns the
        /// count.
        /// </summary>
        private int gw_load_cw_spec(float* cond)
        {
            myini.INI ini = new myini.INI(GW_CW_SPEC_FILE);
            int n = (int)ini.readINI("CW_FREQ_SPEC", "NUM", -1.0);
            if (n < 0)
            {
                n = GW_CW_SPEC_DEFAULT.Length / 2;
                for (int i = 0; i < n * 2; i++) cond[i] = GW_CW_SPEC_DEFAULT[i];
                return n;
            }
            n = Math.Min(n, 41);
            for (int i = 0; i < n; i++)
            {
                cond[i * 2] = (float)ini.readINI("CW_FREQ_SPEC", "FREQ_" + i, 0.0);
                cond[i * 2 + 1] = (float)ini.readINI("CW_FREQ_SPEC", "SPEC_" + i, 0.0);
            }
            return n;
        }
        #endregion
    }
}
