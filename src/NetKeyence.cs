/*
 * Asks a thickness sensor for one reading and publishes the result. ExeModule sends "MS,0,1\r" on
 * the channel named by EthernetName through EComManageer, reads the reply and parses it as a
 * thickness. The value goes to the "测厚结果" output parameter and into a CommonResult stored in
 * unitCell.ResultsDic under the module name. The settings are fields edited through UI_NetKeyence,
 * and LoadFrom pushes them into that form. StopRecStrSignal writes a "通讯超时" result of -5.0 and
 * expects the per-run objects that ExeModule prepares.
 */
using EasyVision.Common.communacation;
using Garretor.VisionCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
namespace ZenviNo
{
	[Serializable]
	[Category("通讯模块")]
	[DisplayName("测厚通讯")]
	public class NetKeyence : ToolBase
	{
		/// <summary>
		/// Fills the form's channel list with every key of EComManageer.s_ECommunacationDic, then
		/// shows this module's saved settings; UI_NetKeyence.Instance must already exist.
		/// </summary>
		internal void LoadFrom()
		{
			UI_NetKeyence.Instance.comboBoxEthernet.Clear();
			foreach (string item in EComManageer.s_ECommunacationDic.Keys)
			{
				UI_NetKeyence.Instance.comboBoxEthernet.Add(item);
			}
			UI_NetKeyence.Instance.comboBoxEthernet.TextStr = this.EthernetName;
			UI_NetKeyence.Instance.cNumericUpDown1.Value = this.timeToWaitInSeconds;
			UI_NetKeyence.Instance.cCheckBox1.Checked = this.checktimeToWait;
		}

		/// <summary>
		/// Stops the channel's receive and records the timeout result; it uses unitCell,
		/// commonResult and ResultsList as ExeModule left them.
		/// </summary>
		internal void StopRecStrSignal()
		{
			EComManageer.StopRecStrSignal(this.EthernetName);
			double thickness = -5.0;
			base.AddOutPutParam("测厚结果", DataType.Double.ToString(), thickness);
			this.commonResult.ProjectId = base.ModuleParam.ProjectID;
			this.commonResult.Tooltype = base.ModuleParam.tooltype;
			this.commonResult.str = "通讯超时";
			this.commonResult.Distance = Math.Round(thickness, 5);
			this.ResultsList.Add(this.commonResult);
			this.unitCell.ResultsDic[base.ModuleParam.ModuleName] = this.ResultsList;
		}

		internal void Clearstr()
		{
			this.tempstr = null;
		}

		public override bool ExeModule()
		{
			bool result;
			try
			{
				// These three fields are NonSerialized, so after deserialization they are null and
				// are rebuilt here.
				if (this.unitCell == null)
				{
					this.unitCell = base.GetJoeName();
				}
				if (this.commonResult == null)
				{
					this.commonResult = new CommonResult();
				}
				if (this.ResultsList == null)
				{
					this.ResultsList = new List<CommonResult>();
				}
				if (this.ResultsList.Count > 0)
				{
					this.ResultsList.Clear();
				}
				if (this.unitCell.ResultsDic == null)
				{
					this.unitCell.ResultsDic = new Dictionary<string, List<CommonResult>>();
				}
				if (!this.unitCell.ResultsDic.ContainsKey(base.ModuleParam.ModuleName))
				{
					this.unitCell.ResultsDic.Add(base.ModuleParam.ModuleName, this.ResultsList);
				}
				else
				{
					this.unitCell.ResultsDic[base.ModuleParam.ModuleName].Clear();
				}
				EComManageer.Settimeoutsends(this.EthernetName, this.checktimeToWait, this.timeToWaitInSeconds);
				string command = "MS,0,1\r";
				EComManageer.SendStr(this.EthernetName, command);
				if (UI_Out.M_instance.Visible)
				{
					UI_Out.M_instance.OutputMsg(string.Format("给[{0}] 已发送远程命令：{1}", this.EthernetName, command), Color.Black);
				}
				string reply;
				// A null or empty reply ends the run with the status false and no thickness
				// output.
				EComManageer.GetEcomRecStr(this.EthernetName, out reply);
				if (string.IsNullOrEmpty(reply))
				{
					base.AddOutPutParam("模块运行状态", DataType.Bool.ToString(), false);
					if (UI_Out.M_instance.Visible)
					{
						UI_Out.M_instance.OutputMsg(string.Format("[{0}]超时未收到命令 ", this.EthernetName), Color.Black);
					}
					result = false;
				}
				else
				{
					double thickness = 0.0;
					string[] fields = reply.Split(',');
					if (fields.Length == 2)
					{
						thickness = Convert.ToDouble(fields[1]);
					}
					else
					{
						thickness = -5.0;
					}
					base.AddOutPutParam("测厚结果", DataType.Double.ToString(), thickness);
					this.commonResult.ProjectId = base.ModuleParam.ProjectID;
					this.commonResult.Tooltype = base.ModuleParam.tooltype;
					this.commonResult.str = "OK";
					// Rounds to five decimals, so 1.234567 becomes 1.23457.
					this.commonResult.Distance = Math.Round(thickness, 5);
					this.ResultsList.Add(this.commonResult);
					this.unitCell.ResultsDic[base.ModuleParam.ModuleName] = this.ResultsList;
					if (UI_NetKeyence.Instance != null && UI_NetKeyence.Instance.Visible)
					{
						// Each reply is appended with an HH:mm:ss time stamp; the log keeps
						// growing until Clearstr empties it.
						this.tempstr = this.tempstr + DateTime.Now.ToString("HH:mm:ss") + ":" + reply + Environment.NewLine;
						UI_NetKeyence.Instance.textBox2.Text = this.tempstr;
					}
					if (UI_Out.M_instance.Visible)
					{
						UI_Out.M_instance.OutputMsg(string.Format("[{0}] 已接收远程命令：{1}", this.EthernetName, reply), Color.Black);
					}
					base.AddOutPutParam("模块运行状态", DataType.Bool.ToString(), true);
					result = true;
				}
			}
			catch (Exception)
			{
				// Any exception sets the status false without adding a result.
				base.AddOutPutParam("模块运行状态", DataType.Bool.ToString(), false);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Timeout flag and seconds, handed to Settimeoutsends on every run.
		/// </summary>
		internal bool checktimeToWait = false;

		internal int timeToWaitInSeconds = 30;

		[NonSerialized]
		private Cthread unitCell;

		[NonSerialized]
		private CommonResult commonResult = new CommonResult();

		[NonSerialized]
		private List<CommonResult> ResultsList = new List<CommonResult>();

		internal string EthernetName = string.Empty;

		internal string endChar = string.Empty;

		internal bool quitReceive = false;

		internal double recordElapseTime = 0.0;

		private string tempstr = string.Empty;
	}
}
