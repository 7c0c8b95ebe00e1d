/*
 * Builds, once, an unmanaged null-terminated ANSI string for every tester command and stores its
 * pointer in a Module1 field. The fields are grouped by command tree: tester mode, screen, link,
 * protocol, RF, NST MFG, MAC send, sensitivity, power and certification. Strings ending in "?" are
 * queries, CONF strings set a value, and EXEC strings start or stop a run.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Gives the tester command strings that the code sends their text, once at start. Each is an
    /// unmanaged ANSI copy that lives as long as the program; a command that takes a value gets it
    /// after one space ("CONF:RF:FREQ" + " " + value).
    /// </summary>
    internal static unsafe void Init_tester_cmds()
    {
        // Marshal.StringToHGlobalAnsi copies the text into newly allocated unmanaged memory using
        // the system ANSI code page and adds a terminating zero. The cast exposes that memory as
        // sbyte*. These command texts are plain ASCII, so the bytes match the characters.
        sbyte* cmd(string text) => (sbyte*)Marshal.StringToHGlobalAnsi(text).ToPointer();

        // Each of the four modes has its own full string with the argument built in, so these are
        // sent with no value appended.
        lora_conf_tester_mode_edt = cmd("CONF:TESTER_MODE EDT");
        lora_conf_tester_mode_gwt = cmd("CONF:TESTER_MODE GWT");
        lora_conf_tester_mode_nst_tx = cmd("CONF:TESTER_MODE NST_TX");
        lora_conf_tester_mode_nst_mfg = cmd("CONF:TESTER_MODE NST_MFG");
        lora_read_tester_mode = cmd("READ:TESTER_MODE?");

        // Screen selection works the same way: one complete string per screen.
        lora_conf_move_scr_link = cmd("CONF:SCREEN LINK");
        lora_conf_move_scr_pow_time = cmd("CONF:SCREEN POW_TIME");
        lora_conf_move_scr_pow_ch = cmd("CONF:SCREEN POW_CH");
        lora_conf_move_scr_sens = cmd("CONF:SCREEN SENS");

        // The sensitivity run command sits here with the link commands. CONF:LINK:FPORT is the
        // only string in this group that takes a value.
        lora_link_run = cmd("EXEC:LINK:RUN");
        lora_link_stop = cmd("EXEC:LINK:STOP");
        lora_exec_sens_run = cmd("EXEC:SENS:RUN");
        lora_read_link_msg = cmd("READ:LINK:LINK_MSG?");
        lora_conf_link_fport = cmd("CONF:LINK:FPORT");

        // Fixed choices (OTAA/ABP, YES/NO, ON/OFF) get one string per choice. From MAC_FORMAT on,
        // each command is only a prefix that needs a value.
        conf_prot_activate_otaa = cmd("CONF:PROTOCOL:ACTIVATION OTAA");
        conf_prot_activate_abp = cmd("CONF:PROTOCOL:ACTIVATION ABP");
        lora_conf_check_eui_yes = cmd("CONF:PROTOCOL:CHECK_EUI YES");
        lora_conf_check_eui_no = cmd("CONF:PROTOCOL:CHECK_EUI NO");
        lora_conf_prot_set_test_mode_on = cmd("CONF:PROTOCOL:TEST_MODE ON");
        lora_conf_prot_set_test_mode_off = cmd("CONF:PROTOCOL:TEST_MODE OFF");
        lora_conf_prot_mac_format = cmd("CONF:PROTOCOL:MAC_FORMAT");
        lora_conf_prot_fcnt = cmd("CONF:PROTOCOL:FCNT");
        lora_conf_prot_fcnt_mode = cmd("CONF:PROTOCOL:FCNT_MODE");
        lora_conf_prot_adr = cmd("CONF:PROTOCOL:ADR");
        lora_conf_prot_ack = cmd("CONF:PROTOCOL:ACK");
        lora_conf_prot_fpending = cmd("CONF:PROTOCOL:FPENDING");

        // Frequency, TX power and path loss are all prefixes that take a value.
        lora_conf_rf_freq = cmd("CONF:RF:FREQ");
        lora_conf_rf_pow = cmd("CONF:RF:TX_POW");
        lora_conf_rf_pathloss = cmd("CONF:RF:PATH_LOSS");

        // Every NST:MFG setting from here to TX_TIMEOUT is a prefix that takes a value.
        lora_conf_nst_mfg_mode = cmd("CONF:NST:MFG:MODULATION");
        lora_conf_nst_mfg_bw = cmd("CONF:NST:MFG:BW");
        lora_conf_nst_mfg_sf = cmd("CONF:NST:MFG:SF");
        lora_conf_nst_mfg_network = cmd("CONF:NST:MFG:NETWORK");
        lora_conf_nst_mfg_pl_type = cmd("CONF:NST:MFG:PAYLOAD_TYPE");
        lora_conf_nst_mfg_pre_size = cmd("CONF:NST:MFG:PREAMBLE_SIZE");
        lora_conf_nst_mfg_num_ptks = cmd("CONF:NST:MFG:PACKET_NUM");
        lora_conf_nst_mfg_num_to = cmd("CONF:NST:MFG:TIMEOUT");
        lora_conf_nst_mfg_per_cri = cmd("CONF:NST:MFG:PER_CRITERIA");
        lora_conf_nst_mfg_pow_ucri = cmd("CONF:NST:MFG:POW_UPPER_CRITERIA");
        lora_conf_nst_mfg_pow_dcri = cmd("CONF:NST:MFG:POW_LOWER_CRITERIA");
        lora_conf_nst_mfg_interval = cmd("CONF:NST:MFG:INTERVAL");
        lora_conf_nst_mfg_tout = cmd("CONF:NST:MFG:TX_TIMEOUT");

        // The MFG run (Form1_Mfg.cs): its start and stop are EXEC commands of the NST:MFG group,
        // though their fields are named lora_conf_nst_mfg_run and lora_read_nst_mfg_stop.
        lora_conf_nst_mfg_run = cmd("EXEC:NST:MFG:RUN");
        lora_read_nst_mfg_stop = cmd("EXEC:NST:MFG:STOP");
        // These queries read the MFG run's status, packet error rate, power and CF.
        lora_read_nst_mfg_status = cmd("READ:NST:MFG:STATUS?");
        lora_read_nst_mfg_per = cmd("READ:NST:MFG:PER?");
        lora_read_nst_mfg_pow = cmd("READ:NST:MFG:POW?");
        lora_read_nst_mfg_cf = cmd("READ:NST:MFG:CF?");

        // A MAC send (Form1_MAC.cs): message type and field, each command by place and name, their
        // number, then the send, whose state READ:LINK:MAC_SEND_STATUS? gives.
        lora_conf_link_mac_type = cmd("CONF:LINK:MAC_TYPE");
        lora_conf_link_mac_field = cmd("CONF:LINK:MAC_FIELD");
        lora_conf_link_inst_mac_cmd = cmd("CONF:LINK:INST_MAC_CMD");
        lora_conf_link_num_of_cmd = cmd("CONF:LINK:NUM_OF_CMD");
        lora_exec_link_mac_send = cmd("EXEC:LINK:MAC_SEND");

        // The RX window has one string per window. START_POW through PACKET_NUM take values, and
        // the READ strings poll the run's status, progress and level.
        lora_conf_sens_rxwin_rx1 = cmd("CONF:SENS:RX_WINDOW RX1");
        lora_conf_sens_rxwin_rx2 = cmd("CONF:SENS:RX_WINDOW RX2");
        lora_conf_sens_start_pow = cmd("CONF:SENS:START_POW");
        lora_conf_sens_step_pow = cmd("CONF:SENS:STEP_POW");
        lora_conf_sens_num_pow = cmd("CONF:SENS:NUM_POW");
        lora_conf_sens_target_per = cmd("CONF:SENS:TARGET_PER");
        lora_conf_sens_packet_num = cmd("CONF:SENS:PACKET_NUM");
        lora_exec_sens_stop = cmd("EXEC:SENS:STOP");
        lora_read_sens_status = cmd("READ:SENS:STATUS?");
        lora_read_sens_progress = cmd("READ:SENS:PROGRESS?");
        lora_read_sens_level = cmd("READ:SENS:LEVEL?");
        // The POW and ADR TX power settings take values. The three POW queries read the minimum,
        // maximum and channel 0 average power.
        lora_conf_pow_dr = cmd("CONF:POW:DR");
        lora_conf_pow_ch_mask0 = cmd("CONF:POW:CH_MASK_0");
        lora_conf_link_adr_tx_pow = cmd("CONF:LINK:ADR_TX_POW");
        lora_read_pow_all_min = cmd("READ:POW:ALL:MIN?");
        lora_read_pow_all_max = cmd("READ:POW:ALL:MAX?");
        lora_read_pow_ch_0_avg = cmd("READ:POW:CH_0:AVG?");

        // The certification item is set by value before START. STATUS, VERDICT and REASON are then
        // read back as queries.
        lora_conf_certi_item = cmd("CONF:CERTI:ITEM");
        lora_exec_edt_cert_start = cmd("EXEC:CERTI:START");
        lora_exec_edt_cert_stop = cmd("EXEC:CERTI:STOP");
        lora_read_certi_status = cmd("READ:CERTI:STATUS?");
        lora_read_certi_verdict = cmd("READ:CERTI:VERDICT?");
        lora_read_certi_reason = cmd("READ:CERTI:REASON?");
    }
}
