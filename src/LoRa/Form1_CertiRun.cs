using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// START of a certification page: with the tester connected, a project, a DUT and at least
        /// one item selected, it locks the other pages and runs the selected items of the page on
        /// thr_auto (Start_LoraCertiAutoThread). While they run the button reads STOP TEST and a
        /// second press stops the run. mode 0 tells what is missing in a message box, mode 1 to
        /// the remote controller (Serial_listener), as create_new_dut does.
        /// </summary>
        void prepare_and_run_cert_test(int mode, Button bt)
        {
            string msg = null;

            close_my_popup();
            if (bt.Text.Equals("STOP TEST"))
            {
                // The run sees the cleared flag, stops the item on the tester and ends.
                Module1.gAtest_flag = 0;
                bt.Text = "Waiting...";
                bt.Enabled = false;
                return;
            }

            if (Module1.gRWC5020_IsConnected == 0) msg = "Connect RWC5020A First";
            else if (PrjData.PrjName.Equals("NONE")) msg = "You have to create or open a Project";
            else if (PrjData.DutName.Equals("NONE")) msg = "You have to create a DUT name";
            else if (countup_sel_num_certi_test(get_cert_tree(get_cert_of_tab(TAB_CERTI_SUB.SelectedTab))) == 0) msg = "No selected test items";

            if (msg != null)
            {
                if (mode == 0) MessageBox.Show(msg);
                else if (mode == 1) Serial_listener.Write(msg + "\n");
                return;
            }

            // Only this page's button stays enabled, to stop the run.
            gui_disable_all_main_menu();
            gui_set_certi_sel_btns_false();
            set_cert_run_btns_false();
            cert_disable_param_grp();
            BT_CREATE_REPORT.Enabled = false;
            bt.Enabled = true;
            bt.Text = "STOP TEST";
            system_change_bt_img_to(bt, 106);
            PB_RUN_STAT.Visible = true;

            Module1.gSkipFlag = 0;
            Module1.gAtest_flag = 1;
            Module1.gRunStat = _run_mode_t.START_RUN_CERT_TEST;
            thr_auto = new Thread(Start_LoraCertiAutoThread);
            thr_auto.Start();
        }

        void lora_certi_eu_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.EU, TREE_CERTI_EU_TC, LB_EU_CERTI_SEL_NUM, "CERT_EU", ref Module1.gEuCertiSelCnt, ref Module1.gEuCertiTestingCnt, ref Module1.gEuTestDoneTime, to);
        }

        void lora_certi_us_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.US, TREE_CERTI_US_TC, LB_US_CERTI_SEL_NUM, "CERT_US", ref Module1.gUsCertiSelCnt, ref Module1.gUsCertiTestingCnt, ref Module1.gUsTestDoneTime, to);
        }

        void lora_certi_as_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.AS, TREE_CERTI_AS_TC, LB_AS_CERTI_SEL_NUM, "CERT_AS", ref Module1.gAsCertiSelCnt, ref Module1.gAsCertiTestingCnt, ref Module1.gAsTestDoneTime, to);
        }

        void lora_certi_sk_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.SK, TREE_CERTI_SKT, LB_SK_CERTI_SEL_NUM, "CERT_SK", ref Module1.gSkCertiSelCnt, ref Module1.gSkCertiTestingCnt, ref Module1.gSkTestDoneTime, to);
        }

        void lora_certi_kr_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.KR, TREE_CERTI_KR_TC, LB_KR_CERTI_SEL_NUM, "CERT_KR", ref Module1.gKrCertiSelCnt, ref Module1.gKrCertiTestingCnt, ref Module1.gKrTestDoneTime, to);
        }

        void lora_certi_in_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.IN, TREE_CERTI_IN_TC, LB_IN_CERTI_SEL_NUM, "CERT_IN", ref Module1.gInCertiSelCnt, ref Module1.gInCertiTestingCnt, ref Module1.gInTestDoneTime, to);
        }

        void lora_certi_tt_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.TT, TREE_CERTI_TT_TC, LB_TT_CERTI_SEL_NUM, "CERT_TT", ref Module1.gTtCertiSelCnt, ref Module1.gTtCertiTestingCnt, ref Module1.gTtTestDoneTime, to);
        }

        void lora_certi_al_test_auto_win(int to)
        {
            lora_certi_test_auto_win(_Certi_t.AL, TREE_CERTI_AL_TC, LB_AL_CERTI_SEL_NUM, "CERT_AL", ref Module1.gAlCertiSelCnt, ref Module1.gAlCertiTestingCnt, ref Module1.gAlTestDoneTime, to);
        }

        /// <summary>
        /// Runs the checked items of one certification tree in tree order. Each item is chosen and
        /// started on the tester; while the tester reports it BUSY its link messages are shown.
        /// Then its verdict and reason are shown and a PASS or FAIL is kept: in the result memory,
        /// in the DUT file ([TESTED_ITEM_INFO_REG], [TESTED_TIME_INFO_REG]) and as ITEM.rtf in
        /// the DUT folder, the text disp_test_result shows again. STOP (gAtest_flag 0) and SKIP
        /// CUR ITEM (gSkipFlag) stop the item on the tester and keep nothing of it; STOP also ends
        /// the run. No answer to the status query within the timeout ends the item the same way.
        /// </summary>
        private unsafe void lora_certi_test_auto_win(_Certi_t Cert_idx, TreeView TREE, Label LB, string TEST_NAME,
                                                     ref int sel_cnt, ref int testing_cnt, ref int done_time, int to)
        {
            int r_cnt, m, i, index, rc;
            int shown_cnt, shown_sel;
            int[] TRESULT, TTIME;
            sbyte*[] ITEM;
            string status, verdict, reason, serial, item_name;
            TreeNode node;

            get_cert_result_mem(Cert_idx, out TRESULT, out TTIME, out ITEM);
            serial = query_remote_cmd("*SERIAL?", (ushort)to).Trim();
            testing_cnt = 0;
            sel_cnt = countup_sel_num_certi_test(TREE);
            // The timers are the window's, started on its thread.
            this.Invoke(new MethodInvoker(delegate
            {
                set_test_begin_time(TEST_NAME);
                begin_timer_total_test_time();
            }));

            for (r_cnt = 0; r_cnt < TREE.Nodes[0].Nodes.Count && Module1.gAtest_flag == 1; r_cnt++)
            {
                for (m = 0; m < TREE.Nodes[0].Nodes[r_cnt].Nodes.Count && Module1.gAtest_flag == 1; m++)
                {
                    node = TREE.Nodes[0].Nodes[r_cnt].Nodes[m];
                    if (get_demo_check(node) == false)
                    {
                        continue;
                    }
                    item_name = node.Text;
                    index = get_cert_tested_item_index(Cert_idx, r_cnt, m);
                    testing_cnt++;
                    shown_cnt = testing_cnt;
                    shown_sel = sel_cnt;
                    Module1.gSkipFlag = 0;
                    this.Invoke(new MethodInvoker(delegate
                    {
                        LB.Text = "Testing:" + shown_cnt.ToString() + "/" + shown_sel.ToString();
                        node.Text = item_name + " -Testing";
                        // The item's text is gathered in RTB_TMP as it is shown, to be kept below.
                        RTB_TMP.Clear();
                        richTextBox1.Clear();
                        lora_certi_face_title(serial);
                        set_mytext_head(9f);
                        SetText(1015, "\t[ " + item_name + " ]\n\n");
                        link_msg_header_title(0);
                    }));

                    query_remote_cmd(new string(Module1.lora_conf_certi_item) + " " + node.Name, (ushort)to);
                    query_remote_cmd(new string(Module1.lora_exec_edt_cert_start), (ushort)to);
                    this.Invoke(new MethodInvoker(begin_timer_Curr_item_test_time));
                    verdict = "";
                    while (true)
                    {
                        if (CK_SHOW_LINKMSG_WHILE_TEST.Checked)
                        {
                            get_and_show_logging_msg();
                        }
                        if (Module1.gAtest_flag == 0 || Module1.gSkipFlag == 1)
                        {
                            query_remote_cmd(new string(Module1.lora_exec_edt_cert_stop), (ushort)to);
                            verdict = (Module1.gAtest_flag == 0) ? "STOPPED" : "SKIPPED";
                            break;
                        }
                        status = query_remote_cmd(new string(Module1.lora_read_certi_status), (ushort)to);
                        if (status.Length == 0)
                        {
                            query_remote_cmd(new string(Module1.lora_exec_edt_cert_stop), (ushort)to);
                            verdict = "NO RESPONSE";
                            break;
                        }
                        if (status.Contains("BUSY") == false)
                        {
                            break;
                        }
                        Module1.Sleep(500);
                    }
                    this.Invoke(new MethodInvoker(stop_timer_Curr_item_test_time));
                    // The messages of the item's last moments.
                    if (CK_SHOW_LINKMSG_WHILE_TEST.Checked && verdict.Length == 0)
                    {
                        get_and_show_logging_msg();
                    }

                    reason = "NONE";
                    if (verdict.Length == 0)
                    {
                        verdict = query_remote_cmd(new string(Module1.lora_read_certi_verdict), (ushort)to).Trim();
                        reason = query_remote_cmd(new string(Module1.lora_read_certi_reason), (ushort)to).Trim();
                    }
                    this.Invoke(new MethodInvoker(() => write_certi_test_verdic(verdict, reason)));

                    // PASS is tested first, as write_certi_test_verdic and the DUT file reader do.
                    rc = verdict.Contains("PASS") ? 1 : (verdict.Contains("FAIL") ? -1 : 0);
                    if (rc != 0)
                    {
                        TRESULT[index] = rc;
                        TTIME[index] = Module1.gCurrItemElpsTime;
                        done_time = 0;
                        for (i = 1; i < TRESULT.Length; i++)
                        {
                            if (TRESULT[i] != 0) done_time += TTIME[i];
                        }

                        myini.INI dut_ini = new myini.INI(PrjData.DutIniName);
                        fixed (int* r = TRESULT, t = TTIME)
                        fixed (sbyte** n = ITEM)
                        {
                            // Entry 0 is no item, so the items start at 1.
                            save_cert_test_result(dut_ini, get_cert_reg_str(Cert_idx), r + 1, n + 1, t + 1, TRESULT.Length - 1);
                        }
                        dut_ini.saveINI();
                        this.Invoke(new MethodInvoker(delegate
                        {
                            RTB_TMP.SaveFile(PrjData.DutPath + "\\" + node.Name + ".rtf", RichTextBoxStreamType.RichText);
                        }));
                    }
                    this.Invoke(new MethodInvoker(delegate
                    {
                        node.Text = item_name;
                        cert_set_tested_title_text(TREE);
                    }));
                }
            }

            this.Invoke(new MethodInvoker(delegate
            {
                set_test_finish_time(TEST_NAME);
                stop_timer_total_test_time();
            }));
        }

        int countup_eu_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_EU_TC);
        int countup_us_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_US_TC);
        int countup_as_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_AS_TC);
        int countup_kr_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_KR_TC);
        int countup_in_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_IN_TC);
        int countup_sk_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_SKT);
        int countup_tt_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_TT_TC);
        int countup_al_sel_num_certi_test() => countup_sel_num_certi_test(TREE_CERTI_AL_TC);

        /// <summary>
        /// The number of items a run of the tree tests: the checked items (get_demo_check) under
        /// its groups; the root and the group nodes are not items.
        /// </summary>
        private int countup_sel_num_certi_test(TreeView TREE)
        {
            int cnt = 0;

            foreach (TreeNode title in TREE.Nodes[0].Nodes)
            {
                foreach (TreeNode item in title.Nodes)
                {
                    if (get_demo_check(item)) cnt++;
                }
            }
            return cnt;
        }

        /// <summary>
        /// The number of items in group r_cnt of the certification's tree.
        /// </summary>
        int get_cert_num_sub_items(_Certi_t Cert_idx, int r_cnt)
        {
            return get_cert_tree(Cert_idx).Nodes[0].Nodes[r_cnt].Nodes.Count;
        }

        /// <summary>
        /// The kept result of item index (get_cert_tested_item_index): 1 PASS, -1 FAIL, 0 NOT
        /// TESTED.
        /// </summary>
        unsafe int get_cert_tested_item_result(_Certi_t Cert_idx, int index)
        {
            int[] TRESULT, TTIME;
            sbyte*[] ITEM;

            get_cert_result_mem(Cert_idx, out TRESULT, out TTIME, out ITEM);
            return TRESULT[index];
        }

        /// <summary>
        /// The SKT pages that take values are groups 18 and 19 (PER, power and packets per data
        /// rate, title indexes 17 and 18) and group 20 (TX power limits, title index 19); any
        /// other item hides both panels.
        /// </summary>
        void setup_sk_certi_test_params(int index)
        {
            PN_SKT_CERTI_18_PARAM.Location = new Point(20, -300);
            PN_SKT_CERTI_POW_PARAM.Location = new Point(20, -300);
            if (index == 17 || index == 18)
            {
                PN_SKT_CERTI_18_PARAM.Location = new Point(4, 34);
            }
            else if (index == 19)
            {
                PN_SKT_CERTI_POW_PARAM.Location = new Point(4, 34);
            }
        }

        /// <summary>
        /// As for TT and AL, nothing is kept here: the SKT panels hold no value controls in this
        /// window.
        /// </summary>
        void cert_save_sk_test_params(int index)
        {
        }

        /// <summary>
        /// Forgets the tested results, times and elapsed times of every certification and paints
        /// the trees without verdict colours: a DUT is opened, created or switched, or the project
        /// deleted.
        /// </summary>
        private unsafe void init_cert_test_condition()
        {
            int[] TRESULT, TTIME;
            sbyte*[] ITEM;

            foreach (_Certi_t Cert_idx in new _Certi_t[] { _Certi_t.EU, _Certi_t.US, _Certi_t.AS, _Certi_t.KR, _Certi_t.IN, _Certi_t.SK, _Certi_t.TT, _Certi_t.AL })
            {
                get_cert_result_mem(Cert_idx, out TRESULT, out TTIME, out ITEM);
                Array.Clear(TRESULT, 0, TRESULT.Length);
                Array.Clear(TTIME, 0, TTIME.Length);
                cert_set_tested_title_text(get_cert_tree(Cert_idx));
            }
            Module1.gEuTestDoneTime = 0;
            Module1.gUsTestDoneTime = 0;
            Module1.gAsTestDoneTime = 0;
            Module1.gKrTestDoneTime = 0;
            Module1.gInTestDoneTime = 0;
            Module1.gSkTestDoneTime = 0;
            Module1.gTtTestDoneTime = 0;
            Module1.gAlTestDoneTime = 0;
            PrjData.EuElapsedTime = "00:00:00";
            PrjData.UsElapsedTime = "00:00:00";
            PrjData.AsElapsedTime = "00:00:00";
            PrjData.KrElapsedTime = "00:00:00";
            PrjData.InElapsedTime = "00:00:00";
            PrjData.SkElapsedTime = "00:00:00";
            PrjData.TtElapsedTime = "00:00:00";
            PrjData.AlElapsedTime = "00:00:00";
        }

        /// <summary>
        /// Reads the tested results of every certification from the DUT file (the sections
        /// save_cert_test_result writes) and paints the trees with them.
        /// </summary>
        private unsafe void open_cert_test_results(myini.INI dut_ini)
        {
            int[] TRESULT, TTIME;
            sbyte*[] ITEM;

            foreach (_Certi_t Cert_idx in new _Certi_t[] { _Certi_t.EU, _Certi_t.US, _Certi_t.AS, _Certi_t.KR, _Certi_t.IN, _Certi_t.SK, _Certi_t.TT, _Certi_t.AL })
            {
                get_cert_result_mem(Cert_idx, out TRESULT, out TTIME, out ITEM);
                fixed (int* r = TRESULT, t = TTIME)
                fixed (sbyte** n = ITEM)
                {
                    // Every certification is read: an item the DUT file does not hold reads as
                    // NOT TESTED.
                    get_cert_test_result_from_ini(dut_ini, Cert_idx, "YES", r, n, t, TRESULT.Length);
                }
            }
        }

        /// <summary>
        /// Body of disp_rslt_thr (disp_thread). On a certification page it shows what was kept of
        /// the items of the group clicked last: each item's text from its run (ITEM.rtf in the DUT
        /// folder), NOT TESTED for an item without one. On the performance page it shows the
        /// selected performance item. gDisp_thread_flag is cleared at the end.
        /// </summary>
        private void disp_test_result()
        {
            try
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
                    {
                        _Certi_t Cert_idx = get_cert_of_tab(TAB_CERTI_SUB.SelectedTab);
                        TreeNode title = get_cert_tree(Cert_idx).Nodes[0].Nodes[get_cert_title_idx(Cert_idx)];

                        richTextBox1.Clear();
                        disp_result_header(TAB_CERTI_SUB.SelectedTab);
                        foreach (TreeNode item in title.Nodes)
                        {
                            string fname = PrjData.DutPath + "\\" + item.Name + ".rtf";
                            if (File.Exists(fname))
                            {
                                richTextBox1.SelectionStart = richTextBox1.TextLength;
                                read_file_copy_rtb(fname, richTextBox1);
                            }
                            else
                            {
                                SetText(1000, "\t" + item.Text + "\t: NOT TESTED\n\n");
                            }
                        }
                        richTextBox1.SelectionStart = 0;
                        richTextBox1.ScrollToCaret();
                    }
                    else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
                    {
                        perf_show_per_tested_single_result_to_rtb(Module1.gPerfPerTestItemIdx);
                    }
                }));
            }
            catch (Exception)
            {
            }
            Module1.gDisp_thread_flag = 0;
        }

        /// <summary>
        /// CREATE REPORT: makes the report of the page shown (StartGenReport on thr_gen) while a
        /// project and a DUT are open and no test runs. The thread is single-threaded apartment,
        /// as Word's interop needs.
        /// </summary>
        private void BT_CREATE_REPORT_Click(object sender, EventArgs e)
        {
            close_my_popup();
            if (Module1.gAtest_flag != 0 || Module1.gGenReport != 0)
            {
                return;
            }
            if (PrjData.PrjName.Equals("NONE") || PrjData.DutName.Equals("NONE"))
            {
                MessageBox.Show("You have to create or open a Project and a DUT");
                return;
            }
            Module1.gGenReport = 1;
            thr_gen = new Thread(StartGenReport);
            thr_gen.SetApartmentState(ApartmentState.STA);
            thr_gen.Start();
        }

        /// <summary>
        /// The certification report of one page, in the DUT folder: a cover page
        /// (create_summary_info_face), the verdict table (create_cert_summary_table) and the text
        /// of each tested item, written as DUT_CERTIFICATION_REG_TEST_RESULT.rtf, which
        /// Create_pdf_doc turns into the .doc and the .pdf (and deletes). The report list is
        /// refreshed after.
        /// </summary>
        void gen_certi_result_doc(_Certi_t Cert_idx)
        {
            string fname = PrjData.DutPath + "\\" + PrjData.DutName + "_CERTIFICATION_" + get_cert_report_str(Cert_idx) + "_TEST_RESULT";
            TreeView TREE = get_cert_tree(Cert_idx);

            this.Invoke(new MethodInvoker(delegate
            {
                create_summary_info_face(Cert_idx);
                PRG_CREATING_DOC.Value = 30;
                create_cert_summary_table(Cert_idx, RTB_SUMMARY);
                PRG_CREATING_DOC.Value = 50;
                for (int r_cnt = 0; r_cnt < TREE.Nodes[0].Nodes.Count; r_cnt++)
                {
                    for (int m = 0; m < TREE.Nodes[0].Nodes[r_cnt].Nodes.Count; m++)
                    {
                        string item = PrjData.DutPath + "\\" + TREE.Nodes[0].Nodes[r_cnt].Nodes[m].Name + ".rtf";
                        if (get_cert_tested_item_result(Cert_idx, get_cert_tested_item_index(Cert_idx, r_cnt, m)) != 0 && File.Exists(item))
                        {
                            RTB_SUMMARY.SelectionStart = RTB_SUMMARY.TextLength;
                            read_file_copy_rtb(item, RTB_SUMMARY);
                        }
                    }
                }
                RTB_SUMMARY.SaveFile(fname + ".rtf", RichTextBoxStreamType.RichText);
                PRG_CREATING_DOC.Value = 70;
            }));
            // 2: the Word document and the PDF.
            Module1.Create_pdf_doc(fname, 2);
            this.Invoke(new MethodInvoker(delegate
            {
                PRG_CREATING_DOC.Value = 100;
                update_report_list(PrjData.DutPath);
            }));
        }

        void gui_disable_buttons_4_gen_doc()
        {
            gui_disable_all_main_menu();
            gui_set_certi_sel_btns_false();
            set_cert_run_btns_false();
            BT_CREATE_REPORT.Enabled = false;
            BT_OPEN_REPORT.Enabled = false;
            PRG_CREATING_DOC.Visible = true;
        }

        void enable_buttons_after_gen_doc()
        {
            gui_enable_all_buttons();
            BT_CREATE_REPORT.Enabled = true;
            BT_OPEN_REPORT.Enabled = true;
            PRG_CREATING_DOC.Visible = false;
        }

        /// <summary>
        /// Lists the reports in the folder (its .doc and .pdf files) in LST_REPORT by file name,
        /// which Select_n_open_file_in_list opens from the DUT folder.
        /// </summary>
        void update_report_list(string path)
        {
            LST_REPORT.Items.Clear();
            if (Directory.Exists(path) == false)
            {
                return;
            }
            foreach (string file in Directory.GetFiles(path))
            {
                if (file.EndsWith(".doc") || file.EndsWith(".pdf"))
                {
                    LST_REPORT.Items.Add(Path.GetFileName(file));
                }
            }
        }

        /// <summary>
        /// The result memory of a certification (Module1's CERTI_REG_TEST_RESULT, REG_ITEM_TESTED_TIME
        /// and CERTI_REG_TEST_ITEM). The item names are taken from the tree the first time.
        /// </summary>
        private unsafe void get_cert_result_mem(_Certi_t Cert_idx, out int[] TRESULT, out int[] TTIME, out sbyte*[] ITEM)
        {
            TreeView TREE = get_cert_tree(Cert_idx);

            switch (Cert_idx)
            {
                case _Certi_t.EU: TRESULT = Module1.CERTI_EU_TEST_RESULT; TTIME = Module1.EU_ITEM_TESTED_TIME; ITEM = Module1.CERTI_EU_TEST_ITEM; break;
                case _Certi_t.US: TRESULT = Module1.CERTI_US_TEST_RESULT; TTIME = Module1.US_ITEM_TESTED_TIME; ITEM = Module1.CERTI_US_TEST_ITEM; break;
                case _Certi_t.AS: TRESULT = Module1.CERTI_AS_TEST_RESULT; TTIME = Module1.AS_ITEM_TESTED_TIME; ITEM = Module1.CERTI_AS_TEST_ITEM; break;
                case _Certi_t.KR: TRESULT = Module1.CERTI_KR_TEST_RESULT; TTIME = Module1.KR_ITEM_TESTED_TIME; ITEM = Module1.CERTI_KR_TEST_ITEM; break;
                case _Certi_t.IN: TRESULT = Module1.CERTI_IN_TEST_RESULT; TTIME = Module1.IN_ITEM_TESTED_TIME; ITEM = Module1.CERTI_IN_TEST_ITEM; break;
                case _Certi_t.SK: TRESULT = Module1.CERTI_SK_TEST_RESULT; TTIME = Module1.SKT_ITEM_TESTED_TIME; ITEM = Module1.CERTI_SKT_TEST_ITEM; break;
                case _Certi_t.TT: TRESULT = Module1.CERTI_TT_TEST_RESULT; TTIME = Module1.TT_ITEM_TESTED_TIME; ITEM = Module1.CERTI_TT_TEST_ITEM; break;
                default: TRESULT = Module1.CERTI_AL_TEST_RESULT; TTIME = Module1.AL_ITEM_TESTED_TIME; ITEM = Module1.CERTI_AL_TEST_ITEM; break;
            }
            if (ITEM[1] == null)
            {
                for (int r_cnt = 0; r_cnt < TREE.Nodes[0].Nodes.Count; r_cnt++)
                {
                    for (int m = 0; m < TREE.Nodes[0].Nodes[r_cnt].Nodes.Count; m++)
                    {
                        ITEM[get_cert_tested_item_index(Cert_idx, r_cnt, m)] = (sbyte*)Marshal.StringToHGlobalAnsi(TREE.Nodes[0].Nodes[r_cnt].Nodes[m].Name).ToPointer();
                    }
                }
            }
        }

        private TreeView get_cert_tree(_Certi_t Cert_idx)
        {
            switch (Cert_idx)
            {
                case _Certi_t.EU: return TREE_CERTI_EU_TC;
                case _Certi_t.US: return TREE_CERTI_US_TC;
                case _Certi_t.AS: return TREE_CERTI_AS_TC;
                case _Certi_t.KR: return TREE_CERTI_KR_TC;
                case _Certi_t.IN: return TREE_CERTI_IN_TC;
                case _Certi_t.SK: return TREE_CERTI_SKT;
                case _Certi_t.TT: return TREE_CERTI_TT_TC;
                default: return TREE_CERTI_AL_TC;
            }
        }

        /// <summary>
        /// The certification of a certification page (the RF page has none; it gives AL).
        /// </summary>
        private _Certi_t get_cert_of_tab(TabPage TAB)
        {
            if (TAB == TAB_CERTI_EU) return _Certi_t.EU;
            if (TAB == TAB_CERTI_US) return _Certi_t.US;
            if (TAB == TAB_CERTI_AS) return _Certi_t.AS;
            if (TAB == TAB_CERTI_KR) return _Certi_t.KR;
            if (TAB == TAB_CERTI_IN) return _Certi_t.IN;
            if (TAB == TAB_CERTI_SKT) return _Certi_t.SK;
            if (TAB == TAB_CERTI_TT) return _Certi_t.TT;
            return _Certi_t.AL;
        }

        /// <summary>
        /// The group of the certification's tree clicked last.
        /// </summary>
        private int get_cert_title_idx(_Certi_t Cert_idx)
        {
            switch (Cert_idx)
            {
                case _Certi_t.EU: return Module1.gEuCerti_Title_idx;
                case _Certi_t.US: return Module1.gUsCerti_Title_idx;
                case _Certi_t.AS: return Module1.gAsCerti_Title_idx;
                case _Certi_t.KR: return Module1.gKrCerti_Title_idx;
                case _Certi_t.IN: return Module1.gInCerti_Title_idx;
                case _Certi_t.SK: return Module1.gSkCerti_Title_idx;
                case _Certi_t.TT: return Module1.gTtCerti_Title_idx;
                default: return Module1.gAlCerti_Title_idx;
            }
        }

        /// <summary>
        /// The certification's name in the DUT file's sections, as get_cert_test_result_from_ini
        /// reads them.
        /// </summary>
        private string get_cert_reg_str(_Certi_t Cert_idx)
        {
            switch (Cert_idx)
            {
                case _Certi_t.EU: return "EU";
                case _Certi_t.US: return "US";
                case _Certi_t.AS: return "AS";
                case _Certi_t.KR: return "KR";
                case _Certi_t.IN: return "IN";
                case _Certi_t.SK: return "SKT";
                case _Certi_t.TT: return "TT";
                default: return "AL";
            }
        }

        /// <summary>
        /// The certification's name in its report's file name, as BT_CREATE_REPORT_MouseMove
        /// proposes it.
        /// </summary>
        private string get_cert_report_str(_Certi_t Cert_idx)
        {
            switch (Cert_idx)
            {
                case _Certi_t.US: return "USCA";
                case _Certi_t.SK: return "SKT";
                case _Certi_t.AL: return "ICA";
                default: return get_cert_reg_str(Cert_idx);
            }
        }
    }
}
