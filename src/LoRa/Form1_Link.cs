using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        #region RWC5020A link: connect, identify, LAN transport
        /// <summary>
        /// Connects to the tester over LAN (CB_LAN: the address in TB_IPADR, the ports of
        /// init_eth_addr) or over serialPort1 (the port chosen in CB_COMP), then asks for its
        /// identity. An answer to *IDN? marks it connected and shows the identity in LB_SERIAL;
        /// no answer within the timeout leaves it not connected.
        /// </summary>
        void system_con_rwc_idn()
        {
            ushort to = 2000;
            string idn, serial;

            if (CB_LAN.Checked)
            {
                init_eth_addr();
                set_rwc_ip_port();
                system_open_dotnet_winsock();
                LB_CON_STAT_TEXT.Text = "LAN:" + TB_IPADR.Text;
            }
            else if (serialPort1.IsOpen == false)
            {
                if (CB_COMP.Items.Count == 0)
                {
                    // The port list is filled by probing; serialPort1 is closed here, so the
                    // button and baud arguments are not touched.
                    Module1.init_rs232_port_list(0, serialPort1, BT_IDN, CB_COMP, CB_COMP);
                }
                try
                {
                    serialPort1.PortName = CB_COMP.Text;
                    serialPort1.Open();
                    LB_CON_STAT_TEXT.Text = serialPort1.PortName;
                }
                catch (Exception)
                {
                }
            }

            idn = query_remote_cmd("*IDN?", to).Trim();
            if (idn.Length > 0)
            {
                serial = query_remote_cmd("*SERIAL?", to).Trim();
                LB_SERIAL.Text = idn + " " + serial;
                system_setup_rwc5020_stat_con();
            }
            else
            {
                system_setup_rwc5020_stat_uncon();
                LB_SERIAL.Text = "NOT CONNECTED";
            }
        }

        /// <summary>
        /// The UDP ports of the LAN link: the tester's (RwcPortNumber) and this PC's
        /// (PcPortNumber), from rwc5020.ini ([UTIL_ENV] RWC_PORT, PC_PORT), and the datagram
        /// buffers.
        /// </summary>
        void init_eth_addr()
        {
            myini.INI util_ini = new myini.INI("rwc5020.ini");

            Module1.RwcPortNumber = (ushort)util_ini.readINI("UTIL_ENV", "RWC_PORT", 5020);
            Module1.PcPortNumber = (ushort)util_ini.readINI("UTIL_ENV", "PC_PORT", 5021);
            if (receiveBuffer == null)
            {
                receiveBuffer = new byte[65536];
            }
        }

        /// <summary>
        /// Sends one command as a datagram to RemoteIpEndPoint and waits up to `to` ms for the
        /// answer. Returns the number of bytes in receiveBuffer, 0 when none came.
        /// </summary>
        int send_recv_lan_cmd(string cmd, int to)
        {
            EndPoint from = new IPEndPoint(IPAddress.Any, 0);

            sendBuffer = Encoding.ASCII.GetBytes(cmd + "\n");
            try
            {
                // An answer that came after an earlier query gave up is dropped, so it is not
                // taken for the answer to this one.
                while (mySocket.Available > 0)
                {
                    mySocket.ReceiveFrom(receiveBuffer, ref from);
                }
                mySocket.SendTo(sendBuffer, RemoteIpEndPoint);
                mySocket.ReceiveTimeout = to;
                return mySocket.ReceiveFrom(receiveBuffer, ref from);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The LAN side of query_remote_cmd: the answer without its line end, "" when none came.
        /// Command and answer go to the spy window when CK_SHOW_SPY is checked.
        /// </summary>
        string get_rsp_string_remote_cmd(string cmd, int to)
        {
            string response = "";
            int len = send_recv_lan_cmd(cmd, to);

            if (len > 0)
            {
                response = Encoding.GetEncoding(28591).GetString(receiveBuffer, 0, len).TrimEnd('\r', '\n', '\0');
            }
            if (CK_SHOW_SPY.Checked)
            {
                set_spy_text(cmd, cmd + "\n");
                set_spy_text(cmd, response + "\n");
            }
            return response;
        }
        #endregion

        #region serial ports of the RS232 panels
        /// <summary>
        /// Opens the port chosen in a panel (port_idx 1 DUT, 2 chamber, 3 remote listener) at the
        /// chosen baud rate, or closes it when it is open. While open, the panel's selectors are
        /// locked and the button reads "CLOSE PORT". A port that fails to open stays closed.
        /// </summary>
        void open_rs232(int port_idx, SerialPort port, Button bt, ComboBox comp, ComboBox baud)
        {
            if (port.IsOpen)
            {
                try
                {
                    port.Close();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                try
                {
                    port.PortName = comp.Text;
                    port.BaudRate = int.Parse(baud.Text);
                    port.Open();
                }
                catch (Exception)
                {
                }
            }

            bt.Text = port.IsOpen ? "CLOSE PORT" : "OPEN PORT";
            comp.Enabled = !port.IsOpen;
            baud.Enabled = !port.IsOpen;
            if (port_idx == 1)
            {
                SharedData.DUT_COMP = port.IsOpen ? port.PortName : "";
                SharedData.DUT_BAUD = port.IsOpen ? port.BaudRate.ToString() : "";
                SharedData.DutCtrlConnected_Flag = port.IsOpen ? 1 : 0;
            }
            else if (port_idx == 2)
            {
                SharedData.CHAMBER_COMP = port.IsOpen ? port.PortName : "";
                SharedData.CHAMBER_BAUD = port.IsOpen ? port.BaudRate.ToString() : "";
                SharedData.ChmbCtrlConnected_Flag = port.IsOpen ? 1 : 0;
            }
        }
        #endregion

        #region Utility -> Remote: command script
        /// <summary>
        /// Sends one script line and shows the answer in rtb. A "D&lt;" line goes to the DUT; any
        /// other line goes to the tester, the text after its first '&lt;' when it has one. A blank
        /// line sends nothing.
        /// </summary>
        void parse_and_send_line_command(string line, RichTextBox rtb)
        {
            string[] split = line.Split(Module1.myStr2CharArr("<"));
            string cmd = split.Length > 1 ? split[1] : line;
            string rsp;

            if (cmd.Trim().Length == 0)
            {
                return;
            }
            if (line.Contains("D<"))
            {
                send_dut_ctrl_cmd(cmd);
                return;
            }
            rsp = send_rwc_rmt_cmd_str(cmd);
            this.Invoke(new MethodInvoker(delegate { add_rtb_text_and_scroldown(rtb, cmd + "\t" + rsp + "\n"); }));
        }

        /// <summary>
        /// RUN starts the script in RTB_SEND_CMD on its own thread; while it runs the button
        /// reads STOP and stops it.
        /// </summary>
        private void BT_UTIL_RMT_SEND_CMDS_Click(object sender, EventArgs e)
        {
            close_my_popup();
            if (BT_UTIL_RMT_SEND_CMDS.Text == "       STOP")
            {
                BT_UTIL_RMT_STOP_CMD_Click(sender, e);
            }
            else if (Module1.gRWC5020_IsConnected == 0)
            {
                MessageBox.Show("Connect equipment first");
            }
            else if (RTB_SEND_CMD.Text.Length == 0)
            {
                MessageBox.Show("NO Commands");
            }
            else
            {
                system_change_bt_img_to(BT_UTIL_RMT_SEND_CMDS, 106);
                BT_UTIL_RMT_SEND_CMDS.Text = "       STOP";
                Module1.gRunStat = _run_mode_t.RUN_RMT;
                Module1.gProgRunningFlag = 1;
                Module1.gAtest_flag = 1;
                Send_Cmd_thr = new Thread(new ThreadStart(Send_Rwc_Rmt_Cmds_thrd_function));
                Send_Cmd_thr.Start();
            }
        }

        /// <summary>
        /// The usage template lists the forms of the tester's commands; the chosen one is added
        /// as a new line of the script.
        /// </summary>
        private void CB_RWC5020A_USAGE_TEMPLATE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CB_RWC5020A_USAGE_TEMPLATE.SelectedIndex < 0)
            {
                return;
            }
            if (RTB_SEND_CMD.Text.Length > 0 && !RTB_SEND_CMD.Text.EndsWith("\n"))
            {
                RTB_SEND_CMD.AppendText("\n");
            }
            RTB_SEND_CMD.AppendText(CB_RWC5020A_USAGE_TEMPLATE.SelectedItem.ToString() + "\n");
            // Cleared so that the same form can be chosen again.
            CB_RWC5020A_USAGE_TEMPLATE.SelectedIndex = -1;
        }
        #endregion

        #region remote screen view
        /// <summary>
        /// Fetches the tester's screen over LAN and shows it, scaled to gwidth x gheight, in
        /// SharedData.PB_SCREEN (the picture of Form_rmon). Returns 0 when shown, -1 when not
        /// connected over LAN, while another command is under way, or when no image came.
        /// </summary>
        int show_screen()
        {
            int len;
            Image old;

            if (Module1.gRWC5020_IsConnected == 0 || CB_LAN.Checked == false || Module1.gTrasmitting_cmd != 0)
            {
                return -1;
            }
            len = send_recv_lan_cmd("READ:SCREEN?", 3000);
            if (len <= 0)
            {
                return -1;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream(receiveBuffer, 0, len))
                using (Image img = Image.FromStream(ms))
                {
                    old = SharedData.PB_SCREEN.Image;
                    SharedData.PB_SCREEN.Image = new Bitmap(img, Module1.gwidth, Module1.gheight);
                    if (old != null)
                    {
                        old.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
}
