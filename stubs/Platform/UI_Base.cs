// Stand-in for the vision platform's base of tool dialogs and its language setting, which are
// not in the repository: a plain window with a title line above the dialog's own controls.
using Garretor.VisionCore;
using System.Drawing;
using System.Windows.Forms;
namespace ZenviNo
{
    public enum Language
    {
        Chinese,
        English
    }

    public static class Machine
    {
        public static Language language = Language.Chinese;
    }

    public class UI_Base : Form
    {
        /// <summary>
        /// The step that the dialog edits, set by the platform before it shows the dialog.
        /// </summary>
        public ToolBase ModuleObjBase;

        protected Label lbl_title = new Label();

        protected PictureBox pictureBox1 = new PictureBox();

        public UI_Base()
        {
            this.pictureBox1.Location = new Point(4, 4);
            this.pictureBox1.Size = new Size(18, 18);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Location = new Point(26, 5);
            this.lbl_title.ForeColor = Color.White;
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lbl_title);
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
