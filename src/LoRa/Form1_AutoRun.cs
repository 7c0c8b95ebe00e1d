/*
 * Drives the automatic LoRa certification and performance runs and formats their output in the
 * form's log views; it also draws the optional 3D view of three coloured rings. A run method
 * dispatches to a region-specific test, then clears Module1.gAtest_flag and starts timer_stop_mon
 * back on the window's thread, or posts a completion handler when CB_LAN is not checked. Link
 * messages arrive as tab-separated lines whose first field is a colour code; they are re-formatted
 * column by column and written through SetText to output 1015 or 1016. Report headers, verdicts
 * and begin and finish times are written into the same output and into PrjData. For painting,
 * set_3d_params pushes a modelview matrix that renderF pops, so the two must run as a pair and in
 * that order.
 */
#define	ANT_B37_ADAPT_852_0104
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Microsoft.Win32;

using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input;

using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;

namespace LoRa
{
    public partial class Form1 : Form
    {
        private double dec_2_db(double db)
        {
            // Returns 10 times Module1.log10 of the argument: an argument whose Module1.log10 is 2
            // gives 20.
            double ret = 10 * Module1.log10(db);
            return ret;
        }
        private double db_2_dec(double lin)
        {
            // Inverse of dec_2_db: Module1.pow(10, x/10), so an argument of 20 gives
            // Module1.pow(10, 2).
            double ret = Module1.pow(10, lin / 10);
            return ret;
        }

        private void draw_toroid_Circle_xy(float inner, float outer, uint pts)
        {
            // A quad strip joins each inner/outer vertex pair to the pair before it, so the loop
            // draws a flat ring of width outer minus inner in the z = 0 plane.
            GL.Begin(BeginMode.QuadStrip);
            GL.Color3(Color.YellowGreen);
            float angle = 0;
            // The loop runs pts + 1 times so that the last pair, at angle 2π, lands on the first
            // one and closes the ring; with pts = 4 it emits five pairs at 0°, 90°, 180°, 270° and
            // 360°, forming four quads.
            for (uint i = 0; i <= pts; i++)
            {
                try
                {
                    angle = (float)(((double)i / (double)pts) * Module1._PI_ * 2);
                    GL.Vertex2((float)(inner * Module1.cos(angle)), (float)(inner * Module1.sin(angle)));
                    GL.Vertex2((float)(outer * Module1.cos(angle)), (float)(outer * Module1.sin(angle)));
                }
                catch (Exception e)
                {
                }
            }
            GL.End();
        }

        /// <summary>
        /// Same ring as draw_toroid_Circle_xy, but it lies in the x = 0 plane, with cosine on y and
        /// sine on z.
        /// </summary>
        private void draw_toroid_Circle_yz(float inner, float outer, uint pts)
        {
            GL.Begin(BeginMode.QuadStrip);
            GL.Color3(Color.LightBlue);
            float angle = 0;
            for (uint i = 0; i <= pts; i++)
            {
                try
                {
                    angle = (float)(((double)i / (double)pts) * Module1._PI_ * 2);
                    GL.Vertex3(0d, (double)inner * Module1.cos(angle), (double)inner * Module1.sin(angle));
                    GL.Vertex3(0d, (double)outer * Module1.cos(angle), (double)outer * Module1.sin(angle));
                }
                catch (Exception e)
                {
                }
            }
            GL.End();
        }

        /// <summary>
        /// Same ring again, lying in the y = 0 plane, with cosine on x and sine on z.
        /// </summary>
        private void draw_toroid_Circle_zx(float inner, float outer, uint pts)
        {
            GL.Begin(BeginMode.QuadStrip);
            GL.Color3(Color.Orange);
            float angle = 0;
            for (uint i = 0; i <= pts; i++)
            {
                try
                {
                    angle = (float)(((double)i / (double)pts) * Module1._PI_ * 2);
                    GL.Vertex3((double)inner * Module1.cos(angle), 0d, (double)inner * Module1.sin(angle));
                    GL.Vertex3((double)outer * Module1.cos(angle), 0d, (double)outer * Module1.sin(angle));
                }
                catch (Exception e)
                {
                }
            }
            GL.End();
        }

        private void renderF()
        {
            try
            {
                // Draws into the matrices that set_3d_params prepared, so set_3d_params has to run
                // first in the same paint.
                draw_sphere3();
                dummy_draw_3d();
                // Pops the matrix that set_3d_params pushed; without this pairing, every repaint
                // would grow the modelview stack.
                GL.PopMatrix();
                // If any step above throws, the catch skips this swap and the frame is not shown.
                glControl1.SwapBuffers();
            }
            catch (Exception e)
            {
            }
        }

