// Form1 members that a later open issue owns; each entry goes when its issue is resolved.
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1
    {
        void BT_START_LOGGING_Click(object sender, EventArgs e) => throw new NotImplementedException("issue 11");
        void BT_SCR_CAPT_Click(object sender, EventArgs e) => throw new NotImplementedException("issue 11");
        void update_bmp_list(string path) => throw new NotImplementedException("issue 11");
    }

    public partial class Form_manual
    {
        void get_manual_filenames() => throw new NotImplementedException("issue 11");
    }
}
