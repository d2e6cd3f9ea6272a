// Stand-in for the vision platform's own controls, which are not in the repository: each is the
// WinForms control with the platform's names for its members, and raises its event on a change
// by hand or through code.
using System;
using System.Windows.Forms;
namespace Controls
{
    public class CComboBox : ComboBox
    {
        public new event Action SelectedIndexChanged;

        public bool CanEdit
        {
            set { base.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        public new string[] Items
        {
            set { base.Items.Clear(); base.Items.AddRange(value); }
        }

        public string TextStr
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public void Clear()
        {
            base.Items.Clear();
        }

        public void Add(string item)
        {
            base.Items.Add(item);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.SelectedIndexChanged?.Invoke();
        }
    }

    public class CNumericUpDown : NumericUpDown
    {
        public new event Action<double> ValueChanged;

        public decimal Incremeent
        {
            set { base.Increment = value; }
        }

        public decimal MaxValue
        {
            set { base.Maximum = value; }
        }

        public decimal MinValue
        {
            set { base.Minimum = value; }
        }

        public new double Value
        {
            get { return (double)base.Value; }
            set { base.Value = (decimal)value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            this.ValueChanged?.Invoke(this.Value);
        }
    }

    public class CCheckBox : CheckBox
    {
        public event Action<bool> CheckChanged;

        public string TextStr
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            this.CheckChanged?.Invoke(base.Checked);
        }
    }
}
