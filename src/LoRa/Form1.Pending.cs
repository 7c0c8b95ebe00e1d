// Form1 members that a later open issue owns; each entry goes when its issue is resolved.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1
    {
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
    }

    public class Form_dut_ctrl : Form
    {
        public Form_dut_ctrl() => throw new NotImplementedException("issue 10");
    }
}