        private void set_3d_params()
        {
            try
            {
                // Rebuilds the projection on every paint, so a resized control or a changed
                // NUM_3D_SCALE takes effect on the next repaint.
                GL.Viewport(0, 0, glControl1.Width, glControl1.Height);
                GL.MatrixMode(MatrixMode.Projection);
                GL.LoadIdentity();
                double fov = 45 * Math.PI / 180;
                double near = 1;

                double far = 100;
                decimal cpos = NUM_3D_SCALE.Value;
                // The far clipping plane is NUM_3D_SCALE.Value. The scene sits 45 units in front
                // of the camera, so a value of 40 clips the origin and anything past it.
                Matrix4 matrix = Matrix4.Perspective((float)fov, (float)glControl1.Width / (float)glControl1.Height, (float)near, (float)cpos);
                GL.LoadMatrix(ref matrix);
                GL.MatrixMode(MatrixMode.Modelview);
                double scale = 1;

                GL.LoadIdentity();
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                // Pushed here and popped at the end of renderF.
                GL.PushMatrix();
                // Moves the scene 45 units down the negative z axis so that it is in front of the
                // camera, which looks along −z.
                GL.Translate(0, 0, -45);
                decimal _xpos = NUM_3D_XPOS.Value;
                // The yaw angle is the stored Module1.gXPos plus the whole-number part of
                // NUM_3D_XPOS; the (int) cast drops decimals, so 12.7 adds 12 degrees.
                GL.Rotate((double)(Module1.gXPos + (int)_xpos), 0, -1, 0);
                decimal _ypos = NUM_3D_YPOS.Value;
                // The pitch angle combines Module1.gYPos and NUM_3D_YPOS in the same way, rotating
                // about −x after the yaw.
                GL.Rotate((double)(Module1.gYPos + (int)_ypos), -1, 0, 0);
                GL.Scale(scale, scale, scale);

            }
            catch (Exception e)
            {
            }
        }


        private void glControl1_Paint(object sender, PaintEventArgs e)
        {
            // Paints are ignored until Module1.gLoaded is set, so nothing is drawn before the GL
            // state exists.
            if (Module1.gLoaded == false) return;
            set_3d_params();
            renderF();
        }


        private void Start_LoraCertiAutoThread()
        {
            // The LAN branch runs only when CB_LAN.Checked equals this constant, which is true.
            bool CONNECTED_BY_LAN = true;
            // Both elapsed counters are zeroed before the labels are reset, so the first timer
            // tick counts up from zero.
            Module1.gTotalElpsTime = 0;
            Module1.gCurrItemElpsTime = 0;
            // The window's controls are used on the window's thread: used from this thread they
            // can lock up the display connection under Mono.
            this.Invoke(new MethodInvoker(delegate
            {
                LB_ELAPSED_TIME_TOTAL.Text = "00:00:00";
                LB_ELAPSED_TIME_CURR_ITEM.Text = "00:00:00";
            }));

            if (CB_LAN.Checked == CONNECTED_BY_LAN)
            {
                this.Invoke(new MethodInvoker(richTextBox1.Clear));
                Module1.gAtest_flag = 1;/* test started */
                Module1.gRunStat = _run_mode_t.START_RUN_CERT_TEST;
                // Invoke blocks until the window's thread has run the parameter sync, so the test
                // below starts with the PC settings already sent.
                this.Invoke(new MethodInvoker(sync_param_btw_pc_2_rwc5020));
                // Exactly one regional test runs, chosen by the selected sub-tab. Each gets the
                // same argument, 30000. If no tab matches, no test runs, but the finish steps
                // below still run.
                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_EU)
                {
                    lora_certi_eu_test_auto_win(30000);
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_US)
                {
                    lora_certi_us_test_auto_win(30000);
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AS)
                {
                    lora_certi_as_test_auto_win(30000);
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_SKT)
                {
                    lora_certi_sk_test_auto_win(30000);
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_KR)
                {
                    lora_certi_kr_test_auto_win(30000);
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_IN)
                {
                    lora_certi_in_test_auto_win(30000);
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AL)
                {
                    lora_certi_al_test_auto_win(30000);
                }
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_TT)
                {
                    lora_certi_tt_test_auto_win(30000);
                }

