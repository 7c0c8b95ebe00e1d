using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    /// <summary>
    /// Remote view: a window that shows the tester's screen, the picture SharedData.PB_SCREEN that
    /// Form1.show_screen fills on each tick of timer_rmon. Closing it clears SharedData.CK_SHOW_RMON,
    /// which ends the remote view on Form1's next tick.
    /// </summary>
    public class Form_rmon : Form
    {
        public Form_rmon()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            SharedData.PB_SCREEN.Dock = DockStyle.Fill;
            SharedData.PB_SCREEN.SizeMode = PictureBoxSizeMode.Zoom;
            SharedData.PB_SCREEN.BackColor = Color.Black;
            this.ClientSize = new Size(800, 480);
            this.Controls.Add(SharedData.PB_SCREEN);
            this.Name = "Form_rmon";
            this.Text = "RWC5020A Remote View";
            this.FormClosing += new FormClosingEventHandler(this.Form_rmon_FormClosing);
            this.ResumeLayout(false);
        }

        private void Form_rmon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The shared picture outlives this window, so it is taken out before the window
            // disposes its controls.
            if (SharedData.PB_SCREEN.Parent == this)
            {
                this.Controls.Remove(SharedData.PB_SCREEN);
                SharedData.CK_SHOW_RMON.Checked = false;
            }
        }
    }
}
