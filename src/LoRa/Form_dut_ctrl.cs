using System;
using System.Windows.Forms;

namespace LoRa
{
    /// <summary>
    /// The DUT shell that BT_POPUP_SHELL opens: a typed line goes to the DUT port and the DUT's
    /// answers show above it. The main window's timer_logging_dut_rsp does the port work: it
    /// writes SharedData.DUT_CMD_POP and reads the answer into SharedData.DUT_RSP whenever
    /// SendDutCmd_POP_Flag is set, which this window's timer sets on each tick to keep reading.
    /// </summary>
    public class Form_dut_ctrl : Form
    {
        private System.ComponentModel.IContainer components;
        private RichTextBox RTB_DUT_SHELL;
        private TextBox TB_DUT_SHELL_CMD;
        private Timer timer_shell;

        public Form_dut_ctrl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RTB_DUT_SHELL = new RichTextBox();
            this.TB_DUT_SHELL_CMD = new TextBox();
            this.timer_shell = new Timer(this.components);
            this.SuspendLayout();
            this.RTB_DUT_SHELL.Dock = DockStyle.Fill;
            this.RTB_DUT_SHELL.ReadOnly = true;
            this.RTB_DUT_SHELL.Font = new System.Drawing.Font("Consolas", 9f);
            this.TB_DUT_SHELL_CMD.Dock = DockStyle.Bottom;
            this.TB_DUT_SHELL_CMD.Font = new System.Drawing.Font("Consolas", 9f);
            this.TB_DUT_SHELL_CMD.KeyDown += new KeyEventHandler(this.TB_DUT_SHELL_CMD_KeyDown);
            this.timer_shell.Interval = 200;
            this.timer_shell.Enabled = true;
            this.timer_shell.Tick += new EventHandler(this.timer_shell_Tick);
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.AddRange(new Control[] { this.RTB_DUT_SHELL, this.TB_DUT_SHELL_CMD });
            this.Text = "DUT SHELL " + SharedData.DUT_COMP;
            this.FormClosed += new FormClosedEventHandler(this.Form_dut_ctrl_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void TB_DUT_SHELL_CMD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                RTB_DUT_SHELL.AppendText("> " + TB_DUT_SHELL_CMD.Text + "\n");
                SharedData.DUT_CMD_POP = TB_DUT_SHELL_CMD.Text;
                SharedData.SendDutCmd_POP_Flag = 1;
                TB_DUT_SHELL_CMD.Text = "";
                e.SuppressKeyPress = true;
            }
        }

        private void timer_shell_Tick(object sender, EventArgs e)
        {
            if (SharedData.DUT_RSP.Length > 0)
            {
                RTB_DUT_SHELL.AppendText(SharedData.DUT_RSP);
                RTB_DUT_SHELL.ScrollToCaret();
                SharedData.DUT_RSP = "";
            }
            SharedData.SendDutCmd_POP_Flag = 1;
        }

        /// <summary>The main window opens one shell at a time (SharedData.DUTShellPop_Flag).</summary>
        private void Form_dut_ctrl_FormClosed(object sender, FormClosedEventArgs e)
        {
            SharedData.DUTShellPop_Flag = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
