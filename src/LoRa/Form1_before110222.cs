/*
 * Handles project, DUT and test-result bookkeeping for the main form, along with its colour scheme
 * and the views for gateway and LBT auto tests. Opening a project runs in a fixed order:
 * set_prj_ini_name derives the .prj path, open_ini_prj loads it, the project folder is created,
 * and set_dut_ini_name builds the DUT paths before the DUT combo box and menu items are updated.
 * Choosing a gateway or LBT test moves and shows the matching panels, then reads that test's
 * stored result file for the current DUT. Results are written to, and read from, paths built out
 * of PrjData, and Module1 flags such as gOpeningPrjFlag, gAtest_flag, gDisp_thread_flag,
 * gCurGwTestSel and gResizeGwPN are shared across these methods. A group of init methods resets
 * per-test memory by calling a line initialiser for every pair of kur 0..2 and ch 0..5.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    unsafe public partial class Form1 : Form
    {
        //////////////////////////////////////////////////////////////////////
        // EMI CERT TEST FUNCTION 
        //////////////////////////////////////////////////////////////////////
        private void save_cert_test_result(
                                myini.INI  dut_ini, 
                                String Cert,
                                int *TRESULT, 
                                sbyte **ITEM, 
                                int *TTIME, 
                                int num_test)
        {
            // Writes one INI key per test item. The key is the item name read from an sbyte* C
            // string, which new string(sbyte*) reads up to its null terminator, and the value is
            // the text Module1.get_result_text_ato_value gives for the result code.
            int index;


            index = 0;
            try
            {
                // TRESULT, ITEM and TTIME must each hold at least num_test entries, because they
                // are indexed without any bounds check. A num_test of zero or less writes nothing.
                // For example, Cert "EU" with one item "TXP" and a nonzero result writes "TXP"
                // under TESTED_ITEM_INFO_EU and "TXP_TIME" under TESTED_TIME_INFO_EU.
                for (index = 0; index < num_test; index++)
                {
                    dut_ini.writeINI("TESTED_ITEM_INFO_" + Cert, new string(ITEM[index]), Module1.get_result_text_ato_value(TRESULT[index]));
                    // A result of zero still gets its item entry, but it gets no time entry.
                    if (TRESULT[index] != 0)
                    {
                        dut_ini.writeINI("TESTED_TIME_INFO_" + Cert, new string(ITEM[index])+"_TIME", TTIME[index]);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop at the item that failed. Keys written before that
                // point stay in the file, and the only signal is a message box naming Cert.
                MessageBox.Show("fail to save " + Cert + " data");
            }

        }
        private void set_prj_ini_name()
        {

            // The "NONE" test is made on PrjName, but the .prj path is built from PrjPath. For
            // example, PrjPath "C:\p\A" gives "C:\p\A.prj", and MotherPath is then taken from that
            // full file path.
            if (PrjData.PrjName.Equals("NONE"))
            {
                PrjData.PrjIniName = "NONE";
                PrjData.MotherPath = "";
            }
            else
            {
                PrjData.PrjIniName = PrjData.PrjPath + ".prj";
                PrjData.MotherPath = Module1.mother_path(PrjData.PrjIniName);
            }
        }
        private void set_dut_ini_name()
        {
            // With DutName "NONE", only DutIniName is reset. DutPath, DutParmIniName and
            // mfgParmIniName keep whatever values they had before.
            if (PrjData.DutName.Equals("NONE"))
            {
                PrjData.DutIniName = "NONE";
            }
            else
            {
                // For PrjPath "P" and DutName "D", the DUT folder is "P\D" and the DUT ini is
                // "P\D.ini", which sits next to the folder. The parameter ini is "P\D\D.ini" and
                // the mfg ini is "P\D\mfgParam.ini", both inside the folder.
                PrjData.DutPath = PrjData.PrjPath + "\\"
                    + PrjData.DutName;
                TB_DUT_PATH.Text = PrjData.DutPath;

                PrjData.DutIniName = PrjData.PrjPath + "\\"
                                + PrjData.DutName + ".ini";
                PrjData.DutParmIniName = PrjData.PrjPath + "\\"
                                              + PrjData.DutName
                                              + "\\" + PrjData.DutName + ".ini";
                            PrjData.mfgParmIniName = PrjData.PrjPath 
                                                    + "\\" 
                                                    + PrjData.DutName 
                                                    + "\\" 
                                                    + "mfgParam.ini";
            }
        }
        // Project에 따른 동작을 담고 있다.
        private void open_project_infos()
        {
            // neo_flag ends up as 1 only when the project folder could be created or already
            // exists. Only in that case are the DUT paths and the combo selection updated.
            int index;
            int neo_flag = 0;


            // The flag stays at 1 while the project loads. It is cleared on the early return
            // below, after a DUT is selected, and again at the end.
            Module1.gOpeningPrjFlag = 1;
            set_prj_ini_name();

            // A missing or "NONE" project ini stops the method here, so open_ini_prj is not called
            // and no buttons or menus are updated.
            if (PrjData.PrjIniName.Length == 0 || PrjData.PrjIniName.Equals("NONE"))
            {
                Module1.gOpeningPrjFlag = 0;
                return;
            }
            else
            {
                // The checks after this call read PrjData.PrjName and PrjPath as they stand once
                // the .prj file has been loaded.
                open_ini_prj(PrjData.PrjIniName);


                // A folder is created only for a real project name whose path is neither empty nor
                // ".\\". Directory.CreateDirectory does not throw when the folder already exists,
                // so reopening an existing project also sets neo_flag.
                if (!PrjData.PrjName.Equals("NONE") 
                    && PrjData.PrjPath.Length > 0
                    && !PrjData.PrjPath.Equals(".\\"))
                {
                 
                    try
                    {
                        System.IO.Directory.CreateDirectory(PrjData.PrjPath);
                        neo_flag = 1;

                    }
                    catch (Exception ex)
                    {

                        // If folder creation fails, the DUT steps are skipped, but BT_NEW_DUT and
                        // both delete menu items are still updated below.
                        neo_flag = 0;
                    }
                }


                if (neo_flag == 1)
                {
                    set_dut_ini_name();

                    // idx starts at 0, so when DutName is not in the list the first item gets
                    // selected. For example, with items ["A","B"] and DutName "B", idx becomes 1.
                    int idx = 0 ;
                    if ( CB_DUT_LIST.Items.Count > 0 )
                    { 
                      for (index = 0; index < CB_DUT_LIST.Items.Count; index++)
                      {
                          if (CB_DUT_LIST.Items[index].ToString().Equals(PrjData.DutName))
                          {
                              idx = index;
                              break;
                          }
                      }
                      // Setting SelectedIndex raises the combo's SelectedIndexChanged event while
                      // gOpeningPrjFlag is still 1. The flag is cleared only after that.
                      CB_DUT_LIST.SelectedIndex = idx;
                      Module1.gOpeningPrjFlag = 0;
                    
                    }else
                       CB_DUT_LIST.Text ="NONE";


                    Module1.Sleep(300);
                }
                // A new DUT can be created only once a project other than "NONE" is loaded.
                BT_NEW_DUT.Enabled = PrjData.PrjName.Equals("NONE") ? false : true;

                set_en_dis_del_cur_dut();
                set_en_dis_del_cur_prj();

                Module1.gOpeningPrjFlag = 0;

               
            }
        }
        private void set_en_dis_del_cur_dut()
        {
            // An empty or "NONE" DutName disables the delete-DUT menu item.
            if (PrjData.DutName.Length != 0 && !PrjData.DutName.Equals("NONE"))
            {
                
                delCurrentDUTToolStripMenuItem1.Enabled = true;
            }
            else
            {
                delCurrentDUTToolStripMenuItem1.Enabled = false;
            }
        }
        private void set_en_dis_del_cur_prj()
        {
            // This uses the same DutName condition as set_en_dis_del_cur_dut, so the
            // delete-project and delete-DUT items are always enabled or disabled together.
            if (PrjData.DutName.Length != 0 && !PrjData.DutName.Equals("NONE"))
            {
                delCurrentProjectToolStripMenuItem1.Enabled = true;
            }
            else
            {
                delCurrentProjectToolStripMenuItem1.Enabled = false;
            }
        }
        private void setup_color_titlebar()
        {
            // These defaults stay in effect when none of the three radio buttons is checked. They
            // are not the same as the blue branch: PN_BG is MidnightBlue here but Navy there, and
            // PN_CONFIG_BG is ForestGreen here but LightSteelBlue there.
            Color MENU_BAR = Color.White;
            Color LABEL_BG = Color.MidnightBlue;
            Color PN_BG = Color.MidnightBlue;
            Color PN_TOP_BG = Color.CornflowerBlue;
            Color PN_CONFIG_BG = Color.ForestGreen;
            Color PN_LIGHT_BLUE = Color.SkyBlue;
            Color PN_EXT_BG = Color.AliceBlue;
            Color PN_DELIM = Color.AliceBlue;
            Color PN_BG_CH_LIST = Color.AliceBlue;
            
        // The branches are tested in the order gray, blue, green, and only the first checked
        // button takes effect. For example, with RB_GREEN checked, every title panel below gets
        // PN_TOP_BG = DarkSeaGreen.
        if ( RB_GRAY.Checked == true )
           {
               MENU_BAR = Color.White;
               LABEL_BG = Color.Black ;
               PN_BG = Color.Black ;
               PN_TOP_BG = Color.Gray;
               PN_CONFIG_BG = Color.LightGray ;
               PN_LIGHT_BLUE = Color.LightGray;
               PN_EXT_BG = Color.WhiteSmoke;
               PN_DELIM = Color.GhostWhite;
               PN_BG_CH_LIST = Color.FloralWhite;
           }
           else if ( RB_BLUE.Checked == true )
           {
               MENU_BAR = Color.White;
               LABEL_BG = Color.MidnightBlue;
               PN_BG = Color.Navy ;
               PN_TOP_BG = Color.CornflowerBlue ;
               PN_CONFIG_BG = Color.LightSteelBlue ;
               PN_LIGHT_BLUE = Color.LightSteelBlue;
               PN_EXT_BG = Color.AliceBlue ;
               PN_DELIM = Color.AliceBlue;
               PN_BG_CH_LIST = Color.Azure;
           }
           else if (RB_GREEN.Checked == true)
           {
               MENU_BAR = Color.White;
               LABEL_BG = Color.DarkSlateGray;
               PN_BG = Color.DarkSlateGray;
               PN_TOP_BG = Color.DarkSeaGreen;
               PN_CONFIG_BG =  Color.ForestGreen;
               PN_LIGHT_BLUE = Color.Honeydew;
               PN_EXT_BG =  Color.MintCream;
               PN_DELIM = Color.Honeydew;
               PN_BG_CH_LIST = Color.MintCream;
           }
           /// Connectd setup 
           panel38.BackColor = PN_DELIM;
           // The delimiter colour goes to the channel-list area, and the OTAA and ABP panels share
           // the channel-list background with the uplink and downlink channel boxes.
           panel40.BackColor = PN_DELIM; 
           PN_RF_CH_LIST.BackColor = PN_DELIM; 
           PN_OTAA.BackColor = PN_BG_CH_LIST;
           PN_ABP.BackColor = PN_BG_CH_LIST;

           // TITLE BAR 
           menuStrip1.BackColor       = LABEL_BG;
           RTB_UL_CH_LISTUP.BackColor = PN_BG_CH_LIST;
           RTB_DL_CH_LISTUP.BackColor = PN_BG_CH_LIST;
           // LABEL_BG is the dark strip colour used by the menu bar, the bottom status panel, the
           // connect-setup panel and the status text boxes.
           PN_STATUS_BOTTOM.BackColor = LABEL_BG;
           PN_CONNECT_SETUP.BackColor = LABEL_BG;
           TB_CURRENT_WORK.BackColor  = LABEL_BG;
           TB_STATUS.BackColor        = LABEL_BG;

           GB_PRJ_PATH.BackColor = PN_BG;
           CB_DUT_LIST.BackColor = PN_BG;
           GB_REPORT_PATH.BackColor = PN_BG;;
           BT_NEW_DUT.BackColor     = PN_BG;
           TB_PRJ_NAME.BackColor    = PN_BG;
           TB_REPORT_FNAME.BackColor = PN_BG;
           TB_PROJECT_PATH.BackColor = PN_BG;
           ////////
           LB_SEND_MAC_CMD_TITLE.ForeColor = PN_BG;
           TB_DUT_PATH.BackColor     = PN_BG;

           PN_CERTI_EU_TITLE.BackColor            = PN_TOP_BG;
           PN_UTIL_DUT_CTRL_TITLE.BackColor       = PN_TOP_BG;
           PN_CERTI_AS_TITLE.BackColor            = PN_TOP_BG;
           PN_UTIL_MFG_TITLE.BackColor            = PN_TOP_BG;
           PN_CERTI_US_TITLE.BackColor            = PN_TOP_BG;
           PN_UTIL_LBT_TITLE.BackColor            = PN_TOP_BG;
           PN_CERTI_KR_TITLE.BackColor            = PN_TOP_BG;
           PN_UTIL_GW_NST_TITLE.BackColor         = PN_TOP_BG;
           PN_CERTI_SKT_TITLE.BackColor           = PN_TOP_BG;
           PN_LINK_ANAL_TITLE.BackColor           = PN_TOP_BG;
           PN_CERTI_TT_TITLE.BackColor            = PN_TOP_BG;
           PN_PERF_TITLE.BackColor                = PN_TOP_BG;
           PN_CERTI_IN_TITLE.BackColor            = PN_TOP_BG;
           PN_LINK_MAC_TITLE.BackColor            = PN_TOP_BG;
           PN_CERTI_AL_TITLE.BackColor            = PN_TOP_BG;
           PN_MAC_SCRIPT_EDIT.BackColor           = PN_TOP_BG;
           PN_CERTI_RF_TITLE.BackColor            = PN_TOP_BG;
           PN_SCRIPT_EDITOR_HEADER.BackColor      = PN_TOP_BG;
           PN_MFG_WINDOW_TITLE.BackColor          = PN_TOP_BG;
           PN_UTIL_SCR_TITLE_BAR.BackColor        = PN_TOP_BG;  
           PN_UTIL_RWC_CTRL_TITLE_BAR.BackColor   = PN_TOP_BG;
           PN_CERT_SIDE_TITLE.BackColor           = PN_TOP_BG;
           PN_PERF_SIDE_TITLE.BackColor           = PN_TOP_BG;
           PN_UTIL_SIDE_TITLE.BackColor           = PN_TOP_BG;

           PN_TIMER_TITLE_BAR.BackColor = PN_LIGHT_BLUE;
           panel13.BackColor            = PN_LIGHT_BLUE;
           panel30.BackColor            = PN_LIGHT_BLUE;
           PN_PACKET_DATA_LOG_TITLE.BackColor = PN_LIGHT_BLUE;

           PN_CONFIG_TITLE.BackColor       = PN_CONFIG_BG;
           // MENU_BAR is White in every branch. In this block it acts as the text colour on the
           // config title bars, while the bars themselves take PN_CONFIG_BG.
           LB_CONFIG_TITLE.ForeColor       = MENU_BAR;
           PN_DUT_PORT_CFG_TITLE.BackColor = PN_CONFIG_BG;
           label30.ForeColor               = MENU_BAR;
           panel2.BackColor                = PN_CONFIG_BG;
           LB_DUT_PORT_CFG_TITLE.ForeColor = MENU_BAR;
           PN_RWC5020_CON.BackColor        = PN_CONFIG_BG;
           LB_RWC5020_CON_TITLE.ForeColor  = MENU_BAR;
           panel34.BackColor               = PN_CONFIG_BG;
           label73.ForeColor               = MENU_BAR;
           panel44.BackColor               = PN_CONFIG_BG;
           label60.ForeColor               = MENU_BAR;
           panel12.BackColor               = PN_CONFIG_BG;
           label29.ForeColor               = MENU_BAR;
           PN_REMOTE_CTRL_BAR.BackColor    = PN_CONFIG_BG;
           LB_REMOTE_CTRL_TITLE.ForeColor  = MENU_BAR;
           panel71.BackColor               = PN_CONFIG_BG;
           PN_GW_IP_CFG_TITLE.BackColor    = PN_CONFIG_BG;
           PN_CHAMBER_PORT_CFG_TITLE.BackColor = PN_CONFIG_BG;

           // PN_EXT_BG fills the button panels for each certification region and several secondary
           // panels.
           PN_EU_CERTI_BUTTONS.BackColor    = PN_EXT_BG;  
           PN_IN_CERTI_BUTTONS.BackColor    = PN_EXT_BG; 
           PN_US_CERTI_BUTTONS.BackColor    = PN_EXT_BG;
           PN_AS_CERTI_BUTTONS.BackColor    = PN_EXT_BG;
           PN_KR_CERTI_BUTTONS.BackColor    = PN_EXT_BG; 
           PN_AL_CERTI_BUTTONS.BackColor    = PN_EXT_BG;
           PN_SKT_CERTI_BUTTONS.BackColor   = PN_EXT_BG;
           PN_TT_CERTI_BUTTONS.BackColor    = PN_EXT_BG;
           panel59.BackColor                = PN_EXT_BG; 
           panel56.BackColor                = PN_EXT_BG; 
           panel18.BackColor                = PN_EXT_BG; 
           panel45.BackColor                = PN_EXT_BG;  
           panel10.BackColor                = PN_EXT_BG;
           panel46.BackColor = PN_EXT_BG;
           PN_RF_CERT_TEST_ITEM_TITLE.BackColor = PN_EXT_BG;
           panel76.BackColor = PN_EXT_BG;
           PN_PROT_UPDATE_FCNT.BackColor = PN_EXT_BG;
           panel39.BackColor = PN_EXT_BG;


           // MENU_BAR also serves as the background of the content panels, so they stay white
           // whichever scheme is chosen.
           PN_CREATING_DUT.BackColor    = MENU_BAR;  
           PN_CREATING_DUT.BackColor    = MENU_BAR;  
           PN_RWC5020A_CONTROL.BackColor = MENU_BAR;
           PN_DUT_PORT_CFG.BackColor = MENU_BAR;
           PN_REPORT_LIST_BOX.BackColor = MENU_BAR;
           PN_CONFIG.BackColor = MENU_BAR;
           PN_CHAMBER_PORT_CFG.BackColor = MENU_BAR;
           panel47.BackColor = MENU_BAR;
           panel3.BackColor  = MENU_BAR; 

        }
        private void renew_gw_auto_test_graph_and_text()
        {
            // Work is done only when no document is being created and a panel refresh has been
            // requested through gResizeGwPN. The request is cleared at the end either way, so each
            // request is used up by one call.
            if (Module1.gCreatingDocFlag == 0 
            && Module1.gResizeGwPN != 0 )
            {
                // The text summary is rebuilt only in the TX-power view (selection 0) and only
                // while no auto test is running. It is built from the stored result with
                // gGwTxpowTestedPkt and a count argument of 16.
                if (Module1.gCurGwTestSel == 0
                     && Module1.gAtest_flag == 0 )
                {
                    lora_perf_read_gw_test_result(0);
                    update_gw_sens_checked();
                    RTB_GW_AUTO_INFO.Text = gw_auto_result_info(
                                            Module1.gGwTxpowTestedPkt,
                                            16 );
                }

                // Only visible graph panels are invalidated, which makes WinForms raise their
                // Paint events. Hidden panels are left alone until they are shown.
                if (PN_CW_INF_RESULT.Visible == true)
                {
                    PN_CW_INF_RESULT.Invalidate();
                }
                if (PN_RSSI_CH_MEAN_VS_POW.Visible == true)
                {
                    PN_RSSI_CH_MEAN_VS_POW.Invalidate();
                }
                if (PN_RSSI_CH_ERR_VS_POW.Visible == true)
                {
                    PN_RSSI_CH_ERR_VS_POW.Invalidate();
                }
                if (PN_SNR_VS_POW.Visible == true)
                {
                    PN_SNR_VS_POW.Invalidate();
                }
                if (PN_PER_VS_POW.Visible == true)
                {
                    PN_PER_VS_POW.Invalidate();
                }
                if (PN_SENS_VS_POW.Visible == true)
                {
                    PN_SENS_VS_POW.Invalidate();
                }
                if (PN_PER_VS_FOFFSET.Visible == true)
                {
                    PN_PER_VS_FOFFSET.Invalidate();
                }
            }
            // The request is reset even when the condition above failed, so a request made during
            // document creation is dropped.
            Module1.gResizeGwPN = 0;
        }
        private void init_perf_gw_auto_gui_status()
        {
            // The selection is reset to the TX-power table, but only the label colours are changed
            // here, not panel positions or visibility. The renew call will redraw only if
            // gResizeGwPN is already set.
            Module1.gCurGwTestSel = 0;

            LB_GW_AUTO_TX_TABLE.BackColor = Color.LightSteelBlue;
            LB_GW_AUTO_RSSI.BackColor     = Color.AliceBlue;
            LB_GW_AUTO_SENS.BackColor     = Color.AliceBlue;
            LB_GW_AUTO_FOFS.BackColor     = Color.AliceBlue;
            LB_GW_AUTO_CW_INF.BackColor   = Color.AliceBlue;

            LB_GW_AUTO_TX_TABLE.ForeColor = Color.Black ;
            LB_GW_AUTO_RSSI.ForeColor     = Color.Black;
            LB_GW_AUTO_SENS.ForeColor     = Color.Black;
            LB_GW_AUTO_FOFS.ForeColor     = Color.Black ;
            LB_GW_AUTO_CW_INF.ForeColor   = Color.Black ;

            RTB_GW_CW_INF_TEST_LOG.Clear();
            renew_gw_auto_test_graph_and_text();
        }
        private void lora_perf_read_gw_test_result(int idx)
        {
            string path_buf = null;
            myini.INI dut_ini = null;

            // Nothing is cleared or read unless both a project and a DUT are loaded.
            if (PrjData.PrjName.Equals(".\\")
                || PrjData.PrjName.Equals("NONE")
                || PrjData.DutName.Equals("NONE")
                ) return;

            // The log box and time label are cleared before the auto-test check. So during a
            // running test they are still emptied, but no file is read.
            if (RTB_GW_CW_INF_TEST_LOG.Visible)
                RTB_GW_CW_INF_TEST_LOG.Clear();
            LB_GW_TEST_TIME.Text = "";

            if (Module1.gAtest_flag == 0 )
           {
            path_buf = "";
            try
            {


                // Each case reads DutPath\DutName_GW_<TEST>_RESULT.ini. For example, with DutPath
                // "P\D", DutName "D" and idx 3, the file is "P\D\D_GW_FOFS_RESULT.ini". Case 1
                // reads both the RSSI and the PER file, and an idx outside 0..5 reads nothing.
                switch (idx)
                {
                    case 0:

                      path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_TXPOW_RESULT.ini";
                      dut_ini = new myini.INI(path_buf);
                        read_gw_txpow_result_tofile(path_buf);

                        break;

                    case 1:

                        // For the combined RSSI view, the RSSI file is read first and the PER file
                        // second.
                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_RSSI_RESULT.ini";
                        dut_ini = new myini.INI(path_buf);
                        read_gw_rssi_result_tofile(path_buf);

                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_PER_RESULT.ini";
                        dut_ini = new myini.INI(path_buf);
                        // The wait window is shown only around the PER file read. If that read
                        // throws, the window is still removed before the handler below runs.
                        popup_wait_win();
                        try
                        {
                            read_gw_per_result_tofile(path_buf);
                        }
                        finally
                        {
                            remov_wait_win();
                        }
                        break;

                    case 2:

                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_SENS_RESULT.ini";
                        dut_ini = new myini.INI(path_buf);
                        read_gw_sens_result_tofile(path_buf);

                        break;

                    case 3:

                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_FOFS_RESULT.ini";
                        dut_ini = new myini.INI(path_buf);
                        read_gw_fofs_result_tofile(path_buf);

                        break;

                    case 4:

                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_CW_INF_RESULT.ini";
                        dut_ini = new myini.INI(path_buf);
                        read_gw_cw_inf_result_tofile(path_buf);

                        break;
                    case 5:

                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_GW_IMD_RESULT.ini";
                        dut_ini = new myini.INI(path_buf);
                        read_gw_imd_result_tofile(path_buf);
                        
                        break;

                }
              }
                      catch (Exception ex)
               {
                 
               }
                
            }
        }
        ////////////////////////////////////
        // 191130 : Edit at ED first schedule DONE;
        // add LBT interface function 
        ////////////////   //////////////////////////////////
        private void read_perf_lbt_test_result(int idx)       
        {
            string path_buf = null;

            // Nothing is done without a loaded project and DUT.
            if (PrjData.PrjName.Equals(".\\")
             || PrjData.PrjName.Equals("NONE")
             || PrjData.DutName.Equals("NONE")
             ) return;
            // gDisp_thread_flag works as a busy guard. It is set on entry and cleared at the end,
            // so a call made while another is still in progress, or while an auto test runs,
            // returns without doing anything.
            if (Module1.gAtest_flag == 0 && Module1.gDisp_thread_flag == 0 )
            {

            Module1.gDisp_thread_flag = 1;
            path_buf = "";
            try
            {
                

                switch (idx)
                {
                    // Only idx 0 (channel mode) and idx 1 (burst mode) have result files. Any
                    // other idx leaves path_buf empty, and it is passed on to the copy call as it
                    // is.
                    case 0:

                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_EDT_LBT_CHANN_MODE_TEST_RESULT.rtf";

                        break;

                    case 1:

                        path_buf = PrjData.DutPath + "\\" + PrjData.DutName + "_EDT_LBT_BURST_MODE_TEST_RESULT.rtf";

                        break;
                }
            }
            catch (Exception ex)
            {

            }
                    // The box is cleared before the mode check, so it stays empty unless the
                    // RWC5020 mode text contains "END DEVICE".
                    richTextBox1.Clear();
                    try
                    {
                        // If no mode is selected, SelectedItem is null and ToString throws. The
                        // catch below swallows that, leaving the box empty.
                        if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END DEVICE"))
                        {
                            write_header_text_at_showbox("LBT TEST RESULT\n");
                            read_file_copy_rtb(path_buf,
                                                 richTextBox1);
                            // The caret is moved to the start so the view opens at the top of the
                            // loaded result.
                            richTextBox1.SelectionStart = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

            Module1.Sleep(100);

            // Clipboard.Clear can throw when the clipboard is unavailable, and that failure is
            // ignored.
            try { Clipboard.Clear(); }
            catch (Exception ex) { }

            Module1.gDisp_thread_flag = 0;

          }
        }

        private void set_perf_lbt_auto_params(int idx)
        {

            // The selection is stored before the highlight changes. Indices other than 0 or 1 give
            // both titles the AliceBlue background and read nothing.
            Module1.gCurLbtTestSel = idx;

            if (idx == 0)
            {
                LB_LBT_CH_MODE_TITLE.BackColor = Color.LightSteelBlue;
            }
            else
            {
                LB_LBT_CH_MODE_TITLE.BackColor = Color.AliceBlue;

            }
            if (idx == 1)
            {
                LB_LBT_BURST_MODE_TITLE.BackColor = Color.LightSteelBlue;
            }
            else
            {
                LB_LBT_BURST_MODE_TITLE.BackColor = Color.AliceBlue;

            }
            richTextBox1.Clear();

            if (idx == 0)
            {
                // A result is read only when the selected title's ForeColor is something other
                // than Black. That colour is set outside this method.
                if (LB_LBT_CH_MODE_TITLE.ForeColor != Color.Black)
                {
                    read_perf_lbt_test_result(idx);
                }

            }


            if (idx == 1)
            {

                if (LB_LBT_BURST_MODE_TITLE.ForeColor != Color.Black)
                {
                    read_perf_lbt_test_result(idx);
                }
            }
 
        }

        private void set_perf_gw_auto_params(int idx)
        {
            // The two RSSI signal panels are hidden for every selection. The TX interval panel is
            // hidden only for the TX-power view (0), and the test-condition picture only for the
            // CW interference view (4).
            PN_RSSI_SIG_MEAN_VS_POW.Visible = false;
            PN_RSSI_SIG_ERR_VS_POW.Visible = false;
            if ( idx == 0 ) PN_GW_ATUO_TX_INTV.Visible = false;
            else PN_GW_ATUO_TX_INTV.Visible = true;

            if ( idx == 4 ) PN_GW_TEST_COND_PIC.Visible = false ;
            else PN_GW_TEST_COND_PIC.Visible = true;

            // Both globals get the same index. gCurGwTestSel is what
            // renew_gw_auto_test_graph_and_text checks when deciding whether to rebuild text.
            Module1.gCurGwTestSel = idx;
            Module1.gGwAutoSelIndx = idx;

             

            // The selected group box goes to x=4 and every other one is shifted 764 pixels right
            // to x=768. For example, idx 2 puts GR_GW_SENS_TEST at (4,0) and the TX, RSSI and
            // frequency boxes at (768,0).
            if (idx == 0) GR_GW_TX_POW_TEST.Location = new Point(4, 0);
            else GR_GW_TX_POW_TEST.Location = new Point(4 + 764, 0);

            if (idx == 1) GR_GW_RSSI_TEST.Location = new Point(4, 0);
            else GR_GW_RSSI_TEST.Location = new Point(4 + 764, 0);

            if (idx == 2) GR_GW_SENS_TEST.Location = new Point(4, 0);
            else GR_GW_SENS_TEST.Location = new Point(4 + 764, 0);

            if (idx == 3) GR_GW_FREQ_TOL_TEST.Location = new Point(4, 0);
            else GR_GW_FREQ_TOL_TEST.Location = new Point(4 + 764, 0);

            // The CW interference panel and the normal-test panel swap places at y=250. With idx 4
            // the CW panel sits at x=0; with any other idx the normal panel does.
            if (idx == 4) PN_GW_CW_INF_TEST.Location = new Point(0, 250);
            else PN_GW_CW_INF_TEST.Location = new Point(4 + 764, 250);

            if (idx == 4) PN_GW_NORM_TEST.Location = new Point(4 + 764, 250);
            else PN_GW_NORM_TEST.Location = new Point(0, 250);


            // Exactly one label among indices 0..5 is highlighted in LightSteelBlue, and the rest
            // are reset to AliceBlue.
            if (idx == 0) LB_GW_AUTO_TX_TABLE.BackColor = Color.LightSteelBlue;
            else LB_GW_AUTO_TX_TABLE.BackColor = Color.AliceBlue;
            if (idx == 1) LB_GW_AUTO_RSSI.BackColor = Color.LightSteelBlue;
            else LB_GW_AUTO_RSSI.BackColor = Color.AliceBlue;
            if (idx == 2) LB_GW_AUTO_SENS.BackColor = Color.LightSteelBlue;
            else LB_GW_AUTO_SENS.BackColor = Color.AliceBlue;
            if (idx == 3) LB_GW_AUTO_FOFS.BackColor = Color.LightSteelBlue;
            else LB_GW_AUTO_FOFS.BackColor = Color.AliceBlue;
            if (idx == 4) LB_GW_AUTO_CW_INF.BackColor = Color.LightSteelBlue;
            else LB_GW_AUTO_CW_INF.BackColor = Color.AliceBlue;
            if (idx == 5) LB_GW_AUTO_IMD.BackColor = Color.LightSteelBlue;
            else LB_GW_AUTO_IMD.BackColor = Color.AliceBlue;
             
            if (idx == 0) RTB_TX_POW_TBL.Visible = true;
            else RTB_TX_POW_TBL.Visible = false;

            // The RSSI view (1) shows four graphs together: RSSI mean, RSSI error, PER and SNR
            // versus power.
            if (idx == 1) PN_RSSI_CH_MEAN_VS_POW.Visible               = true;
            else PN_RSSI_CH_MEAN_VS_POW.Visible                        = false;
            if (idx == 1) PN_RSSI_CH_ERR_VS_POW.Visible                = true;
            else PN_RSSI_CH_ERR_VS_POW.Visible                         = false;
            if (idx == 1) PN_PER_VS_POW.Visible                        = true;
            else PN_PER_VS_POW.Visible                                 = false;
            if (idx == 1) PN_SNR_VS_POW.Visible                        = true;
            else PN_SNR_VS_POW.Visible                                 = false;
            // The skip button for the sensitivity test is shown only in the sensitivity view.
            if (idx == 2) BT_SKIP_GW_AUTO_SENS.Visible                 = true;
            else BT_SKIP_GW_AUTO_SENS.Visible                          = false;
            
            if (idx == 2) PN_SENS_VS_POW.Visible  = true;
            else PN_SENS_VS_POW.Visible = false;
            
            if (idx == 3) PN_PER_VS_FOFFSET.Visible = true;
            else PN_PER_VS_FOFFSET.Visible = false;
            
            if (idx == 4) PN_CW_INF_RESULT.Visible = true ;
            else PN_CW_INF_RESULT.Visible = false ;   
            
            if (idx == 4) PN_CW_INF_COND_PIC.Visible = true;
            else PN_CW_INF_COND_PIC.Visible = false;

            if (idx == 5) PN_GW_IMD_RESULT.Visible = true; 
            else PN_GW_IMD_RESULT.Visible = false ;


            // The result group title repeats the text of the selected test's label.
            if (idx == 0)
            {
                GR_GW_AUTO_INFO.Text = "RESULT INFO : " + LB_GW_AUTO_TX_TABLE.Text;
            }
            if (idx == 1)
            {
                GR_GW_AUTO_INFO.Text = "RESULT INFO : " + LB_GW_AUTO_RSSI.Text;
            }
            if (idx == 2)
            {
                GR_GW_AUTO_INFO.Text = "RESULT INFO : " + LB_GW_AUTO_SENS.Text;
            }
            if (idx == 3)
            {
                GR_GW_AUTO_INFO.Text = "RESULT INFO : " + LB_GW_AUTO_FOFS.Text;
            }
            if (idx == 4)
            {
                GR_GW_AUTO_INFO.Text = "RESULT INFO : " + LB_GW_AUTO_CW_INF.Text;
            }
            if (idx == 5)
            {
                GR_GW_AUTO_INFO.Text = "RESULT INFO : " + LB_GW_AUTO_IMD.Text;
            }


            // Stored results are read for every index. Graphs are renewed only for indices other
            // than 0, and even then only when a refresh request is pending.
            lora_perf_read_gw_test_result(idx);
            if (idx != 0)
            {
                renew_gw_auto_test_graph_and_text();
            }



        }
        private void init_gw_auto_rssi_testing_mem()
        {
            int ch, kur;

            // These are sentinels. The minimum starts high at 10000.0 and the maximum low at
            // -10000.0, so any reading between those bounds is below the starting minimum and
            // above the starting maximum.
            Module1.gRssiMinLin = 10000.0;
            Module1.gRssiMaxLin = -10000.0;
            Module1.gRssiAvgLin = 0;

            Module1.gSnrMinLin = 10000.0;
            Module1.gSnrMaxLin = -10000.0;
            Module1.gSnrAvgLin = 0;
            // The running averages and the received-packet count restart from zero before the 18
            // per-line resets.
            Module1.gRxpkCnt = 0;

            // Each of kur 0..2 is combined with each of ch 0..5, giving 3 × 6 = 18 calls to
            // init_rssi_testing_mem_line.
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_rssi_testing_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_rssi_tested_mem()
        {
            // Resets the stored RSSI memory, unlike the method above, which resets the memory used
            // while testing. It leaves the global RSSI and SNR statistics untouched.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_rssi_tested_mem_line(kur,ch);
                }
            }
        }
        private void init_gw_auto_per_testing_mem()
        {
            // Resets the in-progress PER memory over the same 3 × 6 grid of kur and ch.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_per_testing_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_per_tested_mem()
        {
            // Resets the stored PER memory, one init_gw_auto_per_tested_mem_line call per kur and
            // ch pair.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_per_tested_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_sens_testing_mem()
        {
            // Resets the in-progress sensitivity memory over the same 3 × 6 grid.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_sens_testing_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_sens_tested_mem()
        {
            // Resets the stored sensitivity memory over the same 3 × 6 grid.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_sens_tested_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_fofs_testing_mem()
        {
            // Resets the in-progress frequency-offset memory over the same 3 × 6 grid.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_fofs_testing_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_fofs_tested_mem()
        {
            // Resets the stored frequency-offset memory over the same 3 × 6 grid.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_fofs_tested_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_tx_tbl_testing_mem()
        {
            // Resets the in-progress TX-power table memory over the same 3 × 6 grid.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_tx_tbl_testing_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_tx_tbl_tested_mem()
        {
            // Resets the stored TX-power table memory over the same 3 × 6 grid.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_tx_tbl_tested_mem_line(kur, ch);

                }
            }
        }
        private void init_gw_auto_cw_inf_testing_mem()
        {
            // Resets the in-progress CW interference memory over the same 3 × 6 grid.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_cw_inf_testing_mem_line(kur, ch);
                }
            }
        }
        private void init_gw_auto_cw_inf_tested_mem()
        {
            // Resets the stored CW interference memory. The loop bounds must match the sizes the
            // line initialisers accept, because every kur and ch pair is passed straight through.
            int ch, kur;
            for (kur = 0; kur < 3; kur++)
            {
                for (ch = 0; ch < 6; ch++)
                {
                    init_gw_auto_cw_inf_tested_mem_line(kur, ch);

                }
            }
        }
    }
}
