/*
 * Reads and writes the gate reader's settings through the shared Common.Gate object, with one pair
 * of button handlers per setting: a query handler copies the device's values into the form's
 * controls, and a config handler builds a parameter object from those controls and sends it back,
 * showing a success or failure message. The combo box SelectedIndex values are the device codes
 * themselves, so the item order in each combo box must match the values the device uses. The
 * standing-wave test and the inventory-mode write first turn off the infrared trigger and stop
 * inventory if the trigger was on, and turn the trigger back on afterwards. Port checkboxes and
 * result boxes are found by name inside the two channel group boxes rather than through fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Threading;
using Demo.Common;
using PortalAPI;
using PortalAPI.EntityClass;

namespace PortalDemo
{
	public partial class FormParametersConfig : System.Windows.Forms.Form
	{
		private void btnBufModeQuery_Click(object sender, System.EventArgs e)
		{
			string err;
			// A null result means the query failed; the two radio buttons then keep their previous
			// state.
			var mode = Common.Gate.Gate_GetBufMode(out err);
			if (mode != null)
			{
				if (mode.IsEnable)
				{
					rbBufModeOpen.Checked = true;
				}
				else
				{
					rbBufModeClose.Checked = true;
				}
				numBuffModeCount.Value = mode.OffLineDataCount;
				// A count of 0 selects item 0 and any other count selects item 1, which matches
				// how the config handler reads comboBox1.
				if (mode.OffLineDataCount == 0)
				{
					comboBox1.SelectedIndex = 0;
				}
				else
				{
					comboBox1.SelectedIndex = 1;
				}
			}
			else 
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox8"));
			}				
		}

		private void btnBufModeConfig_Click(object sender, System.EventArgs e)
		{
			// Neither radio button may be checked yet, for example before any query, so the write
			// is refused until one is chosen.
			if (!rbBufModeOpen.Checked && !rbBufModeClose.Checked)
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
				return;
			}
			string err;
			Gate_BufModeInfo mode = new Gate_BufModeInfo();
			mode.IsEnable = rbBufModeOpen.Checked;
			// Item 0 always sends a count of 0 and ignores numBuffModeCount; otherwise the numeric
			// value is cast to ushort.
			if (comboBox1.SelectedIndex == 0)
			{
				mode.OffLineDataCount = 0;
			}
			else
			{
				mode.OffLineDataCount = (ushort)numBuffModeCount.Value;
			}
			if (Common.Gate.Gate_SetBufMode(mode, out err))
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
			}
			else 
			{
				MessageBox.Show(Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err );
			}
		}

		private void btnIrTriggerLevelQuery_Click(object sender, System.EventArgs e)
		{
			string err = "";
			byte[] data = Common.Gate.GetIrTriggerLevel (out err);
			// Only a four-byte reply is used, one trigger level per combo box in order; any other
			// length leaves the boxes unchanged.
			if (data != null && data.Length == 4)
			{
				cbIrTrigger1.SelectedIndex = (int)data[0];
				cbIrTrigger2.SelectedIndex = (int)data[1];
				cbIrTrigger3.SelectedIndex = (int)data[2];
				cbIrTrigger4.SelectedIndex = (int)data[3];
			}
		}

		private void btnIrTriggerLevelConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			byte[] data = new byte[4];
			// All four levels must be chosen because the device takes all four in a single write.
			if ((cbIrTrigger1.SelectedIndex < 0)
			    ||(cbIrTrigger2.SelectedIndex < 0)
			    ||(cbIrTrigger3.SelectedIndex < 0)
			    ||(cbIrTrigger4.SelectedIndex < 0))
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox29"));
				return;
			}
			data[0] = (byte)(cbIrTrigger1.SelectedIndex);
			data[1] = (byte)(cbIrTrigger2.SelectedIndex);
			data[2] = (byte)(cbIrTrigger3.SelectedIndex);
			data[3] = (byte)(cbIrTrigger4.SelectedIndex);
			if (Common.Gate.SetIrTriggerLevel (data, out err))
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
			}
			else 
			{
				MessageBox.Show(Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
			}
		}

		private void btnCascadeQuery_Click(object sender, System.EventArgs e)
		{
			string err = "";
			byte cascade = Common.Gate.GetCascadeMode(out err);
			if (cascade >= 0)
			{
				// The returned byte is used directly as the item index, so cmbCascadeMode needs at
				// least as many items as the highest mode value.
				cmbCascadeMode.SelectedIndex = (int)cascade;
			}
		}

		private void btnCascadeConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			if (Common.Gate.SetCascadeMode ((byte)cmbCascadeMode.SelectedIndex, out err))
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
			}
			else
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox6"));				
			}
		}

		private void btnLightModeQuery_Click(object sender, System.EventArgs e)
		{
			string err = "";
			LightMode lightMode = Common.Gate.GetLightMode (out err);
			if (lightMode != null)
			{
				cmbStartLight.SelectedIndex = lightMode.StartMode;
				cmbFlashMode.SelectedIndex = lightMode.FlashMode;
			}
		}

		private void btnLightModeConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			LightMode lightMode = new LightMode ();
			// Each combo box is checked in turn, and the handler returns at the first empty one so
			// that a partly filled LightMode is never sent.
			if (cmbStartLight.SelectedIndex >= 0)
			{
				lightMode.StartMode = (byte)(cmbStartLight.SelectedIndex);
			}
			else 
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox30"));
				return;					
			}
			if (cmbFlashMode.SelectedIndex >= 0)
			{
				lightMode.FlashMode = (byte)(cmbFlashMode.SelectedIndex);
			}
			else 
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox31"));
				return;
			}

			if (Common.Gate.SetLightMode (lightMode, out err))
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
			}
			else 
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox6"));
			}
		}

		private void btnActionDelayQuery_Click(object sender, System.EventArgs e)
		{
			string err = "";
			ActionParameter param = Common.Gate.GetActionParameter (out err);
			if (param != null && param.ActionDelay >= 0)
			{
				// Both values are copied only when they pass these checks; the mode must also be a
				// valid index in cmbActionMode.
				numActionDelay.Value = param.ActionDelay;
			}
			if (param != null && param.ActionMode >= 0 && param.ActionMode < cmbActionMode.Items.Count)
			{
				cmbActionMode.SelectedIndex = (int)param.ActionMode;
			}
		}

		private void btnActionDelayConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			ActionParameter param = new ActionParameter ();
			// The numeric delay is cast to byte, so the control's range should stay within 0 to
			// 255.
			param.ActionDelay = (byte)numActionDelay.Value;
			param.ActionMode = (byte)(cmbActionMode.SelectedIndex);
			if (Common.Gate.SetActionParameter (param, out err))
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
			}
			else 
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox6"));
			}
		}

		private void btnSystemModeQuery_Click(object sender, System.EventArgs e)
		{
			string err = "";
			// Reads the system mode from the device and fills the three combo boxes; UseDB true
			// maps to item 1 and false to item 0.
			SystemModeParameter param = Common.Gate.GetSystemMode (out err);
			if (param != null)
			{
				if (param.SystemMode >= 0)
				{
					cbSystemMode.SelectedIndex = (int)param.SystemMode;
				}
				if (param.WorkMode >= 0)
				{
					cbWorkMode.SelectedIndex = (int)param.WorkMode;
				}
				cbUseDB.SelectedIndex = param.UseDB ? 1 : 0;
			}
		}

		private void btnSystemModeConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			// Writes the three combo box values to the device; an empty box leaves that field of
			// the new SystemModeParameter at its default.
			SystemModeParameter param = new SystemModeParameter ();
			if (cbSystemMode.SelectedIndex >= 0)
			{
				param.SystemMode = (byte)(cbSystemMode.SelectedIndex);
			}
			if (cbWorkMode.SelectedIndex >= 0)
			{
				param.WorkMode = (byte)(cbWorkMode.SelectedIndex);
			}
			if (cbUseDB.SelectedIndex >= 0)
			{
				param.UseDB = (cbUseDB.SelectedIndex == 1 ? true : false);
			}
			if (Common.Gate.SetSystemMode (param, out err))
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
			}
			else 
			{
				MessageBox.Show (Demo.Common.ResourceManagerProvider.ResourceManager.GetString("messagebox6"));
			}
		}

		private void cbAll1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Finds cbPort11 through cbPort18 anywhere inside groupbChannel1 and sets each one to
			// the state of cbAll1; missing names are skipped.
			for (int i = 1; i <= 8; i++)
			{
				string chName = "cbPort1" + i.ToString();
				Control[] ctrls = groupbChannel1.Controls.Find(chName, true);
				if (ctrls.Length > 0)
				{
					(ctrls[0] as CheckBox).Checked = cbAll1.Checked;
				}
			}
		}
		
		private void cbAll2_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same as cbAll1 for channel 2, using cbPort21 through cbPort28 inside groupbChannel2.
			for (int i = 1; i <= 8; i++)
			{
				string chName = "cbPort2" + i.ToString();
				Control[] ctrls = groupbChannel2.Controls.Find(chName, true);
				if (ctrls.Length > 0)
				{
					(ctrls[0] as CheckBox).Checked = cbAll2.Checked;
				}
			}
		}

		private void btnTestStart_Click(object sender, System.EventArgs e)
		{
			string errStr = "";
			int freqindex = cbCarrier.SelectedIndex;
			this.Cursor = Cursors.WaitCursor;
			// A status of 1 means the infrared trigger is on; it is turned off and inventory is
			// stopped, and the 300 ms pause comes before the first measurement.
			byte status = Common.Gate.Get_IR_Enable(out errStr);
  			if (status == 1)			
			{
				Common.Gate.Set_IR_Enable (false, out errStr);
				Common.Gate.Gate_StopInventory (out errStr);
				System.Threading.Thread.Sleep (300);
			}

			// Clears both result boxes for all sixteen ports, so ports that are not measured show
			// blank instead of an earlier reading.
			for (int i = 0; i < 8; i++)
			{
				Control[] ctrl = groupbChannel1.Controls.Find("txtRLoss1" + (i + 1).ToString(), true);
				if (ctrl.Length > 0)
				{
					ctrl[0].Text = "";
				}
				ctrl = groupbChannel1.Controls.Find("txtForwardPort1" + (i + 1).ToString(), true);
				if (ctrl.Length > 0)
				{
					ctrl[0].Text = "";
				}
				ctrl = groupbChannel2.Controls.Find("txtRLoss2" + (i + 1).ToString(), true);
				if (ctrl.Length > 0)
				{
					ctrl[0].Text = "";
				}
				ctrl = groupbChannel2.Controls.Find("txtForwardPort2" + (i + 1).ToString(), true);
				if (ctrl.Length > 0)
				{
					ctrl[0].Text = "";
				}
			}
			// Under the epcStd protocol the carrier index is shifted by 43, for example item 2
			// becomes frequency index 45.
			if (Common.Gate.ReaderProtocol == PortalAPI.ProtocolVersion.epcStd)
			{
				freqindex += 43;
			}
			// Measures each checked channel 1 port, numbered 0 to 7 on the device; this channel
			// also adds freqOffset to the frequency index.
			for (int i = 0; i < 8; i++)
			{
				Control[] ctrl = groupbChannel1.Controls.Find("cbPort1" + (i + 1).ToString(), true);
				if (ctrl.Length > 0 && (ctrl[0] as CheckBox).Checked)
				{
					// Copying i into index gives each delegate its own port number.
					int index = i;
					// Invoke runs the delegate synchronously, so the ports are measured one after
					// another and the handler waits for each result.
					this.Invoke(new MethodInvoker(() => {
					    SWRParameter swrPar = Common.Gate.GetSWRParameter(1, (byte)index, (byte)(freqindex+freqOffset), out errStr);
						if (swrPar == null)
						{
							return;
						}
						Control[] ctrl1 = groupbChannel1.Controls.Find("txtRLoss1" + (index + 1).ToString(), true);
						if (ctrl1.Length > 0)
						{
							// SWR is written to the txtRLoss box and return loss to the
							// txtForwardPort box, both formatted with one or two decimals, such as
							// 1.5 or 12.25.
							ctrl1[0].Text = swrPar.SWR.ToString("#0.0#");
						}
						ctrl1 = groupbChannel1.Controls.Find("txtForwardPort1" + (index + 1).ToString(), true);
						if (ctrl1.Length > 0)
						{
							ctrl1[0].Text = swrPar.ReturnLoss.ToString("#0.0#");
						}
					}), null);
				}
			}
			// Channel 2 works the same way, but it passes the carrier index without freqOffset.
			for (int i = 0; i < 8; i++)
			{
				Control[] ctrl = groupbChannel2.Controls.Find("cbPort2" + (i + 1).ToString(), true);
				if (ctrl.Length > 0 && (ctrl[0] as CheckBox).Checked)
				{
					int index = i;
					this.Invoke(new MethodInvoker(() => {
					    SWRParameter swrPar = Common.Gate.GetSWRParameter(2, (byte)(index), (byte)(freqindex), out errStr);
						if (swrPar == null)
						{
							return;
						}
						Control[] ctrl2 = groupbChannel2.Controls.Find("txtRLoss2" + (index + 1).ToString(), true);
						if (ctrl2.Length > 0)
						{
							ctrl2[0].Text = swrPar.SWR.ToString("#0.0#");
						}
						ctrl2 = groupbChannel2.Controls.Find("txtForwardPort2" + (index + 1).ToString(), true);
						if (ctrl2.Length > 0)
						{
							ctrl2[0].Text = swrPar.ReturnLoss.ToString("#0.0#");
						}
					}), null);
				}
			}
            // The trigger is turned back on only if it was on before the test, so a trigger that
            // was off stays off.
            if (status == 1)			
			{
				Common.Gate.Set_IR_Enable (true, out errStr);
			}
			this.Cursor = Cursors.Default;
		}

		private void btnEpcParamQuery_Click(object sender, System.EventArgs e)
		{
			string err = "";
			// Without a selected reader there is no address to query, so nothing happens.
			if (cbReader2.SelectedIndex == -1)
			{
				return;
			}
			// All five selections are cleared first, so any field the reply doesn't set stays
			// blank and doesn't show an old value.
			cbEpcParamSpeed.SelectedIndex = -1;
			cmbInventoryMode.SelectedIndex = -1;
			cbEpcParamSession.SelectedIndex = -1;
			cbEpcParamFlag.SelectedIndex = -1;
			cbEpcParamQ.SelectedIndex = -1;
			// The reader address sent to the device is the combo index plus one, so item 0 is
			// address 1.
			GateInventoryModeParameter param2 = Common.Gate.Gate_GetInventoryMode((byte)(cbReader2.SelectedIndex+1), out err);
			if (param2 != null)
			{
				// Address 1 uses the Q value and disables inventory mode and repeat; address 2
				// does the reverse. Other addresses change no enabled states.
				if (param2.Address == 1)
				{
					cmbInventoryMode.Enabled = false;
					numRepeat.Enabled = false;
					cbEpcParamQ.Enabled = true;
					if (param2.Q >= 0)
					{
						cbEpcParamQ.SelectedIndex = (int)param2.Q;
					}
				}
				else if (param2.Address == 2)
				{
					cmbInventoryMode.Enabled = true;
					numRepeat.Enabled = true;
					cbEpcParamQ.Enabled = false;
					numRepeat.Value = param2.Repeat;
					cmbInventoryMode.SelectedIndex = (int)param2.Mode;
				}
				// Speed 255 is shown as item 4 and values 0 to 3 map directly; any other value
				// leaves the speed box cleared.
				if (param2.BandRate == 255)
				{
					cbEpcParamSpeed.SelectedIndex = 4;
				}
				else if (param2.BandRate < 4)   
				{	
					cbEpcParamSpeed.SelectedIndex = (int)param2.BandRate;
				}
				cbEpcParamSession.SelectedIndex = (int)param2.Session;
				cbEpcParamFlag.SelectedIndex = (int)param2.Target;
			}
		}

		private void btnEpcParamConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			if (cbReader2.SelectedIndex == -1)
			{
				return;
			}
			// As in the standing-wave test, the infrared trigger and inventory are stopped before
			// the write and the trigger is turned back on afterwards only if it had been on.
			var stat = Common.Gate.Get_IR_Enable (out err);
			if (stat == 1)
			{
				Common.Gate.Set_IR_Enable (false, out err);
				Common.Gate.Gate_StopInventory (out err);
				System.Threading.Thread.Sleep (300);
			}
			GateInventoryModeParameter param2 = new GateInventoryModeParameter();
			// ParamType is always 2, and every field comes from the current combo box indices,
			// including disabled boxes and boxes left empty.
			param2.ParamType = 2;
			param2.Address = (byte)(cbReader2.SelectedIndex + 1);
			param2.BandRate = (byte)(cbEpcParamSpeed.SelectedIndex == 4 ? 255 : cbEpcParamSpeed.SelectedIndex);
			param2.Session = (byte)cbEpcParamSession.SelectedIndex;
			param2.Q = (byte)cbEpcParamQ.SelectedIndex;
			param2.Target = (byte)cbEpcParamFlag.SelectedIndex;
			param2.Repeat = (byte)numRepeat.Value;
			param2.Mode = (byte)(cmbInventoryMode.SelectedIndex);
			if (Common.Gate.Gate_SetInventoryMode(param2, out err))
			{
				MessageBox.Show ("设置成功");
			}
			else
			{
				MessageBox.Show ("设置失败：" + err);
			}
			if (stat == 1)
			{
				Common.Gate.Set_IR_Enable (true, out err);
			}
		}

		private void btnSnQuery_Click(object sender, System.EventArgs e)
		{
			string err = "";
			// The box is cleared before the call, so if the read fails it shows whatever the call
			// returns, not the earlier serial number.
			txtSN.Text = "";
			string sn = Common.Gate.GetSerialNumber (out err);
			txtSN.Text = sn;
		}

		private void btnSnConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			// The trimmed serial number must be at least four characters long; the trimmed text is
			// what gets sent.
			if (txtSN.Text.Trim().Length < 4)
			{
				MessageBox.Show ("设备序列号字符串长度至少4位，请正确输入！");
				return;
			}
			string sn = txtSN.Text.Trim();
			if (Common.Gate.SetSerialNumber (sn, out err))
			{
				MessageBox.Show ("设置成功！");
			}
			else 
			{
				MessageBox.Show ("设置失败:" + err);
			}
		}

		private void btnConfigPortNum_Click(object sender, System.EventArgs e)
		{
			string err = "";
			// Item 0 selects 4 ports and any other index, including no selection, selects 8. No
			// result message is shown.
			byte num = (byte)(cmbPortNum.SelectedIndex == 0 ? 4 : 8);
			Common.Gate.SetReaderPortNum (num, out err);
		}

		private void btnAngleDirectionQurey_Click(object sender, System.EventArgs e)
		{
			string err = "";
			// The returned direction is used directly as the combo box index.
			cmbAngleDirection.SelectedIndex = Common.Gate.GetAngleDirection (out err);
		}

		private void btnAngleDirectionConfig_Click(object sender, System.EventArgs e)
		{
			string err = "";
			if (Common.Gate.SetAngleDirection ((byte)cmbAngleDirection.SelectedIndex, out err))
			{
				MessageBox.Show ("设置成功！");
			}
			else 
			{
				MessageBox.Show ("设置失败！");
			}
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the designer components container is released before the
			// base form cleans up.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
