// Stand-in for the vision platform's Garretor.VisionCore, which loads the step and is not in the
// repository: only the members that the step calls, and the output window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace Garretor.VisionCore
{
    public enum DataType
    {
        Double,
        Bool
    }

    [Serializable]
    public class ModuleParam
    {
        public string ModuleName;

        public int ProjectID;

        public string tooltype;
    }

    public class CommonResult
    {
        public int ProjectId;

        public string Tooltype;

        public string str;

        public double Distance;
    }

    /// <summary>
    /// A flow of the platform: the steps that it runs put their results here by module name.
    /// </summary>
    public class Cthread
    {
        public Dictionary<string, List<CommonResult>> ResultsDic = new Dictionary<string, List<CommonResult>>();
    }

    [Serializable]
    public abstract class ToolBase
    {
        public ModuleParam ModuleParam = new ModuleParam();

        /// <summary>
        /// The values that the step published, by name, for the platform to read.
        /// </summary>
        public Dictionary<string, object> OutPutParams = new Dictionary<string, object>();

        /// <summary>
        /// The flow that the platform put the step in; it is not saved with the step.
        /// </summary>
        [NonSerialized]
        public Cthread Flow;

        public void AddOutPutParam(string name, string type, object value)
        {
            this.OutPutParams[name] = value;
        }

        public Cthread GetJoeName()
        {
            return this.Flow;
        }

        public abstract bool ExeModule();
    }

    /// <summary>
    /// The platform's output window.
    /// </summary>
    public class UI_Out : Form
    {
        public static UI_Out M_instance = new UI_Out();

        private RichTextBox richTextBox1 = new RichTextBox();

        public UI_Out()
        {
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.ReadOnly = true;
            base.Controls.Add(this.richTextBox1);
            this.Text = "Output";
        }

        public void OutputMsg(string msg, Color color)
        {
            this.richTextBox1.SelectionColor = color;
            this.richTextBox1.AppendText(msg + Environment.NewLine);
        }
    }
}
