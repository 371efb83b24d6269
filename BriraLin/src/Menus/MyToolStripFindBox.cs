using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.Menus
{
    /// <summary>
    /// Hosts the command search box (FindControl) as an item of the top menu strip. The look of
    /// the box (label, width, colours) is passed on to the hosted control.
    /// </summary>
    public class MyToolStripFindBox : ToolStripControlHost
    {
        public MyToolStripFindBox(ToolStrip owner)
            : base(new FindControl())
        {
            InnerControl.Init(owner, this);
            // The focus goes to the inner text box, not to the hosted control: its focus is the item's.
            InnerControl.TextBox.GotFocus += (sender, e) => OnGotFocus(e);
            InnerControl.TextBox.LostFocus += (sender, e) => OnLostFocus(e);
            AutoSize = true;
            Margin = new Padding(0);
            Padding = new Padding(0);
        }

        /// <summary>
        /// The hosted search box.
        /// </summary>
        public FindControl InnerControl
        {
            get { return Control as FindControl; }
        }

        public int MaxLength
        {
            get { return InnerControl.MaxLength; }
            set { InnerControl.MaxLength = value; }
        }

        /// <summary>
        /// A sample text whose width sets the width of the edit box.
        /// </summary>
        public string SizeString
        {
            get { return InnerControl.SizeString; }
            set { InnerControl.SizeString = value; }
        }

        public string LabelText
        {
            get { return InnerControl.LabelText; }
            set { InnerControl.LabelText = value; }
        }

        public bool Allow3DText
        {
            get { return InnerControl.Allow3DText; }
            set { InnerControl.Allow3DText = value; }
        }

        public new ContentAlignment TextAlign
        {
            get { return InnerControl.TextAlign; }
            set { InnerControl.TextAlign = value; }
        }

        public Color InnerSeparatorColor
        {
            get { return InnerControl.InnerSeparatorColor; }
            set { InnerControl.InnerSeparatorColor = value; }
        }

        public Color OuterSeparatorColor
        {
            get { return InnerControl.OuterSeparatorColor; }
            set { InnerControl.OuterSeparatorColor = value; }
        }

        public Color TextBoxBorderColor
        {
            get { return InnerControl.TextBoxBorderColor; }
            set { InnerControl.TextBoxBorderColor = value; }
        }

        public Color TextBoxBackgroundColor
        {
            get { return InnerControl.TextBoxBackgroundColor; }
            set { InnerControl.TextBoxBackgroundColor = value; }
        }

        public Color TextBoxForegroundColor
        {
            get { return InnerControl.TextBoxForegroundColor; }
            set { InnerControl.TextBoxForegroundColor = value; }
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            Control c = Control;
            return c != null ? c.Size + Padding.Size : base.GetPreferredSize(constrainingSize);
        }
    }
}
