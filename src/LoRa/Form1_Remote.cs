using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Remote control over Serial_listener (Remote -> Config remote port). Each received line
        /// is a command word and its parameter; each word runs one remote-side function, which
        /// answers on the same port:
        ///   SET_IP a.b.c.d   setup_ip_from_rcmd: tester address and identify
        ///   NEW_DUT name     create_new_dut(1): a new DUT in the open project
        ///   RUN_CERT region  prepare_and_run_cert_test(1, ...) of the region's certification page
        ///                    (EU, US, AS, KR, TT, IN, SK, AL), which answers "CERT TEST finished"
        /// Any other line is answered "... is incorrect". The lines show in Remote -> Show cmd list.
        /// </summary>
        private void Serial_listener_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                while (Serial_listener.IsOpen && Serial_listener.BytesToRead > 0)
                {
                    string line = Serial_listener.ReadLine().Trim();
                    if (line.Length > 0)
                    {
                        this.Invoke(new MethodInvoker(delegate { run_remote_cmd(line); }));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void run_remote_cmd(string cmd)
        {
            string word = Module1.get_param_from_rcmd(cmd, 0);
            string param = Module1.get_param_from_rcmd(cmd, 1);
            Button[] run_bts = { BT_RUN_EU_CERTI_TEST, BT_RUN_US_CERTI_TEST, BT_RUN_AS_CERTI_TEST, BT_RUN_KR_CERTI_TEST,
                                 BT_RUN_TT_CERTI_TEST, BT_RUN_IN_CERTI_TEST, BT_RUN_SK_CERTI_TEST, BT_RUN_AL_CERTI_TEST };
            int region = Array.IndexOf(new[] { "EU", "US", "AS", "KR", "TT", "IN", "SK", "AL" }, param);

            SetText(1024, cmd + "\n");
            if (word == "SET_IP")
            {
                setup_ip_from_rcmd(cmd);
            }
            else if (word == "NEW_DUT")
            {
                TB_NEW_DUT_NAME.Text = param;
                create_new_dut(1);
            }
            else if (word == "RUN_CERT" && region >= 0)
            {
                // The run takes the region of the certification page that is shown.
                TAB_MAIN_MENU.SelectedTab = TAB_LORA_CERTI;
                TAB_CERTI_SUB.SelectedTab = (TabPage)run_bts[region].Parent.Parent;
                prepare_and_run_cert_test(1, run_bts[region]);
            }
            else
            {
                Serial_listener.WriteLine(cmd + " is incorrect");
            }
        }
    }
}
