/*
 * Manages the project and DUT side of the main form: deleting the open project, creating DUT
 * folders and ini files, rebuilding and switching the DUT list, wiping per-DUT test dates and
 * result displays, starting and stopping a threaded DUT command run, and swapping control sets and
 * bitmap images. State is shared through PrjData, whose names and ini fields use the string "NONE"
 * to mean nothing is open, and through Module1 integer flags that handlers such as
 * CB_DUT_LIST_SelectedIndexChanged read to ignore events during list rebuilds or test runs.
 * Changing DUTs follows one order: save the current DUT ini, change DutName, call
 * set_dut_ini_name, wipe all results, then open or save the new DUT's ini. Most UI and file calls
 * sit in try blocks whose exceptions are discarded, so a failed step leaves the form partly
 * updated rather than stopping the sequence.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using Newtonsoft.Json;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Resets the perf/per result page: it empties its stored test data and begin and finish
        /// dates, blanks the time labels, returns the listed result labels to black and redraws the
        /// graphs from the emptied data.
        /// </summary>
        private void init_perf_per_result_gui_status()
        {
            // The flag is held at 1 for the whole reset and set to 0 at the end, even when the
            // caller had already raised it. For that reason init_duts_all_test_result_status
            // raises it again after calling this method.
            Module1.gCertTreeInitializingFlag = 1;
            init_perf_per_test_mem();
            clear_perf_per_test_time();
            clear_begin_end_time_label();
            SetText(1001, "");

            // Each RX1 and RX2 label for data rates 0 through 7, each TX power index title 0
            // through 15, and the gateway-auto and sensitivity labels go back to black.
            LB_PERF_RX1_DR0.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR0.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX1_DR1.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR1.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX1_DR2.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR2.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX1_DR3.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR3.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX1_DR4.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR4.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX1_DR5.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR5.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX1_DR6.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR6.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX1_DR7.ForeColor = System.Drawing.Color.Black;
            LB_PERF_RX2_DR7.ForeColor = System.Drawing.Color.Black;

            LB_PER_TX_POW_IDX_0_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_8_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_1_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_9_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_2_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_10_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_3_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_11_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_4_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_12_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_5_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_13_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_6_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_14_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_7_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_PER_TX_POW_IDX_15_TITLE.ForeColor = System.Drawing.Color.Black;
            LB_GW_AUTO_TX_TABLE.ForeColor = System.Drawing.Color.Black;
            LB_GW_AUTO_RSSI.ForeColor = System.Drawing.Color.Black;
            LB_GW_AUTO_SENS.ForeColor = System.Drawing.Color.Black;
            LB_GW_AUTO_FOFS.ForeColor = System.Drawing.Color.Black;
            LB_GW_AUTO_CW_INF.ForeColor = System.Drawing.Color.Black;
            LB_PERF_SENS_AND_POW_TEST.ForeColor = System.Drawing.Color.Black;
            LB_PERF_SENS_RX2.ForeColor = System.Drawing.Color.Black;

            // This runs after init_perf_per_test_mem, so the redraw works from emptied data. Any
            // exception from the redraw is discarded, so a page that cannot be drawn does not stop
            // the reset.
            invalidate_perf_graphs();
            try
            {
                perf_renew_per_tested_graph_and_text();
            }
            catch (Exception e)
            {
            }
            Module1.gCertTreeInitializingFlag = 0;
        }
        /// <summary>
        /// Each clear_cert_*_test_time helper empties one region's begin and finish dates in
        /// PrjData, with the empty string as the unset value. init_duts_all_test_result_status
        /// calls every one of them.
        /// </summary>
        private void clear_cert_eu_test_time()
        {
            PrjData.EuTestBeginDate = "";
            PrjData.EuTestFinishDate = "";
        }
        private void clear_cert_us_test_time()
        {
            PrjData.UsTestBeginDate = "";
            PrjData.UsTestFinishDate = "";
        }
        private void clear_cert_as_test_time()
        {
            PrjData.AsTestBeginDate = "";
            PrjData.AsTestFinishDate = "";
        }
        private void clear_cert_in_test_time()
        {
            PrjData.InTestBeginDate = "";
            PrjData.InTestFinishDate = "";
        }
        private void clear_cert_al_test_time()
        {
            PrjData.AlTestBeginDate = "";
            PrjData.AlTestFinishDate = "";
        }
        private void clear_cert_kr_test_time()
        {
            PrjData.KrTestBeginDate = "";
            PrjData.KrTestFinishDate = "";
        }
        private void clear_cert_tt_test_time()
        {
            PrjData.TtTestBeginDate = "";
            PrjData.TtTestFinishDate = "";
        }
        private void clear_cert_sk_test_time()
        {
            PrjData.SkTestBeginDate = "";
            PrjData.SkTestFinishDate = "";
        }
        /// <summary>
        /// Uses the same pattern for the performance dates. It is called both from the perf page
        /// reset and from the all-results reset, so one DUT change runs it twice.
        /// </summary>
        private void clear_perf_per_test_time()
        {
            PrjData.PerfTestBeginDate = "";
            PrjData.PerfTestFinishDate = "";
        }
        /// <summary>
        /// Wipes every stored test date and result page for the current DUT, then refreshes the
        /// perf and gateway-auto graphs. Only when the certification tab is showing, it also
        /// rewrites the selected region's summary into richTextBox1. It runs after a project is
        /// deleted, when a DUT is created and when a DUT is picked from the list.
        /// </summary>
        private void init_duts_all_test_result_status()
        {
            Module1.gCertTreeInitializingFlag = 1;
            clear_begin_end_time_label();
            clear_cert_eu_test_time();
            clear_cert_us_test_time();
            clear_cert_as_test_time();
            clear_cert_in_test_time();
            clear_cert_al_test_time();
            clear_cert_kr_test_time();
            clear_cert_tt_test_time();
            clear_cert_sk_test_time();
            clear_perf_per_test_time();
            init_cert_test_condition();
            init_perf_per_result_gui_status();
            init_perf_lbt_result_gui_status();
            init_perf_gw_auto_result_gui_status();
            // The nested init_perf_per_result_gui_status call ends by setting the flag to 0. The
            // flag is therefore raised to 1 again for the redraws and summary below, and it is
            // cleared only at the end.
            Module1.gCertTreeInitializingFlag = 1;
            try
            {
                perf_renew_per_tested_graph_and_text();
            }
            catch (Exception e)
            {
            }
            try
            {
                renew_gw_auto_test_graph_and_text();
            }
            catch (Exception e)
            {
            }

            // Only the visible region summary is rebuilt, and the subtab picks the _Certi_t value:
            // for example, TAB_CERTI_KR gives KCC and TAB_CERTI_SKT gives SKT. With another main
            // tab selected, nothing is written to richTextBox1 here.
            if (TAB_MAIN_MENU.SelectedTab == this.TAB_LORA_CERTI)
            {
                if (TAB_CERTI_EU == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.EN300, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (TAB_CERTI_US == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.FCC, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (TAB_CERTI_AS == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.AS92x, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (TAB_CERTI_KR == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.KCC, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (TAB_CERTI_IN == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.IN865, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (TAB_CERTI_SKT == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.SKT, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (TAB_CERTI_TT == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.TTA, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
                else if (TAB_CERTI_AL == this.TAB_CERTI_SUB.SelectedTab)
                {
                    try
                    {
                        create_cert_summary_table(_Certi_t.AL920, richTextBox1);
                    }
                    catch (Exception e)
                    {
                    }
                }
            }

            Module1.gCertTreeInitializingFlag = 0;
        }


        /// <summary>
        /// Deletes the open project after a Yes confirmation: first its ini file by name, then the
        /// project folder with all of its contents. Demo projects are refused with a message, and
        /// so is the "NONE" placeholder.
        /// </summary>
        private void delCurrentProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String new_name;
            String old_name;
            bool res;

            DialogResult ret;

            old_name = null;
            new_name = null;

            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot delete demo project\n");
            }
            else
            {
                if (PrjData.PrjName.Equals("NONE") == false)
                {
                    ret = MessageBox.Show("Would you delete the RPOJECT file? " + PrjData.PrjName, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DialogResult.Yes == ret)
                    {
                        new_name = PrjData.PrjPath + "\\" + PrjData.PrjName;
                        old_name = PrjData.PrjIniName;

                        try
                        {
                            res = false;
                            Module1.del_myfile_by_fname(PrjData.PrjIniName);
                            // The delete is recursive. If the folder still exists afterwards, one
                            // more recursive delete is tried. Any exception in this block is
                            // discarded.
                            Directory.Delete(PrjData.PrjPath, true);
                            if (Directory.Exists(PrjData.PrjPath))
                            {
                                res = false;
                                Directory.Delete(PrjData.PrjPath, true);
                            }
                            else
                            {
                                res = true;
                            }
                        }
                        catch (Exception e2)
                        {

                        }
                        // After a confirmed delete the form always returns to its no-project
                        // state, wipes all DUT results and disables the delete menu item, whether
                        // or not the files were actually removed.
                        init_prj_name_as_NONE();
                        init_duts_all_test_result_status();
                        delCurrentProjectToolStripMenuItem1.Enabled = false;
                        if (richTextBox1.Text.Length > 0)
                            richTextBox1.Clear();
                    }
                }
                else
                {
                    MessageBox.Show("There is no valid project", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
        }
        /// <summary>
        /// Hides the configuration, report and port or control panels. If a non-demo project other
        /// than "NONE" is open, it then shows the DUT creation panel with an empty, focused name
        /// box. With no project the panels stay hidden and a message explains why.
        /// </summary>
        private void BT_NEW_DUT_Click(object sender, EventArgs e)
        {
            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot create a dut with demo project\nCreate a new project");
            }
            else
            {
                PN_CONFIG.Visible = false;
                PN_CREATING_DUT.Visible = false;
                PN_REPORT_LIST_BOX.Visible = false;

                PN_DUT_CMD.Visible = false;
                PN_DUT_PORT_CFG.Visible = false;
                PN_RWC5020A_CONTROL.Visible = false;
                PN_CHAMBER_PORT_CFG.Visible = false;

                if (PrjData.PrjName.Equals("NONE"))
                {
                    MessageBox.Show("Please, make or open a project first!", "New DUT File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    if (!PN_CREATING_DUT.Visible)
                    {
                        PN_CREATING_DUT.Visible = true;
                    }
                    else
                    {
                        PN_CREATING_DUT.Visible = false;
                    }
                    TB_NEW_DUT_NAME.Text = "";
                    TB_NEW_DUT_NAME.Focus();
                }
            }
        }
        /// <summary>
        /// Creates a DUT named by TB_NEW_DUT_NAME. Method 0 reports through message boxes and asks
        /// before creating or overwriting. Method 1 writes messages to Serial_listener, never
        /// prompts and refuses an existing name. Any other value skips the name checks and creates
        /// nothing: ret stays None for a found name, and okstop stays No for a new one.
        /// </summary>
        private void create_new_dut(Int32 method)
        {
            DialogResult ret = DialogResult.None;
            Int32 i;
            DialogResult okstop;
            String[] files = null;
            Int32 found;
            Int32 ok;
            String TMP_old_dutname = null;

            // Both methods apply the same three checks. A project must be open, and the name may
            // be neither "NONE", the no-DUT placeholder, nor empty.
            if (method == 1)
            {
                if (PrjData.PrjName.Equals("NONE"))
                {
                    Serial_listener.Write("Make or open a project first!\n");
                    return;
                }
                if (TB_NEW_DUT_NAME.Text.Equals("NONE"))
                {
                    Serial_listener.Write("Forbidden DUT NAME\n");
                    return;
                }
                if (TB_NEW_DUT_NAME.Text.Equals(""))
                {
                    Serial_listener.Write("NO DUT NAME!!\n");
                    return;
                }
            }
            else if (method == 0)
            {
                if (PrjData.PrjName.Equals("NONE"))
                {
                    MessageBox.Show("Make or open a project first!", "New DUT File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (TB_NEW_DUT_NAME.Text.Equals("NONE"))
                {
                    MessageBox.Show("Forbidden DUT NAME", "New DUT File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (TB_NEW_DUT_NAME.Text.Equals(""))
                {
                    MessageBox.Show("NO DUT NAME!!", "New DUT File", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            TMP_old_dutname = "";
            found = 0;
            try
            {
                // If the project folder cannot be listed, the creation panel is left visible so
                // the name can be entered again.
                files = Directory.GetFiles(PrjData.PrjPath);
            }
            catch (Exception e)
            {
                if (method == 0)
                {
                    MessageBox.Show("Cannot find directory\nPlease check if prject path is correct");
                }
                else if (method == 1)
                {
                    Serial_listener.Write("Cannot find directory\nPlease check if prject path is correct\n");
                }
                PN_CREATING_DUT.Visible = true;
                return;
            }

            // A file counts as an existing DUT when Module1.find_valid_ini returns 0. Its bare
            // name from get_only_filename is then compared case-sensitively with the requested
            // name.
            for (i = 0; i < files.Length; i++)
            {
                if (Module1.find_valid_ini(files[i]) == 0)
                {
                    if (TB_NEW_DUT_NAME.Text.Equals(Module1.get_only_filename(files[i])))
                        found = 1;
                }
            }
            ok = 1;
            // For an existing name, method 0 overwrites only if the user answers Yes, while method
            // 1 returns here. When ok is 0, the creation panel is reopened and nothing is created.
            if (found == 1)
            {
                if (method == 0)
                {
                    ret = MessageBox.Show(TB_NEW_DUT_NAME.Text + " is already exited.\n\tOverwrite?", "New DUT File", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else if (method == 1)
                {
                    Serial_listener.Write(TB_NEW_DUT_NAME.Text + " is already exited. Name a different one\n");
                    return;
                }
                if (DialogResult.Yes == ret)
                    ok = 1;
                else
                    ok = 0;
            }

            if (ok == 0)
            {
                PN_CREATING_DUT.Visible = true;
                return;
            }
            else
            {
                okstop = DialogResult.No;
                // In method 0 a new name still needs a Yes, but a confirmed overwrite is not asked
                // twice. Method 1 proceeds straight away. Example: method 0 with an existing name
                // answered Yes gives found=1, ok=1 and okstop=Yes.
                if (found == 0)
                {
                    if (method == 0)
                        okstop = MessageBox.Show("Create " + TB_NEW_DUT_NAME.Text + "?", "New DUT File", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    else if (method == 1)
                        okstop = DialogResult.Yes;
                }
                else
                    okstop = DialogResult.Yes;

                if (DialogResult.Yes == okstop)
                {
                    richTextBox1.Clear();
                    // The outgoing DUT's ini is saved only if one is set. TMP_old_dutname keeps
                    // that DUT's name so a failed folder creation can switch back; if no DUT was
                    // open it stays "".
                    if ((PrjData.DutIniName.Equals("NONE") == false) && (PrjData.DutIniName.Equals("") == false))
                    {
                        try
                        {
                            set_dut_ini_name();
                            TMP_old_dutname = PrjData.DutName;
                            // What the user set for it is kept before the window switches DUTs.
                            save_ini_dut(PrjData.DutIniName);
                        }
                        catch (Exception e)
                        {

                        }
                    }
                    Int32 okng;
                    okng = 0;
                    // The new name goes into TB_DUT_NAME and PrjData.DutName. set_dut_ini_name is
                    // called before DutPath and DutIniName are used below, so the folder and the
                    // ini belong to the new DUT.
                    TB_DUT_NAME.Text = TB_NEW_DUT_NAME.Text;
                    PrjData.DutName = TB_DUT_NAME.Text;
                    set_dut_ini_name();
                    try
                    {
                        // The sleep blocks the calling thread. If the folder cannot be created,
                        // the previous DutName is restored, the panel is reopened and the method
                        // returns, although the outgoing DUT's ini has already been saved.
                        Directory.CreateDirectory(PrjData.DutPath);
                        Thread.Sleep(300);
                    }
                    catch (Exception e)
                    {
                        PrjData.DutName = TMP_old_dutname;
                        set_dut_ini_name();
                        MessageBox.Show("Cannot make folder!\nSame name file can be already existed");
                        PN_CREATING_DUT.Visible = true;
                        return;
                    }
                    try
                    {
                        // gOpeningDutInfoFlag stays 1 while the results are wiped and the new ini
                        // is saved, and it is cleared before the list is rebuilt. Each step's
                        // exceptions are discarded, so a failed reset does not prevent the save.
                        Module1.gOpeningDutInfoFlag = 1;
                        init_duts_all_test_result_status();
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        save_ini_dut(PrjData.DutIniName);
                    }
                    catch (Exception e)
                    {
                    }
                    Module1.gOpeningDutInfoFlag = 0;
                    Thread.Sleep(200);
                    try
                    {
                        // A new ini file makes the list longer, so update_dut_list_n_open selects
                        // the new name without reopening anything. When an existing DUT is
                        // overwritten the count does not grow, so the first DUT in the folder is
                        // selected and opened instead.
                        update_dut_list_n_open();
                    }
                    catch (Exception e)
                    {
                    }
                    Thread.Sleep(200);
                    if (method == 1)
                        Serial_listener.Write(TB_NEW_DUT_NAME.Text + " is created\n");
                }
                // enable_buttons runs on every path that reaches this point, including a method 0
                // user who answered No to creating.
                enable_buttons();
                return;
            }
        }

        /// <summary>
        /// Several failure paths inside create_new_dut set PN_CREATING_DUT visible again. Because
        /// the panel is hidden both before and after the call, it always ends hidden.
        /// </summary>
        private void BT_CREAT_DUT_Click(object sender, EventArgs e)
        {
            if (Module1.gDemoPrjFlag != 0)
            {
                MessageBox.Show("Cannot create a dut with demo project\nCreate a new project");
            }
            else
            {
                PN_CREATING_DUT.Visible = false;
                create_new_dut(0);
                PN_CREATING_DUT.Visible = false;
            }
        }
        /// <summary>
        /// Puts the form into its no-project state. Paths and their text boxes become empty, and
        /// every name and ini field becomes "NONE", the value the project and DUT checks in this
        /// file compare against. The DUT combo box is emptied too.
        /// </summary>
        private void init_prj_name_as_NONE()
        {
            PrjData.PrjPath = "";
            TB_PROJECT_PATH.Text = "";
            PrjData.DutPath = "";
            TB_DUT_PATH.Text = "";
            PrjData.PrjIniName = "NONE";
            TB_PRJ_NAME.Text = "NONE";
            PrjData.PrjName = "NONE";
            TB_DUT_NAME.Text = "NONE";
            PrjData.DutIniName = "NONE";
            CB_DUT_LIST.Items.Clear();
            PrjData.DutName = "NONE";
            CB_DUT_LIST.Text = "NONE";
            PrjData.DutParmIniName = "NONE";
        }
        /// <summary>
        /// Rebuilds CB_DUT_LIST from the ini files in the project folder and stores their count in
        /// PrjData.num_dut. If the count grew, the entry equal to TB_NEW_DUT_NAME is selected
        /// without calling open_ini_dut. Otherwise the first entry is selected and its ini opened.
        /// Example: the list held 2 entries, the folder now has 3 and the third matches the name
        /// box, so index 2 is selected.
        /// </summary>
        private void update_dut_list_n_open()
        {
            Int32 i, n;
            Int32 dutcnt;
            Int32 org_list_cnt;
            String[] files = null;
            CB_DUT_LIST.Enabled = false;
            // While this flag is 1, CB_DUT_LIST_SelectedIndexChanged returns at once, so the
            // SelectedIndex changes below neither save nor reopen a DUT. The flag is cleared at
            // the end, when the list is re-enabled.
            Module1.gUpdating_dut_list_flag = 1;
            files = Directory.GetFiles(PrjData.PrjPath);
            // The old count has to be read before Items.Clear, because comparing it with the new
            // count is the only way this method tells that a DUT was just added.
            org_list_cnt = CB_DUT_LIST.Items.Count;
            n = 0;
            dutcnt = 0;
            i = 0;

            try
            {
                CB_DUT_LIST.Items.Clear();
                CB_DUT_LIST.Text = "";

                for (i = 0; i < files.Length; i++)
                {
                    if (Module1.find_valid_ini(files[i]) == 0)
                    {
                        CB_DUT_LIST.Items.Add(Module1.get_only_filename(files[i]));
                        dutcnt += 1;
                    }
                }
                n = dutcnt;
                PrjData.num_dut = dutcnt;

                // With no ini files in the folder the combo box is blank and DutName becomes
                // "NONE", the value the other DUT checks treat as no DUT.
                if (dutcnt == 0)
                {
                    CB_DUT_LIST.Text = "";
                    PrjData.DutName = "NONE";
                }
                else
                {
                    try
                    {
                        if (org_list_cnt < n)
                        {
                            for (i = 0; i < dutcnt; ++i)
                            {
                                if (TB_NEW_DUT_NAME.Text.Equals(CB_DUT_LIST.Items[i].ToString()))
                                {
                                    CB_DUT_LIST.SelectedIndex = i;
                                    CB_DUT_LIST.Text = CB_DUT_LIST.Items[CB_DUT_LIST.SelectedIndex].ToString();
                                    SetText(1001, CB_DUT_LIST.Items[CB_DUT_LIST.SelectedIndex].ToString());
                                    break;
                                }
                            }
                        }
                        else if (CB_DUT_LIST.Items.Count > 0)
                        {
                            CB_DUT_LIST.SelectedIndex = 0;
                            CB_DUT_LIST.Text = CB_DUT_LIST.Items[CB_DUT_LIST.SelectedIndex].ToString();
                            SetText(1001, CB_DUT_LIST.Items[CB_DUT_LIST.SelectedIndex].ToString());

                            PrjData.DutName = CB_DUT_LIST.Text;
                            // In the first-entry case, the DUT path and ini name are built here
                            // from the project path and the DUT name. For example, project path P
                            // and DUT "A" give P\A and P\A.ini.
                            PrjData.DutPath = PrjData.PrjPath + "\\" + PrjData.DutName;
                            PrjData.DutIniName = PrjData.PrjPath + "\\" + PrjData.DutName + ".ini";
                            open_ini_dut();
                        }
                        else
                        {
                            CB_DUT_LIST.Text = "";
                            PrjData.DutName = "NONE";
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("fail to list up files");
                    }
                }
                if (CB_DUT_LIST.Text.Equals("NONE"))
                {
                    delCurrentDUTToolStripMenuItem1.Enabled = false;
                }
                else
                {
                    delCurrentDUTToolStripMenuItem1.Enabled = true;
                }
            }
            catch (Exception e)
            {
            }
            Module1.gUpdating_dut_list_flag = 0;
            CB_DUT_LIST.Enabled = true;
        }
        /// <summary>
        /// Cancelling empties the name box and hides the panel without changing PrjData.
        /// </summary>
        private void BT_CANCEL_DUT_Click(object sender, EventArgs e)
        {
            TB_NEW_DUT_NAME.Text = "";
            PN_CREATING_DUT.Visible = false;
        }
        /// <summary>
        /// This passes DutIniName, as the other save calls do.
        /// </summary>
        private void saveDUTDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PrjData.DutName.Equals("NONE") == false)
            {
                save_ini_dut(PrjData.DutIniName);
            }
        }
        /// <summary>
        /// Reacts to a DUT chosen in the combo box. Nothing happens while a test run holds
        /// gAtest_flag nonzero or while update_dut_list_n_open is rebuilding the list. Otherwise
        /// the chosen DUT becomes current, its results are wiped and its ini opened, and the image
        /// list, report list and work view are refreshed from the new DutPath.
        /// </summary>
        private void CB_DUT_LIST_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Module1.gAtest_flag == 0)
            {
                if (Module1.gUpdating_dut_list_flag == 1)
                    return;
                if (CB_DUT_LIST.Items.Count != 0)
                {
                    CB_DUT_LIST.Enabled = false;
                    if ((CB_DUT_LIST.SelectedItem.ToString().Equals("") == false) || (CB_DUT_LIST.SelectedItem.ToString().Equals("NONE") == false))
                    {
                        richTextBox1.Clear();
                        // The outgoing DUT's save is skipped while gOpeningPrjFlag is nonzero.
                        // Otherwise it is written before DutName changes, so it goes to the old
                        // DUT's ini file.
                        if (Module1.gOpeningPrjFlag == 0)
                        {
                            save_ini_dut(PrjData.DutIniName);
                        }
                        TB_DUT_NAME.Text = CB_DUT_LIST.SelectedItem.ToString();
                        PrjData.DutName = TB_DUT_NAME.Text;
                        set_dut_ini_name();
                        // gOpeningDutInfoFlag is 1 while the results are wiped and the new ini is
                        // read. It is raised again while the popup is closed and the lists are
                        // refreshed.
                        Module1.gOpeningDutInfoFlag = 1;
                        try
                        {
                            init_duts_all_test_result_status();
                            open_ini_dut();
                            Thread.Sleep(200);
                        }
                        catch (Exception)
                        {

                        }
                        Module1.gOpeningDutInfoFlag = 0;
                    }
                    Module1.gOpeningDutInfoFlag = 1;
                    try
                    {
                        close_my_popup();
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        update_bmp_list(PrjData.DutPath);
                    }
                    catch (Exception e1)
                    {
                    }
                    try
                    {
                        update_report_list(PrjData.DutPath);
                    }
                    catch (Exception e1)
                    {
                    }
                    try
                    {
                        show_current_work();
                    }
                    catch (Exception)
                    {
                    }
                    Module1.gOpeningDutInfoFlag = 0;
                    CB_DUT_LIST.Enabled = true;
                }
            }
            // This final clear also runs when a running test made the handler skip everything. It
            // does not run after the early return for a list rebuild.
            Module1.gOpeningDutInfoFlag = 0;
        }
        /// <summary>
        /// Loads bitmap resource IMG with Module1.LoadImageA, using the handle that
        /// Module1.GetModuleHandleA returns for a null name, and makes it the panel's background. A
        /// null bitmap throws Win32Exception to the caller. Image.FromHbitmap builds a GDI+ copy,
        /// so the native handle is released with DeleteObject right afterwards, and any exception
        /// from those two calls is discarded.
        /// </summary>
        private unsafe void change_pn_img_to(Panel BT, Int32 IMG)
        {
            // Bitmap실행함수
            void* Bit = Module1.LoadImageA(Module1.GetModuleHandleA((void*)0), IMG, 0, 0, 0, 0);
            if (Bit == (void*)0) throw new System.ComponentModel.Win32Exception();
            try
            {
                BT.BackgroundImage = Image.FromHbitmap(new IntPtr(Bit));
                Module1.DeleteObject(Bit);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Loads the bitmap the same way as change_pn_img_to, but makes it a button's Image. In
        /// this file, resource 105 goes with the RUN text and 106 with the STOP text.
        /// </summary>
        private unsafe void system_change_bt_img_to(Button BT, Int32 IMG)
        {
            // Bitmap실행함수
            void* Bit = Module1.LoadImageA(Module1.GetModuleHandleA((void*)0), IMG, 0, 0, 0, 0);
            if (Bit == (void*)0) throw new System.ComponentModel.Win32Exception();

            try
            {
                BT.Image = Image.FromHbitmap(new IntPtr(Bit));
                Module1.DeleteObject(Bit);
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Toggles a DUT command run, using the button text, leading spaces included, as the state.
        /// RUN starts Ctrl_DUT_Cmds_thrd_function on a new thread after setting DUT_SIM_MODE,
        /// gProgRunningFlag and gAtest_flag. A run needs commands in RTB_DUT_CMD_WIN, an open DUT
        /// serial port, and a project and DUT other than "NONE". Text that matches neither state
        /// does nothing.
        /// </summary>
        private void BT_DUT_CTRL_RUN_SEND_Click(object sender, EventArgs e)
        {
            close_my_popup();
            if (RTB_DUT_CMD_WIN.Text.Length == 0)
            {
                MessageBox.Show("NO Commands");
            }
            else if (serialPort_dut.IsOpen == false)
            {
                MessageBox.Show("Connect serial port to DUT");
            }
            else
            {
                if (serialPort_dut.IsOpen == true)
                {
                    if (PrjData.PrjName.Equals("NONE"))
                    {
                        MessageBox.Show("You have to create or open a Project");
                    }
                    else if (PrjData.DutName.Equals("NONE"))
                    {
                        MessageBox.Show("You have to create a DUT name");
                    }
                    else if (BT_DUT_CTRL_RUN_SEND.Text == "       RUN")
                    {
                        system_change_bt_img_to(BT_DUT_CTRL_RUN_SEND, 106);

                        BT_DUT_CTRL_RUN_SEND.Text = "       STOP";
                        Module1.gRunStat = _run_mode_t.DUT_SIM_MODE;
                        Module1.gProgRunningFlag = 1;
                        // While gAtest_flag is 1, CB_DUT_LIST_SelectedIndexChanged also ignores
                        // DUT selections, until STOP clears the flag.
                        Module1.gAtest_flag = 1;
                        Send_Cmd_thr = new Thread(new ThreadStart(Ctrl_DUT_Cmds_thrd_function));
                        Send_Cmd_thr.Start();
                    }
                    else if (BT_DUT_CTRL_RUN_SEND.Text == "       STOP")
                    {
                        system_change_bt_img_to(BT_DUT_CTRL_RUN_SEND, 105);
                        BT_DUT_CTRL_RUN_SEND.Text = "       RUN";

                        // STOP clears only gAtest_flag here and leaves gProgRunningFlag and
                        // gRunStat unchanged in this method. It stops timer_mon, ignoring any
                        // error, and then starts timer_stop_mon.
                        Module1.gAtest_flag = 0;
                        try
                        {
                            timer_mon.Stop();
                        }
                        catch (Exception e1)
                        {
                        }
                        timer_stop_mon.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the loop markers in RTB_SEND_CMD and then calls BT_UTIL_RMT_VERIFY_CMD_Click with
        /// null arguments. The index of a line containing START_FOR goes to gForStartIdx, and the
        /// index of a line containing END_FOR goes to gForEndIdx; with several markers, the last of
        /// each wins. The repeat count is the last space-separated word of the START_FOR line.
        /// </summary>
        private void rmt_scan_cmds_for_context()
        {
            Int32 i;
            String[] word_lst = null;

            String[] txt_lines = null;
            Int32 lines_num;
            Object sender = null;
            EventArgs e = null;

            sender = null;
            i = 0;
            // All four loop globals are zeroed first, so text without START_FOR leaves gFOR_ITER
            // and both indexes at 0.
            Module1.gForStartIdx = 0;
            Module1.gForEndIdx = 0;
            Module1.gFOR_ITER = 0;
            Module1.gFOR_RUN_NUM = 0;


            txt_lines = RTB_SEND_CMD.Lines;
            lines_num = txt_lines.Length;

            for (i = 0; i < lines_num; i++)
            {
                if (txt_lines[i].Contains("START_FOR"))
                {
                    Module1.gForStartIdx = i;
                    word_lst = txt_lines[i].Split(Module1.myStr2CharArr(" "));

                    if (word_lst.Length >= 2)
                    {
                        // "START_FOR 5" gives 5, "START_FOR 0" gives 0, "START_FOR -2" gives 1,
                        // and "START_FOR " gives an empty last word and so 1. A bare "START_FOR"
                        // has one word, so gFOR_ITER stays 0. A non-numeric word makes Int32.Parse
                        // throw FormatException, which is not caught here.
                        if (!word_lst[word_lst.Length - 1].Equals(""))
                            Module1.gFOR_ITER = Int32.Parse(word_lst[word_lst.Length - 1]) >= 0 ? Int32.Parse(word_lst[word_lst.Length - 1]) : 1;
                        else
                            Module1.gFOR_ITER = 1;
                    }
                }
                if (txt_lines[i].Contains("END_FOR"))
                {
                    Module1.gForEndIdx = i;
                }
            }
            BT_UTIL_RMT_VERIFY_CMD_Click(sender, e);
        }


        /// <summary>
        /// Prepares the form for a remote command run. All main menus and remote-command controls
        /// are disabled except BT_UTIL_RMT_SEND_CMDS, which stays usable.
        /// </summary>
        private void disable_buttons_for_rmt()
        {
            gui_disable_all_main_menu();
            BT_UTIL_RMT_SEND_CMDS.Enabled = true;
            BT_UTIL_RMT_SAVE_CMD.Enabled = false;
            BT_UTIL_RMT_OPEN_FILE.Enabled = false;
            BT_UTIL_RMT_VERIFY_CMD.Enabled = false;
            BT_UTIL_RMT_CLEAR_CMD.Enabled = false;
            CB_RWC5020A_USAGE_TEMPLATE.Enabled = false;
            BT_UTIL_RMT_STEP_SEND.Enabled = false;
            BT_UTIL_RMT_SEND_LINE.Enabled = false;
            RTB_SEND_CMD.Enabled = false;
        }
        /// <summary>
        /// Reverses disable_buttons_for_rmt and also puts BT_UTIL_RMT_SEND_CMDS back to the RUN
        /// text and image 105, the same RUN text and image pair used for BT_DUT_CTRL_RUN_SEND.
        /// </summary>
        private void enable_buttons_after_rmt()
        {
            gui_enable_all_main_menu();
            BT_UTIL_RMT_SEND_CMDS.Enabled = true;
            BT_UTIL_RMT_SAVE_CMD.Enabled = true;
            BT_UTIL_RMT_OPEN_FILE.Enabled = true;
            BT_UTIL_RMT_VERIFY_CMD.Enabled = true;
            BT_UTIL_RMT_CLEAR_CMD.Enabled = true;
            CB_RWC5020A_USAGE_TEMPLATE.Enabled = true;
            BT_UTIL_RMT_STEP_SEND.Enabled = true;
            BT_UTIL_RMT_SEND_LINE.Enabled = true;
            RTB_SEND_CMD.Enabled = true;
            BT_UTIL_RMT_SEND_CMDS.Enabled = true;
            BT_UTIL_RMT_SEND_CMDS.Text = "       RUN";
            system_change_bt_img_to(BT_UTIL_RMT_SEND_CMDS, 105);
        }

        /// <summary>
        /// Prepares the form for a DUT command run. It disables the main menus, the remote-command
        /// controls and the DUT command controls, leaving BT_DUT_CTRL_RUN_SEND as the only enabled
        /// control among those set here.
        /// </summary>
        private void disable_buttons_for_dut_ctrl()
        {
            gui_disable_all_main_menu();
            BT_UTIL_RMT_SEND_CMDS.Enabled = false;
            BT_UTIL_RMT_SAVE_CMD.Enabled = false;
            BT_UTIL_RMT_OPEN_FILE.Enabled = false;
            BT_UTIL_RMT_VERIFY_CMD.Enabled = false;
            BT_UTIL_RMT_CLEAR_CMD.Enabled = false;
            CB_RWC5020A_USAGE_TEMPLATE.Enabled = false;
            BT_UTIL_RMT_STEP_SEND.Enabled = false;
            BT_UTIL_RMT_SEND_LINE.Enabled = false;
            RTB_SEND_CMD.Enabled = false;
            BT_DUT_CTRL_RUN_SEND.Enabled = true;
            BT_CLEAR_DUT_CMD_SCR.Enabled = false;
            BT_CON_DUT_RS232.Enabled = false;
            BT_SHOW_DUT_CMD.Enabled = false;
            BT_DUT_CTRL_FILE_SAVE.Enabled = false;
            BT_DUT_CTRL_FILE_OPEN.Enabled = false;
            BT_SEND_DUT_CTRL_CMD.Enabled = false;
            BT_SEND_DUT_CTRL_CMD_LINE.Enabled = false;
        }
    }
}