                // Reports the end of the run on Serial_listener only while that port is open.
                if (Serial_listener.IsOpen) 
                {
                    Serial_listener.WriteLine("CERT TEST finished");
                }
                // The flag is cleared before timer_stop_mon is started, so the timer's handler
                // sees the test as done.
                Module1.gAtest_flag = 0;/* test done */
                // A window timer ticks only on the window's thread, so it is started there.
                this.BeginInvoke(new MethodInvoker(timer_stop_mon.Start));
            }
            else
            {
                // Without LAN, no test runs; CertiAutoTestComplete is posted to the window's
                // thread to restore the buttons and mark the run finished.
                this.BeginInvoke(new MyInvokeDelegate(CertiAutoTestComplete));
            }
        }

        private void StartLoraPerfAutoThread()
        {
            bool CONNECTED_BY_LAN = true;

            if (CB_LAN.Checked == CONNECTED_BY_LAN)
            {
                // Unlike the certification run, this calls the sync, hides PRG_CREATING_DOC and
                // reads CB_LAN directly instead of going through Invoke.
                sync_param_btw_pc_2_rwc5020();
                Module1.gAtest_flag = 1;/* test started */
                Module1.gRunStat = _run_mode_t.START_RUN_PERF_TEST;
                lora_perf_per_test_auto_win(30000);
                PRG_CREATING_DOC.Visible = false;
                Module1.gAtest_flag = 0;/* test done */
                this.BeginInvoke(new MethodInvoker(timer_stop_mon.Start));
            }
            else
            {
                // Without LAN, completion is posted only when serialPort1 is closed; with it open,
                // this method does nothing further.
                if (serialPort1.IsOpen == false)
                {
                    this.BeginInvoke(new MyInvokeDelegate(PerfAutoTestComplete));
                }
            }
        }

        /// <summary>
        /// Maps a one-letter line code to a text colour: B blue, K black, R red, G dark green, C
        /// gray. The comparison is case-sensitive, and any other code leaves the current colour
        /// unchanged.
        /// </summary>
        private void set_link_msg_text_color(string msg)
        {
            if (msg.Equals("B"))
            {
                Color Color_Blue = Color.Blue;
                set_mytext_fcolor(Color_Blue);
            }
            if (msg.Equals("K"))
            {
                Color Color_Black = Color.Black;
                set_mytext_fcolor(Color_Black);
            }
            if (msg.Equals("R"))
            {
                Color Color_Red = Color.Red;
                set_mytext_fcolor(Color_Red);
            }

            if (msg.Equals("G"))
            {
                Color Color_Green = Color.DarkGreen;
                set_mytext_fcolor(Color_Green);
            }
            if (msg.Equals("C"))
            {
                Color Color_Gray = Color.Gray;
                set_mytext_fcolor(Color_Gray);
            }
        }

        /* /@@@@@@@@@@	after pars the MSG of LINK        /@@@@@@@@@@@@*/
        private void show_link_msg_while_certi(string MSG)
        {
            // Messages shorter than three characters are dropped before any formatting state is
            // touched.
            if (MSG.Length < 3) return;
            set_linktext_regular();
            try
            {
                int i = 0;
                int tmp_len = 0;
                string tmp_msg = "";
                string tmp_link = "";
                string[] strArr = null;
                // The message is split on tabs. Field 0 is the colour code, and for data lines the
                // last field can carry raw link data.
                strArr = MSG.Split(Module1.myStr2CharArr("\t"));
                // Output target for SetText: 1016 when the link-log tab is selected, 1015
                // otherwise. If none of the listed tabs is selected, tmp_len stays 0 and only the
                // final colour reset runs.
                int TO_MYTT = 1015;
                if (TAB_MAIN_MENU.SelectedTab == TAB_PERF || TAB_MAIN_MENU.SelectedTab == TAB_UTIL)
                {
                    TO_MYTT = 1015;
                    tmp_len = strArr.Length;
                    set_link_msg_text_color(strArr[0]);
                }
                else if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
                {
                    TO_MYTT = 1016;
                    tmp_len = strArr.Length;
                    set_link_msg_text_color(strArr[0]);
                }
                else if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
                {
                    TO_MYTT = 1015;
                    tmp_len = strArr.Length;
                    set_link_msg_text_color(strArr[0]);
                }

                // Lines coded C print only their last field, in green and indented by a tab, and
                // end processing here.
                if (strArr[0].Equals("C"))
                {
                    if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI || 
                        TAB_MAIN_MENU.SelectedTab == TAB_PERF ||
                        TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG || 
                        TAB_MAIN_MENU.SelectedTab == TAB_UTIL )
                    {
                        Color Color_Green = Color.Green;
                        set_mytext_fcolor(Color_Green);
                        SetText(TO_MYTT, "\t" + strArr[strArr.Length - 1]);
                    }

                    return;
                }

                // A data line needs at least four fields to be printed.
                if (tmp_len > 3)
                {
                    if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
                    {    // No tabbing.
                    }
                    else if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)
                    {
                        tmp_msg += "\t";
                    }
                    else
                    {
                        tmp_msg += "\t";
                    }

                    for (i = 0; i < tmp_len; i++)
                    {
                        // Re-read on every field. With no mode item selected, the exception goes
                        // to the catch at the end and nothing is written for this line.
                        bool is_910N_LINK_LOG_NON_SIGNAL_MODE = CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON-SIGNAL");
                        if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG && is_910N_LINK_LOG_NON_SIGNAL_MODE)
                        {
                            tmp_msg += Module1.link_msg_reform(i, strArr[i]);
                        }
                        else
                        {
                            // Checked before the raw-data case, so on a line of 18 or fewer fields
                            // even the last field goes through Module1.link_msg_reform.
                            if (i < 18)  /* " 25.2 6 SF7  BW125kHz -10dBm  0.139 000 050 08 Y N N 255 02  39 NONE  CNF  0x01"; */
                            {
                                tmp_msg += Module1.link_msg_reform(i, strArr[i]);
                            }
                            else if (i == 18)
                            {
                                // Field 18 is indented by a tab and two spaces and padded with
                                // spaces to 20 characters; a 3-character value gets 17 trailing
                                // spaces.
                                tmp_msg += ("	  " + strArr[i]);
                                if (strArr[i].Length < 20)
                                {
                                    for (int j = 0; j < (20 - strArr[i].Length); j++)
                                    {
                                        tmp_msg += " ";
                                    }
                                }
                            }
                            else if (i == (strArr.Length - 1))
                            {
                                if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
                                {
                                    if (CK_LINK_SHOW_RAW_DATA.Checked == true)
                                    {
                                        // Carriage returns are removed and doubled newlines
                                        // collapsed to single ones. An empty result clears
                                        // tmp_link, so no raw block is printed.
                                        strArr[i] = strArr[i].Replace("\r", "");
                                        strArr[i] = strArr[i].Replace("\n\n", "\n");
                                        if (strArr[i].Length > 0)
                                        {
                                            tmp_link += ("\n" + strArr[i]);
                                        }
                                        else
                                        {
                                            tmp_link = "";
                                        }
                                    }
                                }
                                else if (TAB_MAIN_MENU.SelectedTab == TAB_UTIL ||
                                        TAB_MAIN_MENU.SelectedTab == TAB_PERF)
                                {
                                }
                                else if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI &&
                                    CK_ATTACH_RAW_DAT_CERTI.Checked == true)
                                {
                                    strArr[i] = strArr[i].Replace("\r", "");
                                    strArr[i] = strArr[i].Replace("\n\n", "\n");
                                    if (strArr[i].Length > 0)
                                    {
                                        tmp_link += (("\n" + "\t") + strArr[i]);
                                    }
                                    else
                                    {
                                        tmp_link = "";

                                    }
                                }
                            }
                            else
                            {
                                // Fields between 19 and the last are appended unchanged with a
                                // single space after each.
                                tmp_msg += (strArr[i] + " ");
                            }
                        }
                    }


                    // The formatted line is written first; any raw block follows it.
                    SetText(TO_MYTT, tmp_msg);


                    if (TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG)
                    {
                        // The raw block is printed in a lighter shade of the line's colour: gray
                        // for K, sky blue for B, light coral for R. Other codes keep the current
                        // colour.
                        if (tmp_link.Length > 0 && CK_LINK_SHOW_RAW_DATA.Checked)
                        {
                            if (strArr[0].Equals("K"))
                            {
                                Color Color_Gray = Color.Gray;
                                set_mytext_fcolor(Color_Gray);
                            }
                            else if (strArr[0].Equals("B"))
                            {
                                Color Color_Blue = Color.SkyBlue;
                                set_mytext_fcolor(Color_Blue);
                            }
                            else if (strArr[0].Equals("R"))
                            {
                                Color Color_Red = Color.LightCoral;
                                set_mytext_fcolor(Color_Red);
                            }

                            set_linktext_regular();
                            SetText(TO_MYTT, tmp_link);
                        }
                    }
                    else if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI)
                    {
                        // In the certification tab the raw block is printed only when
                        // CK_ATTACH_RAW_DAT_CERTI is checked, and it is indented by one tab.
                        if (tmp_link.Length > 0 && (CK_ATTACH_RAW_DAT_CERTI.Checked == true))
                        {
                            if (strArr[0].Equals("K"))
                            {
                                Color Color_Gray = Color.Gray;
                                set_mytext_fcolor(Color_Gray);
                            }
                            else if (strArr[0].Equals("B"))
                            {
                                Color Color_Blue = Color.SkyBlue;
                                set_mytext_fcolor(Color_Blue);
                            }
                            else if (strArr[0].Equals("R"))
                            {
                                Color Color_Red = Color.LightCoral;
                                set_mytext_fcolor(Color_Red);
                            }
                            set_linktext_regular();
                            SetText(TO_MYTT, tmp_link);
                        }
                    }
                    else
                    {
                        set_linktext_regular();
                    }


                    // These tabs end each line with a newline here; the certification tab gets
                    // none from this method.
                    if (TAB_MAIN_MENU.SelectedTab == TAB_PERF ||
                        TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG ||
                        TAB_MAIN_MENU.SelectedTab == TAB_UTIL )
                    {
                        SetText(TO_MYTT, "\n");
                    }
                }

                // The colour is reset to black so that the next caller's text is not tinted by
                // this line's code.
                Color Color_Black = Color.Black;
                set_mytext_fcolor(Color_Black);
            }
            catch (Exception ex)
            {
            }
        }



        private unsafe void send_keys_command(ushort to)
        {
            // Sends the activation command for OTAA or ABP first, so that the key commands below
            // follow it. The EUI check choice is sent only for OTAA in END DEVICE mode, and
            // nothing is sent if neither box is checked.
            if (CB_OTAA_ABP.SelectedItem.ToString().Contains("OTAA"))
            {
                query_remote_cmd(new string(Module1.conf_prot_activate_otaa), to);
                if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
                {
                    if (CK_EUI_YES.Checked)
                    {
                        query_remote_cmd(new string(Module1.lora_conf_check_eui_yes), to);
                    }
                    else if (CK_EUI_NO.Checked)
                    {
                        query_remote_cmd(new string(Module1.lora_conf_check_eui_no), to);
                    }
                }
            }
            else
            {
                query_remote_cmd(new string(Module1.conf_prot_activate_abp), to);
            }

            // Each key is sent only when its text box is enabled, whatever its content; an enabled
            // but empty box still sends a command ending in "0x". Commands go out in this fixed
            // order, each to the same destination as the activation command.
            if (TB_KEY_VALUE_APP.Enabled == true) query_remote_cmd("CONF:PROTOCOL:APP_KEY 0x" + TB_KEY_VALUE_APP.Text, to);
            if (TB_KEY_VALUE_DEV_EUI.Enabled == true) query_remote_cmd("CONF:PROTOCOL:DEV_EUI 0x" + TB_KEY_VALUE_DEV_EUI.Text, to);
            if (TB_KEY_VALUE_DEV_ADDR.Enabled == true) query_remote_cmd("CONF:PROTOCOL:DEV_ADDR 0x" + TB_KEY_VALUE_DEV_ADDR.Text, to);

            if (TB_KEY_VALUE_APP_EUI.Enabled == true) query_remote_cmd("CONF:PROTOCOL:APP_EUI 0x" + TB_KEY_VALUE_APP_EUI.Text, to);
            if (TB_KEY_VALUE_NWK.Enabled == true) query_remote_cmd("CONF:PROTOCOL:NWK_KEY 0x" + TB_KEY_VALUE_NWK.Text, to);
            if (TB_KEY_VALUE_JOIN_EUI.Enabled == true) query_remote_cmd("CONF:PROTOCOL:JOIN_EUI 0x" + TB_KEY_VALUE_JOIN_EUI.Text, to);

            if (TB_KEY_VALUE_APPS.Enabled == true) query_remote_cmd("CONF:PROTOCOL:APPS_KEY 0x" + TB_KEY_VALUE_APPS.Text, to);
            if (TB_KEY_VALUE_NWKS.Enabled == true) query_remote_cmd("CONF:PROTOCOL:NWKS_KEY 0x" + TB_KEY_VALUE_NWKS.Text, to);

            if (TB_KEY_VALUE_FNWKS.Enabled == true) query_remote_cmd("CONF:PROTOCOL:FNWKS_IKEY 0x" + TB_KEY_VALUE_FNWKS.Text, to);
            if (TB_KEY_VALUE_SNWKS.Enabled == true) query_remote_cmd("CONF:PROTOCOL:SNWKS_IKEY 0x" + TB_KEY_VALUE_SNWKS.Text, to);
            if (TB_KEY_VALUE_NWKSE.Enabled == true) query_remote_cmd("CONF:PROTOCOL:NWKS_EKEY 0x" + TB_KEY_VALUE_NWKSE.Text, to);
        }

        /* Timer Related Functions */
        private void enable_item_timer()
        {
            Module1.gCurrItemTimeEn = 1;
        }
        private void enable_total_timer()
        {
            Module1.gTotalTimeEn = 1;
        }

        private void disable_item_timer()
        {
            Module1.gCurrItemTimeEn = 0;
        }
        private void disable_total_timer()
        {
            Module1.gTotalTimeEn = 0;
        }
        /// <summary>
        /// Stopping only clears the enable flag. timer_sec is not stopped, so the other counter
        /// keeps running.
        /// </summary>
        private void stop_timer_Curr_item_test_time()
        {
            disable_item_timer();
        }

        private void stop_timer_total_test_time()
        {
            disable_total_timer();
        }

        private void begin_timer_Curr_item_test_time()
        {
            // The counter is zeroed before counting is enabled, so a restarted item shows time
            // from zero.
            Module1.gCurrItemElpsTime = 0;
            enable_item_timer();
            timer_sec.Interval = 1000; // Specify interval time as you want : 1000 = 1sec		
            try
            {
                // timer_sec is shared with the total timer, and both begin methods set the same
                // one-second interval before starting it.
                timer_sec.Start();
            }
            catch (Exception ex)
            {

            }
        }

        private void begin_timer_total_test_time()
        {
            // Same as the item timer, but for the whole-run counter.
            Module1.gTotalElpsTime = 0;
            enable_total_timer();
            timer_sec.Interval = 1000; // Specify interval time as you want : 1000 = 1sec			
            try
            {
                timer_sec.Start();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Writes the column header for link messages into output 1015: a white title line, then
        /// column names on a light-gray underlined background.
        /// </summary>
        private void link_msg_header_title(int test_idx)
        {
            Color Color_Dimgray = Color.White;

            set_mytext_head(9f);

            set_mytext_bcolor(Color_Dimgray);
            SetText(1015, "	");

            Color_Dimgray = Color.White;
            set_mytext_bcolor(Color_Dimgray);
            SetText(1015, "[ LINK MESSAGE ]\n");

            SetText(1015, "	");
            Color_Dimgray = Color.LightGray;
            set_mytext_bcolor(Color_Dimgray);
            set_mytext_underline();
            set_linktext_regular();

            // When test_idx is 0, the header is chosen by mode index, and all three mode branches
            // write the same text. Any other index uses a layout with the Time and DEL columns
            // shifted.
            if (test_idx == 0)
            {
                if (CB_RWC5020_MODE.SelectedIndex == 0)
                {
                    SetText(1015, "L CH DR  SF  BW    Pow   Time DEL FCNT Adr Ack FP AAR B Port M  Dwell  CMD		   CNTS   		\n");
                }
                else if (CB_RWC5020_MODE.SelectedIndex == 1)
                {
                    SetText(1015, "L CH DR  SF  BW    Pow   Time DEL FCNT Adr Ack FP AAR B Port M  Dwell  CMD		   CNTS   		\n");
                }
                else
                {
                    SetText(1015, "L CH DR  SF  BW    Pow   Time DEL FCNT Adr Ack FP AAR B Port M  Dwell  CMD		   CNTS   		\n");
                }
                
            }
            else
            {
                SetText(1015, "L CH DR  SF  BW    Pow  Time  DEL FCNT Adr Ack FP AAR B Port M  Dwell CMD		   CNTS   		\n");
            }

            // The background is set back to white so that later lines are not drawn on gray.
            Color_Dimgray = Color.White;
            set_mytext_bcolor(Color_Dimgray);
            set_linktext_regular();
        }

        private void write_certi_test_verdic(string CERTI_VERDICT, string CERTI_REASON)
        {
            Color Color_Dimgray = Color.White;
            set_mytext_bcolor(Color_Dimgray);

            set_mytext_head(9f);
            SetText(1015, "\n");

            set_mytext_head(9f);
            SetText(1015, "	" + "[ TEST RESULT ]" + "\n");

            set_mytext_head(9f);
            SetText(1015, "	" + "	━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━" + "\n");

            set_mytext_head(9f);
            SetText(1015, "	" + "	" + "[VERDICT]" + "\n" + "	" + "	");

            // The PASS check comes first, so a verdict containing both PASS and FAIL is shown in
            // blue. A verdict with neither is shown in black.
            if (CERTI_VERDICT.Contains("PASS"))
            {
                Color Color_Blue = Color.Blue;
                set_mytext_fcolor(Color_Blue);

                SetText(1015, CERTI_VERDICT + "\n");
            }
            else if (CERTI_VERDICT.Contains("FAIL"))
            {
                Color Color_Red = Color.Red;
                set_mytext_fcolor(Color_Red);

                SetText(1015, CERTI_VERDICT + "\n");
            }
            else
            {
                Color Color_Black = Color.Black;
                set_mytext_fcolor(Color_Black);

                SetText(1015, CERTI_VERDICT + "\n");
            }

            Color Color_Black1 = Color.Black;
            set_mytext_fcolor(Color_Black1);
            // The reason block is skipped only for the exact, case-sensitive text "NONE".
            if (CERTI_REASON.Equals("NONE") == false)
            {
                set_mytext_head(9f);
                SetText(1015, "	" + "	" + "[REASON]" + "\n");

                set_mytext_head(9f);
                SetText(1015, "	" + "		" + CERTI_REASON + "\n");
            }

            Color_Dimgray = Color.White;
            set_mytext_bcolor(Color_Dimgray);

            set_mytext_head(9f);
            SetText(1015, "	" + "	━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━" + "\n");

            set_mytext_head(9f);
            // The elapsed time is read from the current-item label, so this must run before that
            // label is reset for the next item. The trailing blank lines separate it from the next
            // item's output.
            SetText(1015, "	" + "	" + "[Elapsed Time] " + LB_ELAPSED_TIME_CURR_ITEM.Text + "\n\n\n\n\n");

            set_mytext_head(9f);
        }

        private void lora_certi_face_title(string SN)
        {
            string CURRENT_TIME = null;
            DateTime _curr;

            _curr = DateTime.Now;
            // The time is built from DateTime.ToString, which follows the current culture, and is
            // passed to Module1.get_current_time_mystr for formatting.
            CURRENT_TIME = Module1.get_current_time_mystr(_curr.ToString());

            SetText(1015, "\n\n\t");

            Color Color_Dimgray = Color.Lavender;
            set_mytext_bcolor(Color_Dimgray);
            SetText(1015, "[ TEST INFORMATION ]" + "\n");

            Color_Dimgray = Color.White;
            set_mytext_bcolor(Color_Dimgray);
            SetText(1015, "	━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━" + "\n");

            set_mytext_regular(8.25f);
            // Project and device names come from PrjData as they stand when this runs.
            SetText(1015, "		PROJECT NAME        : " + PrjData.PrjName + "\n");
            SetText(1015, "		DUT NAME            : " + PrjData.DutName + "\n");
            SetText(1015, "		TESTER SERIAL       : " + SN + "\n");
            SetText(1015, "		TEST DATE & TIME    : " + CURRENT_TIME + "\n");

            set_mytext_regular(8.25f);
            SetText(1015, "	━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━━" + "\n\n");


            set_mytext_regular(8.25f);
        }

        private void write_header_text_at_showbox(string TITLE)
        {
            try
            {
                // Writes to output 1000, not 1015. Titles shorter than 25 characters get one extra
                // tab to push them further right.
                SetText(1000, "\n	" + "			");
                if (TITLE.Length < 25)
                {
                    SetText(1000, "	");
                }
                // The title font and colour are set directly on richTextBox1's selection and then
                // set back to 8.25 pt bold black for the text after the title.
                richTextBox1.SelectionFont = new Font("Calibri", 20, FontStyle.Bold | FontStyle.Underline);
                Color Color_Dimgray = Color.DarkBlue;
                richTextBox1.SelectionColor = Color_Dimgray;
                SetText(1000, TITLE + "\n");
                richTextBox1.SelectionFont = new Font("Calibri", 8.25f, FontStyle.Bold);
                Color Color_Black = Color.Black;
                richTextBox1.SelectionColor = Color_Black;
            }
            catch (Exception ex)
            {
            }
        }

        private void set_test_begin_time(string TEST_NAME)
        {
            DateTime _curr;

            _curr = DateTime.Now;
            // Stamps the begin label and clears the finish label, so a finish time from an earlier
            // run is not shown.
            LB_BEGIN_TIME.Text = Module1.get_current_time_mystr(_curr.ToString());
            LB_FINISH_TIME.Text = "";

            // Keys match by substring and are not exclusive, so a name containing several tags
            // stamps every matching PrjData field.
            if (TEST_NAME.Contains("CERT_EU")) PrjData.EuTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_US")) PrjData.UsTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_AS")) PrjData.AsTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_KR")) PrjData.KrTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_IN")) PrjData.InTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_SK")) PrjData.SkTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_TT")) PrjData.TtTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_AL")) PrjData.AlTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("CERT_RF")) PrjData.RfTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("MFG")) PrjData.MfgTestBeginDate = LB_BEGIN_TIME.Text;

            if (TEST_NAME.Contains("PERF_PER")) PrjData.PerfTestBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("PERF_LBT")) PrjData.PerfLbtBeginDate = LB_BEGIN_TIME.Text;
            if (TEST_NAME.Contains("PERF_NREG")) PrjData.PerfNonRegBeginDate = LB_BEGIN_TIME.Text;
        }
        private void set_test_finish_time(string TEST_NAME)
        {
            DateTime _curr;

            _curr = DateTime.Now;
            // The finish label gets the current time, and each matching key copies it into
            // PrjData.
            LB_FINISH_TIME.Text = Module1.get_current_time_mystr(_curr.ToString());

            if (TEST_NAME.Contains("CERT_EU"))
            {
                PrjData.EuTestFinishDate = LB_FINISH_TIME.Text;
                // Certification regions also store their elapsed time, converted from the seconds
                // in the matching Module1 done-time counter. The RF, MFG and PERF entries store
                // only the date.
                PrjData.EuElapsedTime = Module1.change_sec2str(Module1.gEuTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_US"))
            {
                PrjData.UsTestFinishDate = LB_FINISH_TIME.Text;
                PrjData.UsElapsedTime = Module1.change_sec2str(Module1.gUsTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_AS"))
            {
                PrjData.AsTestFinishDate = LB_FINISH_TIME.Text;
                PrjData.AsElapsedTime = Module1.change_sec2str(Module1.gAsTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_KR"))
            {
                PrjData.KrTestFinishDate = LB_FINISH_TIME.Text;
                PrjData.KrElapsedTime = Module1.change_sec2str(Module1.gKrTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_IN"))
            {
                PrjData.InTestFinishDate = LB_FINISH_TIME.Text;
                PrjData.InElapsedTime = Module1.change_sec2str(Module1.gInTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_SK"))
            {
                PrjData.SkTestFinishDate = LB_FINISH_TIME.Text;
                PrjData.SkElapsedTime = Module1.change_sec2str(Module1.gSkTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_TT"))
            {
                PrjData.TtTestFinishDate = LB_FINISH_TIME.Text;
                PrjData.TtElapsedTime = Module1.change_sec2str(Module1.gTtTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_AL"))
            {
                PrjData.AlTestFinishDate = LB_FINISH_TIME.Text;
                PrjData.AlElapsedTime = Module1.change_sec2str(Module1.gAlTestDoneTime);
            }
            if (TEST_NAME.Contains("CERT_RF"))
            {
                PrjData.RfTestFinishDate = LB_FINISH_TIME.Text;
            }
            if (TEST_NAME.Contains("MFG"))
            {
                PrjData.MfgTestFinishDate = LB_FINISH_TIME.Text;
            }
            if (TEST_NAME.Contains("PERF_PER"))
            {
                PrjData.PerfTestFinishDate = LB_FINISH_TIME.Text;
            }
            if (TEST_NAME.Contains("PERF_LBT"))
            {
                PrjData.PerfLbtFinishDate = LB_FINISH_TIME.Text;
            }
            if (TEST_NAME.Contains("PERF_NREG"))
            {
                PrjData.PerfNonRegFinishDate = LB_FINISH_TIME.Text;
            }
        }

        /// <summary>
        /// Runs on the window's thread through BeginInvoke. It re-enables the controls and marks
        /// the run as finished so that a new one can start.
        /// </summary>
        private void CertiAutoTestComplete()
        {
            string CURRENT_TIME = null;
            DateTime _curr;

            _curr = DateTime.Now;
            CURRENT_TIME = Module1.get_current_time_mystr(_curr.ToString());
            enable_buttons_after_certi_test();
            Module1.gAtest_flag = 0;/* test done */
            Module1.gRunStat = _run_mode_t.FINISH_RUN_TEST;

        }
        /// <summary>
        /// Same as CertiAutoTestComplete for performance runs. It also zeroes the running item
        /// count, shows the selected count and reloads the parameters of the current item.
        /// </summary>
        private void PerfAutoTestComplete()
        {
            string CURRENT_TIME = null;
            DateTime _curr;

            _curr = DateTime.Now;
            CURRENT_TIME = Module1.get_current_time_mystr(_curr.ToString());
            enable_buttons_after_perf_test();
            Module1.gAtest_flag = 0;/* test done */
            Module1.gRunStat = _run_mode_t.FINISH_RUN_TEST;

            Module1.gPerfTestingImemCnt = 0;

            int test_item_idx = Module1.gPerfPerTestItemIdx;
            int selected_imem_cnt = Module1.gPerfSelectedImemCnt;
            LB_PERF_TESTING_CNT.Text = "Selected : " + selected_imem_cnt;
            // Uses the item index saved in Module1.gPerfPerTestItemIdx, so the displayed
            // parameters match the last item the run reached.
            perf_renew_test_params(test_item_idx);
        }
    }
}
