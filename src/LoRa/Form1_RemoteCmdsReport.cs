/*
 * Runs the remote-command script panel: it loads, saves, checks, steps through and runs lines from
 * RTB_SEND_CMD over the LAN link when CB_LAN is checked, or else over serialPort1 when that is
 * open. A full run first checks every line, then walks the lines while honouring the stop flags
 * and the loop-back state kept in Module1 (gFOR_ITER, gForStartIdx, gForEndIdx, gFOR_RUN_NUM). The
 * run ends by clearing gAtest_flag and gProgRunningFlag, setting gRunStat to GUI_DONE and starting
 * timer_stop_mon. The file also keeps the line-number gutters in step with the script boxes,
 * blinks the connection label, and builds report documents for the selected certification or
 * performance tab.
 */
using System;

using System.IO;

using System.Windows.Forms;
using System.Threading;
using System.Drawing;


namespace LoRa
{
    public unsafe partial class Form1 : Form
    {
        /// <summary>
        /// Re-enables the tab selectors, the script and DUT-control buttons and the template
        /// selector, then puts the RUN caption and button image back on BT_DUT_CTRL_RUN_SEND.
        /// </summary>
        void enable_buttons_after_dut_ctrl()
        {
            BT_SEL_LINK_LOG_TAB.Enabled = true;
            BT_SEL_UTIL_TAB.Enabled = true;
            BT_SEL_PERF_TAB.Enabled = true;
            BT_SEL_CERTI_TAB.Enabled = true;
            BT_UTIL_RMT_SEND_CMDS.Enabled = true;
            BT_UTIL_RMT_SAVE_CMD.Enabled = true;
            BT_UTIL_RMT_OPEN_FILE.Enabled = true;
            BT_UTIL_RMT_VERIFY_CMD.Enabled = true;
            BT_UTIL_RMT_CLEAR_CMD.Enabled = true;
            CB_RWC5020A_USAGE_TEMPLATE.Enabled = true;
            BT_UTIL_RMT_STEP_SEND.Enabled = true;
            BT_UTIL_RMT_SEND_LINE.Enabled = true;
            RTB_SEND_CMD.Enabled = true;
            BT_DUT_CTRL_RUN_SEND.Enabled = true;
            BT_CLEAR_DUT_CMD_SCR.Enabled = true;
            BT_CON_DUT_RS232.Enabled = true;
            BT_SHOW_DUT_CMD.Enabled = true;
            BT_DUT_CTRL_FILE_SAVE.Enabled = true;
            BT_DUT_CTRL_FILE_OPEN.Enabled = true;
            BT_SEND_DUT_CTRL_CMD.Enabled = true;
            BT_SEND_DUT_CTRL_CMD_LINE.Enabled = true;

            BT_DUT_CTRL_RUN_SEND.Text = "       RUN";
            system_change_bt_img_to(BT_DUT_CTRL_RUN_SEND, 105);
        }

        /// <summary>
        /// Returns "" for an empty command, or when CB_LAN is unchecked and serialPort1 is closed.
        /// The LAN path goes through query_remote_cmd, so it honours gOpeningDutInfoFlag and raises
        /// gTrasmitting_cmd. The serial path calls query_rwc_uart directly and skips both. The
        /// 30000 timeout fits the UInt16 parameter, whose maximum is 65535.
        /// </summary>
        string send_rwc_rmt_cmd_str(string str)
        {
            string response = null;
            response = "";
            if (!str.Equals(""))
            {
                //Use for remote control
                if (CB_LAN.Checked)
                {
                    response = query_remote_cmd(str, 30000);
                }
                /*
                 * Use for utility
                 */
                else if (serialPort1.IsOpen)
                {
                    response = query_rwc_uart(str, 30000);
                }
            }
            return response;
        }


        string query_remote_cmd(string cmd, UInt16 to)
        {
            string response = null;

            // A single Replace pass handles non-overlapping pairs only, so a run of spaces shrinks
            // but may not reach one space: "A    B" (four spaces) becomes "A  B".
            cmd = cmd.Replace("  ", " ");

            // The flag is raised before the gOpeningDutInfoFlag check, and both return paths clear
            // it. Other code polling it therefore sees 1 for the whole query and 0 afterwards.
            Module1.gTrasmitting_cmd = 1;
            response = "";
            // While gOpeningDutInfoFlag is nonzero, nothing is sent and the caller gets "".
            if (Module1.gOpeningDutInfoFlag == 0)
            {
                if (!cmd.Equals(""))
                {
                    //Use for remote control

                    if (CB_LAN.Checked)
                    {
                        response = get_rsp_string_remote_cmd(cmd, to);
                    }
                    /*
                        * Use for utility
                        */
                    else if (serialPort1.IsOpen)
                    {
                        response = query_rwc_uart(cmd, to);
                    }
                }

                Module1.gTrasmitting_cmd = 0;
                return response;
            }
            else
            {
                Module1.gTrasmitting_cmd = 0;
                response = "";
                return response;
            }
        }

