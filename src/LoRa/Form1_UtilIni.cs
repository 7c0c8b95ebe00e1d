/*
 * Loads and saves the main form's settings through a myini.INI file, and holds helpers for the
 * wait panel, for reading certification results back from a DUT INI file, and for enabling
 * project-dependent buttons. open_ini_util pushes file values into controls and into PrjData and
 * Module1 state, then selects tabs and refreshes colours. save_ini_util reads the same controls
 * back out and writes them, mostly under the same sections and keys, so a key renamed on one side
 * must be renamed on the other. Check boxes are stored as numeric 1 or 0; modes are stored as
 * fixed strings such as NEW, NONE or ENABLE that each side compares exactly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the form from the settings file in this order: recent-project menu, project and
        /// network fields, form size, check boxes, serial port, then tab selection and colour
        /// refresh. Any exception inside the try is swallowed, so a failure part-way leaves the
        /// later controls as they were and skips the final refresh calls.
        /// </summary>
        private void open_ini_util(string fname)
        {
            myini.INI util_ini = null;
            string strMenu, strMenuTabCerti, strMenuTabUtil, strMenuTabPerf;

            strMenu = null; strMenuTabCerti = null; strMenuTabUtil = null; strMenuTabPerf = null;

            string strRMCMD;
            string strCOM;
            int i;
            // The wait panel is moved away both before the work and after the try block, so it
            // ends up hidden even when loading throws. The INI constructor below sits outside the
            // try, so an exception from it reaches the caller instead.
            remov_wait_win();
            util_ini = new myini.INI(fname);

            try
            {
                // Clearing first keeps a repeated load from appending duplicate entries to the
                // recent-project menu.
                projectListToolStripMenuItem1.DropDownItems.Clear();

                string lpname = "";
                int j = 0;

                for (int count = 0; count < 7; count++)
                {

                    // The key index advances only when an entry is added, so the loop reads PRJ_0,
                    // PRJ_1 and so on up to the first empty or ".\\" entry, and then reads that
                    // same key for the remaining passes. With PRJ_0=a and PRJ_1 empty, the menu
                    // shows only a, whatever later keys hold; at most seven entries are added.
                    int myj = j;
                    lpname = util_ini.readINI("LAST_PRJ", ("PRJ_" + myj), "");
                    try
                    {
                        // ".\\" is the same default used for LAST_PRJ_PATH, so it is treated as no
                        // project rather than shown as a menu entry.
                        if ((lpname.Length > 0) && (lpname.Equals(".\\") == false))
                        {

                            ToolStripMenuItem myMenItem = new ToolStripMenuItem();
                            myMenItem.Text = lpname;
                            // Every recent-project entry is wired to the same click handler.
                            myMenItem.Click += new EventHandler(this.BT_OPEN_PRJ_Click);

                            projectListToolStripMenuItem1.DropDownItems.Add(myMenItem);
                            j++;
                        }
                    }
                    catch (System.Exception) { }
                }

                // The defaults ".\\" and "NONE" are the values enable_buttons treats as meaning no
                // project is loaded.
                TB_PROJECT_PATH.Text = util_ini.readINI("PRJ_INFO", "LAST_PRJ_PATH", ".\\");
                TB_PRJ_NAME.Text = util_ini.readINI("PRJ_INFO", "LAST_PRJ_NAME", "NONE");
                TB_DUT_NAME.Text = util_ini.readINI("PRJ_INFO", "LAST_DUT_NAME", "NONE");

                // PrjData is copied from the text boxes just filled, so project state and the
                // visible fields agree after loading.
                PrjData.PrjPath = TB_PROJECT_PATH.Text;   
                PrjData.PrjName = TB_PRJ_NAME.Text;
                PrjData.DutName = TB_DUT_NAME.Text;

            TB_IPADR.Text = util_ini.readINI("UTIL_ENV", "IP_ADDR", "192.168.0.33");
            TB_DUT_GW_IP.Text = util_ini.readINI("UTIL_ENV", "DUT_GW_ADDR", "192.168.0.2");

                int w, h;
                // The stored width and height are cast to int and applied directly. With both keys
                // missing the form becomes 1366x768, and the wait-panel helpers position
                // themselves from this size.
                w = (int)util_ini.readINI("UTIL_ENV", "FORM_W", 1366);
                h = (int)util_ini.readINI("UTIL_ENV", "FORM_H", 768);
                Size mysize = new Size(w, h);
                this.Size = mysize;

                // strRMCMD keeps the REMOTE_WIN value until CK_REMOTE_NEW_WIN is set further down,
                // and is then reused for other keys. That check must stay ahead of the
                // FILE_SAVE_ASK read.
                strRMCMD = util_ini.readINI("UTIL_ENV", "REMOTE_WIN", "NEW");

                // Any nonzero stored number checks the box. A missing key falls back to the
                // default given, which is 0 (unchecked) for every box here except
                // CK_PASTE_CAPTURED_IMG and CK_SHOW_LINKMSG_WHILE_TEST, which default to 1.
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_TMOD_ACT", 0) != 0) CK_TCASE_LORA_TMOD_ACT.Checked = true;
                else CK_TCASE_LORA_TMOD_ACT.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_PER_RX2", 0) != 0) CK_TCASE_LORA_PER_RX2.Checked = true;
                else CK_TCASE_LORA_PER_RX2.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_DOWNL_WIN_TIMING", 0) != 0) CK_TCASE_LORA_DOWNL_WIN_TIMING.Checked = true;
                else CK_TCASE_LORA_DOWNL_WIN_TIMING.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_FRAME_SEQ_NUM", 0) != 0) CK_TCASE_LORA_FRAME_SEQ_NUM.Checked = true;
                else CK_TCASE_LORA_FRAME_SEQ_NUM.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_DEVICE_STAT_REQ", 0) != 0) CK_TCASE_LORA_DEVICE_STAT_REQ.Checked = true;
                else CK_TCASE_LORA_DEVICE_STAT_REQ.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_NEW_CH_REQ", 0) != 0) CK_TCASE_LORA_NEW_CH_REQ.Checked = true;
                else CK_TCASE_LORA_NEW_CH_REQ.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_CONF_PACKET", 0) != 0) CK_TCASE_LORA_CONF_PACKET.Checked = true;
                else CK_TCASE_LORA_CONF_PACKET.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_RX_PARM_SET_REQ", 0) != 0) CK_TCASE_LORA_RX_PARM_SET_REQ.Checked = true;
                else CK_TCASE_LORA_RX_PARM_SET_REQ.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_RX_TIMING_SET_REQ", 0) != 0) CK_TCASE_LORA_RX_TIMING_SET_REQ.Checked = true;
                else CK_TCASE_LORA_RX_TIMING_SET_REQ.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_LINK_ADR_REQ", 0) != 0) CK_TCASE_LORA_LINK_ADR_REQ.Checked = true;
                else CK_TCASE_LORA_LINK_ADR_REQ.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_PER_RX1_WIN", 0) != 0) CK_TCASE_LORA_PER_RX1_WIN.Checked = true;
                else CK_TCASE_LORA_PER_RX1_WIN.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_TCASE_LORA_PER_RX2_WIN", 0) != 0) CK_TCASE_LORA_PER_RX2_WIN.Checked = true;
                else CK_TCASE_LORA_PER_RX2_WIN.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_PASTE_CAPTURED_IMG", 1) != 0) CK_PASTE_CAPTURED_IMG.Checked = true;
                else CK_PASTE_CAPTURED_IMG.Checked = false;
                if (util_ini.readINI("UTIL_ENV", "CK_SHOW_LINKMSG_WHILE_TEST", 1) != 0) CK_SHOW_LINKMSG_WHILE_TEST.Checked = true;
                else CK_SHOW_LINKMSG_WHILE_TEST.Checked = false;
                // The key name differs from the control name; save_ini_util writes the same
                // RELOAD_DUT_CTRL_FILE key.
                if(util_ini.readINI("UTIL_ENV", "RELOAD_DUT_CTRL_FILE", 0) != 0) CK_RELOAD_DUT_CTRL_AT_START.Checked=true;
                else CK_RELOAD_DUT_CTRL_AT_START.Checked=false;
                // The control file name is only stored at this point. It is used further down,
                // once the reload check box is known.
                PrjData.DutCtrlFname = util_ini.readINI("UTIL_ENV","DUT_CTRL_FILE_NAME", "");

                if(util_ini.readINI("UTIL_ENV", "RELOAD_LAST_PRJ", 0) != 0) CK_LOAD_PROJECT.Checked=true;
                else CK_LOAD_PROJECT.Checked=false;

                // The global index is reset to 0 on every load, whatever the file holds.
                Module1.gGwAutoSelIndx = 0; 

                if(util_ini.readINI("RS232", "AUTO_OPEN", 0) != 0) CK_OPEN_DUT_PORT_AT_START.Checked=true;
                else CK_OPEN_DUT_PORT_AT_START.Checked=false;
                // COM1 is the fallback both when the key is missing and when reading it throws.
                strCOM = "COM1";
                try
                {
                    strCOM = util_ini.readINI("RS232", "COM_PORT", "COM1");
                }
                catch(System.Exception)
                {
                    strCOM = "COM1";
                }

                // The port list is built only when auto-open is set. The index checks that follow
                // force a valid selection so that later code indexing Items by SelectedIndex does
                // not go out of range; for example, -1 becomes 0.
                if (CK_OPEN_DUT_PORT_AT_START.Checked)
                {
                    try
                    {
                        Module1.init_rs232_port_list(1, serialPort_dut, BT_CON_DUT_RS232,CB_DUT_RS232_COMP, CB_DUT_RS232_BAUD);
                    }
                    catch(System.Exception)
                    {
                        
                    }
                    try{
                        if(CB_DUT_RS232_COMP.Items.Count != 0)
                        {
                            if( CB_DUT_RS232_COMP.SelectedIndex < 0)
                                CB_DUT_RS232_COMP.SelectedIndex = 0;
                            if(CB_DUT_RS232_COMP.SelectedIndex >= CB_DUT_RS232_COMP.Items.Count) 
                                CB_DUT_RS232_COMP.SelectedIndex = 0;
                        }
                    }
                    catch(System.Exception){
                        CB_DUT_RS232_COMP.SelectedIndex = 0;
                    }
                }

                // Defaults are assigned before the reads, so an exception during the reads leaves
                // these values in place.
                strMenu = "CERTI";
                strMenuTabCerti = "CERTI_EU";
                strMenuTabUtil = "UTIL_REMOTE";
                strMenuTabPerf = "PERF_PER_TEST";
                try
                {
                    strMenu = util_ini.readINI("MENUS", "MAIN_MENU", "CERTI");
                    strMenuTabCerti = util_ini.readINI("MENUS", "TAB_CERTI_SUB", "CERTI_EU");
                    // The stored TAB_CERTI_SUB value is replaced right after reading, so the EU
                    // certification tab is always selected on load. strMenuTabPerf is never read
                    // from the file and stays PERF_PER_TEST.
                    strMenuTabCerti = "CERTI_EU";
                    strMenuTabUtil = util_ini.readINI("MENUS", "TAB_UTIL_SUB", "UTIL_REMOTE");
                }
                catch (System.Exception)
                {
                }

                // Only the exact string NEW checks the box; save_ini_util writes NEW or NO.
                if (strRMCMD.Equals("NEW")) CK_REMOTE_NEW_WIN.Checked = true;
                else CK_REMOTE_NEW_WIN.Checked = false;

                strRMCMD = util_ini.readINI("UTIL_ENV", "FILE_SAVE_ASK", "NONE");
                // Only the exact string NONE checks the box; save_ini_util writes NONE or ASK.
                if (strRMCMD.Equals("NONE")) CB_WITHOUT_NAME.Checked = true;
                else CB_WITHOUT_NAME.Checked = false;

                strRMCMD = util_ini.readINI("UTIL_ENV", "VIEW_SPY", "ENABLE");
                // Only the exact string ENABLE checks the box, so any other stored string,
                // including the one save_ini_util writes for an unchecked box, leaves it
                // unchecked.
                if (strRMCMD.Equals("ENABLE")) CK_SHOW_SPY.Checked = true;
                else CK_SHOW_SPY.Checked = false;

                strRMCMD = "";
                // The three tests are independent. A stored theme that is none of BLUE, GRAY or
                // GREEN unchecks all three radio buttons, and save_ini_util then writes no THEME
                // key at all.
                strRMCMD = util_ini.readINI("MENUS", "THEME", "BLUE");
                if (strRMCMD.Equals("BLUE")) RB_BLUE.Checked = true;
                else RB_BLUE.Checked = false;
                if (strRMCMD.Equals("GRAY")) RB_GRAY.Checked = true;
                else RB_GRAY.Checked = false;
                if (strRMCMD.Equals("GREEN")) RB_GREEN.Checked = true;
                else RB_GREEN.Checked = false;

                // load_dut_ctrl_file is called only when a file name is stored. It gets that name
                // when reload is ticked and an empty string otherwise, and any exception it throws
                // is ignored.
                if (PrjData.DutCtrlFname.Length > 0)
                {
                    if (CK_RELOAD_DUT_CTRL_AT_START.Checked)
                    {
                        try { load_dut_ctrl_file(PrjData.DutCtrlFname); } catch (System.Exception) { };
                    }
                    else
                    {
                        try { load_dut_ctrl_file(""); } catch (System.Exception) { };
                    }
                }
                // This relies on the port list built earlier in this method. Index 0 is chosen
                // first and then replaced by the first exact name match: with stored "COM3" and
                // items COM1, COM3, index 1 is selected; a stored "NONE" matches nothing and index
                // 0 stays.
                if (CK_OPEN_DUT_PORT_AT_START.Checked)
                {
                    i = 0;
                    if (CB_DUT_RS232_COMP.Items.Count > 0)
                        CB_DUT_RS232_COMP.SelectedIndex = 0;
                    for (i = 0; i < CB_DUT_RS232_COMP.Items.Count; i++)
                    {

                        if (CB_DUT_RS232_COMP.Items[i].ToString().Equals(strCOM))
                        {
                            CB_DUT_RS232_COMP.SelectedIndex = i;
                            break;
                        }
                    }
                    // The port is opened only when at least one port was listed, and an open
                    // failure is ignored.
                    if (CB_DUT_RS232_COMP.Items.Count > 0)
                    {
                        try
                        {
                            open_rs232(1, serialPort_dut, BT_CON_DUT_RS232, CB_DUT_RS232_COMP, CB_DUT_RS232_BAUD);
                        }
                        catch (System.Exception)
                        {
                        }
                    }


                }


                /// show GUI  ////
                if (strMenuTabCerti.Equals("CERTI_EU")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_EU;
                else if (strMenuTabCerti.Equals("CERTI_US")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_US;
                else if (strMenuTabCerti.Equals("CERTI_KR")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_KR;
                else if (strMenuTabCerti.Equals("CERTI_AS")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_AS;
                else if (strMenuTabCerti.Equals("CERTI_IN")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_IN;
                else if (strMenuTabCerti.Equals("CERTI_SKT")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_SKT;
                else if (strMenuTabCerti.Equals("CERTI_TT")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_TT;
                else if (strMenuTabCerti.Equals("CERTI_AL")) TAB_CERTI_SUB.SelectedTab = TAB_CERTI_AL;

                // A stored string that matches no branch leaves the sub-tab selection unchanged.
                // Sub-tabs are selected before the main tab.
                if (strMenuTabUtil.Equals("UTIL_SCR_CAPT")) TAB_UTIL_SUB.SelectedTab = TAB_UTIL_CAPT_SCR;
                else if (strMenuTabUtil.Equals("UTIL_REMOTE")) TAB_UTIL_SUB.SelectedTab = TAB_UTIL_REMOTE;
                else if (strMenuTabUtil.Equals("UTIL_DUT_CMD")) TAB_UTIL_SUB.SelectedTab = TAB_UTIL_DUT_CTRL;
                else if (strMenuTabUtil.Equals("UTIL_MFG")) TAB_UTIL_SUB.SelectedTab = TAB_UTIL_MFG;

                if (strMenuTabPerf.Equals("PERF_PER_TEST")) TAB_PERF_SUB.SelectedTab = TAB_PERF_PER;
                else if (strMenuTabPerf.Equals("PERF_LBT_TEST")) TAB_PERF_SUB.SelectedTab = TAB_PERF_LBT_TEST;
                else if (strMenuTabPerf.Equals("PERF_GW_AUTO")) TAB_PERF_SUB.SelectedTab = TAB_PERF_GW_AUTO_TEST;

                // The main tab is selected last, after all sub-tabs; an unknown value keeps the
                // current tab.
                if (strMenu.Equals("PERF")) TAB_MAIN_MENU.SelectedTab = TAB_PERF;
                else if (strMenu.Equals("CERTI")) TAB_MAIN_MENU.SelectedTab = TAB_LORA_CERTI;
                else if (strMenu.Equals("UTIL")) TAB_MAIN_MENU.SelectedTab = TAB_UTIL;
                else if (strMenu.Equals("LINK_LOG")) TAB_MAIN_MENU.SelectedTab = TAB_LINK_LOG;


                // These refresh calls run only after the tabs and theme radio buttons have been
                // set from the file.
                close_my_popup();
                setup_color_titlebar();
                set_main_button_color();
                set_util_sel_sub_color();
                set_perf_sel_sub_color();
                set_cert_sel_sub_color();
                show_current_work();
            }
            catch (System.Exception)
            {

            }
            remov_wait_win();
        }


        /// <summary>
        /// Collects the current control states into mode strings and numbers, then writes them and
        /// calls saveINI. Everything after the INI is created sits in one outer try, so an
        /// exception in any write silently skips every later write and the save itself.
        /// </summary>
        private void save_ini_util(string fname)
        {
            myini.INI util_ini = null;
            string strcmd;
            string strter;
            string strMenu, strMenuTabCerti, strMenuTabUtil, strMenuTabPerf;
            string ck_report_fmt, sd, my_fname, rftype;
            int i, cnt;
            string vspy;

            try {

                strMenu = null; strMenuTabCerti = null; strMenuTabUtil = null; strMenuTabPerf = null;


                try
                {
                    // If the INI object cannot be created, the user is told and nothing is
                    // written.
                    util_ini = new myini.INI(fname);
                }
                catch (System.Exception)
                {
                    MessageBox.Show("cannot save util_ini file");
                    return;
                }

                ck_report_fmt = "";
                vspy = "";
                rftype = "";
                sd = "";
                my_fname = "";
                strter = "";
                strcmd = "";
                strMenu = "";
                strMenuTabCerti = "";
                strMenuTabUtil = "";
                strMenuTabPerf = "";

                // These strings mirror the exact values open_ini_util compares against.
                if (CK_REMOTE_NEW_WIN.Checked) strcmd = "NEW";
                else strcmd = "NO";

                if (CB_WITHOUT_NAME.Checked) strter = "NONE";
                else strter = "ASK";

                if (CK_SHOW_SPY.Checked) vspy = "ENABLE";
                else vspy = "DISALBE";

                // When no branch matches, the empty string is written. open_ini_util matches
                // nothing for an empty value and keeps its current tab.
                if (TAB_MAIN_MENU.SelectedTab == TAB_PERF)  strMenu = "PERF";
                else if (TAB_MAIN_MENU.SelectedTab == TAB_LORA_CERTI) strMenu = "CERTI";
                else if (TAB_MAIN_MENU.SelectedTab == TAB_UTIL)  strMenu = "UTIL";
                else if(TAB_MAIN_MENU.SelectedTab == TAB_LINK_LOG) strMenu = "LINK_LOG";

                

                if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_EU) strMenuTabCerti = "CERTI_EU";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_US) strMenuTabCerti = "CERTI_US";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_KR) strMenuTabCerti = "CERTI_KR";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AS) strMenuTabCerti = "CERTI_AS";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_IN) strMenuTabCerti = "CERTI_IN";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_RF) strMenuTabCerti = "CERTI_RF";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_SKT) strMenuTabCerti = "CERTI_SKT";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_TT) strMenuTabCerti = "CERTI_TT";
                else if (TAB_CERTI_SUB.SelectedTab == TAB_CERTI_AL) strMenuTabCerti = "CERTI_AL";

                if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_CAPT_SCR) strMenuTabUtil = "UTIL_SCR_CAPT";
                else if (TAB_UTIL_SUB.SelectedTab == TAB_PERF_LBT_TEST) strMenuTabUtil = "UTIL_LBT_TEST";
                else if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_REMOTE) strMenuTabUtil = "UTIL_REMOTE";
                else if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_DUT_CTRL) strMenuTabUtil = "UTIL_DUT_CMD";
                else if (TAB_UTIL_SUB.SelectedTab == TAB_UTIL_MFG) strMenuTabUtil = "UTIL_MFG";

                if (TAB_PERF_SUB.SelectedTab == TAB_PERF_PER) strMenuTabPerf = "PERF_PER_TEST";
                else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_LBT_TEST) strMenuTabPerf = "PERF_LBT_TEST";
                else if (TAB_PERF_SUB.SelectedTab == TAB_PERF_GW_AUTO_TEST) strMenuTabPerf = "PERF_GW_AUTO";

                try
                {
                    // The recent-list entry is the project path plus ".prj"; for example, a path
                    // of "D:\\work\\demo" gives "D:\\work\\demo.prj".
                    my_fname = TB_PROJECT_PATH.Text + ".prj";
                    // With an empty menu, PRJ_0 is written only for a named project. If the menu's
                    // first entry already equals this project, LAST_PRJ is left untouched, so
                    // reopening the newest project keeps the order.
                    if (projectListToolStripMenuItem1.DropDownItems.Count == 0)
                    {
                        if (PrjData.PrjName.Equals("NONE") != true)
                        util_ini.writeINI("LAST_PRJ", "PRJ_0", my_fname);
                    }
                    else if (projectListToolStripMenuItem1.DropDownItems[0].ToString().Equals(my_fname) == false)
                    {
                        if (PrjData.PrjName.Equals("NONE") != true)
                        {
                            util_ini.writeINI("LAST_PRJ", "PRJ_0", my_fname);
                            if (projectListToolStripMenuItem1.DropDownItems.Count >= 1)
                            {
                                cnt = 0;
                                // The current project goes to PRJ_0, and up to the first six old
                                // entries follow it, with matches of the current path and empty
                                // texts skipped. For menu [a, b, c.prj] and current c.prj this
                                // writes PRJ_0=c.prj, PRJ_1=a and PRJ_2=b, so at most seven keys
                                // are used, matching the loader.
                                for (i = 0; i < projectListToolStripMenuItem1.DropDownItems.Count; i++)
                                {
                                    if (i < 6)
                                    {
                                        if (projectListToolStripMenuItem1.DropDownItems[i].ToString().Equals(my_fname) == false)
                                        {
                                            if (projectListToolStripMenuItem1.DropDownItems[i].ToString().Length > 0)
                                            {
                                                cnt++;
                                                // cnt counts only the entries that are written. Keys
                                                // above the last cnt reached are not touched here,
                                                // so any value already under them is left as it was.
                                                util_ini.writeINI("LAST_PRJ", ("PRJ_" + cnt.ToString()), projectListToolStripMenuItem1.DropDownItems[i].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                    MessageBox.Show("writing last project file error");
                }



                util_ini.writeINI("PRJ_INFO", "LAST_PRJ_PATH", TB_PROJECT_PATH.Text);
                util_ini.writeINI("PRJ_INFO", "LAST_PRJ_NAME", TB_PRJ_NAME.Text);
                util_ini.writeINI("PRJ_INFO", "LAST_DUT_NAME", TB_DUT_NAME.Text);

                util_ini.writeINI("UTIL_ENV", "IP_ADDR", TB_IPADR.Text);
                util_ini.writeINI("UTIL_ENV", "DUT_GW_ADDR", TB_DUT_GW_IP.Text); 

                // The current window size is saved so that open_ini_util can restore it through
                // FORM_W and FORM_H.
                util_ini.writeINI("UTIL_ENV", "FORM_W", this.Size.Width);
                util_ini.writeINI("UTIL_ENV", "FORM_H", this.Size.Height);

                util_ini.writeINI("UTIL_ENV", "REPORT_FORMAT", ck_report_fmt);
                util_ini.writeINI("UTIL_ENV", "REMOTE_WIN", strcmd);
                util_ini.writeINI("UTIL_ENV", "FILE_SAVE_ASK", strter);
                util_ini.writeINI("UTIL_ENV", "VIEW_SPY", vspy);
                util_ini.writeINI("UTIL_ENV", "CREATE_DOC", (double)1);    // always 1

                // Check boxes are written as 1.0 or 0.0; open_ini_util treats any nonzero value as
                // checked.
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_TMOD_ACT",     (double)(CK_TCASE_LORA_TMOD_ACT.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_PER_RX2",      (double)(CK_TCASE_LORA_PER_RX2.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_DOWNL_WIN_TIMING",(double)  (CK_TCASE_LORA_DOWNL_WIN_TIMING.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_FRAME_SEQ_NUM", (double)    (CK_TCASE_LORA_FRAME_SEQ_NUM.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_DEVICE_STAT_REQ",(double)  (CK_TCASE_LORA_DEVICE_STAT_REQ.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_NEW_CH_REQ",   (double)  (CK_TCASE_LORA_NEW_CH_REQ.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_CONF_PACKET",  (double)  (CK_TCASE_LORA_CONF_PACKET.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_RX_PARM_SET_REQ",     (double)  (CK_TCASE_LORA_RX_PARM_SET_REQ.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_RX_TIMING_SET_REQ",   (double)  (CK_TCASE_LORA_RX_TIMING_SET_REQ.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_LINK_ADR_REQ", (double)  (CK_TCASE_LORA_LINK_ADR_REQ.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_PER_RX1_WIN",  (double)  (CK_TCASE_LORA_PER_RX1_WIN.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_TCASE_LORA_PER_RX2_WIN",  (double)  (CK_TCASE_LORA_PER_RX2_WIN.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_PASTE_CAPTURED_IMG",      (double)  (CK_PASTE_CAPTURED_IMG.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "CK_SHOW_LINKMSG_WHILE_TEST", (double)  (CK_SHOW_LINKMSG_WHILE_TEST.Checked == true ? 1 : 0));
                util_ini.writeINI("UTIL_ENV", "RELOAD_DUT_CTRL_FILE",        (double) (CK_RELOAD_DUT_CTRL_AT_START.Checked==true ? 1:0));
                util_ini.writeINI("UTIL_ENV", "DUT_CTRL_FILE_NAME",          PrjData.DutCtrlFname);
                util_ini.writeINI("UTIL_ENV", "RELOAD_LAST_PRJ",             (double) (CK_LOAD_PROJECT.Checked==true ? 1:0));

                // The current global index is written here, while open_ini_util resets the same
                // global to 0 on load.
                util_ini.writeINI("UTIL_GW", "TEST_SCR",(double) Module1.gGwAutoSelIndx);

                // This needs SelectedIndex to be valid whenever the list has items. An exception
                // here lands in the outer catch and skips saveINI.
                if (CB_DUT_RS232_COMP.Items.Count > 0)
                {
                    util_ini.writeINI("RS232", "COM_PORT", CB_DUT_RS232_COMP.Items[CB_DUT_RS232_COMP.SelectedIndex].ToString());
                }
                else
                {
                    // "NONE" matches no real port name on load, so index 0 is selected there
                    // instead.
                    util_ini.writeINI("RS232", "COM_PORT", "NONE");
                }
                util_ini.writeINI("RS232", "AUTO_OPEN", (double)(CK_OPEN_DUT_PORT_AT_START.Checked==true? 1:0));   

                util_ini.writeINI("MENUS", "MAIN_MENU", strMenu);
                util_ini.writeINI("MENUS", "TAB_CERTI_SUB", strMenuTabCerti);
                util_ini.writeINI("MENUS", "TAB_UTIL_SUB", strMenuTabUtil);


                // Only the first checked theme is written. With none checked, THEME keeps whatever
                // the INI already had.
                if (RB_BLUE.Checked) util_ini.writeINI("MENUS", "THEME", "BLUE");
                else if (RB_GRAY.Checked) util_ini.writeINI("MENUS", "THEME", "GRAY");
                else if (RB_GREEN.Checked) util_ini.writeINI("MENUS", "THEME", "GREEN");


                try
                {
                    // A failed save is reported, but execution still goes on to set the file
                    // attribute.
                    util_ini.saveINI();
                }
                catch (System.Exception)
                {
                    MessageBox.Show("cannot save util_ini file");

                }

                // The settings file is marked hidden once it is written: marking a file that does
                // not exist yet would throw and skip the first save.
                System.IO.FileInfo fi2 = new System.IO.FileInfo(fname);
                // Assigning Attributes replaces the whole attribute set, so flags such as ReadOnly
                // or Archive are cleared and only Hidden remains.
                fi2.Attributes = FileAttributes.Hidden;


            }
            catch (System.Exception)
            {
            }

        }


        /*
        ***********************************************************************
        * 
        * main popup functions 
        * 
        ***********************************************************************
        */
        private void popup_wait_win()
        {
            // Shows the wait panel by moving it near the form's centre. For a 1366x768 form it
            // lands at (573, 322).
            Point loc;
            loc = new Point(this.Size.Width/2 - 110,this.Size.Height/2-62);
            this.PN_WAIT_WINDOW.Location = loc;
        }
        private void remov_wait_win( )
        {
            Point loc;

            // The panel is hidden by moving it to x = -510 at the same height, not by changing
            // Visible.
            loc = new Point(-510, this.Size.Height/2-62);
            this.PN_WAIT_WINDOW.Location = loc;
        }


        /*
        ***********************************************************************
        * 
        * reading the result from ini_file 
        * 
        ***********************************************************************
        */

        private unsafe void get_cert_test_result_from_ini(myini.INI dut_ini, _Certi_t Cert_idx, string TestedStr, int *TRESULT, sbyte **ITEM, int *TTIME, int num_test)
        {
            // Fills TRESULT and TTIME for test items 1 to num_test-1 from the DUT INI sections for
            // one certification, then stores the summed time as a number and as a string for that
            // certification. ITEM, TRESULT and TTIME must each hold at least num_test entries;
            // index 0 is never read or written.
            int i, t;

            i = 0;
            t = 0;

            string strtmp;
            string strcert;

            strtmp = "";
            strcert = "";

            try
            {
                // A Cert_idx matching none of the eight branches leaves strcert empty. The
                // sections read then have no suffix, and no per-certification total is stored
                // below.
                if(Cert_idx == _Certi_t.CERTI_EU) strcert = "EU";
                else if(Cert_idx == _Certi_t.CERTI_US) strcert = "US";
                else if(Cert_idx == _Certi_t.CERTI_AS) strcert = "AS";
                else if(Cert_idx == _Certi_t.CERTI_KR) strcert = "KR";
                else if(Cert_idx == _Certi_t.CERTI_SKT) strcert = "SKT";
                else if(Cert_idx == _Certi_t.CERTI_TT) strcert = "TT";
                else if(Cert_idx == _Certi_t.CERTI_IN) strcert = "IN";
                else if(Cert_idx == _Certi_t.CERTI_AL) strcert = "AL";

                // For an untested certification every result is cleared to 0, TTIME is left as it
                // is, and t stays 0, so that certification's total time is reset to 0 below.
                if (TestedStr.Equals("NO"))
                {

                    for (i = 1; i < num_test; i++)
                    {
                        TRESULT[i] = 0;
                    }
                }
                else
                {
                    for (i = 1; i < num_test; i++)
                    {
                            // ITEM[i] is read as a null-terminated sbyte string and used as the
                            // key. A missing key yields "NO", which maps to result 0.
                            strtmp = dut_ini.readINI(("TESTED_ITEM_INFO_" + strcert), new string(ITEM[i]), "NO");

                            // PASS is tested before FAIL, so a value containing both words counts
                            // as a pass (1). A FAIL value gives -1, and anything else gives 0.
                            if (strtmp.Contains("PASS")) TRESULT[i] = 1;
                            else if (strtmp.Contains("FAIL")) TRESULT[i] = -1;
                            else TRESULT[i] = 0;

                            // Only items with a pass or fail result have their time read and
                            // added. Untested items keep their previous TTIME value; for example,
                            // PASS with 30 and FAIL with 45 give t = 75.
                            if (TRESULT[i] != 0)
                            {
                                TTIME[i] = (int)dut_ini.readINI(("TESTED_TIME_INFO_" + strcert), (new string(ITEM[i]) + "_TIME"), 0);
                                t += TTIME[i];
                            }
                        }
                }

                // The total seconds go to the Module1 global for this certification, its string
                // form goes to PrjData, and the matching tree's title text is refreshed.
                if (Cert_idx == _Certi_t.CERTI_EU)
                {
                    Module1.gEuTestDoneTime = t;
                    PrjData.EuElapsedTime = Module1.change_sec2str(Module1.gEuTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_EU_TC);
                }
                else if (Cert_idx == _Certi_t.CERTI_US)
                {
                    Module1.gUsTestDoneTime = t;
                    PrjData.UsElapsedTime = Module1.change_sec2str(Module1.gUsTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_US_TC);
                }
                else if (Cert_idx == _Certi_t.CERTI_AS)
                {
                    Module1.gAsTestDoneTime = t;
                    PrjData.AsElapsedTime = Module1.change_sec2str(Module1.gAsTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_AS_TC);
                }
                else if (Cert_idx == _Certi_t.CERTI_KR)
                {
                    Module1.gKrTestDoneTime = t;
                    PrjData.KrElapsedTime = Module1.change_sec2str(Module1.gKrTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_KR_TC);
                }
                else if (Cert_idx == _Certi_t.CERTI_SKT)
                {
                    Module1.gSkTestDoneTime = t;
                    PrjData.SkElapsedTime = Module1.change_sec2str(Module1.gSkTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_SKT);
                }
                else if (Cert_idx == _Certi_t.CERTI_TT)
                {
                    Module1.gTtTestDoneTime = t;
                    PrjData.TtElapsedTime = Module1.change_sec2str(Module1.gTtTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_TT_TC);
                }
                else if (Cert_idx == _Certi_t.CERTI_IN)
                {
                    Module1.gInTestDoneTime = t;
                    PrjData.InElapsedTime = Module1.change_sec2str(Module1.gInTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_IN_TC);
                }
                else if (Cert_idx == _Certi_t.CERTI_AL)
                {
                    Module1.gAlTestDoneTime = t;
                    PrjData.AlElapsedTime = Module1.change_sec2str(Module1.gAlTestDoneTime);
                    cert_set_tested_title_text(TREE_CERTI_AL_TC);
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show("Fail to read tested result data-" + strcert);
            }

        }
        //
        // FUNCTION: enable_buttons
        //
        // PURPOSE: buttons enabled when project is loaded
        //
        private void enable_buttons()
        {
            // Config buttons are disabled when no project or DUT is set. For example, right after
            // loading defaults, PrjName "NONE" disables them all; with a real project name and a
            // non-empty DUT name other than "NONE" they are enabled.
            if (PrjData.PrjName.Equals(".\\") || PrjData.PrjName.Equals("NONE") || PrjData.DutName.Length == 0 || PrjData.DutName.Equals("NONE"))
            {
                gui_set_cert_config_btns_false();
                set_perf_config_btns_false();
                BT_LINK_ANA_CFG.Enabled = false;
                BT_UTIL_MFG_CFG.Enabled = false;
            }
            else
            {
                gui_set_cert_config_btns_true();
                set_perf_config_btns_true();
                BT_LINK_ANA_CFG.Enabled = true;
                BT_UTIL_MFG_CFG.Enabled = true;
            }
        }
    }
}
