/*
 * Rearranges the form's parameter and channel panels to fit the selected instrument mode, LoRa
 * region, device class, activation type and the basic or advanced view chosen by BT_PARM_STYLE.
 * setup_params_and_pos first toggles which panels are shown. It then stacks the group boxes
 * vertically, placing each one just below the bottom of the one above it. Finally it sizes the
 * container panels from the summed heights of the visible groups, so later steps read positions
 * that earlier steps have just set. The style button resets scrolling and flips its own text
 * before rerunning the layout, and the cancel button resets scrolling and hides the test
 * configuration panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LoRa
{
    public partial class Form1 : Form
    {
		private void setup_params_and_pos()
		{
			// Modes are matched by substring, and each SelectedItem must be non-null or ToString
			// throws. The panel that does not apply is moved to Y -1000, which puts it out of view
			// without changing its Visible flag.
			if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("NON"))
			{
				PN_SIGNALING_OPT.Visible = false;
				PN_SIGNALING_PARM_SUB.Location = new Point(0, -1000);
				PN_NST_PARM_SUB.Location = new Point(0, 88);
			}
			else
			{
				PN_SIGNALING_OPT.Visible = true;
				PN_SIGNALING_PARM_SUB.Location = new Point(0, 88);
				PN_NST_PARM_SUB.Location = new Point(0, -1000);
			}
			// The region option panel is shown only for region strings that contain CN, KR or AS.
			if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN") || CB_LORA_REGION.SelectedItem.ToString().Contains("KR") || CB_LORA_REGION.SelectedItem.ToString().Contains("AS"))
			{
				PN_REGION_OP.Visible = true;
			}
			else
			{
				PN_REGION_OP.Visible = false;
			}
			// In END mode the gateway channel mask is hidden and the channel group item is shown
			// for US, AU or CN. CN also runs setup_china_chgroup.
			if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
			{
				PN_RF_GWT_CH_MASK.Visible = false;
				if (CB_LORA_REGION.SelectedItem.ToString().Contains("US") || CB_LORA_REGION.SelectedItem.ToString().Contains("AU") || CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
				{
					PN_CH_GRP_ITEM.Visible = true;
					if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
					{
						setup_china_chgroup();
					}
				}
				else
				{
					PN_CH_GRP_ITEM.Visible = false;
				}
			}
			else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
			{
				// In GATEWAY mode the mask panel is shown for US, AU and CN, with a width of 272
				// for US and AU and 329 for CN. Because the CN test comes second, a string that
				// also contained US or AU would end at 329.
				if (CB_LORA_REGION.SelectedItem.ToString().Contains("US") || CB_LORA_REGION.SelectedItem.ToString().Contains("AU") || CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
				{
					PN_RF_GWT_CH_MASK.Visible = true;
					PN_CH_GRP_ITEM.Visible = false;
					if (CB_LORA_REGION.SelectedItem.ToString().Contains("US") || CB_LORA_REGION.SelectedItem.ToString().Contains("AU"))
					{
						Size size2 = PN_RF_GWT_CH_MASK.Size;
						PN_RF_GWT_CH_MASK.Size = new Size(272, size2.Height);
					}
					if (CB_LORA_REGION.SelectedItem.ToString().Contains("CN"))
					{
						Size size3 = PN_RF_GWT_CH_MASK.Size;
						PN_RF_GWT_CH_MASK.Size = new Size(329, size3.Height);
						setup_china_chgroup();
					}
				}
				else
				{
					PN_RF_GWT_CH_MASK.Visible = false;
					PN_CH_GRP_ITEM.Visible = false;
				}
			}
			// Runs before the advanced branch below, which reads GR_CONFIG_KEYS's location and
			// size in order to stack the groups beneath it.
			setup_key_box_pos();
			// A ▲ in the button text selects the advanced layout. It first re-shows the groups
			// that the basic branch hides, then narrows them by class, mode and activation type.
			if (BT_PARM_STYLE.Text.Contains("▲"))
			{
				Point location;
				Size size;
				Point location2;
				Point location3;
				Size size10;
				Size size11;
				Size size18;
				GR_PROT_MAC_RESP_LINK_ANS.Visible = true;
				GR_PROT_MAC_RESP_JACC.Visible = true;
				VSCR_ADV_CH_INFO.Visible = true;
				GR_RF_CH_INFO.Visible = true;
				// In END mode the Class B group grows to end 5 px below the beacon info panel. For
				// example, a panel at Y 30 with height 40 gives a group height of 75. In END mode
				// the ping period and ping DR are read-only, in GATEWAY mode they are editable and
				// the height is fixed at 60, and in any other mode the group is hidden.
				if (CB_PERF_TEST_CLASS.SelectedItem.ToString().Contains("Class B"))
				{
					GR_PROT_PARM_CLASS_B.Visible = true;
					PN_CLB_RF_PARAM.Visible = true;
					if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
					{
						location = PN_PROT_BEACON_INFO.Location;
						size = PN_PROT_BEACON_INFO.Size;
						Size size4 = GR_PROT_PARM_CLASS_B.Size;
						GR_PROT_PARM_CLASS_B.Size = new Size(size4.Width, location.Y + size.Height + 5);
						PN_PROT_BEACON_INFO.Visible = true;
						NUM_PROT_BEACON_PING_PERI.Enabled = false;
						CB_PROT_BEACON_PING_DR.Enabled = false;
					}
					else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATEWAY"))
					{
						PN_PROT_BEACON_INFO.Visible = false;
						NUM_PROT_BEACON_PING_PERI.Enabled = true;
						CB_PROT_BEACON_PING_DR.Enabled = true;
						Size size5 = GR_PROT_PARM_CLASS_B.Size;
						GR_PROT_PARM_CLASS_B.Size = new Size(size5.Width, 60);
					}
					else
					{
						GR_PROT_PARM_CLASS_B.Visible = false;
					}
				}
				else
				{
					PN_CLB_RF_PARAM.Visible = false;
					GR_PROT_PARM_CLASS_B.Visible = false;
				}
				// END checks for "END" while this branch checks only for "GATE". END shows time
				// info, shows the join-accept group only for OTAA, and sets the RF parameter group
				// to 99 tall. GATE shows device status and the uplink DR panel and sets it to 78.
				if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
				{
					GR_PROT_PARM_TIME_INFO.Visible = true;
					if (CB_OTAA_ABP.SelectedItem.ToString().Contains("OTAA"))
					{
						GR_PROT_MAC_RESP_JACC.Visible = true;
					}
					else
					{
						GR_PROT_MAC_RESP_JACC.Visible = false;
					}
					GR_PROT_MAC_RESP_DEV_STAT.Visible = false;
					PN_PROT_GWT_UL_DR.Visible = false;
					GR_PROT_MAC_RESP_LINK_ANS.Visible = true;
					PN_TIME_OFS.Visible = true;
					Size size6 = GR_RF_PARAM.Size;
					GR_RF_PARAM.Size = new Size(size6.Width, 99);
				}
				else if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("GATE"))
				{
					GR_PROT_PARM_TIME_INFO.Visible = false;
					GR_PROT_MAC_RESP_JACC.Visible = false;
					GR_PROT_MAC_RESP_DEV_STAT.Visible = true;
					PN_PROT_GWT_UL_DR.Visible = true;
					GR_PROT_MAC_RESP_LINK_ANS.Visible = false;
					PN_TIME_OFS.Visible = false;
					Size size7 = GR_RF_PARAM.Size;
					GR_RF_PARAM.Size = new Size(size7.Width, 78);
				}
				else
				{
					GR_PROT_MAC_RESP_JACC.Visible = false;
					GR_PROT_MAC_RESP_DEV_STAT.Visible = false;
				}
				// The link parameter group ends 2 px below the uplink DR panel when that panel is
				// visible. Otherwise it takes a fixed height of 78.
				if (PN_PROT_GWT_UL_DR.Visible == true)
				{
					location2 = PN_PROT_GWT_UL_DR.Location;
					Size size8 = PN_PROT_GWT_UL_DR.Size;
					Size size4 = GR_PROT_LINK_PARAM.Size;
					GR_PROT_LINK_PARAM.Size = new Size(size4.Width, location2.Y + size8.Height + 2);
				}
				else
				{
					Size size9 = GR_PROT_LINK_PARAM.Size;
					GR_PROT_LINK_PARAM.Size = new Size(size9.Width, 78);
				}
				// Stacking chain with 2 px gaps, in which each step reads a location that the
				// previous step set, so the order matters. For example, keys at Y 10 with height
				// 60 put the link parameters at Y 72.
				location3 = GR_RF_PARAM.Location;
				size10 = GR_RF_PARAM.Size;
				location2 = GRB_US_CHGRP_CONFIG.Location;
				GRB_US_CHGRP_CONFIG.Location = new Point(location2.X, location3.Y + size10.Height + 2);
				location3 = GR_CONFIG_KEYS.Location;
				size10 = GR_CONFIG_KEYS.Size;
				location2 = GR_PROT_LINK_PARAM.Location;
				GR_PROT_LINK_PARAM.Location = new Point(location2.X, location3.Y + size10.Height + 2);
				location3 = GR_PROT_LINK_PARAM.Location;
				size11 = GR_PROT_LINK_PARAM.Size;
				location2 = GR_PROT_PARM_CLASS_B.Location;
				GR_PROT_PARM_CLASS_B.Location = new Point(location2.X, location3.Y + size11.Height + 2);
				// When Class B is hidden, join-accept sits at Class B's top plus 2 instead of
				// below it.
				if (GR_PROT_PARM_CLASS_B.Visible == true)
				{
					Point location4 = GR_PROT_PARM_CLASS_B.Location;
					Size size12 = GR_PROT_PARM_CLASS_B.Size;
					location2 = GR_PROT_MAC_RESP_JACC.Location;
					GR_PROT_MAC_RESP_JACC.Location = new Point(location2.X, location4.Y + size12.Height + 2);
				}
				else
				{
					location3 = GR_PROT_PARM_CLASS_B.Location;
					location2 = GR_PROT_MAC_RESP_JACC.Location;
					GR_PROT_MAC_RESP_JACC.Location = new Point(location2.X, location3.Y + 2);
				}
				location2 = GR_PROT_MAC_RESP_JACC.Location;
				// Device status shares join-accept's slot. In this branch END can show only
				// join-accept, GATE only device status, and other modes neither, so the two are
				// never visible together.
				GR_PROT_MAC_RESP_DEV_STAT.Location = location2;
				if (GR_PROT_MAC_RESP_JACC.Visible == true)
				{
					Point location5 = GR_PROT_MAC_RESP_JACC.Location;
					Size size13 = GR_PROT_MAC_RESP_JACC.Size;
					location2 = GR_PROT_MAC_RESP_LINK_ANS.Location;
					GR_PROT_MAC_RESP_LINK_ANS.Location = new Point(location2.X, location5.Y + size13.Height + 2);
				}
				else
				{
					// With join-accept hidden, link-answer takes the shared slot, which is the
					// same point as join-accept's position.
					location3 = GR_PROT_MAC_RESP_DEV_STAT.Location;
					GR_PROT_MAC_RESP_LINK_ANS.Location = location3;
				}
				if (GR_PROT_MAC_RESP_LINK_ANS.Visible == true)
				{
					Point location6 = GR_PROT_MAC_RESP_LINK_ANS.Location;
					Size size14 = GR_PROT_MAC_RESP_LINK_ANS.Size;
					location2 = GR_PROT_PARM_TIME_INFO.Location;
					GR_PROT_PARM_TIME_INFO.Location = new Point(location2.X, location6.Y + size14.Height + 2);
				}
				else
				{
					Point location7 = GR_PROT_MAC_RESP_LINK_ANS.Location;
					location2 = GR_PROT_PARM_TIME_INFO.Location;
					GR_PROT_PARM_TIME_INFO.Location = new Point(location2.X, location7.Y + 2);
				}
				// The keys height is always counted, and each other group is counted only when
				// visible. The gaps are not added, and 40 is added to size PN_ADV_PARM. For
				// example, 60 + 78 + 60 = 198 gives 238.
				int num6 = 0;
				size11 = GR_CONFIG_KEYS.Size;
				num6 += size11.Height;
				if (GR_PROT_LINK_PARAM.Visible)
				{
					size11 = GR_PROT_LINK_PARAM.Size;
					num6 += size11.Height;
				}
				if (GR_PROT_PARM_CLASS_B.Visible)
				{
					size11 = GR_PROT_PARM_CLASS_B.Size;
					num6 += size11.Height;
				}
				if (GR_PROT_MAC_RESP_JACC.Visible)
				{
					size11 = GR_PROT_MAC_RESP_JACC.Size;
					num6 += size11.Height;
				}
				if (GR_PROT_MAC_RESP_DEV_STAT.Visible)
				{
					size11 = GR_PROT_MAC_RESP_DEV_STAT.Size;
					num6 += size11.Height;
				}
				if (GR_PROT_MAC_RESP_LINK_ANS.Visible)
				{
					size11 = GR_PROT_MAC_RESP_LINK_ANS.Size;
					num6 += size11.Height;
				}
				if (GR_PROT_PARM_TIME_INFO.Visible)
				{
					size11 = GR_PROT_PARM_TIME_INFO.Size;
					num6 += size11.Height;
				}
				size = PN_ADV_PARM.Size;
				PN_ADV_PARM.Size = new Size(size.Width, num6 + 40);
				// Sums the visible RF sub-panels to size PN_PARAM_CH_SUB_INFO at num + 5. The
				// channel list is then placed 3 px below that panel.
				int num = 0;
				if (PN_RF_RX2_INFO.Visible)
				{
					size11 = PN_RF_RX2_INFO.Size;
					num += size11.Height + 0;
				}
				if (PN_RF_CN_RXC_INFO.Visible)
				{
					size11 = PN_RF_CN_RXC_INFO.Size;
					num += size11.Height + 0;
				}
				if (PN_CLB_RF_PARAM.Visible)
				{
					size11 = PN_CLB_RF_PARAM.Size;
					num += size11.Height + 0;
				}
				// The Class B RF panel goes 3 px below the CN RX panel when that panel is visible,
				// and otherwise takes its location.
				if (PN_RF_CN_RXC_INFO.Visible)
				{
					int y = PN_RF_CN_RXC_INFO.Location.Y;
					Size size15 = PN_RF_CN_RXC_INFO.Size;
					location = new Point(PN_RF_CN_RXC_INFO.Location.X, y + size15.Height + 3);
					PN_CLB_RF_PARAM.Location = location;
				}
				else
				{
					location = PN_RF_CN_RXC_INFO.Location;
					PN_CLB_RF_PARAM.Location = location;
				}
				size = PN_PARAM_CH_SUB_INFO.Size;
				PN_PARAM_CH_SUB_INFO.Size = new Size(size.Width, num + 5);
				location = PN_PARAM_CH_SUB_INFO.Location;
				size = PN_PARAM_CH_SUB_INFO.Size;
				PN_RF_CH_LIST.Location = new Point(location.X, location.Y + size.Height + 3);
				int num4;
				// num5 is 1 when any of the four option panels is visible. The mask panel then
				// drops from Y 18 to 58. The channel group config grows from 68 to 108 only if the
				// mask is also visible, which matches the 40 px shift.
				if (PN_REGION_OP.Visible || PN_CLAA_MODE.Visible || PN_CH_GRP_ITEM.Visible || PN_PERF_TXPOW_CHMASK.Visible)
				{
					int num3 = 1;
					num4 = num3;
				}
				else
				{
					num4 = 0;
				}
				int num5 = num4;
				if (num5 != 0)
				{
					location2 = PN_RF_GWT_CH_MASK.Location;
					PN_RF_GWT_CH_MASK.Location = new Point(location2.X, 58);
				}
				else
				{
					location3 = PN_RF_GWT_CH_MASK.Location;
					PN_RF_GWT_CH_MASK.Location = new Point(location3.X, 18);
				}
				if (PN_RF_GWT_CH_MASK.Visible && num5 != 0)
				{
					Size size16 = GRB_US_CHGRP_CONFIG.Size;
					GRB_US_CHGRP_CONFIG.Size = new Size(size16.Width, 108);
				}
				else
				{
					Size size17 = GRB_US_CHGRP_CONFIG.Size;
					GRB_US_CHGRP_CONFIG.Size = new Size(size17.Width, 68);
				}
				// The channel list is sized to its items panel plus 50. GR_RF_CH_INFO sits
				// directly under the channel group config with no gap, and its height reaches 5 px
				// past the bottom of the channel list.
				size18 = PN_UL_CH_LIST_ITEMS.Size;
				int height = size18.Height;
				size18 = PN_RF_CH_LIST.Size;
				PN_RF_CH_LIST.Size = new Size(size18.Width, height + 50);
				Point location8 = GRB_US_CHGRP_CONFIG.Location;
				Size size19 = GRB_US_CHGRP_CONFIG.Size;
				Point location9 = GR_RF_CH_INFO.Location;
				GR_RF_CH_INFO.Location = new Point(location9.X, location8.Y + size19.Height + 0);
				Point location10 = PN_RF_CH_LIST.Location;
				Size size20 = PN_RF_CH_LIST.Size;
				size18 = GR_RF_CH_INFO.Size;
				GR_RF_CH_INFO.Size = new Size(size18.Width, location10.Y + size20.Height + 5);
				// PN_ADV_CH is sized to the summed heights of the visible RF groups plus 35.
				int num8 = 0;
				if (GR_RF_PARAM.Visible)
				{
					size18 = GR_RF_PARAM.Size;
					num8 += size18.Height;
				}
				if (GRB_US_CHGRP_CONFIG.Visible)
				{
					size18 = GRB_US_CHGRP_CONFIG.Size;
					num8 += size18.Height;
				}
				if (GR_RF_CH_INFO.Visible)
				{
					size18 = GR_RF_CH_INFO.Size;
					num8 += size18.Height;
				}
				size18 = PN_ADV_CH.Size;
				PN_ADV_CH.Size = new Size(size18.Width, num8 + 35);
				// Fixed heights for the advanced view. PN_CH_PARM_EXT takes its width from
				// PN_ADV_PARM_EXT. Both scrollbars are 12 px wide and match PN_ADV_PARM_EXT's
				// height.
				size18 = panel57.Size;
				panel57.Size = new Size(size18.Width, 491);
				size18 = panel20.Size;
				panel20.Size = new Size(size18.Width, 503);
				size18 = PN_PERF_TEST_CONFIG.Size;
				PN_PERF_TEST_CONFIG.Size = new Size(size18.Width, 516);
				size18 = PN_ADV_PARM_EXT.Size;
				PN_ADV_PARM_EXT.Size = new Size(size18.Width, 367);
				size18 = PN_ADV_PARM_EXT.Size;
				PN_CH_PARM_EXT.Size = new Size(size18.Width, 367);
				panel11.Location = new Point(6, 476);
				size18 = PN_ADV_PARM_EXT.Size;
				VSCR_ADV_CH_INFO.Size = new Size(12, size18.Height);
				size18 = PN_ADV_PARM_EXT.Size;
				VSCR_ADV_PARM.Size = new Size(12, size18.Height);
			}
			else
			{
				// Basic branch: every optional protocol group and the channel info group are
				// hidden, and the link parameter group is fixed at 78. The remaining stacking uses
				// 0 px gaps.
				Size size18;
				Point location2;
				Point location3;
				size18 = GR_PROT_LINK_PARAM.Size;
				GR_PROT_LINK_PARAM.Size = new Size(size18.Width, 78);
				GR_PROT_PARM_TIME_INFO.Visible = false;
				GR_PROT_MAC_RESP_LINK_ANS.Visible = false;
				GR_PROT_PARM_CLASS_B.Visible = false;
				GR_PROT_MAC_RESP_JACC.Visible = false;
				GR_PROT_MAC_RESP_DEV_STAT.Visible = false;
				VSCR_ADV_CH_INFO.Visible = false;
				GR_RF_CH_INFO.Visible = false;
				location2 = GR_PROT_LINK_PARAM.Location;
				size18 = GR_PROT_LINK_PARAM.Size;
				location3 = GR_PROT_PARM_CLASS_B.Location;
				GR_PROT_PARM_CLASS_B.Location = new Point(location3.X, location2.Y + size18.Height + 0);
				if (GR_PROT_PARM_CLASS_B.Visible == true)
				{
					location2 = GR_PROT_PARM_CLASS_B.Location;
					size18 = GR_PROT_PARM_CLASS_B.Size;
					location3 = GR_PROT_MAC_RESP_JACC.Location;
					GR_PROT_MAC_RESP_JACC.Location = new Point(location3.X, location2.Y + size18.Height + 0);
				}
				else
				{
					location2 = GR_PROT_PARM_CLASS_B.Location;
					location3 = GR_PROT_MAC_RESP_JACC.Location;
					GR_PROT_MAC_RESP_JACC.Location = new Point(location3.X, location2.Y + 0);
				}
				if (GR_PROT_MAC_RESP_LINK_ANS.Visible == true)
				{
					location2 = GR_PROT_MAC_RESP_JACC.Location;
					size18 = GR_PROT_MAC_RESP_JACC.Size;
					location3 = GR_PROT_MAC_RESP_LINK_ANS.Location;
					GR_PROT_MAC_RESP_LINK_ANS.Location = new Point(location3.X, location2.Y + size18.Width + 0);
				}
				if (GR_PROT_MAC_RESP_LINK_ANS.Visible == true)
				{
					location2 = GR_PROT_MAC_RESP_LINK_ANS.Location;
					size18 = GR_PROT_MAC_RESP_LINK_ANS.Size;
					location3 = GR_PROT_PARM_TIME_INFO.Location;
					GR_PROT_PARM_TIME_INFO.Location = new Point(location3.X, location2.Y + size18.Width + 0);
				}
				int num9;
				// Same option-panel test and mask and config sizing as the advanced branch,
				// repeated here because this branch does not run that code.
				if (PN_REGION_OP.Visible || PN_CLAA_MODE.Visible || PN_CH_GRP_ITEM.Visible || PN_PERF_TXPOW_CHMASK.Visible)
				{
					int num3 = 1;
					num9 = num3;
				}
				else
				{
					num9 = 0;
				}
				int num = num9;
				if (num != 0)
				{
					Point location11 = PN_RF_GWT_CH_MASK.Location;
					PN_RF_GWT_CH_MASK.Location = new Point(location11.X, 58);
				}
				else
				{
					Point location12 = PN_RF_GWT_CH_MASK.Location;
					PN_RF_GWT_CH_MASK.Location = new Point(location12.X, 18);
				}
				if (PN_RF_GWT_CH_MASK.Visible && num != 0)
				{
					Size size21 = GRB_US_CHGRP_CONFIG.Size;
					GRB_US_CHGRP_CONFIG.Size = new Size(size21.Width, 108);
				}
				else
				{
					Size size22 = GRB_US_CHGRP_CONFIG.Size;
					GRB_US_CHGRP_CONFIG.Size = new Size(size22.Width, 68);
				}
				// The link parameters go directly under the keys, and device status directly under
				// the link parameters. GR_RF_CH_INFO is aligned under the channel group config.
				location2 = GR_CONFIG_KEYS.Location;
				size18 = GR_CONFIG_KEYS.Size;
				location3 = GR_PROT_LINK_PARAM.Location;
				GR_PROT_LINK_PARAM.Location = new Point(location3.X, location2.Y + size18.Height + 0);
				location2 = GR_PROT_LINK_PARAM.Location;
				size18 = GR_PROT_LINK_PARAM.Size;
				location3 = GR_PROT_MAC_RESP_DEV_STAT.Location;
				GR_PROT_MAC_RESP_DEV_STAT.Location = new Point(location3.X, location2.Y + size18.Height + 0);
				location2 = GRB_US_CHGRP_CONFIG.Location;
				int height2 = GRB_US_CHGRP_CONFIG.Size.Height;
				location3 = GR_RF_CH_INFO.Location;
				GR_RF_CH_INFO.Location = new Point(location3.X, location2.Y + height2 + 0);
				// Fixed heights for the basic view, and panel11 is moved to Y 383. PN_ADV_PARM
				// ends 5 px below the link parameter group.
				Size size23 = panel57.Size;
				panel57.Size = new Size(size23.Width, 400);
				Size size24 = panel20.Size;
				panel20.Size = new Size(size24.Width, 410);
				Size size25 = PN_PERF_TEST_CONFIG.Size;
				PN_PERF_TEST_CONFIG.Size = new Size(size25.Width, 427);
				location2 = GR_PROT_LINK_PARAM.Location;
				size18 = GR_PROT_LINK_PARAM.Size;
				Size size26 = PN_ADV_PARM.Size;
				PN_ADV_PARM.Size = new Size(size26.Width, location2.Y + size18.Height + 5);
				size18 = PN_ADV_PARM_EXT.Size;
				PN_ADV_PARM_EXT.Size = new Size(size18.Width, 275);
				size18 = PN_ADV_PARM_EXT.Size;
				PN_CH_PARM_EXT.Size = new Size(size18.Width, 275);
				Point location13 = panel11.Location;
				panel11.Location = new Point(location13.X, 383);
				size18 = VSCR_ADV_PARM.Size;
				VSCR_ADV_PARM.Size = new Size(size18.Width, 275);
			}
			// Applied after both branches, so it sets the final RF parameter height, 99 in END
			// mode and 78 in any other, and re-places the channel group config 2 px below it. The
			// TX power mask and network ID fields are editable only in END mode.
			if (CB_RWC5020_MODE.SelectedItem.ToString().Contains("END"))
			{
				NUM_PERF_TXPOW_CH_MASK.Enabled = true;
				NUM_PROT_NET_ID.Enabled = true;
				PN_TIME_OFS.Visible = true;
				Size size18 = GR_RF_PARAM.Size;
				GR_RF_PARAM.Size = new Size(size18.Width, 99);
				Point location3 = GR_RF_PARAM.Location;
				int height3 = GR_RF_PARAM.Size.Height;
				Point location2 = GRB_US_CHGRP_CONFIG.Location;
				GRB_US_CHGRP_CONFIG.Location = new Point(location2.X, location3.Y + height3 + 2);
			}
			else
			{
				PN_TIME_OFS.Visible = false;
				Size size18 = GR_RF_PARAM.Size;
				GR_RF_PARAM.Size = new Size(size18.Width, 78);
				Point location3 = GR_RF_PARAM.Location;
				int height3 = GR_RF_PARAM.Size.Height;
				Point location2 = GRB_US_CHGRP_CONFIG.Location;
				GRB_US_CHGRP_CONFIG.Location = new Point(location2.X, location3.Y + height3 + 2);
				NUM_PERF_TXPOW_CH_MASK.Enabled = false;
				NUM_PROT_NET_ID.Enabled = false;
			}
			// Called last so that it sees the final sizes of every panel.
			resize_mfg_window();
		}
		/// <summary>
		/// Scrolls the three panels back to the top and zeroes their scrollbars, so each panel's
		/// offset and its scrollbar value agree before the layout changes.
		/// </summary>
		private void init_param_scrol_values()
		{
			PN_ADV_PARM.Top = 0;
			PN_ADV_CH.Top = 0;
			PN_NST_PROT_INN.Top = 0;
			VSCR_ADV_PARM.Value = 0;
			VSCR_ADV_CH_INFO.Value = 0;
			VSCR_NST_PROT.Value = 0;
		}
		/// <summary>
		/// ▼ means the basic view is shown, and clicking sets "▲ BASIC", which setup_params_and_pos
		/// treats as advanced. The channel mask and saved frequency are refreshed before the layout
		/// runs.
		/// </summary>
		private void BT_PARM_STYLE_Click(object sender, EventArgs e)
		{
			init_param_scrol_values();
			if (BT_PARM_STYLE.Text.Contains("▼"))
			{
				BT_PARM_STYLE.Text = "▲ BASIC";
			}
			else
			{
				BT_PARM_STYLE.Text = "▼ ADVANCED";
			}
			setup_region_ch_mask();
			save_num_ch_verify_freq_value();
			setup_params_and_pos();
		}
		/// <summary>
		/// Resets scrolling before hiding the test configuration panel, leaving its panels scrolled
		/// to the top.
		/// </summary>
		private void BT_CANCEL_PARAM_Click(object sender, EventArgs e)
		{
			init_param_scrol_values();
			PN_PERF_TEST_CONFIG.Visible = false;
		}
	}
}