        /// <summary>
        /// Runs the whole script in two passes. The first pass checks every line, and the second
        /// runs only if no line failed. The second pass sends each command line, handles SLEEP and
        /// START_FOR itself, and jumps back to the start of the repeat block while gFOR_ITER is
        /// above 1.
        /// </summary>
        void Send_Rwc_Rmt_Cmds_thrd_function()
        {
            int i = 0;
            string[] tmplines = null;
            string[] tmp_param = null;
            // The loop below reads Module1.gFOR_ITER, gForStartIdx and gForEndIdx. This method
            // changes gFOR_ITER and gFOR_RUN_NUM only at the loop-back step, so that state has to
            // be in place before the run starts.
            rmt_scan_cmds_for_context();
            // Lines is taken once, so typing in the box during a run does not change what is sent.
            tmplines = RTB_SEND_CMD.Lines;
            int numLine = tmplines.Length;
            int numError = 0;
            int iRet = 0;


            numError = 0;
            // Lines containing "D<" are checked against DGRID_DUT_CMD as DUT commands, and every
            // other line as an RWC command. Comment and control lines go through the same checks,
            // and any nonzero result counts as an error.
            for (i = 0; i < numLine; i++)
            {
                if (tmplines[i].Contains("D<"))
                {
                    iRet = Module1.verify_dut_cmd_2(tmplines[i], DGRID_DUT_CMD);
                }
                else
                {
                    iRet = Module1.verify_rwc_cmd_2(tmplines[i]);
                }
                if (iRet != 0)
                {
                    numError = numError + 1;
                }
            }
            // The buttons are disabled only when the run will go ahead. With errors the send loop
            // is skipped, but the clean-up after it still runs, so flags are reset and
            // enable_buttons_after_rmt is still called.
            if (numError == 0)
            {
                disable_buttons_for_rmt();
            }
            else
            {
                SetText(1012, "Still there are some wrong commands");
            }

            if (numError == 0)
            {
                for (i = 0; i < numLine; i++)
                {
                    // Both stop conditions are checked only between lines, so a line already being
                    // sent or slept is finished first. The stop button clears gAtest_flag.
                    if (Module1.gAtest_flag == 0)
                    {
                        break;
                    }

                    if (Module1.gRunStopFlag == 1)
                    {
                        break;
                    }

                    int tmpLineIdx = i;
                    // The index shown is zero-based: the first script line shows "Sending:0".
                    LB_SENDING_LINE.Text = "Sending:" + tmpLineIdx.ToString();

                    // The branches are tested in order, so a line with "#" anywhere is skipped
                    // even when it also contains SLEEP or a command.
                    if (tmplines[i].Contains("#"))
                    {
                    }
                    else if (tmplines[i].Equals("\n"))
                    {
                    }
                    else if (tmplines[i].Contains("SLEEP"))
                    {
                        // The line is split on single spaces and the last token is the argument:
                        // "SLEEP 500" gives ["SLEEP","500"] and Module1.Sleep(500). A bare "SLEEP"
                        // has one token and is skipped. A non-numeric last token, including the
                        // empty token left by a trailing space, makes int.Parse throw.
                        tmp_param = tmplines[i].Split(Module1.myStr2CharArr(" "));
                        if (tmp_param.Length >= 2)
                        {
                            if (CB_SHOW_SPY.Checked)
                            {
                                int idx = int.Parse(tmp_param[tmp_param.Length - 1]);
                                SetText(1012, "Sleep(" + idx.ToString() + ")" + "\n");
                            }

                            // gAtest_flag is checked again just before sleeping, so a stop pressed
                            // after the check at the top of the loop still skips the wait.
                            if (Module1.gAtest_flag != 0) { Module1.Sleep((UInt32)int.Parse(tmp_param[tmp_param.Length - 1])); }
                        }
                    }
                    else if (tmplines[i].Contains("START_FOR"))
                    {
                        // Shows a one-based iteration count: with gFOR_RUN_NUM at 0 it prints
                        // "-->ITER:1".
                        Int32 iter = Module1.gFOR_RUN_NUM + 1;

                        SetText(1012, "-->ITER:" + iter.ToString() + "\n");
                    }
                    else if (tmplines[i].Contains("END_FOR"))
                    {
                    }
                    else
                    {
                        parse_and_send_line_command(tmplines[i], RTB_RSP_FROM_DUT);
                    }

                    if (Module1.gFOR_ITER > 1 && i == (Module1.gForEndIdx - 1))
                    {
                        Module1.gFOR_RUN_NUM = Module1.gFOR_RUN_NUM + 1;

                        i = Module1.gForStartIdx - 1;
                        Module1.gFOR_ITER = Module1.gFOR_ITER - 1;
                    }
                }
            }

            // This clean-up runs after a completed run, a stopped run and a run refused for errors
            // alike.
            LB_SENDING_LINE.Text = "";
            Module1.gAtest_flag = 0;
            Module1.gProgRunningFlag = 0;

            Module1.gRunStat = _run_mode_t.GUI_DONE;
            // The start of timer_stop_mon is posted to the window thread, and this method goes on
            // without waiting for it.
            this.BeginInvoke(new MethodInvoker(timer_stop_mon.Start));

            enable_buttons_after_rmt();
        }


