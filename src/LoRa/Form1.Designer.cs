using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
        private void ScriptAutoTestComplete()
        {
            
            string smyTime=null;
            DateTime a1;
        
           
            a1 = System.DateTime.Now;
            smyTime = Module1.get_current_time_mystr(a1.ToString()); // 시간 스틴을 문자열로 환형해서 ㅣ생성
		
            Module1.gAtest_flag=0;
            Module1.gRunStat = _run_mode_t.GW_SCRIPT_AUTO_END;

            BT_RUN_MAC_SCRIPT.Text = "RUN";
            system_change_bt_img_to(BT_RUN_MAC_SCRIPT, 105);
        
        }


        private void timer_mon_Tick(object sender, EventArgs e)
        {
          
        }



        private unsafe void set_my_img(Image myimg, void* handle)
        {       
            if (handle == null)
            {
                throw new System.ComponentModel.Win32Exception();
            }
            IntPtr IntPtrHandle;
            try
            {
                IntPtrHandle = new IntPtr(handle);
                myimg = System.Drawing.Image.FromHbitmap(IntPtrHandle);
                Module1.DeleteObject(handle); //   DeleteObject 메소드는 Win32 메소드로 시스템이 가지고 있는 GDI 오브젝트를 해제하는 기능을 담당 
            }
            catch (Exception)
            {
            }

        }

        private void resize_mfg_window()
        {
            if (Module1.gAtest_flag == 1) return;  // ATEST구간에서는 아래 구간을 skip해 버린다.
            Module1.Sleep(10);
            
           
           
                int panel_w_size_sum = 0;

                // resizing mfg window  
                if (CK_SHOW_SPY.Checked)
                {
                    PN_MFG_WINDOW.Size = new Size(this.Width - 683 - 38, this.Height - 316);
                }
                else
                {
                    PN_MFG_WINDOW.Size = new Size(this.Width - 683 - 38, this.Height - 120 - 75 - 29);
                }
                // resizing window title
                PN_MFG_WINDOW_TITLE.Size = new Size(this.Width - 683 - 43, PN_MFG_WINDOW_TITLE.Size.Height);  // PN_MFG_WINDOW_TITLE
                                                                                                                     // resizing INNER FLOW IMG Panel
                PN_MFG_FLOW_IMG.Size = new Size(this.Width - 683 - 43, PN_MFG_WINDOW.Size.Height - PN_MFG_WINDOW_TITLE.Size.Height - 4);
                // resizing out LORA PARAM Panel
                PN_MFG_FLOW_IMG_TRANSP.Size = new Size(this.Width - 683 - 43, PN_MFG_WINDOW.Size.Height - PN_MFG_WINDOW_TITLE.Size.Height - 4);
                // CB_MFG_SIG_MODE에서는 CW모드가 있을 수 있도록 suprot
                if (CB_NST_TRX.Text.Contains("SG") || CB_NST_TRX.Text.Contains("SA"))
                {
                    if (CB_MFG_SIG_MODE.Items.Count == 2)
                    {
                        CB_MFG_SIG_MODE.Items.Add("CW");
                    }
                }
                else
                {

                    if (CB_MFG_SIG_MODE.SelectedIndex > 1)
                    {
                        CB_MFG_SIG_MODE.SelectedIndex = 0;
                        CB_MFG_SIG_MODE.Text = CB_MFG_SIG_MODE.Items[CB_MFG_SIG_MODE.SelectedIndex].ToString();
                    }
                    CB_MFG_SIG_MODE.Items.Remove("CW");
                }

                System.Threading.Thread.Sleep(10); // 위의 코드는 단지 cb_mygf_sig_mode의 아이템을 리스트박스형태로 조작하는 것이어서 visible과는 별개이다.

                // arrange the parameters after the items are fixed
                // for sigfox MAC test, convert all the CR hearder paylod to single no_crc mode
                if (CB_NST_TRX.Text.Contains("SG"))
                {

                    if (CB_MFG_DUT_TYPE.SelectedItem.ToString().Contains("END"))
                    {
                        CB_NST_CR.SelectedIndex = 4;
                        CB_NST_CR.Text = "NO_CRC";
                        CB_NST_CR.Enabled = false;

                        CB_NST_TX_POL.SelectedIndex = 0;
                        CB_NST_TX_POL.Text = "INVERSE";
                        CB_NST_TX_POL.Enabled = false;

                        GR_NST_LORA_PARAMS.Visible = true;
                        CB_MFG_MAC_ON.Enabled=true;
                    }
                    else if (CB_MFG_DUT_TYPE.SelectedItem.ToString().Contains("GATE"))
                    {
                        CB_NST_CR.SelectedIndex = 0;
                        CB_NST_CR.Text = "4_5";
                        CB_NST_CR.Enabled = false;

                        CB_NST_TX_POL.SelectedIndex = 1;
                        CB_NST_TX_POL.Text = "NORMAL";
                        CB_NST_TX_POL.Enabled = false;

                        GR_NST_LORA_PARAMS.Visible = true;
                        CB_MFG_MAC_ON.Enabled=true;
                    }
                    else if (CB_MFG_DUT_TYPE.SelectedItem.ToString().Contains("UNKNOWN"))
                    {
                        CB_NST_CR.SelectedIndex = 0;
                        CB_NST_CR.Text = "4_5";
                        CB_NST_CR.Enabled = true;

                        CB_NST_TX_POL.SelectedIndex = 1;
                        CB_NST_TX_POL.Text = "NORMAL";
                        CB_NST_TX_POL.Enabled = true;

                        GR_NST_LORA_PARAMS.Visible = false;

                        CB_MFG_MAC_ON.SelectedIndex = 0;
                        CB_MFG_MAC_ON.Text = "OFF";
                        CB_MFG_MAC_ON.Enabled=false;
                    }


                    // resizing CR PANEL
                    PN_NST_CR.Visible = true;

                    // resizing parameter panels sets
                    if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("LORA"))
					{
                        PN_NST_TX_POL.Visible = true;
                        PN_NST_RX_POL.Location = new Point(PN_NST_RX_POL.Location.X, 44); // hides--> modified to NODE side, //43
                        PN_NST_RX_POL.Visible = false;  // hides-->  modified to NODE side 
                        PN_NST_PROT_PARM_2_FSK.Visible = false;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters)
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 64); // hides--> modified to NODE side, //85  
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width, 85); // hides--> modified to NODE side, //106 
                        PN_NST_PROT_PARM_3.Visible = true;
					}

					else if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("FSK"))
					{
                        PN_NST_TX_POL.Visible = false;
                        PN_NST_RX_POL.Visible = false;
                        PN_NST_PROT_PARM_2_FSK.Visible = true;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters)
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 43); // hides--> modified to NODE side, 64
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width,22); // hides--> modified to NODE side, //44
                        PN_NST_PROT_PARM_3.Visible = true;

					}

					else if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("CW")) 
					{
                        PN_NST_TX_POL.Visible = false;
                        PN_NST_RX_POL.Visible = false;  
                        PN_NST_PROT_PARM_2_FSK.Visible = false;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters)
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 43); // hides--> modified to NODE side, //64 
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width, 22); // hides--> modified to NODE side, //44 
                        PN_NST_PROT_PARM_3.Visible = false;

					}

                    PN_NST_PROT_PARM_4.Visible = true;
                    PN_NST_MAC_KEYS_OPT.Visible = true;

                    // resizing whole groupbox that collects all the things about parameters, 154 is the max
                    GR_NST_PROT_PARAM.Size = new Size(GR_NST_PROT_PARAM.Size.Width, 154); // hides--> modified to NODE side, //197
                    GR_NST_LORA_PARAMS.Size = new Size(GR_NST_PROT_PARAM.Size.Width, 203); // hides--> modified to NODE side, //197
                }  // end of if CB_NST_TRX.Text.Contains("SG")
                else if (CB_NST_TRX.Text.Contains("SA"))
                {

                    if (CB_MFG_DUT_TYPE.SelectedItem.ToString().Contains("END"))
                    {
                        CB_NST_TX_POL.Text = "INVERSE";
                        CB_NST_TX_POL.Enabled = false;

                        GR_NST_LORA_PARAMS.Visible = true;

                        GR_NST_LORA_PARAMS.Visible = true;
                        CB_MFG_MAC_ON.Enabled=true;
                    }
                    else if (CB_MFG_DUT_TYPE.SelectedItem.ToString().Contains("GATE"))
                    {
                        CB_NST_TX_POL.Text = "NORMAL";
                        CB_NST_TX_POL.Enabled = false;

                        GR_NST_LORA_PARAMS.Visible = true;

                        GR_NST_LORA_PARAMS.Visible = true;
                        CB_MFG_MAC_ON.Enabled=true;
                    }
                    else if (CB_MFG_DUT_TYPE.SelectedItem.ToString().Contains("UNKNOWN"))
                    {
                        CB_NST_TX_POL.Text = "NORMAL";
                        CB_NST_TX_POL.Enabled = true;

                        GR_NST_LORA_PARAMS.Visible = false;

                        GR_NST_LORA_PARAMS.Visible = false;

                        CB_MFG_MAC_ON.SelectedIndex = 0;
                        CB_MFG_MAC_ON.Text = "OFF";
                        CB_MFG_MAC_ON.Enabled=false;
                    }



                    // resizing CR PANEL
                    
                    PN_NST_CR.Visible = false; // chirp 인식자 모드도 CR은 고정값이다.
                    PN_NST_TX_POL.Visible = false;
                    // resizing parameter panels sets
                    if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("LORA"))
					{
                        PN_NST_RX_POL.Visible = true;
                        PN_NST_RX_POL.Location = new Point(PN_NST_RX_POL.Location.X, 21); // chirp인식모드에서 tx polarity는 사용되지 않으므로 rx_polarity의 y축 위치를 전이시킴
                        PN_NST_PROT_PARM_2_FSK.Visible = false;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters) 
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 43); // , 64 chirp인식모드에서 tx polarity는 사용되지 않으므로
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width, 85); //, 106   rx poalarity의 사용 유무에 따라 tx poa
                        
					}

					else if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("FSK"))
					{
                        PN_NST_RX_POL.Visible = false;
                        PN_NST_RX_POL.Location = new Point(PN_NST_RX_POL.Location.X, 21); // chirp인식모드에서 tx polarity는 사용되지 않으므로 rx_polarity의 y축 위치를 전이시킴
                        PN_NST_PROT_PARM_2_FSK.Visible = true;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters)
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 22); //, 64   
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width, 22); //, 44   
                        
					}

					else if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("CW"))
					{
                        PN_NST_RX_POL.Visible = false;
                        PN_NST_PROT_PARM_2_FSK.Visible = false;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters)
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 22); // , 64
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width, 22); //, 44  
                        
					}

                    PN_NST_PROT_PARM_3.Visible = false;
                    PN_NST_PROT_PARM_4.Visible = false;
                    PN_NST_MAC_KEYS_OPT.Visible = false;

                    // resizing whole groupbox that collects all the things about parameters
                    GR_NST_PROT_PARAM.Size = new Size(GR_NST_PROT_PARAM.Size.Width, 154 - (PN_NST_MAC_KEYS_OPT.Size.Height)); // hides in chirp modes, //197
                    GR_NST_LORA_PARAMS.Size = new Size(GR_NST_PROT_PARAM.Size.Width, 110); // hides in chirp modes
                }
                else if (CB_NST_TRX.Text.Contains("MFG"))
                {
                    // 항상 디폴트로 fixture에 들어가는 구간 셋팅
                    if (CB_MFG_DUT_TYPE.Text.Contains("END"))
                    {
                        CB_NST_CR.Text = "NO_CRC";
                        CB_NST_TX_POL.Text = "INVERSE";
                        CB_NST_RX_POL.Text = "NORMAL";
                    }
                    else if (CB_MFG_DUT_TYPE.Text.Contains("GATE"))
                    {
                        CB_NST_CR.Text = "4_5";
                        CB_NST_TX_POL.Text = "NORMAL";
                        CB_NST_RX_POL.Text = "INVERSE";
                    }
                    if (CB_MFG_DUT_TYPE.Text.Contains("UNKNOWN"))
                    {
                        CB_NST_CR.Enabled = true;
                        CB_NST_TX_POL.Enabled = true;
                        CB_NST_RX_POL.Enabled = true;
                    }
                    else
                    {
                        CB_NST_CR.Enabled = false;
                        CB_NST_TX_POL.Enabled = false;
                        CB_NST_RX_POL.Enabled = false;
                    }

                    // resizing CR PANEL
                    PN_NST_CR.Visible = true;

                    // resizing parameter panels sets
                    if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("LORA"))
					{
                        PN_NST_TX_POL.Visible = true;
                        PN_NST_RX_POL.Location = new Point(PN_NST_RX_POL.Location.X, 44);
                        PN_NST_RX_POL.Visible = true;
                        PN_NST_RX_POL.Location = new Point(PN_NST_RX_POL.Location.X, 63); 
                        PN_NST_PROT_PARM_2_FSK.Visible = false;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters)
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 85);
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width, 85); 
                        
					}

					else if (CB_MFG_SIG_MODE.SelectedItem.ToString().Contains("FSK"))
					{
                        PN_NST_TX_POL.Visible = false;
                        PN_NST_RX_POL.Visible = false;
                        PN_NST_PROT_PARM_2_FSK.Visible = true;
                        // resizing subpanels composing GR_NST_PROT_PARAM(Protocol parameters)
                        PN_NST_PROT_PARM_1.Size = new Size(PN_NST_PROT_PARM_1.Size.Width, 43); //64 
                        PN_NST_PROT_PARM_2.Size = new Size(PN_NST_PROT_PARM_2.Size.Width, 22); // 44

                    }
                    PN_NST_MAC_KEYS_OPT.Visible = true;

                    // resizing whole groupbox that collects all the things about parameters
                    GR_NST_PROT_PARAM.Size = new Size(GR_NST_PROT_PARAM.Size.Width, 154); // 197 전체 파라미터의 지번을 줄이는 경우
                    GR_NST_LORA_PARAMS.Size = new Size(GR_NST_PROT_PARAM.Size.Width, 203);// 197 전체 파라미터의 지번을 줄이는 경우
                }

                System.Threading.Thread.Sleep(10); // 위의 코드는 단지 cb_mygf_sig_mode의 아이템을 리스트박스형태로 조작하는 것이어서 visible과는 별개이다.

                // make subpanels array update positions
                // STEP_1
                // make subpanels array update positions

                PN_NST_PROT_PARM_2.Location = new Point(PN_NST_PROT_PARM_2.Location.X, PN_NST_PROT_PARM_1.Location.Y + PN_NST_PROT_PARM_1.Size.Height - 1);
                PN_NST_PROT_PARM_2_FSK.Location = new Point(PN_NST_PROT_PARM_2.Location.X, PN_NST_PROT_PARM_2.Location.Y + PN_NST_PROT_PARM_2.Size.Height - 1);

                if (PN_NST_PROT_PARM_2_FSK.Visible)
				{
                    PN_NST_PROT_PARM_3.Location = new Point(PN_NST_PROT_PARM_3.Location.X, PN_NST_PROT_PARM_2_FSK.Location.Y + PN_NST_PROT_PARM_2_FSK.Size.Height - 1);
                    if (PN_NST_PROT_PARM_3.Visible)
                    {
                        PN_NST_PROT_PARM_4.Location = new Point(PN_NST_PROT_PARM_4.Location.X, PN_NST_PROT_PARM_3.Location.Y + PN_NST_PROT_PARM_3.Size.Height - 1);
                    }
                    else
                    {
                        PN_NST_PROT_PARM_4.Location = new Point(PN_NST_PROT_PARM_4.Location.X, PN_NST_PROT_PARM_3.Location.Y + PN_NST_PROT_PARM_3.Size.Height - 1);
                    }                    
				}
				else
				{
                    PN_NST_PROT_PARM_3.Location = new Point(PN_NST_PROT_PARM_3.Location.X, PN_NST_PROT_PARM_2.Location.Y + PN_NST_PROT_PARM_2.Size.Height - 1);
                    if (PN_NST_PROT_PARM_3.Visible)
                    {
                        PN_NST_PROT_PARM_4.Location = new Point(PN_NST_PROT_PARM_4.Location.X, PN_NST_PROT_PARM_3.Location.Y + PN_NST_PROT_PARM_3.Size.Height - 1);
                    }
                    else
                    {
                        PN_NST_PROT_PARM_4.Location = new Point(PN_NST_PROT_PARM_4.Location.X, PN_NST_PROT_PARM_2.Location.Y + PN_NST_PROT_PARM_2.Size.Height - 1);
                    }
                }


                
                // resize parent's parent panel and resize PN_MFG_USER_PL verified
                if (CB_MFG_PL_TYPE.SelectedItem.ToString().Contains("USER"))
                {
                    PN_MFG_USER_PL.Visible = true;
                    PN_NST_PROT_PARM_4.Size = new Size(PN_NST_PROT_PARM_4.Size.Width, 87);
                }
                else
                {
                    PN_MFG_USER_PL.Visible = false;
                    PN_NST_PROT_PARM_4.Size = new Size(PN_NST_PROT_PARM_4.Size.Width, 45);
                }

                // resize parent panels
                
                panel_w_size_sum = PN_NST_PROT_PARM_1.Location.Y + PN_NST_PROT_PARM_1.Size.Height + PN_NST_PROT_PARM_2.Size.Height;
                if (PN_NST_PROT_PARM_2_FSK.Visible)
                {
                    panel_w_size_sum += PN_NST_PROT_PARM_2_FSK.Size.Height;
                }

                if (PN_NST_PROT_PARM_3.Visible)
                {
                    panel_w_size_sum += PN_NST_PROT_PARM_3.Size.Height;
                }
                if (PN_NST_PROT_PARM_4.Visible)
                {
                    panel_w_size_sum += PN_NST_PROT_PARM_4.Size.Height;
                }

                GR_NST_COMMON.Size = new Size(GR_NST_COMMON.Size.Width, (panel_w_size_sum + 3));


                // arrange the LORAmodem Params window position
                GR_NST_LORA_PARAMS.Location = new Point(GR_NST_COMMON.Location.X, GR_NST_COMMON.Location.Y + GR_NST_COMMON.Size.Height + 2);

                if (CB_MFG_MAC_ON.SelectedItem.ToString().Contains("ON"))
                {
                    GR_NST_PROT_PARAM.Visible = true;

                    GR_NST_LORA_PARAMS.Size = new Size(GR_NST_LORA_PARAMS.Size.Width, GR_NST_PROT_PARAM.Location.Y + GR_NST_PROT_PARAM.Size.Height + 4);
                }
                else
                {
                    GR_NST_PROT_PARAM.Visible = false;
                    GR_NST_LORA_PARAMS.Size = new Size(GR_NST_LORA_PARAMS.Size.Width, 40);
                }


                Module1.Sleep(10);

                // 아래 코드는 parm style 버튼이 up state에 있는 지 down state에 있는 지에 따라서 freq channel parm list(vsrcroview), lora_param(reg)들의 윈동우 사이즈와 위치를 어드레스하는 구간이다.
                // recalculating and initializing the tuning parameters
                if (((string)BT_PARM_STYLE.Text).Contains("▲"))
                {

                    VSCR_NST_PROT.Visible = true;
                    PN_NST_PROT_INN.Size = new Size(PN_NST_PROT_INN.Size.Width, GR_NST_COMMON.Size.Height + GR_NST_LORA_PARAMS.Size.Height + 50); // 원래 페널의 크기가 367임... 높이를 조절 
                    PN_NST_PROT_EXT.Size = new Size(PN_NST_PROT_EXT.Size.Width, 367);
                    VSCR_NST_PROT.Size = new Size(VSCR_NST_PROT.Size.Width, 367);
                    PN_NST_RF_EXT.Size = new Size(PN_NST_RF_EXT.Size.Width, 367);
                    GR_NST_LORA_PARAMS.Visible = true;
                }
                else
                {
                    VSCR_NST_PROT.Visible = true;
                    PN_NST_PROT_INN.Size = new Size(PN_NST_PROT_INN.Size.Width, GR_NST_COMMON.Size.Height + GR_NST_LORA_PARAMS.Size.Height + 50); // 원래 페널의 크기가 367임... 높이를 조절 
                    PN_NST_PROT_EXT.Size = new Size(PN_NST_PROT_EXT.Size.Width, 275);
                    VSCR_NST_PROT.Size = new Size(VSCR_NST_PROT.Size.Width, 275);
                    PN_NST_RF_EXT.Size = new Size(PN_NST_RF_EXT.Size.Width, 275);
                    GR_NST_LORA_PARAMS.Visible = false;
                }
                init_param_scrol_values();

          
		}

        private void set_gw_test_result_graph_size()
        {
            if (Module1.gPnLarge_isThere == 0)
            {
                // gw 측정 panel auto resize
                PN_GW_AUTO_RESULT.Size = PN_MAC_COMMAND.Size;

                // resize event occursed when we changed the window panel size
                if ((Module1.gResizeRefW != PN_GW_AUTO_RESULT.Size.Width) || (Module1.gResizeRefH != PN_GW_AUTO_RESULT.Size.Height))
                {
                    Module1.gResizeGwPN = 1;
                    Module1.gResizeRefW =PN_GW_AUTO_RESULT.Size.Width;
                    Module1.gResizeRefH = PN_GW_AUTO_RESULT.Size.Height;
                }
                
                GR_GW_AUTO_INFO.Size = new Size(PN_GW_AUTO_RESULT.Size.Width, 65);
                PN_GW_AUTO_GRAPH_AREA.Size = new Size(PN_GW_AUTO_RESULT.Size.Width, PN_GW_AUTO_RESULT.Size.Height - GR_GW_AUTO_INFO.Size.Height);
                PN_SENS_VS_POW.Size = PN_GW_AUTO_GRAPH_AREA.Size;
                PN_PER_VS_FOFFSET.Size = PN_GW_AUTO_GRAPH_AREA.Size;
                PN_CW_INF_RESULT.Size = PN_GW_AUTO_GRAPH_AREA.Size;
                PN_GW_IMD_RESULT.Size = PN_GW_AUTO_GRAPH_AREA.Size;
                RTB_TX_POW_TBL.Size = PN_GW_AUTO_GRAPH_AREA.Size;
                // resizing the CW INF panels following the PN_CW_INF_RESULT
                PN_SNR_VS_POW.Size = new Size((PN_CW_INF_RESULT.Size.Width / 2) + 1, (PN_CW_INF_RESULT.Size.Height / 2) + 1);
                PN_PER_VS_POW.Size = PN_SNR_VS_POW.Size;
                PN_RSSI_CH_MEAN_VS_POW.Size = PN_SNR_VS_POW.Size;
                PN_RSSI_CH_ERR_VS_POW.Size = PN_SNR_VS_POW.Size;
                PN_RSSI_SIG_MEAN_VS_POW.Size = PN_SNR_VS_POW.Size;
                PN_RSSI_SIG_ERR_VS_POW.Size = PN_SNR_VS_POW.Size;

                // setup the location index
                PN_SNR_VS_POW.Location = new Point(PN_CW_INF_RESULT.Location.X, PN_CW_INF_RESULT.Location.Y);
                PN_PER_VS_POW.Location = new Point(PN_CW_INF_RESULT.Location.X+ PN_RSSI_CH_MEAN_VS_POW.Size.Width-1, PN_CW_INF_RESULT.Location.Y);
                PN_RSSI_CH_MEAN_VS_POW.Location = new Point(PN_CW_INF_RESULT.Location.X, PN_CW_INF_RESULT.Location.Y+ PN_SNR_VS_POW.Size.Height-1);
                PN_RSSI_CH_ERR_VS_POW.Location = new Point(PN_CW_INF_RESULT.Location.X + PN_RSSI_CH_MEAN_VS_POW.Size.Width-1,
                    PN_CW_INF_RESULT.Location.Y + PN_SNR_VS_POW.Size.Height-1);
                
            }           
        }
    }
}
