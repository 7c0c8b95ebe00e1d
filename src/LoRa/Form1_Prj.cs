using System;
using System.IO;
using System.Windows.Forms;
using myini;

namespace LoRa
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the project file ([PRJ_INFO] PRJ_NAME, PRJ_PATH, DUT_NAME) and lists the DUTs, the
        /// .ini files in the project folder, in CB_DUT_LIST without opening one: the caller selects
        /// the DUT. The demo project (.\DEMO\lora_demo_v*.prj) sets gDemoPrjFlag, any other clears
        /// it.
        /// </summary>
        private void open_ini_prj(string fname)
        {
            INI prj_ini = new INI(fname);

            PrjData.PrjName = prj_ini.readINI("PRJ_INFO", "PRJ_NAME", PrjData.PrjName);
            PrjData.PrjPath = prj_ini.readINI("PRJ_INFO", "PRJ_PATH", PrjData.PrjPath);
            PrjData.DutName = prj_ini.readINI("PRJ_INFO", "DUT_NAME", "NONE");
            TB_PRJ_NAME.Text = PrjData.PrjName;
            TB_PROJECT_PATH.Text = PrjData.PrjPath;
            Module1.gDemoPrjFlag = Module1.get_only_filename(fname).StartsWith("lora_demo_v") ? 1 : 0;

            // The list is rebuilt with gUpdating_dut_list_flag set, so CB_DUT_LIST_SelectedIndexChanged
            // stays out of it.
            Module1.gUpdating_dut_list_flag = 1;
            CB_DUT_LIST.Items.Clear();
            if (Directory.Exists(PrjData.PrjPath))
            {
                foreach (string file in Directory.GetFiles(PrjData.PrjPath))
                {
                    if (Module1.find_valid_ini(file) == 0)
                    {
                        CB_DUT_LIST.Items.Add(Module1.get_only_filename(file));
                    }
                }
            }
            PrjData.num_dut = CB_DUT_LIST.Items.Count;
            if (PrjData.num_dut == 0)
            {
                PrjData.DutName = "NONE";
            }
            TB_DUT_NAME.Text = PrjData.DutName;
            Module1.gUpdating_dut_list_flag = 0;
        }

        /// <summary>
        /// Writes [PRJ_INFO] of the project file and saves the current DUT with it. Nothing is
        /// saved for the demo project or while no project is open ("NONE").
        /// </summary>
        private void save_ini_prj(string fname)
        {
            if (Module1.gDemoPrjFlag != 0 || fname.Equals("NONE") || PrjData.PrjName.Equals("NONE"))
            {
                return;
            }
            INI prj_ini = new INI(fname);
            prj_ini.writeINI("PRJ_INFO", "PRJ_NAME", PrjData.PrjName);
            prj_ini.writeINI("PRJ_INFO", "PRJ_PATH", PrjData.PrjPath);
            prj_ini.writeINI("PRJ_INFO", "DUT_NAME", PrjData.DutName);
            prj_ini.saveINI();

            save_ini_dut(PrjData.DutIniName);
        }

        /// <summary>
        /// Writes the DUT file (the DUT's .ini in the project folder, [DUT_INFO]: tester mode,
        /// region and channel verification frequency; [PERF_PARAMS]: the performance parameters),
        /// then the parameter files in the DUT's
        /// folder: [PROT_PARAMS] in its .ini of the same name and [MFG_PARAMS] in mfgParam.ini.
        /// Nothing is saved for the demo project or without a DUT.
        /// </summary>
        private void save_ini_dut(string fname)
        {
            if (Module1.gDemoPrjFlag != 0 || fname.Equals("NONE") || PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            INI dut_ini = new INI(fname);
            dut_ini.writeINI("DUT_INFO", "TESTER_MODE", CB_RWC5020_MODE.SelectedIndex);
            dut_ini.writeINI("DUT_INFO", "REGION", CB_LORA_REGION.SelectedIndex);
            dut_ini.writeINI("DUT_INFO", "CH_VERI_FREQ", (double)NUM_CH_VERI_FREQ.Value);
            save_perf_params_ini(dut_ini);
            dut_ini.saveINI();

            save_prot_params_ini(PrjData.DutParmIniName);
            save_mfg_params_ini(PrjData.mfgParmIniName);
        }

        /// <summary>
        /// Loads the DUT named in PrjData.DutName, whose name it shows and from which it takes
        /// every file name: its tester mode and region first, so that the region's
        /// data-rate and channel lists exist before the stored indexes are applied, then its
        /// parameter files, then its performance parameters and certification results.
        /// gOpeningDutInfoFlag is held at 1 meanwhile, so the mode and region handlers neither ask
        /// nor save.
        /// </summary>
        private void open_ini_dut()
        {
            int opening = Module1.gOpeningDutInfoFlag;

            if (PrjData.DutName.Equals("NONE"))
            {
                return;
            }
            TB_DUT_NAME.Text = PrjData.DutName;
            set_dut_ini_name();
            INI dut_ini = new INI(PrjData.DutIniName);
            Module1.gOpeningDutInfoFlag = 1;
            try
            {
                CB_RWC5020_MODE.SelectedIndex = (int)dut_ini.readINI("DUT_INFO", "TESTER_MODE", CB_RWC5020_MODE.SelectedIndex);
                CB_LORA_REGION.SelectedIndex = (int)dut_ini.readINI("DUT_INFO", "REGION", CB_LORA_REGION.SelectedIndex);
                setup_region_ch_mask();
                NUM_CH_VERI_FREQ.Value = (decimal)dut_ini.readINI("DUT_INFO", "CH_VERI_FREQ", (double)NUM_CH_VERI_FREQ.Value);
            }
            catch (Exception)
            {
                // A stored value the window cannot take leaves the window's own; the parameter
                // files are read all the same.
            }
            open_prot_params_ini(PrjData.DutParmIniName);
            open_mfg_params_ini(PrjData.mfgParmIniName);
            open_perf_params_ini(dut_ini);
            open_cert_test_results(dut_ini);
            Module1.gOpeningDutInfoFlag = opening;
            update_only_ch_list();
        }

        /// <summary>
        /// Writes a DUT command file to start from: one command per line, its description after
        /// ';' (the part parsing_dut_cmd cuts off).
        /// </summary>
        private void makeTempleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDlg = new SaveFileDialog();

            fileDlg.DefaultExt = "txt";
            fileDlg.Filter = "Command file|*.txt";
            fileDlg.Title = "Make a Commands File template";
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllLines(fileDlg.FileName, new string[] {
                    "CMD_1;description of CMD_1",
                    "CMD_2;description of CMD_2" });
            }
        }

        /// <summary>
        /// Unlocks what a test run locked: the main menu, the certification selection, run buttons
        /// and parameter groups, and the configuration buttons a project and DUT allow.
        /// </summary>
        private void gui_enable_all_buttons()
        {
            gui_enable_all_main_menu();
            gui_set_certi_sel_btns_true();
            gui_set_cert_run_btns_true();
            cert_enable_param_grp();
            enable_buttons();
        }

        private void gui_disable_all_main_menu()
        {
            menuStrip1.Enabled = false;
            BT_SEL_CERTI_TAB.Enabled = false;
            BT_SEL_PERF_TAB.Enabled = false;
            BT_SEL_UTIL_TAB.Enabled = false;
            BT_SEL_LINK_LOG_TAB.Enabled = false;
        }

        private void gui_enable_all_main_menu()
        {
            menuStrip1.Enabled = true;
            BT_SEL_CERTI_TAB.Enabled = true;
            BT_SEL_PERF_TAB.Enabled = true;
            BT_SEL_UTIL_TAB.Enabled = true;
            BT_SEL_LINK_LOG_TAB.Enabled = true;
        }
    }
}