        #region Browse for file names for RWC5020A COMMANDS
        /// <summary>
        /// Clearing gAtest_flag makes the running script stop before its next line. Any exception
        /// from stopping timer_mon is ignored, and timer_stop_mon is started directly because click
        /// handlers run on the window thread.
        /// </summary>
        private void BT_UTIL_RMT_STOP_CMD_Click(object sender, EventArgs e)
        {
            LB_SENDING_LINE.Text = "";
            Module1.gAtest_flag = 0;

            try
            {
                timer_mon.Stop();
            }
            catch (System.Exception)
            {
            }

            timer_stop_mon.Start();

        }

        /// <summary>
        /// Refused for a demo project. Otherwise the script is saved as plain text, so no rich-text
        /// formatting is written, and the chosen path is remembered in TB_UTIL_RMT_FNAME.
        /// </summary>
        private void BT_UTIL_RMT_SAVE_CMD_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = null;

            close_my_popup();

            if (Module1.gDemoPrjFlag != 0)
            {
                System.Windows.Forms.MessageBox.Show("Cannot run with demo project\n");
            }
            else
            {
                saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "txt Files|*.txt";
                saveFileDialog1.Title = "select download file";
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    RTB_SEND_CMD.SaveFile(saveFileDialog1.FileName, System.Windows.Forms.RichTextBoxStreamType.PlainText);
                    TB_UTIL_RMT_FNAME.Text = saveFileDialog1.FileName;
                }
            }
        }
        /// <summary>
        /// The dialog is pre-filled with the last path in TB_UTIL_RMT_FNAME. The box is cleared and
        /// then rebuilt by appending each read line plus "\n", so the loaded script ends with a
        /// newline even if the file did not.
        /// </summary>
        private void BT_UTIL_RMT_OPEN_FILE_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = null;
            string ReadStr;
            StreamReader tmp_rfile = null;

            ReadStr = null;

            close_my_popup();


            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.DefaultExt = "txt";
            openFileDialog1.Filter = "Command file|*.txt";
            openFileDialog1.Title = "select a Commands File";

            openFileDialog1.FileName = TB_UTIL_RMT_FNAME.Text;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (!openFileDialog1.FileName.Equals(""))
                {
                    RTB_SEND_CMD.Clear();
                    tmp_rfile = File.OpenText(openFileDialog1.FileName);
                    TB_UTIL_RMT_FNAME.Text = openFileDialog1.FileName;
                    ReadStr = "";
                    while (true)
                    {
                        ReadStr = tmp_rfile.ReadLine();
                        if (ReadStr != null)
                        {
                            // Each append reassigns the whole Text, so the work grows with the
                            // square of the file length.
                            RTB_SEND_CMD.Text = RTB_SEND_CMD.Text + ReadStr + "\n";
                        }
                        else
                            break;
                    }
                    tmp_rfile.Close();
                }
            }
        }
        #endregion
        /////////////////////////////////////////////////////////////////////////////////
        #region verify command
        private void verify_cmd_and_show_result(RichTextBox myRTB)
        {
            // Checks every line of the given box and writes the lines back into it through
            // SetText. Each failing line gets a report of the form "Line N:<label>-ERROR", and "NO
            // ERRORS" is written when none fail. The script box uses the _2 checks, split on "D<";
            // the DUT-control box uses verify_dut_cmd for every line.
            int i = 0;
            int iRet = 0;
            // An empty box returns at once, with no report at all, not even "NO ERRORS".
            if (myRTB.Text.Length == 0)
            {
                return;
            }

            string[] tmplines = myRTB.Lines;
            int numLine = tmplines.Length;
            int numError = 0;

            numError = 0;
            // The box is cleared only after Lines has been copied, so the text can be rewritten
            // line by line below.
            myRTB.Clear();

            for (i = 0; i < numLine; i++)
            {

                /* RMT CMD */
                if (myRTB == RTB_SEND_CMD)
                {
                    if (tmplines[i].Contains("D<"))
                    {

                        iRet = Module1.verify_dut_cmd_2(tmplines[i], DGRID_DUT_CMD);
                    }
                    else
                    {
                        iRet = Module1.verify_rwc_cmd_2(tmplines[i]);
                    }

                    // The last line is written without "\n", so the rewritten text does not gain
                    // an extra trailing empty line.
                    if (i < numLine - 1)
                    {
                        SetText(1020, tmplines[i] + "\n");
                    }
                    else
                    {
                        SetText(1020, tmplines[i]);
                    }
                }

                /* DUT CTRL CMD  */
                if (myRTB == RTB_DUT_CMD_WIN)
                {
                    iRet = Module1.verify_dut_cmd(tmplines[i], DGRID_DUT_CMD);

                    if (i < numLine - 1)
                    {
                        SetText(1019, tmplines[i] + "\n");
                    }
                    else
                    {
                        SetText(1019, tmplines[i]);
                    }
                }

                if (iRet != 0)
                {
                    string errortype;

                    if (iRet == 3)
                    {
                        errortype = "CONF HAS NO PARAMS";
                    }
                    else if (iRet == 2)
                    {
                        errortype = "CONF HAS INCORRECT PARAMS";
                    }
                    else if (iRet == 3)
                    {
                        errortype = "READ HAS NO PARAMS";
                    }
                    else if (iRet == 5)
                    {
                        errortype = "READ INCORRECT";
                    }
                    else if (iRet == 10)
                    {
                        errortype = "EXEC";
                    }
                    else if (iRet == 1)
                    {
                        errortype = "SLEEP";
                    }
                    else if (iRet == -1)
                    {
                        errortype = "UNKOWN";
                    }
                    else
                    {
                        errortype = "";
                    }

                    String tempStr = "Line " + (i + 1).ToString() + ":" + errortype + "-ERROR" + "\n";
                    SetText(1000, tempStr);

                    numError++;
                }
            }

            if (numError == 0)
            {
                SetText(1000, "NO ERRORS" + "\n");
            }

            // The rewrite resets the box contents, so the single-line preview is refreshed from
            // the current spinner value.
            if (myRTB == RTB_DUT_CMD_WIN)
            {
                Module1.ctrl_cmd_indexing_showing(myRTB, NUM_DUT_CTRL_CMD, TB_DUT_CTRL_CMD);
            }

            if (myRTB == RTB_SEND_CMD)
            {
                Module1.ctrl_cmd_indexing_showing(myRTB, NUM_UTIL_RMT_GET_LINE, TB_UTIL_RMT_CMD_LINE);
            }
        }
        private void BT_UTIL_RMT_VERIFY_CMD_Click(object sender, EventArgs e)
        {
            verify_cmd_and_show_result(RTB_SEND_CMD);
        }
        #endregion
        /////////////////////////////////////////////////////////////////////////////////
        #region Clear command script
        private void BT_UTIL_RMT_CLEAR_CMD_Click(object sender, EventArgs e)
        {
            RTB_SEND_CMD.Clear();
            TB_UTIL_RMT_CMD_LINE.Text = "";
        }
        #endregion
        /////////////////////////////////////////////////////////////////////////////////
        #region Step forward
        private void BT_UTIL_RMT_STEP_SEND_Click(object sender, EventArgs e)
        {
            // Nothing happens when the preview line is empty.
            int nStepSize = 1;

            if (TB_UTIL_RMT_CMD_LINE.Text.Equals(""))
            {
                return;
            }

            if (Module1.gRWC5020_IsConnected == 0)
            {
                System.Windows.Forms.MessageBox.Show("Connect equipment first");
            }
            else
            {
                if (TB_UTIL_RMT_CMD_LINE.Text.Length > 0)
                {
                    // The spinner advances before the send, and the text sent is read from
                    // TB_UTIL_RMT_CMD_LINE after that change. NumericUpDown throws
                    // ArgumentOutOfRangeException if the new value passes its Maximum.
                    NUM_UTIL_RMT_GET_LINE.Value = NUM_UTIL_RMT_GET_LINE.Value + nStepSize;
                    send_rwc_rmt_cmd(TB_UTIL_RMT_CMD_LINE.Text);
                }
            }
        }
        #endregion
        /////////////////////////////////////////////////////////////////////////////////
        #region RWC REMOTE COMMAND SENDING
        private void send_rwc_rmt_cmd(string RMT_CMD)
        {

            // Sends one line on its own. Comment, SLEEP, START_FOR and END_FOR lines, and a lone
            // space, are ignored here because only the full run handles them. A line that fails
            // its check is dropped without any message.
            if (Module1.gRWC5020_IsConnected == 0)
            {
                System.Windows.Forms.MessageBox.Show("Connect equipment first");
            }
            else
            {
                if (RMT_CMD.Length > 0)
                {
                    int iRet = 0;
                    if (!RMT_CMD.Contains("#") && !RMT_CMD.Contains("SLEEP") && !RMT_CMD.Contains("START_FOR") && !RMT_CMD.Contains("END_FOR") && !RMT_CMD.Equals(" "))
                    {
                        if (RMT_CMD.Contains("D<"))
                        {
                            iRet = Module1.verify_dut_cmd_2(RMT_CMD, DGRID_DUT_CMD);
                        }
                        else
                        {
                            iRet = Module1.verify_rwc_cmd_2(RMT_CMD);
                        }

                        if (iRet == 0)
                        {
                            parse_and_send_line_command(RMT_CMD, RTB_RSP_FROM_DUT);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Sends the previewed line without moving the spinner, unlike the step button.
        /// </summary>
        private void BT_UTIL_RMT_SEND_LINE_Click(object sender, EventArgs e)
        {
            if (TB_UTIL_RMT_CMD_LINE.Text.Equals(""))
            {
                return;
            }

            send_rwc_rmt_cmd(TB_UTIL_RMT_CMD_LINE.Text);
        }
        #endregion
        //////////////////////////////////////////////////////////////////////////////// 
        #region UTIL Change Indexing

        void NUM_DUT_CTRL_CMD_ValueChanged(object sender, EventArgs e)
        {
            // Picking a line number shows that script line in the preview box.
            Module1.ctrl_cmd_indexing_showing(RTB_DUT_CMD_WIN, NUM_DUT_CTRL_CMD, TB_DUT_CTRL_CMD);
        }

        void NUM_UTIL_RMT_GET_LINE_ValueChanged(object sender, EventArgs e)
        {
            Module1.ctrl_cmd_indexing_showing(RTB_SEND_CMD, NUM_UTIL_RMT_GET_LINE, TB_UTIL_RMT_CMD_LINE);
        }

        /// <summary>
        /// Rebuilds the gutter with one-based numbers for the visible range returned as X = first
        /// and Y = last, both zero-based. Example: first 4 and last 6 give "5\n6\n7\n". If last is
        /// below first, the gutter is left empty.
        /// </summary>
        void updateNumberLabel(RichTextBox Rtb_Scr, RichTextBox RTB_LINES)
        {
            int i = 0;
            int first = 0;
            int last = 0;


            Point MyPoint = Module1.get_first_last_line_nums(Rtb_Scr);

            first = MyPoint.X;
            last = MyPoint.Y;

            RTB_LINES.Text = "";
            i = first;
            while ((i <= last))
            {
                RTB_LINES.Text = RTB_LINES.Text + (i + 1) + "\n";
                i++;
            }
        }

        void calc_line_num_of_script(RichTextBox myRTBcmd, RichTextBox myRTB_LineNum)
        {
            Point p, pp;
            int index_pos;

            // Character 0's Y becomes negative once the box scrolls. C#'s % keeps the sign of the
            // left operand, so Y = -37 gives -7 and the gutter is placed at y = -7.
            p = myRTBcmd.GetPositionFromCharIndex(0);
            index_pos = p.Y % 15;

            pp = new Point(0, index_pos);
            myRTB_LineNum.Location = pp;
            updateNumberLabel(myRTBcmd, myRTB_LineNum);
        }

        /// <summary>
        /// KeyDown fires before the newline is inserted, so the refresh sees the text as it was
        /// before Enter.
        /// </summary>
        void RTB_SEND_CMD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Module1.ctrl_cmd_indexing_showing(RTB_SEND_CMD, NUM_UTIL_RMT_GET_LINE, TB_UTIL_RMT_CMD_LINE);
            }
        }

        void RTB_SEND_CMD_VScroll(object sender, EventArgs e)
        {
            calc_line_num_of_script(RTB_SEND_CMD, RTB_UTIL_RMT_CMD_LINES);
        }

        void RTB_SEND_CMD_TextChanged(object sender, EventArgs e)
        {
            calc_line_num_of_script(RTB_SEND_CMD, RTB_UTIL_RMT_CMD_LINES);
        }


        void RTB_DUT_CMD_WIN_VScroll(object sender, EventArgs e)
        {
            calc_line_num_of_script(RTB_DUT_CMD_WIN, RTB_DUT_CMD_LINE);
        }

        void RTB_DUT_CMD_WIN_TextChanged(object sender, EventArgs e)
        {
            calc_line_num_of_script(RTB_DUT_CMD_WIN, RTB_DUT_CMD_LINE);
        }

        /// <summary>
        /// While connected, each tick swaps the label text between white and black. Otherwise the
        /// text is forced to black on lavender; the connected branch never resets the background.
        /// </summary>
        void timer_conn_blink_Tick(object sender, EventArgs e)
        {
            if (Module1.gConnectStat == _rwc_con_stat_t.CONNECTED)
            {
                if (BT_CON_STATUS_TXT.ForeColor == Color.White)
                {
                    BT_CON_STATUS_TXT.ForeColor = Color.Black;
                }
                else
                {
                    BT_CON_STATUS_TXT.ForeColor = Color.White;
                }
            }
            else
            {
                BT_CON_STATUS_TXT.ForeColor = Color.Black;
                BT_CON_STATUS_TXT.BackColor = Color.Lavender;
            }
        }

        /// <summary>
        /// Blocks the calling thread for 300 ms after setting the status text. StartGenReport calls
        /// it inside Invoke, so there the window thread is the one that waits.
        /// </summary>
        void just_take_time(String @string)
        {
            TB_STATUS.Text = @string;
            Thread.Sleep(300);
        }


        /// <summary>
        /// Loads an RTF file into RTB_TMP and moves it to the end of myRtb through the system
        /// clipboard, replacing whatever the clipboard held. Any exception, such as a missing file
        /// or bad RTF, is ignored.
        /// </summary>
        void add_summary_report(RichTextBox myRtb, String filename)
        {
            openFileDialog1.FileName = filename;
            try
            {
                RTB_TMP.LoadFile(filename, RichTextBoxStreamType.RichText);

                RTB_TMP.SelectAll();
                RTB_TMP.Copy();

                myRtb.SelectionStart = myRtb.Text.Length;
                myRtb.ScrollToCaret();


                myRtb.Paste();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Copies all of RTB_A through the clipboard and pastes it at RTB_B's current selection. It
        /// then moves RTB_B's caret to the end and clears RTB_A. The three Module1.Sleep calls take
        /// 50, 200 and 100 as arguments.
        /// </summary>
        void cpy_rtb_2_rtb(RichTextBox RTB_A, RichTextBox RTB_B)
        {
            RTB_A.SelectAll();
            RTB_A.Copy();

            Module1.Sleep(50);


            RTB_B.Paste();

            RTB_B.SelectionStart = RTB_B.Text.Length;
            RTB_B.ScrollToCaret();

            Module1.Sleep(200);
            RTB_A.Clear();
            Module1.Sleep(100);
        }

        /// <summary>
        /// For each checked mode it sets the result checkboxes, saves the panel as "gw.bmp" at
        /// 600x380, adds chart data and writes a caption. gCreatingDocFlag stays 1 for the whole
        /// method.
        /// </summary>
        void redraw_gw_auto_result_wrt_freq_sf(Panel myPanel, string DESCRIPT, float* freq_val)
        {

            Module1.gCreatingDocFlag = 1;

            RTB_TMP.Clear();

            if (RB_GW_AUTO_WRT_FREQ.Checked)
            {
                CK_GW_AUTO_SHOW_RESULT_SF7.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF8.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF9.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF10.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF11.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF12.Checked = true;

                // In frequency mode, freq_val must point to at least three floats. Pass kk leaves
                // only checkbox F(kk+1) checked and reads freq_val[kk], so kk=2 reads the third
                // value.
                for (int kk = 0; kk < 3; kk++)
                {
                    CK_GW_AUTO_SHOW_RESULT_F1.Checked = false;
                    CK_GW_AUTO_SHOW_RESULT_F2.Checked = false;
                    CK_GW_AUTO_SHOW_RESULT_F3.Checked = false;

                    if (kk == 0)
                    {
                        CK_GW_AUTO_SHOW_RESULT_F1.Checked = true;
                    }
                    if (kk == 1)
                    {
                        CK_GW_AUTO_SHOW_RESULT_F2.Checked = true;
                    }
                    if (kk == 2)
                    {
                        CK_GW_AUTO_SHOW_RESULT_F3.Checked = true;
                    }


                    myPanel.Invalidate();

                    Module1.save_pnimg_to_file2(myPanel, "gw.bmp", 600, 380);
                    add_chart_data(29, 2000);

                    float freq = *(freq_val + kk);
                    SetText(2000, "\t\t" + DESCRIPT + " @ " + "FREQ " + freq.ToString() + "]" + "\n\n");

                    RTB_TMP.SelectionStart = RTB_TMP.Text.Length;
                    RTB_TMP.ScrollToCaret();
                }
            }

            if (RB_GW_AUTO_WRT_SF.Checked)
            {
                CK_GW_AUTO_SHOW_RESULT_F1.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_F2.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_F3.Checked = true;


                // In SF mode, pass kk leaves only one SF box checked and labels it SF(kk+7): kk=0
                // gives SF7 and kk=5 gives SF12.
                for (int kk = 0; kk < 6; kk++)
                {
                    CK_GW_AUTO_SHOW_RESULT_SF7.Checked = false;
                    CK_GW_AUTO_SHOW_RESULT_SF8.Checked = false;
                    CK_GW_AUTO_SHOW_RESULT_SF9.Checked = false;
                    CK_GW_AUTO_SHOW_RESULT_SF10.Checked = false;
                    CK_GW_AUTO_SHOW_RESULT_SF11.Checked = false;
                    CK_GW_AUTO_SHOW_RESULT_SF12.Checked = false;

                    if (kk == 0)
                    {
                        CK_GW_AUTO_SHOW_RESULT_SF7.Checked = true;
                    }
                    if (kk == 1)
                    {
                        CK_GW_AUTO_SHOW_RESULT_SF8.Checked = true;
                    }
                    if (kk == 2)
                    {
                        CK_GW_AUTO_SHOW_RESULT_SF9.Checked = true;
                    }
                    if (kk == 3)
                    {
                        CK_GW_AUTO_SHOW_RESULT_SF10.Checked = true;
                    }
                    if (kk == 4)
                    {
                        CK_GW_AUTO_SHOW_RESULT_SF11.Checked = true;
                    }
                    if (kk == 5)
                    {
                        CK_GW_AUTO_SHOW_RESULT_SF12.Checked = true;
                    }


                    myPanel.Invalidate();

                    Module1.save_pnimg_to_file2(myPanel, "gw.bmp", 600, 380);
                    add_chart_data(29, 2000);
                    int sf = kk + 7;
                    SetText(2000, "\t\t" + DESCRIPT + " @ " + "SF" + sf.ToString() + "]" + "\n\n");

                    RTB_TMP.SelectionStart = RTB_TMP.Text.Length;
                    RTB_TMP.ScrollToCaret();


                }
            }

            // In combined mode every box is checked and a single image and caption are produced,
            // with no frequency or SF suffix.
            if (RB_GW_AUTO_WRT_FSF.Checked)
            {
                CK_GW_AUTO_SHOW_RESULT_F1.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_F2.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_F3.Checked = true;

                CK_GW_AUTO_SHOW_RESULT_SF7.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF8.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF9.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF10.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF11.Checked = true;
                CK_GW_AUTO_SHOW_RESULT_SF12.Checked = true;

                myPanel.Invalidate();

                Module1.save_pnimg_to_file2(myPanel, "gw.bmp", 600, 380);
                add_chart_data(29, 2000);
                SetText(2000, "\t\t" +DESCRIPT + "]" + "\n\n");

                RTB_TMP.SelectionStart = RTB_TMP.Text.Length;
                RTB_TMP.ScrollToCaret();

            }

            Module1.gCreatingDocFlag = 0;


        }
        #endregion
        ////////////////////////////////////////////////////////////////////////////////
        #region summary report related operation
        string get_cert_version_str(_Certi_t Cert_idx)
        {
            // Returns the matching version string from PrjData, or "" for a value that no case
            // matches.
            string ver_str;
            ver_str = "";
            
            switch (Cert_idx)
            {
                case _Certi_t.EU:
                    ver_str = PrjData.EU_VER_STR;
                    break;
                case _Certi_t.US:
                    ver_str = PrjData.US_VER_STR;
                    break;
                case _Certi_t.AS:
                    ver_str = PrjData.AS_VER_STR;
                    break;
                case _Certi_t.KR:
                    ver_str = PrjData.KR_VER_STR;
                    break;

                case _Certi_t.IN:
                    ver_str = PrjData.IN_VER_STR;
                    break;

                case _Certi_t.SK:
                    ver_str = PrjData.SK_VER_STR;
                    break;

                case _Certi_t.TT:
                    ver_str = PrjData.TT_VER_STR;
                    break;

                case _Certi_t.AL:
                    ver_str = PrjData.AL_VER_STR;
                    break;

            }
            return ver_str;
        }

        /// <summary>
        /// Fixed counts per region (EU and KR 17, AS and TT 18, US 13, IN 14, SK 27, AL 4). Any
        /// other value gives 0.
        /// </summary>
        int get_cert_num_category(_Certi_t CERT_ID)
        {
            int num = 0;
            if (_Certi_t.EU == CERT_ID)
            {
                num = 17;
            }
            else if (_Certi_t.US == CERT_ID)
            {
                num = 13;
            }
            else if (_Certi_t.AS == CERT_ID)
            {
                num = 18;
            }
            else if (_Certi_t.KR == CERT_ID)
            {
                num = 17;
            }
            else if (_Certi_t.IN == CERT_ID)
            {
                num = 14;
            }
            else if (_Certi_t.SK == CERT_ID)
            {
                num = 27;
            }
            else if (_Certi_t.TT == CERT_ID)
            {
                num = 18;
            }
            else if (_Certi_t.AL == CERT_ID)
            {
                num = 4;
            }

            return num;
        }

        /// <summary>
        /// Reads the test_idx-th child of the region tree's first node and adds two newlines.
        /// test_idx must be below that node's child count, or Nodes[] throws. Unmatched regions
        /// give "".
        /// </summary>
        string get_cert_test_item_str(_Certi_t CERT_ID, int test_idx)
        {
            string item = "";
            if (_Certi_t.EU == CERT_ID)
            {
                item = TREE_CERTI_EU_TC.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }
            else if (_Certi_t.US == CERT_ID)
            {
                item = TREE_CERTI_US_TC.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }
            else if (_Certi_t.AS == CERT_ID)
            {
                item = TREE_CERTI_AS_TC.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }
            else if (_Certi_t.KR == CERT_ID)
            {
                item = TREE_CERTI_KR_TC.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }
            else if (_Certi_t.IN == CERT_ID)
            {
                item = TREE_CERTI_IN_TC.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }
            else if (_Certi_t.SK == CERT_ID)
            {
                item = TREE_CERTI_SKT.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }
            else if (_Certi_t.TT == CERT_ID)
            {
                item = TREE_CERTI_TT_TC.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }
            else if (_Certi_t.AL == CERT_ID)
            {
                item = TREE_CERTI_AL_TC.Nodes[0].Nodes[test_idx].Text + "\n\n";
            }

            return item;
        }

        /// <summary>
        /// Passes the call to the matching per-region Module1 lookup. Unmatched regions give 0.
        /// </summary>
        int get_cert_tested_item_index(_Certi_t CERT_ID, int test_idx, int sub_idx)
        {
            int index = 0;
            if (_Certi_t.EU == CERT_ID)
            {
                index = Module1.get_tested_item_index_eu_certi_test(test_idx, sub_idx);
            }
            else if (_Certi_t.US == CERT_ID)
            {
                index = Module1.get_tested_item_index_us_certi_test(test_idx, sub_idx);
            }
            else if (_Certi_t.AS == CERT_ID)
            {
                index = Module1.get_tested_item_index_as_certi_test(test_idx, sub_idx);
            }
            else if (_Certi_t.KR == CERT_ID)
            {
                index = Module1.get_tested_item_index_kr_certi_test(test_idx, sub_idx);
            }
            else if (_Certi_t.IN == CERT_ID)
            {
                index = Module1.get_tested_item_index_in_certi_test(test_idx, sub_idx);
            }
            else if (_Certi_t.SK == CERT_ID)
            {
                index = Module1.get_tested_item_index_sk_certi_test(test_idx, sub_idx);
            }
            else if (_Certi_t.TT == CERT_ID)
            {
                index = Module1.get_tested_item_index_tt_certi_test(test_idx, sub_idx);
            }
            else if (_Certi_t.AL == CERT_ID)
            {
                index = Module1.get_tested_item_index_al_certi_test(test_idx, sub_idx);
            }


            return index;
        }

        /// <summary>
        /// Generates the document for the selected certification sub-tab or for the performance
        /// tab. Any exception from generation is swallowed, and any other tab produces nothing.
        /// </summary>
        void make_summary_doc()
        {
            if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
            {
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_EU)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.EU);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_US)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.US);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_SKT)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.SK);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_KR)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.KR);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_IN)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.IN);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AS)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.AS);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_TT)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.TT);
                    }
                    catch (System.Exception)
                    {
                    }
                }

                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AL)
                {
                    try
                    {
                        gen_certi_result_doc(_Certi_t.AL);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
            {
                try
                {
                    gen_perf_doc();
                }
                catch (System.Exception)
                {
                }
            }

        }


        void StartGenReport()
        {
            // Runs on thr_gen; the window's controls are used on the window's thread.
            this.Invoke(new MethodInvoker(delegate
            {
                // Invoke waits for this block, so the buttons are disabled and the summary is
                // cleared before the run flags change.
                gui_disable_buttons_4_gen_doc();
                PRG_CREATING_DOC.Value = 0;

                RTB_SUMMARY.Clear();

                just_take_time("Creating report document...");
            }));

            // gProgRunningFlag stays 1 only while make_summary_doc runs. gGenReport is cleared
            // afterwards, whether or not the document was produced.
            Module1.gRunStat = _run_mode_t.TASK_GEN_SUMMARY;
            Module1.gProgRunningFlag = 1;

            make_summary_doc();

            Module1.gProgRunningFlag = 0;
            Module1.gGenReport = 0;
            // A window timer ticks only on the window's thread, so it is started there.
            this.BeginInvoke(new MethodInvoker(timer_stop_mon.Start));

            // Invoke waits here too, so the buttons are back on before this thread returns.
            this.Invoke(new MethodInvoker(enable_buttons_after_gen_doc));
        }
        #endregion

        /// <summary>
        /// Refreshes the report list from PrjData.DutPath before showing the list panel.
        /// </summary>
        private void BT_OPEN_REPORT_Click(object sender, EventArgs e)
        {
            close_my_popup();

            update_report_list(PrjData.DutPath);
            PN_REPORT_LIST_BOX.Visible = true;
        }

        #region link log message clear
        /// <summary>
        /// On the link-log tab this clears RTB_LOG; on any other tab it clears richTextBox1.
        /// </summary>
        private void BT_CLEAR_MSG_Click(object sender, EventArgs e)
        {
            close_my_popup();

            if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
            {
                RTB_LOG.Clear();
            }
            else
            {
                richTextBox1.Clear();
            }
        }




        #endregion
        /// <summary>
        /// Re-enables everything and clears gAtest_flag. The START caption and button image are
        /// restored unless gRunStat is GUI_GEN_GW_REPORT.
        /// </summary>
        void enable_buttons_after_logging()
        {
            gui_enable_all_buttons();
            Module1.gAtest_flag = 0;

            if (Module1.gRunStat != _run_mode_t.GUI_GEN_GW_REPORT)
            {
                BT_START_LOGGING.Text = "START";
                system_change_bt_img_to(BT_START_LOGGING, 105);
            }
        }
        /// <summary>
        /// Re-enables everything, clears gAtest_flag and restores BT_RUN_MFG's RUN caption and
        /// button image.
        /// </summary>
        void enable_buttons_after_mfg()
        {
            gui_enable_all_buttons();
            BT_RUN_MFG.Text = "       RUN";
            Module1.gAtest_flag = 0;
            system_change_bt_img_to(BT_RUN_MFG, 105);
        }
    }
}
