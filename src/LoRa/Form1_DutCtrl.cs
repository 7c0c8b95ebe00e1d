using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills DGRID_DUT_CMD from a DUT command file, one row a line "cmd;expected": COMMAND
        /// holds the command, MATCH the whole line (what verify_dut_cmd and the double-click read)
        /// and COMMENT the DUT's last answer. An empty name only empties the list. Returns 0 when
        /// a file was loaded, 1 when none was; a file that cannot be read throws.
        /// </summary>
        int load_dut_ctrl_file(string fname)
        {
            DGRID_DUT_CMD.Rows.Clear();
            Module1.gDutCmdLoaded = 0;
            if (fname.Length == 0)
            {
                return 1;
            }
            foreach (string line in File.ReadAllLines(fname))
            {
                if (line.Trim().Length > 0)
                {
                    DGRID_DUT_CMD.Rows.Add(Module1.parsing_dut_cmd(line), line, "");
                }
            }
            Module1.gDutCmdLoaded = 1;
            return 0;
        }

        /// <summary>
        /// Sends one command to the DUT with SharedData.DUT_EOL and waits up to 2 s for its answer
        /// line, which it keeps in SharedData.DUT_RSP and shows with the command in
        /// RTB_RSP_FROM_DUT. Runs on the UI thread or on a run's thread.
        /// </summary>
        void send_dut_ctrl_cmd(string cmd)
        {
            string rsp = "";

            if (serialPort_dut.IsOpen == false)
            {
                MessageBox.Show("Connect DUT first");
                return;
            }
            try
            {
                serialPort_dut.DiscardInBuffer();
                serialPort_dut.Write(cmd + SharedData.DUT_EOL);
                DateTime end = DateTime.Now.AddMilliseconds(2000);
                while (!rsp.Contains("\n") && DateTime.Now < end)
                {
                    Module1.Sleep(20);
                    if (serialPort_dut.BytesToRead > 0)
                    {
                        rsp += serialPort_dut.ReadExisting();
                    }
                }
            }
            catch (Exception)
            {
            }
            SharedData.DUT_RSP = rsp.Trim();
            SetText(1022, cmd + "\t" + SharedData.DUT_RSP + "\n");
        }

        /// <summary>
        /// The thread of BT_DUT_CTRL_RUN_SEND: checks every line of RTB_DUT_CMD_WIN against the
        /// command list, then sends the lines one by one (SLEEP, START_FOR/END_FOR and '#' lines
        /// as in the tester script). Each answer is compared with the expected text of the
        /// command's row (after ';'): the row turns green when the answer holds it, red when not.
        /// STOP clears gAtest_flag, which ends the run before the next line.
        /// </summary>
        void Ctrl_DUT_Cmds_thrd_function()
        {
            string[] lines = null;
            int numError = 0;

            this.Invoke(new MethodInvoker(delegate
            {
                lines = RTB_DUT_CMD_WIN.Lines;
                foreach (string line in lines)
                {
                    if (Module1.verify_dut_cmd(line, DGRID_DUT_CMD) != 0)
                    {
                        numError++;
                    }
                }
                if (numError == 0)
                {
                    disable_buttons_for_dut_ctrl();
                }
            }));
            Module1.gForStartIdx = 0;
            Module1.gForEndIdx = 0;
            Module1.gFOR_ITER = 0;
            Module1.gFOR_RUN_NUM = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                string[] words = lines[i].Split(Module1.myStr2CharArr(" "));
                if (lines[i].Contains("START_FOR"))
                {
                    Module1.gForStartIdx = i;
                    Module1.gFOR_ITER = int.TryParse(words[words.Length - 1], out int n) && n >= 0 ? n : 1;
                }
                if (lines[i].Contains("END_FOR"))
                {
                    Module1.gForEndIdx = i;
                }
            }
            if (numError != 0)
            {
                SetText(1000, "Still there are some wrong commands\n");
            }

            for (int i = 0; numError == 0 && i < lines.Length; i++)
            {
                if (Module1.gAtest_flag == 0)
                {
                    break;
                }
                string line = lines[i];
                if (line.Contains("#") || line.Trim().Length == 0 || line.Contains("END_FOR"))
                {
                }
                else if (line.Contains("SLEEP"))
                {
                    string[] tmp_param = line.Split(Module1.myStr2CharArr(" "));
                    Module1.Sleep((uint)int.Parse(tmp_param[tmp_param.Length - 1]));
                }
                else if (line.Contains("START_FOR"))
                {
                    SetText(1022, "-->ITER:" + (Module1.gFOR_RUN_NUM + 1).ToString() + "\n");
                }
                else
                {
                    send_dut_ctrl_cmd(line.Trim());
                    string rsp = SharedData.DUT_RSP;
                    this.Invoke(new MethodInvoker(delegate
                    {
                        foreach (DataGridViewRow row in DGRID_DUT_CMD.Rows)
                        {
                            string[] cmd_exp = row.Cells[1].Value.ToString().Split(Module1.myStr2CharArr(";"));
                            if (row.Cells[0].Value.ToString().Equals(line.Trim()))
                            {
                                bool match = rsp.Contains(cmd_exp.Length > 1 ? cmd_exp[1] : "");
                                row.Cells[2].Value = rsp;
                                row.DefaultCellStyle.BackColor = match ? Color.LightGreen : Color.Red;
                                break;
                            }
                        }
                    }));
                }

                // Same rewind as the tester script: the line before END_FOR goes back to
                // START_FOR while iterations are left.
                if (Module1.gFOR_ITER > 1 && i == (Module1.gForEndIdx - 1))
                {
                    Module1.gFOR_RUN_NUM = Module1.gFOR_RUN_NUM + 1;
                    i = Module1.gForStartIdx - 1;
                    Module1.gFOR_ITER = Module1.gFOR_ITER - 1;
                }
            }

            Module1.gAtest_flag = 0;
            Module1.gProgRunningFlag = 0;
            this.BeginInvoke(new MethodInvoker(delegate { timer_stop_mon.Start(); }));
        }
    }
}
