using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Received power (dBm) of each RF certification frequency slot (NUM_RF_CERT_FREQ_1..3) at
        /// [theta index, phi index]; NaN where not measured. The views draw slot rf_cert_show_idx.
        /// </summary>
        double[][,] rf_cert_pow = new double[3][,];
        int rf_cert_show_idx = 0;

        /// <summary>
        /// Sends a positioner command: cmd is the logical name (REFERENCE column of
        /// DGRID_CHMB_CMD), sent as the user's text for it (USER COMMAND) followed by arg, and
        /// waits up to wait seconds for the positioner's acknowledgement. Both go to
        /// RTB_RF_CERT_LOG.
        /// </summary>
        void send_seiral_dut_cmd(SerialPort port, string cmd, string arg, int wait)
        {
            string user_cmd = cmd;
            string ack;

            foreach (DataGridViewRow row in DGRID_CHMB_CMD.Rows)
            {
                if (cmd.Equals(row.Cells[0].Value))
                {
                    user_cmd = Convert.ToString(row.Cells[1].Value);
                }
            }
            if (arg.Length > 0)
            {
                user_cmd = user_cmd + " " + arg;
            }
            if (port.IsOpen == false)
            {
                MessageBox.Show("Connect positioner first");
                return;
            }
            try
            {
                port.DiscardInBuffer();
                port.WriteLine(user_cmd);
                port.ReadTimeout = wait * 1000;
                ack = port.ReadLine().Trim();
            }
            catch (Exception)
            {
                ack = "NO ACK";
            }
            this.Invoke(new MethodInvoker(delegate { add_rtb_text_and_scroldown(RTB_RF_CERT_LOG, user_cmd + "\t" + ack + "\n"); }));
        }

        private void BT_RUN_RF_CERT_Click(object sender, EventArgs e)
        {
            close_my_popup();
            if (BT_RUN_RF_CERT.Text == "STOP TEST")
            {
                // The run ends before its next position.
                Module1.gAtest_flag = 0;
            }
            else if (PrjData.PrjName.Equals("NONE"))
            {
                MessageBox.Show("You have to create or open a Project");
            }
            else if (PrjData.DutName.Equals("NONE"))
            {
                MessageBox.Show("You have to create a DUT name");
            }
            else if (Module1.gRWC5020_IsConnected == 0)
            {
                MessageBox.Show("Connect equipment first");
            }
            else if (Serial_Chamber_Ctrl.IsOpen == false)
            {
                MessageBox.Show("Connect positioner first");
            }
            else
            {
                gui_disable_all_main_menu();
                system_change_bt_img_to(BT_RUN_RF_CERT, 106);
                BT_RUN_RF_CERT.Text = "STOP TEST";
                Module1.gRunStat = _run_mode_t.RUN_CERTI_RF;
                Module1.gProgRunningFlag = 1;
                Module1.gAtest_flag = 1;
                set_test_begin_time("CERT_RF");
                thr_rf_cert = new Thread(new ThreadStart(Cert_Rf_thrd_function));
                thr_rf_cert.Start();
            }
        }

        /// <summary>
        /// The RF certification run: theta goes from 0 to 180 and, at each theta, phi from 0 to
        /// 360, in the steps of NUM_THETA_STEP and NUM_PHI_STEP (the positioner moves by step x
        /// NUM_CERT_RF_MOT0_UNIT_CLK clocks). At each position the tester's received power is
        /// read for each checked frequency. The results go to the DUT's _CERT_RF_RESULT.dat, which
        /// is then shown.
        /// </summary>
        unsafe void Cert_Rf_thrd_function()
        {
            decimal th_step = 0, ph_step = 0, clk = 0;
            decimal[] freq = new decimal[3];
            bool[] sel = new bool[3];
            string fname = "";
            int first = -1;

            this.Invoke(new MethodInvoker(delegate
            {
                th_step = NUM_THETA_STEP.Value;
                ph_step = NUM_PHI_STEP.Value;
                clk = NUM_CERT_RF_MOT0_UNIT_CLK.Value;
                freq = new decimal[] { NUM_RF_CERT_FREQ_1.Value, NUM_RF_CERT_FREQ_2.Value, NUM_RF_CERT_FREQ_3.Value };
                sel = new bool[] { CK_RF_CERT_FREQ_1.Checked, CK_RF_CERT_FREQ_2.Checked, CK_RF_CERT_FREQ_3.Checked };
                fname = PrjData.DutPath + "\\" + TB_DUT_NAME.Text + "_CERT_RF_RESULT.dat";
                RTB_RF_CERT_LOG.Clear();
            }));
            Module1.gNumRfTheta = (int)(180 / th_step) + 1;
            Module1.gNumRfPhi = (int)(360 / ph_step) + 1;
            for (int k = 2; k >= 0; k--)
            {
                rf_cert_pow[k] = null;
                if (sel[k])
                {
                    first = k;
                    rf_cert_pow[k] = new_rf_cert_grid();
                }
            }
            rf_cert_show_idx = Math.Max(first, 0);

            send_seiral_dut_cmd(Serial_Chamber_Ctrl, "move_theta_org", "", 60);
            for (int i = 0; i < Module1.gNumRfTheta && Module1.gAtest_flag != 0; i++)
            {
                if (i > 0)
                {
                    send_seiral_dut_cmd(Serial_Chamber_Ctrl, "move_theta", (th_step * clk).ToString("F0"), 60);
                }
                send_seiral_dut_cmd(Serial_Chamber_Ctrl, "move_phi_org", "", 60);
                for (int j = 0; j < Module1.gNumRfPhi && Module1.gAtest_flag != 0; j++)
                {
                    if (j > 0)
                    {
                        send_seiral_dut_cmd(Serial_Chamber_Ctrl, "move_phi", (ph_step * clk).ToString("F0"), 60);
                    }
                    for (int k = 0; k < 3; k++)
                    {
                        if (sel[k])
                        {
                            query_remote_cmd(new string(Module1.lora_conf_rf_freq) + " " + freq[k].ToString(), 30000);
                            string rsp = query_remote_cmd("READ:RF:RX_POW?", 30000);
                            if (double.TryParse(rsp, NumberStyles.Float, CultureInfo.InvariantCulture, out double pow))
                            {
                                rf_cert_pow[k][i, j] = pow;
                            }
                        }
                    }
                }
                this.BeginInvoke(new MethodInvoker(invalidate_rf_cert_views));
            }

            try
            {
                using (StreamWriter sw = new StreamWriter(fname))
                {
                    sw.WriteLine("# CERT RF RESULT: frequency slot, theta, phi, received power (dBm)");
                    for (int k = 0; k < 3; k++)
                        for (int i = 0; sel[k] && i < Module1.gNumRfTheta; i++)
                            for (int j = 0; j < Module1.gNumRfPhi; j++)
                                if (!double.IsNaN(rf_cert_pow[k][i, j]))
                                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3:F2}", k, i * th_step, j * ph_step, rf_cert_pow[k][i, j]));
                }
            }
            catch (Exception)
            {
                SetText(1000, "Cannot write " + fname + "\n");
            }
            this.Invoke(new MethodInvoker(delegate
            {
                set_test_finish_time("CERT_RF");
                if (first >= 0)
                {
                    read_rf_data_result_tofile(first, fname);
                }
            }));
            Module1.gAtest_flag = 0;
            Module1.gProgRunningFlag = 0;
            this.BeginInvoke(new MethodInvoker(delegate { timer_stop_mon.Start(); }));
        }

        /// <summary>
        /// Reads frequency slot idx of an RF certification result file (lines "slot theta phi
        /// dBm") into rf_cert_pow and shows it; the grid (gNumRfTheta x gNumRfPhi over 0..180 and
        /// 0..360) follows the file's steps, positions a stopped run did not reach stay empty. A
        /// file that is missing or holds less than two thetas and phis leaves the views as they
        /// are.
        /// </summary>
        void read_rf_data_result_tofile(int idx, string fname)
        {
            List<double> thetas = new List<double>(), phis = new List<double>();
            List<double[]> points = new List<double[]>();

            try
            {
                foreach (string line in File.ReadAllLines(fname))
                {
                    string[] f = line.Split(' ');
                    if (line.StartsWith("#") || f.Length < 4 || f[0] != idx.ToString())
                    {
                        continue;
                    }
                    double[] p = Array.ConvertAll(new[] { f[1], f[2], f[3] }, s => double.Parse(s, CultureInfo.InvariantCulture));
                    points.Add(p);
                    if (!thetas.Contains(p[0])) thetas.Add(p[0]);
                    if (!phis.Contains(p[1])) phis.Add(p[1]);
                }
            }
            catch (Exception)
            {
                return;
            }
            if (thetas.Count < 2 || phis.Count < 2)
            {
                return;
            }
            thetas.Sort();
            phis.Sort();
            double th_step = thetas[1] - thetas[0], ph_step = phis[1] - phis[0];
            Module1.gNumRfTheta = (int)Math.Round(180 / th_step) + 1;
            Module1.gNumRfPhi = (int)Math.Round(360 / ph_step) + 1;
            rf_cert_pow[idx] = new_rf_cert_grid();
            foreach (double[] p in points)
            {
                rf_cert_pow[idx][(int)Math.Round(p[0] / th_step), (int)Math.Round(p[1] / ph_step)] = p[2];
            }
            rf_cert_show_idx = idx;
            invalidate_rf_cert_views();
        }

        /// <summary>A grid of gNumRfTheta x gNumRfPhi with nothing measured yet (NaN).</summary>
        double[,] new_rf_cert_grid()
        {
            double[,] p = new double[Module1.gNumRfTheta, Module1.gNumRfPhi];
            for (int i = 0; i < Module1.gNumRfTheta; i++)
                for (int j = 0; j < Module1.gNumRfPhi; j++)
                    p[i, j] = double.NaN;
            return p;
        }

        void invalidate_rf_cert_views()
        {
            glControl1.Invalidate();
            PN_XY_PLANE.Invalidate();
            PN_YZ_PLANE.Invalidate();
            PN_XZ_PLANE.Invalidate();
        }

        /// <summary>
        /// The shown slot when it fits the grid of gNumRfTheta x gNumRfPhi, else null. Sets
        /// Module1.gMax to its highest power.
        /// </summary>
        double[,] rf_cert_shown_pow()
        {
            double[,] p = rf_cert_pow[rf_cert_show_idx];
            if (p == null || p.GetLength(0) != Module1.gNumRfTheta || p.GetLength(1) != Module1.gNumRfPhi)
            {
                return null;
            }
            Module1.gMax = double.MinValue;
            foreach (double v in p)
            {
                if (!double.IsNaN(v) && v > Module1.gMax) Module1.gMax = v;
            }
            return p;
        }

        /// <summary>
        /// Radius of a level in a polar view of radius full: full (gRadius) at gMax, one ring of
        /// gCircleGrid less for each gRadiScale dB below it, 0 at the centre and below.
        /// </summary>
        double rf_cert_radius(double pow, double full)
        {
            double r = (Module1.gRadius + (pow - Module1.gMax) * Module1.gCircleGrid / Module1.gRadiScale) / Module1.gRadius;
            return full * Math.Max(r, 0);
        }

        /// <summary>
        /// Lays out one graph panel of PN_RF_CERT_GRAPH below its row of view controls: the 3D
        /// view top left, XY top right, YZ bottom left, XZ bottom right; the whole area when its
        /// button reads "-".
        /// </summary>
        void set_rf_cert_graph(Button bt, Panel pn)
        {
            int w = PN_RF_CERT_GRAPH.Width - 8;
            int h = PN_RF_CERT_GRAPH.Height - 36;

            if (bt.Text.Equals("-"))
            {
                pn.Bounds = new Rectangle(4, 32, w, h);
                pn.BringToFront();
            }
            else
            {
                int col = (pn == PN_XY_PLANE || pn == PN_XZ_PLANE) ? 1 : 0;
                int row = (pn == PN_YZ_PLANE || pn == PN_XZ_PLANE) ? 1 : 0;
                pn.Bounds = new Rectangle(4 + col * w / 2, 32 + row * h / 2, w / 2 - 4, h / 2 - 4);
            }
            if (pn == PN_3D_RADIATION)
            {
                glControl1.Bounds = new Rectangle(4, 30, pn.Width - 8, pn.Height - 34);
            }
            pn.Invalidate();
        }

        /// <summary>The views follow the graph area, which set_report_windows_disp sizes after the window.</summary>
        private void PN_RF_CERT_GRAPH_Resize(object sender, EventArgs e)
        {
            set_rf_cert_graph(BT_ENLARGE_3D, PN_3D_RADIATION);
            set_rf_cert_graph(BT_ENLARGE_XY, PN_XY_PLANE);
            set_rf_cert_graph(BT_ENLARGE_YZ, PN_YZ_PLANE);
            set_rf_cert_graph(BT_ENLARGE_XZ, PN_XZ_PLANE);
        }

        /// <summary>An enlarge button ("+"/"-") shows its view over the whole graph area or back in its quarter.</summary>
        private void BT_ENLARGE_RF_CERT_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            change_bt_text_p_m(bt);
            set_rf_cert_graph(bt, (Panel)bt.Parent);
        }

        /// <summary>
        /// Draws one plane cut of the pattern in pn: XY is the cone at theta NUM_XY_SLICE (degrees)
        /// over all phi, YZ the cut through phi 90/270, XZ through phi 0/180. Rings mark gRadiScale
        /// dB steps below the maximum.
        /// </summary>
        void my3dRfCert(Graphics g, Panel pn, int num_theta, int num_phi)
        {
            float cx = pn.Width / 2f, cy = (pn.Height + 28) / 2f;
            float R = Math.Min(pn.Width, pn.Height - 28) / 2f - 8;
            string[] axes = pn == PN_XY_PLANE ? new[] { "X", "Y" } : pn == PN_YZ_PLANE ? new[] { "Y", "Z" } : new[] { "X", "Z" };
            List<PointF> pts = new List<PointF>();
            double[,] p = rf_cert_shown_pow();
            double th_step = 180.0 / (num_theta - 1), ph_step = 360.0 / (num_phi - 1);

            if (R <= 0)
            {
                return;
            }
            for (int k = Module1.gCircleGrid; k <= Module1.gRadius; k += Module1.gCircleGrid)
            {
                float r = R * k / Module1.gRadius;
                g.DrawEllipse(Pens.LightGray, cx - r, cy - r, 2 * r, 2 * r);
            }
            g.DrawLine(Pens.Gray, cx - R, cy, cx + R, cy);
            g.DrawLine(Pens.Gray, cx, cy - R, cx, cy + R);
            g.DrawString(axes[0], Font, Brushes.Black, cx + R - 10, cy);
            g.DrawString(axes[1], Font, Brushes.Black, cx, cy - R);
            if (p == null || num_theta != p.GetLength(0) || num_phi != p.GetLength(1))
            {
                return;
            }
            if (pn == PN_XY_PLANE)
            {
                int i = Math.Min(num_theta - 1, (int)Math.Round((double)NUM_XY_SLICE.Value / th_step));
                for (int j = 0; j < num_phi; j++)
                {
                    add_rf_cert_point(pts, cx, cy, R, p[i, j], j * ph_step);
                }
            }
            else
            {
                // The cut is phi a (right half) and a + 180 (left half), theta measured from +Z.
                int a = (int)Math.Round((pn == PN_YZ_PLANE ? 90 : 0) / ph_step);
                int b = (int)Math.Round((pn == PN_YZ_PLANE ? 270 : 180) / ph_step);
                for (int i = 0; i < num_theta; i++)
                    add_rf_cert_point(pts, cx, cy, R, p[i, Math.Min(a, num_phi - 1)], 90 - i * th_step);
                for (int i = num_theta - 1; i >= 0; i--)
                    add_rf_cert_point(pts, cx, cy, R, p[i, Math.Min(b, num_phi - 1)], 90 + i * th_step);
            }
            if (pts.Count > 1)
            {
                g.DrawLines(new Pen(Color.Red, 2), pts.ToArray());
            }
        }

        void add_rf_cert_point(List<PointF> pts, float cx, float cy, float R, double pow, double deg)
        {
            if (!double.IsNaN(pow))
            {
                double r = rf_cert_radius(pow, R), a = deg * Math.PI / 180;
                pts.Add(new PointF((float)(cx + r * Math.Cos(a)), (float)(cy - r * Math.Sin(a))));
            }
        }

        private void glControl1_Load(object sender, EventArgs e)
        {
            glControl1.MakeCurrent();
            GL.ClearColor(Color.White);
            GL.Enable(EnableCap.DepthTest);
            Module1.gLoaded = true;
        }

        /// <summary>
        /// The measured pattern as a closed surface: the point at (theta, phi) lies at the
        /// distance of its level (15 units at the maximum), coloured from blue (low) to red.
        /// </summary>
        void draw_sphere3()
        {
            double[,] p = rf_cert_shown_pow();
            if (p == null)
            {
                return;
            }
            GL.Begin(BeginMode.Quads);
            for (int i = 0; i + 1 < Module1.gNumRfTheta; i++)
            {
                for (int j = 0; j + 1 < Module1.gNumRfPhi; j++)
                {
                    int[,] c = { { i, j }, { i + 1, j }, { i + 1, j + 1 }, { i, j + 1 } };
                    if (double.IsNaN(p[i, j] + p[i + 1, j] + p[i + 1, j + 1] + p[i, j + 1]))
                    {
                        continue;
                    }
                    for (int v = 0; v < 4; v++)
                    {
                        double f = rf_cert_radius(p[c[v, 0], c[v, 1]], 1);
                        double th = c[v, 0] * Math.PI / (Module1.gNumRfTheta - 1), ph = c[v, 1] * 2 * Math.PI / (Module1.gNumRfPhi - 1);
                        GL.Color3((float)f, 0.2f, (float)(1 - f));
                        GL.Vertex3(15 * f * Math.Sin(th) * Math.Cos(ph), 15 * f * Math.Sin(th) * Math.Sin(ph), 15 * f * Math.Cos(th));
                    }
                }
            }
            GL.End();
        }

        /// <summary>The X (red), Y (green) and Z (blue) axes, and the XY ring when CK_DRAW_XY_CIRCLE is checked.</summary>
        void dummy_draw_3d()
        {
            GL.Begin(BeginMode.Lines);
            GL.Color3(Color.Red);
            GL.Vertex3(-18, 0, 0);
            GL.Vertex3(18, 0, 0);
            GL.Color3(Color.Green);
            GL.Vertex3(0, -18, 0);
            GL.Vertex3(0, 18, 0);
            GL.Color3(Color.Blue);
            GL.Vertex3(0, 0, -18);
            GL.Vertex3(0, 0, 18);
            GL.End();
            if (CK_DRAW_XY_CIRCLE.Checked)
            {
                draw_toroid_Circle_xy(14.8f, 15.2f, 72);
            }
        }

        /// <summary>
        /// BT_EX_RADI: an example pattern in the shown slot on the current grid, a dipole-like
        /// sin^gExMaxTheta(theta) with gExMaxPhi lobes over phi, to see the views without a run.
        /// </summary>
        void draw_ex_3d_pattern()
        {
            double[,] p = new double[Module1.gNumRfTheta, Module1.gNumRfPhi];
            for (int i = 0; i < Module1.gNumRfTheta; i++)
            {
                for (int j = 0; j < Module1.gNumRfPhi; j++)
                {
                    double th = i * 180.0 / (Module1.gNumRfTheta - 1) * Math.PI / 180, ph = j * 360.0 / (Module1.gNumRfPhi - 1) * Math.PI / 180;
                    p[i, j] = dec_2_db(Math.Pow(Math.Abs(Math.Sin(th)), Module1.gExMaxTheta) * (0.6 + 0.4 * Math.Cos(Module1.gExMaxPhi * ph)) + 0.001);
                }
            }
            rf_cert_pow[rf_cert_show_idx] = p;
            invalidate_rf_cert_views();
        }

        /// <summary>Steps of theta divide 180 and steps of phi divide 360, so each sweep ends on its end angle.</summary>
        private void NUM_THETA_STEP_ValueChanged(object sender, EventArgs e)
        {
            Module1.validate_theta_step_value(NUM_THETA_STEP, (int)Module1.gNumThetaStep);
            Module1.gNumThetaStep = (double)NUM_THETA_STEP.Value;
        }

        private void NUM_PHI_STEP_ValueChanged(object sender, EventArgs e)
        {
            Module1.validate_phi_step_value(NUM_PHI_STEP, (int)Module1.gNumPhiStep);
            Module1.gNumPhiStep = (double)NUM_PHI_STEP.Value;
        }
    }
}
