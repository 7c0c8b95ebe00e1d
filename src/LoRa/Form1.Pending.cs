// Form1 members that a later open issue owns; each entry goes when its issue is resolved.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1
    {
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
