/*
 * Event handlers for the main form's performance-limit controls, serial ports, window title,
 * radiation-pattern panels and scrolling panels. Each target, lower-limit and upper-limit numeric
 * control for one index re-runs Module1.check_invalid_perf_pow_range on that index's triple, but
 * only when the transmit-power mode text contains "CERTI_CW" and Module1.gAtest_flag is 0.
 * setup_ip_from_rcmd parses a dotted address taken from a remote command, writes the octets into
 * four numeric controls and replies on Serial_listener. The RS232 handlers pair port index 1 with
 * the DUT port, 2 with the chamber port and 3 with the remote port when they rescan or open a
 * port. The remaining handlers set the title from the first local IPv4 address, repaint the three
 * plane panels from shared theta/phi values, and move oversized panels in proportion to their
 * scroll bars.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using Microsoft.Office.Interop.Word;
using OpenTK;
using Newtonsoft.Json;

namespace LoRa
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Each target handler passes its own index's target, minimum and maximum controls. A
        /// change to any one of the three controls re-checks the same triple, so the result does
        /// not depend on which control the user edited last.
        /// </summary>
        private void NUM_PERF_POW_TARGET_3_ValueChanged(System.Object sender, System.EventArgs e)
        {
            // `&` on two bools evaluates both operands, so gAtest_flag is read even when the mode
            // text lacks "CERTI_CW". The check runs only when the text contains that substring (a
            // case-sensitive match) and the flag is exactly 0; a flag of 1 or -1 skips it.
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0 )
            {
                // The argument order is target, lower limit, upper limit, all from the same index.
                // Mixing indices here would compare one channel's target against another channel's
                // limits.
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_3, NUM_PERF_SENS_POW_CRI_POW_MIN_3, NUM_PERF_SENS_POW_CRI_POW_MAX_3);
            }
        }

        private void NUM_PERF_POW_TARGET_4_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_4, NUM_PERF_SENS_POW_CRI_POW_MIN_4, NUM_PERF_SENS_POW_CRI_POW_MAX_4);
            }
            
        }

        private void NUM_PERF_POW_TARGET_5_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_5, NUM_PERF_SENS_POW_CRI_POW_MIN_5, NUM_PERF_SENS_POW_CRI_POW_MAX_5);
            }
            
        }

        private void NUM_PERF_POW_TARGET_6_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_6, NUM_PERF_SENS_POW_CRI_POW_MIN_6, NUM_PERF_SENS_POW_CRI_POW_MAX_6);
            }
            
        }

        private void NUM_PERF_POW_TARGET_7_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_7, NUM_PERF_SENS_POW_CRI_POW_MIN_7, NUM_PERF_SENS_POW_CRI_POW_MAX_7);
            }
            
        }

        private void NUM_PERF_POW_TARGET_8_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_8, NUM_PERF_SENS_POW_CRI_POW_MIN_8, NUM_PERF_SENS_POW_CRI_POW_MAX_8);
            }
            
        }

        private void NUM_PERF_POW_TARGET_9_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_9, NUM_PERF_SENS_POW_CRI_POW_MIN_9, NUM_PERF_SENS_POW_CRI_POW_MAX_9);
            }
            
        }

        /// <summary>
        /// Indices 10 to 15 follow the same pattern; only the number suffix on all three controls
        /// changes.
        /// </summary>
        private void NUM_PERF_POW_TARGET_10_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_10, NUM_PERF_SENS_POW_CRI_POW_MIN_10, NUM_PERF_SENS_POW_CRI_POW_MAX_10);
            }
            
        }

        private void NUM_PERF_POW_TARGET_11_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_11, NUM_PERF_SENS_POW_CRI_POW_MIN_11, NUM_PERF_SENS_POW_CRI_POW_MAX_11);
            }
            
        }

        private void NUM_PERF_POW_TARGET_12_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_12, NUM_PERF_SENS_POW_CRI_POW_MIN_12, NUM_PERF_SENS_POW_CRI_POW_MAX_12);
            }
            
        }

        private void NUM_PERF_POW_TARGET_13_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_13, NUM_PERF_SENS_POW_CRI_POW_MIN_13, NUM_PERF_SENS_POW_CRI_POW_MAX_13);
            }
        }

        private void NUM_PERF_POW_TARGET_14_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_14, NUM_PERF_SENS_POW_CRI_POW_MIN_14, NUM_PERF_SENS_POW_CRI_POW_MAX_14);
            }
            
        }

        private void NUM_PERF_POW_TARGET_15_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_15, NUM_PERF_SENS_POW_CRI_POW_MIN_15, NUM_PERF_SENS_POW_CRI_POW_MAX_15);
            }
            
        }

        /// <summary>
        /// The lower-limit handlers re-check the matching triple immediately, so a new minimum is
        /// compared against the current target and maximum without waiting for the target to
        /// change.
        /// </summary>
        private void NUM_PERF_SENS_POW_CRI_POW_MIN_0_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_0, NUM_PERF_SENS_POW_CRI_POW_MIN_0, NUM_PERF_SENS_POW_CRI_POW_MAX_0);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_1_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_1, NUM_PERF_SENS_POW_CRI_POW_MIN_1, NUM_PERF_SENS_POW_CRI_POW_MAX_1);
            }
            
        }

        /// <summary>
        /// The guard here is the same as in the target handlers, so a lower limit entered while the
        /// mode lacks "CERTI_CW" is not checked until one of that triple's controls changes again
        /// under the right mode.
        /// </summary>
        private void NUM_PERF_SENS_POW_CRI_POW_MIN_2_ValueChanged(System.Object sender, System.EventArgs e)
        {
           if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_2, NUM_PERF_SENS_POW_CRI_POW_MIN_2, NUM_PERF_SENS_POW_CRI_POW_MAX_2);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_3_ValueChanged(System.Object sender, System.EventArgs e)
        {
           if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_3, NUM_PERF_SENS_POW_CRI_POW_MIN_3, NUM_PERF_SENS_POW_CRI_POW_MAX_3);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_4_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_4, NUM_PERF_SENS_POW_CRI_POW_MIN_4, NUM_PERF_SENS_POW_CRI_POW_MAX_4);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_5_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_5, NUM_PERF_SENS_POW_CRI_POW_MIN_5, NUM_PERF_SENS_POW_CRI_POW_MAX_5);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_6_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_6, NUM_PERF_SENS_POW_CRI_POW_MIN_6, NUM_PERF_SENS_POW_CRI_POW_MAX_6);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_7_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_7, NUM_PERF_SENS_POW_CRI_POW_MIN_7, NUM_PERF_SENS_POW_CRI_POW_MAX_7);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_8_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_8, NUM_PERF_SENS_POW_CRI_POW_MIN_8, NUM_PERF_SENS_POW_CRI_POW_MAX_8);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_9_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_9, NUM_PERF_SENS_POW_CRI_POW_MIN_9, NUM_PERF_SENS_POW_CRI_POW_MAX_9);
            }
            
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_10_ValueChanged(System.Object sender, System.EventArgs e)
        {
           if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_10, NUM_PERF_SENS_POW_CRI_POW_MIN_10, NUM_PERF_SENS_POW_CRI_POW_MAX_10);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_11_ValueChanged(System.Object sender, System.EventArgs e)
        {
           if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_11, NUM_PERF_SENS_POW_CRI_POW_MIN_11, NUM_PERF_SENS_POW_CRI_POW_MAX_11);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_12_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_12, NUM_PERF_SENS_POW_CRI_POW_MIN_12, NUM_PERF_SENS_POW_CRI_POW_MAX_12);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_13_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_13, NUM_PERF_SENS_POW_CRI_POW_MIN_13, NUM_PERF_SENS_POW_CRI_POW_MAX_13);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_14_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_14, NUM_PERF_SENS_POW_CRI_POW_MIN_14, NUM_PERF_SENS_POW_CRI_POW_MAX_14);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MIN_15_ValueChanged(System.Object sender, System.EventArgs e)
        {
           if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_15, NUM_PERF_SENS_POW_CRI_POW_MIN_15, NUM_PERF_SENS_POW_CRI_POW_MAX_15);
            }
            
        }

        /// <summary>
        /// The upper-limit handlers match the lower-limit ones. Because all three controls of an
        /// index are wired, the check follows whichever of target, minimum or maximum changes.
        /// </summary>
        private void NUM_PERF_SENS_POW_CRI_POW_MAX_0_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_0, NUM_PERF_SENS_POW_CRI_POW_MIN_0, NUM_PERF_SENS_POW_CRI_POW_MAX_0);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_1_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_1, NUM_PERF_SENS_POW_CRI_POW_MIN_1, NUM_PERF_SENS_POW_CRI_POW_MAX_1);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_2_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_2, NUM_PERF_SENS_POW_CRI_POW_MIN_2, NUM_PERF_SENS_POW_CRI_POW_MAX_2);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_3_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_3, NUM_PERF_SENS_POW_CRI_POW_MIN_3, NUM_PERF_SENS_POW_CRI_POW_MAX_3);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_4_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_4, NUM_PERF_SENS_POW_CRI_POW_MIN_4, NUM_PERF_SENS_POW_CRI_POW_MAX_4);
            }
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_5_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_5, NUM_PERF_SENS_POW_CRI_POW_MIN_5, NUM_PERF_SENS_POW_CRI_POW_MAX_5);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_6_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_6, NUM_PERF_SENS_POW_CRI_POW_MIN_6, NUM_PERF_SENS_POW_CRI_POW_MAX_6);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_7_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_7, NUM_PERF_SENS_POW_CRI_POW_MIN_7, NUM_PERF_SENS_POW_CRI_POW_MAX_7);
            }
           
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_8_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_8, NUM_PERF_SENS_POW_CRI_POW_MIN_8, NUM_PERF_SENS_POW_CRI_POW_MAX_8);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_9_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_9, NUM_PERF_SENS_POW_CRI_POW_MIN_9, NUM_PERF_SENS_POW_CRI_POW_MAX_9);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_10_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_10, NUM_PERF_SENS_POW_CRI_POW_MIN_10, NUM_PERF_SENS_POW_CRI_POW_MAX_10);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_11_ValueChanged(System.Object sender, System.EventArgs e)
        {
           if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_11, NUM_PERF_SENS_POW_CRI_POW_MIN_11, NUM_PERF_SENS_POW_CRI_POW_MAX_11);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_12_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_12, NUM_PERF_SENS_POW_CRI_POW_MIN_12, NUM_PERF_SENS_POW_CRI_POW_MAX_12);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_13_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_13, NUM_PERF_SENS_POW_CRI_POW_MIN_13, NUM_PERF_SENS_POW_CRI_POW_MAX_13);
            }
            
        }

        private void NUM_PERF_SENS_POW_CRI_POW_MAX_14_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_14, NUM_PERF_SENS_POW_CRI_POW_MIN_14, NUM_PERF_SENS_POW_CRI_POW_MAX_14);
            }
            
        }

        /// <summary>
        /// Index 15 is the highest upper-limit index handled here, matching the target and
        /// lower-limit handlers above.
        /// </summary>
        private void NUM_PERF_SENS_POW_CRI_POW_MAX_15_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (CB_PERF_TXPOW_MODE.Text.Contains("CERTI_CW") & Module1.gAtest_flag == 0)
            {
                Module1.check_invalid_perf_pow_range(NUM_PERF_POW_TARGET_15, NUM_PERF_SENS_POW_CRI_POW_MIN_15, NUM_PERF_SENS_POW_CRI_POW_MAX_15);
            }
        }

        /// <summary>
        /// Takes parameter 1 of a remote command as a dotted IPv4 address, validates all four
        /// octets and copies each in-range octet into NUM_IPA_1..4. If every octet is valid, it
        /// calls system_con_rwc_idn and sends a connected message on Serial_listener. Otherwise it
        /// sends "&lt;text&gt; is incorrect" on the same port.
        /// </summary>
        private void setup_ip_from_rcmd(string cmd)
        {
            // checking is a validity flag: 0 while every octet has parsed and is in range, and 1
            // once any octet fails. It never returns to 0.
            int checking;
            string ip_str = null;

            string[] ip_arr = null;
            // The parameter text may still end with a line feed. int.Parse allows trailing
            // whitespace, so a last part such as "10\n" still parses as 10.
            ip_str = Module1.get_param_from_rcmd(cmd, 1);
            // Fewer than four parts makes the later ip_arr index throw IndexOutOfRangeException,
            // which the matching catch turns into checking = 1. Parts beyond the fourth are never
            // read.
            ip_arr = ip_str.Split(Module1.myStr2CharArr("."));
            int ip2, ip3, ip4, ip1;
            // The zero defaults keep the octets definitely assigned when a parse throws. They are
            // only range-checked when checking is still 0.
            ip1 = 0;
            ip4 = 0;
            ip3 = 0;
            ip2 = 0;
            checking = 0;

            // Each octet has its own try, so one bad part does not stop the others from being
            // read. Any exception, whether a format error, overflow or missing index, just sets
            // the flag. For example, "192.168.x.1" fails on the third part and is later reported
            // as incorrect.
            try
            {
                ip1 = int.Parse(ip_arr[0]);
            }
            catch (Exception ex)
            {
                checking = 1;
            }

            try
            {
                ip2 = int.Parse(ip_arr[1]);
            }
            catch (Exception ex)
            {
                checking = 1;
            }

            try
            {
                ip3 = int.Parse(ip_arr[2]);
            }
            catch (Exception ex)
            {
                checking = 1;
            }

            try
            {
                ip4 = int.Parse(ip_arr[3]);
            }
            catch (Exception ex)
            {
                checking = 1;
            }

            // The range checks run only when all four parts parsed; otherwise no control is
            // touched.
            if (checking == 0)
            {
                if (ip1 < 0 || ip1 > 255)
                {
                    checking = 1;
                }
                else
                {
                    decimal a;
                    // NumericUpDown.Value is a decimal and throws ArgumentOutOfRangeException
                    // outside the control's Minimum..Maximum, so these controls must accept the
                    // full range 0 to 255.
                    a = (decimal)ip1;
                    NUM_IPA_1.Value = a;
                }

                if (ip2 < 0 || ip2 > 255)
                {
                    checking = 1;
                }
                else
                {
                    decimal a;
                    a = (decimal)ip2;
                    NUM_IPA_2.Value = a;
                }

                if (ip3 < 0 || ip3 > 255)
                {
                    checking = 1;
                }
                else
                {
                    decimal a;
                    a = (decimal)ip3;
                    NUM_IPA_3.Value = a;
                }

                if (ip4 < 0 || ip4 > 255)
                {
                    checking = 1;
                }
                else
                {
                    decimal a;
                    a = (decimal)ip4;
                    NUM_IPA_4.Value = a;
                }

                // This is reached only when all four octets are in range, so all four controls now
                // hold the new address.
                if (checking == 0)
                {
                    // system_con_rwc_idn runs only after every control has been written, never on
                    // a partial address.
                    system_con_rwc_idn();
                    // The line feed (character 10) is stripped before the success reply so the
                    // message stays on one line. The failure replies below echo ip_str unchanged.
                    ip_str = ip_str.Replace(Convert.ToChar(10).ToString(), "");
                    Serial_listener.WriteLine("PRILARIA is connected(IP=" + ip_str + ")");
                }
                else
                {
                    // All four parts parsed, but at least one octet lies outside 0 to 255.
                    Serial_listener.WriteLine(ip_str + " is incorrect");
                }
            }
            else
            {
                // At least one part failed to parse or was missing.
                Serial_listener.WriteLine(ip_str + " is incorrect");
            }
        }

        /// <summary>
        /// Port index 2 is always paired with the chamber port, its connect button and its port and
        /// baud combo boxes, in both the rescan and the connect handlers.
        /// </summary>
        private void BT_RESCAN_RS232_CHAMBER_Click(object sender, EventArgs e)
        {
            Module1.init_rs232_port_list(2, Serial_Chamber_Ctrl, BT_CON_CHAMBER_RS232, CB_CHAMBER_RS232_COMP, CB_CHAMBER_RS232_BAUD);
        }

        private void BT_RESCAN_REMOTE_RS232_Click(object sender, EventArgs e)
        {
            // Index 3 pairs the rescan with Serial_listener, the same port that setup_ip_from_rcmd
            // replies on.
            Module1.init_rs232_port_list(3, Serial_listener, BT_CON_REMOTE_RS232, CB_REMOTE_RS232_COMP, CB_REMOTE_RS232_BAUD);
        }

        private void BT_CON_REMOTE_RS232_Click(object sender, EventArgs e)
        {
             open_rs232(3, Serial_listener, BT_CON_REMOTE_RS232, CB_REMOTE_RS232_COMP, CB_REMOTE_RS232_BAUD);
        }

        private void BT_CON_DUT_RS232_Click(object sender, EventArgs e)
        {
            // Index 1 pairs with serialPort_dut, the same index the DUT rescan handler passes.
            open_rs232(1, serialPort_dut, BT_CON_DUT_RS232, CB_DUT_RS232_COMP, CB_DUT_RS232_BAUD);
        }

        /// <summary>
        /// Opens the chamber port, then shows the selected port name in the info label and closes
        /// the settings panel once the port is open.
        /// </summary>
        private void BT_CON_CHAMBER_RS232_Click(object sender, EventArgs e)
        {
            string cb_copmport_text;
            open_rs232(2, Serial_Chamber_Ctrl, BT_CON_CHAMBER_RS232, CB_CHAMBER_RS232_COMP, CB_CHAMBER_RS232_BAUD);
            // The label takes the port name only while the combo box is disabled. When the combo
            // box is enabled, the label is cleared.
            if (CB_CHAMBER_RS232_COMP.Enabled == true)
            {
                cb_copmport_text = "";
            }
            else
            {
                cb_copmport_text = CB_CHAMBER_RS232_COMP.Text;
            }

            LB_CHMB_CTRL_PORT_INFO.Text = cb_copmport_text;

            // The settings panel is hidden only when the port actually reports open, so a failed
            // open leaves the panel on screen.
            if (Serial_Chamber_Ctrl.IsOpen == true)
            {
                PN_CHAMBER_PORT_CFG.Visible = false;
            }
        }

        private void PN_CLOSE_REMOTE_PORT_CFG_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the remote panel and pressing its close button both hide the same panel.
            PN_REMOTE_PORT_CFG.Visible = false;
        }

        private void BT_CLOSE_REMOTE_CTRL_PORT_WIN_Click(object sender, EventArgs e)
        {
            PN_REMOTE_PORT_CFG.Visible = false;
        }

        private void PN_CLOSE_CHAMBER_PORT_CFG_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the chamber panel hides it. BT_MOT_CTRL_CFG shows it again, and a
            // successful chamber connect also hides it.
            PN_CHAMBER_PORT_CFG.Visible = false;
        }

        private void BT_MOT_CTRL_CFG_Click(object sender, EventArgs e)
        {
            PN_CHAMBER_PORT_CFG.Visible = true;
        }

        private void BT_RESCAN_RS232_Click(object sender, EventArgs e)
        {
            // The DUT port panel is disabled during the rescan and re-enabled afterwards. There is
            // no try/finally, so an exception from the rescan leaves the panel disabled.
            PN_DUT_CTRL_PORT_INSIDE.Enabled = false;
            Module1.init_rs232_port_list(1, serialPort_dut, BT_CON_DUT_RS232, CB_DUT_RS232_COMP, CB_DUT_RS232_BAUD);
            PN_DUT_CTRL_PORT_INSIDE.Enabled = true;
        }

        /// <summary>
        /// Builds the window title from an optional demo marker and the local IPv4 address,
        /// appended after a fixed prefix and the version label text.
        /// </summary>
        private void set_form_title_text()
        {
            string title_text = null;
            int ind;
            string host_ip = null;
            System.Net.IPAddress ip;
            System.Net.IPAddress[] ip_list = null;
            System.Net.IPHostEntry he = null;
            ip_list = null;
            ip = null;

            title_text = "";

            // Any non-zero gDemoUnit adds the demo marker first, so it appears before the IP part.
            if (Module1.gDemoUnit != 0)
            {
                title_text = title_text + " - DEMO - ";
            }

            //get machine ip
            host_ip = "";
            // Resolves this machine's own host name to its address list. A resolution failure
            // throws, and nothing here catches it.
            he = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());

            ip_list = he.AddressList;

            //get ip 
            for (ind = 0; ind < ip_list.Length; ind++)
            {
                ip = ip_list[ind];
                // The enum name "InterNetwork" is AddressFamily.InterNetwork, meaning IPv4. IPv6
                // entries ("InterNetworkV6") are skipped.
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    host_ip = ip.ToString();
                }
            }
            
            // With no IPv4 address, host_ip stays empty and the title gets no IP suffix.
            if (host_ip.Length > 0)
            {
                title_text = title_text + "     Local IP=" + host_ip;
            }

            this.Text = "FenveVia : LoRaWAN Autotest" + "(" + LB_VERSION.Text + ")" + title_text;


        }

        /// <summary>
        /// All three plane panels draw through my3dRfCert with the same Module1.gNumRfTheta and
        /// gNumRfPhi. Only the panel and its paint Graphics differ.
        /// </summary>
        private void PN_XY_PLANE_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = null;
            g1 = e.Graphics;
            my3dRfCert(g1, PN_XY_PLANE, Module1.gNumRfTheta, Module1.gNumRfPhi);
        }

        private void PN_YZ_PLANE_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = null;
            g1 = e.Graphics;
            my3dRfCert(g1, PN_YZ_PLANE, Module1.gNumRfTheta, Module1.gNumRfPhi);
        }

        private void PN_XZ_PLANE_Paint(object sender, PaintEventArgs e)
        {
            Graphics g1 = null;
            g1 = e.Graphics;
            my3dRfCert(g1, PN_XZ_PLANE, Module1.gNumRfTheta, Module1.gNumRfPhi);
        }

        private void BT_EX_RADI_Click(object sender, EventArgs e)
        {
            // draw_ex_3d_pattern does the work; this handler adds nothing else.
            draw_ex_3d_pattern();
        }

        private void NUM_XY_SLICE_ValueChanged(object sender, EventArgs e)
        {
            // Only the XY panel is invalidated, so a slice change repaints that panel and not the
            // YZ or XZ panels.
            PN_XY_PLANE.Invalidate();
        }

        private void CB_OTAA_ABP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parameters and positions are set up before the performance info window is refreshed,
            // so the refresh sees the new OTAA/ABP choice.
            setup_params_and_pos();
            update_perf_info_window();
        }

        /// <summary>
        /// Moves PN_ADV_PARM up in proportion to the scroll value, scaled by the scroll bar height,
        /// the panel height plus 70, and the extension panel's height.
        /// </summary>
        private void VSCR_ADV_PARM_Scroll(object sender, ScrollEventArgs e)
        {
            Size scr_OZE_008p_size;
            Size picch0_size;
            Size picch0_ext_size;
            scr_OZE_008p_size =VSCR_ADV_PARM.Size;
            picch0_size= PN_ADV_PARM.Size;
            picch0_ext_size=PN_ADV_PARM_EXT.Size;
            // -Value * Height / 100 is integer arithmetic and truncates before the double factor
            // 0.5 applies. Example: value 40, scroll height 300, panel 930, extension 500 gives
            // -12000 / 100 = -120, then × 0.5 = -60, × 1000 = -60000, ÷ 500 = -120, so Top = -120.
            PN_ADV_PARM.Top = (int)(-VSCR_ADV_PARM.Value * scr_OZE_008p_size.Height / 100 * 0.5 * (picch0_size.Height + 70) / picch0_ext_size.Height);
        }

        /// <summary>
        /// Same proportional scrolling as VSCR_ADV_PARM_Scroll, but for PN_ADV_CH, and without the
        /// extra 70 added to the panel height.
        /// </summary>
        private void VSCR_ADV_CH_INFO_Scroll(object sender, ScrollEventArgs e)
        {

            Size h_scrollsize ;
            Size h_panelsize ;
            Size h_panelsizeext ;
            h_scrollsize =VSCR_ADV_CH_INFO.Size;
            h_panelsize=PN_ADV_CH.Size;
            h_panelsizeext = PN_CH_PARM_EXT.Size;
            // Example: value 40, scroll height 300, panel 800, extension 400 gives -120 (integer
            // step), then × 0.5 = -60, × 800 = -48000, ÷ 400 = -120, so Top = -120. Value 0 puts
            // the panel back at Top 0.
            PN_ADV_CH.Top = (int)(-VSCR_ADV_CH_INFO.Value * h_scrollsize.Height / 100 * 0.5 * h_panelsize.Height / h_panelsizeext.Height);
        }
    }
}
