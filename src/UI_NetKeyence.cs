/*
 * Settings window for a NetKeyence module. When the form loads, it takes the module from
 * ModuleObjBase and calls LoadFrom, which fills the controls through the static Instance. Control
 * events then write changes straight back to the module's fields. The Run button calls ExeModule,
 * which also writes received replies into textBox2 while this form is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ZenviNo
{
    public class UI_NetKeyence : UI_Base
    {
        private NetKeyence Netkeyence;

        private static UI_NetKeyence _instance;

        private Panel panel2;

        private TableLayoutPanel tableLayoutPanel1;

        private Panel panel3;

        private Panel panel4;

        private Button button4;

        private Button button3;

        private Panel panel5;

        internal Controls.CComboBox comboBoxEthernet;

        public Label label4;

        private Panel panel6;

        internal Controls.CNumericUpDown cNumericUpDown1;

        internal TextBox textBox2;

        private Label label1;

        internal Controls.CCheckBox cCheckBox1;

        internal Button button5;

        private IContainer components = null;

        public UI_NetKeyence()
        {
            this.InitializeComponent();
            this.ChangeEn();
            // Instance always points to the most recently built form, and LoadFrom reaches the
            // controls through it.
            UI_NetKeyence._instance = this;
        }

        internal static UI_NetKeyence Instance
        {
            get
            {
                return UI_NetKeyence._instance;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void comboBoxEthernet_SelectedIndexChanged()
        {
            this.Netkeyence.EthernetName = this.comboBoxEthernet.TextStr;
        }

        private void UI_NetKeyence_Load(object sender, EventArgs e)
        {
            // ModuleObjBase must hold a NetKeyence, or this cast throws InvalidCastException.
            this.Netkeyence = (NetKeyence)base.ModuleObjBase;
            this.Netkeyence.LoadFrom();
        }

        private void ChangeEn()
        {
            // Only English replaces the texts; Chinese and any other language keep the designer
            // texts.
            switch (Machine.language)
            {
                case Language.English:
                    this.lbl_title.Text = "NetKeyence";
                    this.label4.Text = "Type:";
                    this.cCheckBox1.TextStr = "Timeout";
                    this.button5.Text = "Clear";
                    this.button3.Text = "Cancel";
                    this.button4.Text = "Run";
                    return;
                case Language.Chinese:
                    return;
                default:
                    return;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Netkeyence.ExeModule();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Records the timeout result through StopRecStrSignal.
            this.Netkeyence.StopRecStrSignal();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Netkeyence.StopRecStrSignal();
        }

        private void cCheckBox1_Click(object sender, EventArgs e)
        {

        }

        private void cCheckBox1_CheckChanged(bool Checked)
        {
            this.Netkeyence.checktimeToWait = Checked;
        }

        private void cNumericUpDown1_ValueChanged(double value)
        {
            // Convert.ToInt32 rounds to the nearest whole number, and a .5 goes to the even one.
            this.Netkeyence.timeToWaitInSeconds = Convert.ToInt32(value);
        }

        /// <summary>
        /// Empties the module's log string and the text box that shows it.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            this.Netkeyence.Clearstr();
            this.textBox2.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form and wires its events: button5 goes to button5_Click_1, button4 runs
        /// the module, button3 closes the form, and the checkbox, number box and channel list write
        /// to the module. The designer value of 300 in the number box is replaced by LoadFrom when
        /// the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.button5 = new Button();
            this.label1 = new Label();
            this.textBox2 = new TextBox();
            this.panel6 = new Panel();
            this.cNumericUpDown1 = new Controls.CNumericUpDown();
            this.cCheckBox1 = new Controls.CCheckBox();
            this.comboBoxEthernet = new Controls.CComboBox();
            this.label4 = new Label();
            this.panel4 = new Panel();
            this.button4 = new Button();
            this.button3 = new Button();
            this.panel5 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            base.SuspendLayout();
            this.lbl_title.Size = new Size(68, 17);
            this.lbl_title.Text = "基恩士测厚";
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Location = new Point(3, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(572, 345);
            this.panel2.TabIndex = 4;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 82.31884f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17.68116f));
            this.tableLayoutPanel1.Size = new Size(572, 345);
            this.tableLayoutPanel1.TabIndex = 0;
            this.panel3.Controls.Add(this.button5);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.textBox2);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Controls.Add(this.cNumericUpDown1);
            this.panel3.Controls.Add(this.cCheckBox1);
            this.panel3.Controls.Add(this.comboBoxEthernet);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(566, 277);
            this.panel3.TabIndex = 0;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Location = new Point(485, 16);
            this.button5.Name = "button5";
            this.button5.Size = new Size(74, 27);
            this.button5.TabIndex = 269;
            this.button5.Text = "清空";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += this.button5_Click_1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(455, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 12);
            this.label1.TabIndex = 268;
            this.label1.Text = "ms";
            this.textBox2.BackColor = Color.White;
            this.textBox2.Location = new Point(3, 55);
            this.textBox2.Margin = new Padding(3, 4, 3, 4);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = ScrollBars.Vertical;
            this.textBox2.Size = new Size(556, 218);
            this.textBox2.TabIndex = 267;
            this.panel6.BackColor = Color.FromArgb(26, 106, 175);
            this.panel6.Location = new Point(7, 47);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(556, 1);
            this.panel6.TabIndex = 172;
            this.cNumericUpDown1.BackColor = Color.White;
            this.cNumericUpDown1.DecimalPlaces = 0;
            this.cNumericUpDown1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cNumericUpDown1.Incremeent = 1m;
            this.cNumericUpDown1.Location = new Point(345, 14);
            this.cNumericUpDown1.Margin = new Padding(3, 4, 3, 4);
            this.cNumericUpDown1.MaximumSize = new Size(300, 26);
            this.cNumericUpDown1.MaxValue = 100000m;
            this.cNumericUpDown1.MinimumSize = new Size(50, 26);
            this.cNumericUpDown1.MinValue = 0m;
            this.cNumericUpDown1.Name = "cNumericUpDown1";
            this.cNumericUpDown1.Size = new Size(104, 26);
            this.cNumericUpDown1.TabIndex = 171;
            this.cNumericUpDown1.Value = 300.0;
            this.cNumericUpDown1.ValueChanged += this.cNumericUpDown1_ValueChanged;
            this.cCheckBox1.BackColor = Color.White;
            this.cCheckBox1.Checked = false;
            this.cCheckBox1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cCheckBox1.Location = new Point(255, 20);
            this.cCheckBox1.Margin = new Padding(3, 4, 3, 4);
            this.cCheckBox1.Name = "cCheckBox1";
            this.cCheckBox1.Size = new Size(84, 20);
            this.cCheckBox1.TabIndex = 170;
            this.cCheckBox1.TextStr = "启用超时";
            this.cCheckBox1.CheckChanged += this.cCheckBox1_CheckChanged;
            this.cCheckBox1.Click += this.cCheckBox1_Click;
            this.comboBoxEthernet.BackColor = Color.White;
            this.comboBoxEthernet.CanEdit = false;
            this.comboBoxEthernet.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.comboBoxEthernet.Items = new string[0];
            this.comboBoxEthernet.Location = new Point(66, 14);
            this.comboBoxEthernet.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxEthernet.Name = "comboBoxEthernet";
            this.comboBoxEthernet.SelectedIndex = -1;
            this.comboBoxEthernet.Size = new Size(167, 26);
            this.comboBoxEthernet.TabIndex = 169;
            this.comboBoxEthernet.TextStr = "tif";
            this.comboBoxEthernet.SelectedIndexChanged += this.comboBoxEthernet_SelectedIndexChanged;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.label4.Location = new Point(4, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(68, 17);
            this.label4.TabIndex = 168;
            this.label4.Text = "通讯选择：";
            this.panel4.Controls.Add(this.button4);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(3, 286);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(566, 56);
            this.panel4.TabIndex = 1;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Location = new Point(371, 11);
            this.button4.Name = "button4";
            this.button4.Size = new Size(91, 35);
            this.button4.TabIndex = 2;
            this.button4.Text = "测试";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += this.button4_Click;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Location = new Point(468, 11);
            this.button3.Name = "button3";
            this.button3.Size = new Size(91, 35);
            this.button3.TabIndex = 1;
            this.button3.Text = "取消";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += this.button3_Click;
            this.panel5.BackColor = Color.FromArgb(26, 106, 175);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Location = new Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(566, 1);
            this.panel5.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(26, 106, 175);
            base.ClientSize = new Size(578, 375);
            base.Controls.Add(this.panel2);
            this.MaximumSize = new Size(578, 375);
            this.MinimumSize = new Size(578, 375);
            base.Name = "UI_NetKeyence";
            this.Text = "UI_NetKeyence";
            this.Load += new EventHandler(this.UI_NetKeyence_Load);
            base.Controls.SetChildIndex(this.panel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
