// Form1 members that a later open issue owns; each entry goes when its issue is resolved.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1
    {
        void open_ini_prj(string fname) => throw new NotImplementedException("issue 5");
        void save_ini_prj(string fname) => throw new NotImplementedException("issue 5");
        void open_ini_dut() => throw new NotImplementedException("issue 5");
        void save_ini_dut(string fname) => throw new NotImplementedException("issue 5");
        void setup_region_ed_dr(ComboBox cb, int region, int num_dr, int sel_idx) => throw new NotImplementedException("issue 5");
        void setup_region_gw_dr(ComboBox cb, int region, int num_dr, int sel_idx) => throw new NotImplementedException("issue 5");
        void update_eu8_ch_list() => throw new NotImplementedException("issue 5");
        void update_eu4_ch_list() => throw new NotImplementedException("issue 5");
        void update_us_ch_list() => throw new NotImplementedException("issue 5");
        void update_au_ch_list() => throw new NotImplementedException("issue 5");
        void update_cn_ch_list() => throw new NotImplementedException("issue 5");
        void update_kr_ch_list() => throw new NotImplementedException("issue 5");
        void update_as_ch_list() => throw new NotImplementedException("issue 5");
        void update_in_ch_list() => throw new NotImplementedException("issue 5");
        void update_ru_ch_list() => throw new NotImplementedException("issue 5");
        void setup_china_chgroup() => throw new NotImplementedException("issue 5");
        void setup_region_chmask_us915() => throw new NotImplementedException("issue 5");
        void setup_region_chmask_au915() => throw new NotImplementedException("issue 5");
        void change_bt_text_p_m(Button bt) => throw new NotImplementedException("issue 5");
        bool MFG_NWK_APP_KEY_verify(string key) => throw new NotImplementedException("issue 5");
        void set_edt_mac_cmd_1_params() => throw new NotImplementedException("issue 5");
        void set_edt_mac_cmd_2_params() => throw new NotImplementedException("issue 5");
        void set_edt_mac_cmd_3_params() => throw new NotImplementedException("issue 5");
        void makeTempleteToolStripMenuItem_Click(object sender, EventArgs e) => throw new NotImplementedException("issue 5");
        void gui_enable_all_buttons() => throw new NotImplementedException("issue 5");
        void gui_disable_all_main_menu() => throw new NotImplementedException("issue 5");
        void gui_enable_all_main_menu() => throw new NotImplementedException("issue 5");
        void prepare_and_run_cert_test(int mode, Button bt) => throw new NotImplementedException("issue 6");
        void lora_certi_eu_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        void lora_certi_us_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        void lora_certi_as_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        void lora_certi_sk_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        void lora_certi_kr_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        void lora_certi_in_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        void lora_certi_tt_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        void lora_certi_al_test_auto_win(int to) => throw new NotImplementedException("issue 6");
        int countup_eu_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int countup_us_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int countup_as_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int countup_kr_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int countup_in_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int countup_sk_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int countup_tt_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int countup_al_sel_num_certi_test() => throw new NotImplementedException("issue 6");
        int get_cert_num_sub_items(_Certi_t Cert_idx, int r_cnt) => throw new NotImplementedException("issue 6");
        int get_cert_tested_item_result(_Certi_t Cert_idx, int index) => throw new NotImplementedException("issue 6");
        void cert_save_sk_test_params(int index) => throw new NotImplementedException("issue 6");
        void setup_sk_certi_test_params(int index) => throw new NotImplementedException("issue 6");
        void init_cert_test_condition() => throw new NotImplementedException("issue 6");
        void disp_test_result() => throw new NotImplementedException("issue 6");
        void gen_certi_result_doc(_Certi_t Cert_idx) => throw new NotImplementedException("issue 6");
        void gui_disable_buttons_4_gen_doc() => throw new NotImplementedException("issue 6");
        void enable_buttons_after_gen_doc() => throw new NotImplementedException("issue 6");
        void update_report_list(string path) => throw new NotImplementedException("issue 6");
        void lora_perf_per_test_auto_win(int to) => throw new NotImplementedException("issue 7");
        void lora_perf_lbt_test_auto_win(int to) => throw new NotImplementedException("issue 7");
        void init_perf_per_test_mem() => throw new NotImplementedException("issue 7");
        void perf_renew_per_tested_graph_and_text() => throw new NotImplementedException("issue 7");
        void perf_renew_test_params(int idx) => throw new NotImplementedException("issue 7");
        void perf_sel_perf_params_window(int idx) => throw new NotImplementedException("issue 7");
        void perf_sel_test_graph(int idx) => throw new NotImplementedException("issue 7");
        void perf_set_per_chart_enable() => throw new NotImplementedException("issue 7");
        void perf_setup_test_item_ato_class_n_mode() => throw new NotImplementedException("issue 7");
        void perf_show_per_tested_single_result_to_rtb(int idx) => throw new NotImplementedException("issue 7");
        void sel_perf_test_item_display() => throw new NotImplementedException("issue 7");
        void create_perf_summary_table(RichTextBox rtb) => throw new NotImplementedException("issue 7");
        int check_perf_result(string mode) => throw new NotImplementedException("issue 7");
        void save_perf_curr_edt_pow_test_params() => throw new NotImplementedException("issue 7");
        void save_perf_rx1_curr_test_params() => throw new NotImplementedException("issue 7");
        void save_perf_rx2_curr_test_params() => throw new NotImplementedException("issue 7");
        void gen_perf_doc() => throw new NotImplementedException("issue 7");
        void listen_gw_eth() => throw new NotImplementedException("issue 8");
        void query_push_resp(string txpk) => throw new NotImplementedException("issue 8");
        void lora_perf_gw_tx_tbl_test(int to) => throw new NotImplementedException("issue 8");
        void lora_perf_gw_per_rssi_test(int to) => throw new NotImplementedException("issue 8");
        void lora_perf_gw_sens_test(int to) => throw new NotImplementedException("issue 8");
        void lora_perf_gw_freq_tol_test(int to) => throw new NotImplementedException("issue 8");
        void lora_st_gw_cw_inf_sf_test(int freq_idx, float freq, short to) => throw new NotImplementedException("issue 8");
        void init_rssi_testing_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_rssi_tested_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_per_testing_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_per_tested_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_sens_testing_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_sens_tested_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_fofs_testing_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_fofs_tested_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_tx_tbl_testing_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_tx_tbl_tested_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_cw_inf_testing_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void init_gw_auto_cw_inf_tested_mem_line(int kur, int ch) => throw new NotImplementedException("issue 8");
        void read_gw_txpow_result_tofile(string fname) => throw new NotImplementedException("issue 8");
        void read_gw_rssi_result_tofile(string fname) => throw new NotImplementedException("issue 8");
        void read_gw_per_result_tofile(string fname) => throw new NotImplementedException("issue 8");
        void read_gw_sens_result_tofile(string fname) => throw new NotImplementedException("issue 8");
        void read_gw_fofs_result_tofile(string fname) => throw new NotImplementedException("issue 8");
        void read_gw_imd_result_tofile(string fname) => throw new NotImplementedException("issue 8");
        void read_gw_cw_inf_result_tofile(string fname) => throw new NotImplementedException("issue 8");
        void update_gw_sens_checked() => throw new NotImplementedException("issue 8");
        void set_gw_test_pn_enlarge(Panel pn, Button bt) => throw new NotImplementedException("issue 8");
        void init_cw_inf_freq_spec() => throw new NotImplementedException("issue 8");
        void open_cw_freq_spec() => throw new NotImplementedException("issue 8");
        void save_cw_freq_spec() => throw new NotImplementedException("issue 8");
        int load_dut_ctrl_file(string fname) => throw new NotImplementedException("issue 10");
        void send_dut_ctrl_cmd(string cmd) => throw new NotImplementedException("issue 10");
        void Ctrl_DUT_Cmds_thrd_function() => throw new NotImplementedException("issue 10");
        void send_seiral_dut_cmd(SerialPort port, string cmd, string arg, int wait) => throw new NotImplementedException("issue 10");
        void read_rf_data_result_tofile(int idx, string fname) => throw new NotImplementedException("issue 10");
        void set_rf_cert_graph(Button bt, Panel pn) => throw new NotImplementedException("issue 10");
        void my3dRfCert(Graphics g, Panel pn, int num_theta, int num_phi) => throw new NotImplementedException("issue 10");
        void draw_sphere3() => throw new NotImplementedException("issue 10");
        void dummy_draw_3d() => throw new NotImplementedException("issue 10");
        void draw_ex_3d_pattern() => throw new NotImplementedException("issue 10");
        void BT_START_LOGGING_Click(object sender, EventArgs e) => throw new NotImplementedException("issue 11");
        void BT_SCR_CAPT_Click(object sender, EventArgs e) => throw new NotImplementedException("issue 11");
        void update_bmp_list(string path) => throw new NotImplementedException("issue 11");
    }

    public partial class Form_manual
    {
        void get_manual_filenames() => throw new NotImplementedException("issue 11");
    }

    public class Form_dut_ctrl : Form
    {
        public Form_dut_ctrl() => throw new NotImplementedException("issue 10");
    }
}
