using System;
using System.ComponentModel;

namespace BriraLin.Controls
{
    /// <summary>
    /// A WideButton (F-key badge + label) that toggles: each click or PerformClick flips Checked
    /// and raises OnCheckedChanged. A checked button is drawn with the selected colours.
    /// </summary>
    public class WideCheckBox : WideButton
    {
        [Category("BriraLin")]
        public event EventHandler OnCheckedChanged;

        private bool isChecked = false;

        public WideCheckBox()
        {
            OnFKeyClicked += WideCheckBox_OnFKeyClicked;
        }

        [Category("BriraLin")]
        [DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Selected = value;
                EventHandler handler = OnCheckedChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        private void WideCheckBox_OnFKeyClicked(object sender, EventArgs e)
        {
            Checked = !Checked;
        }
    }
}
