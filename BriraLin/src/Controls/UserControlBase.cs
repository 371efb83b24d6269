using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;

namespace BriraLin.Controls
{
    /// <summary>
    /// Base of the library's composite controls: a UserControl that takes part in the dialogs'
    /// input locking (MouseLocked/KeyboardLocked), is initialised with its owner dialog (OwnerForm)
    /// and the list control hosting it (OwnerControl), is themed through ApplyTheme, and draws a
    /// border on the sides BorderAppearance names (OuterBorderColor, and InnerBorderColor inside
    /// it for etched borders).
    /// </summary>
    public class UserControlBase : UserControl, IUIElement
    {
        private bool mouseLocked = false;
        private bool keyboardLocked = false;
        private bool mouseStillPressed = false;
        private IDialogBase ownerForm = null;
        private ITargetControl ownerControl = null;
        private ThemeInfo theme = null;
        private BorderAppearance borderAppearance = BorderAppearance.None;
        private BorderSize borderSize = BorderSize.Single;
        private Color outerBorderColor = Color.Transparent;
        private Color innerBorderColor = Color.Transparent;

        public UserControlBase()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        #region Properties

        [Browsable(false)]
        public virtual bool MouseLocked
        {
            get { return mouseLocked; }
            set { mouseLocked = value; }
        }

        [Browsable(false)]
        public virtual bool KeyboardLocked
        {
            get { return keyboardLocked; }
            set { keyboardLocked = value; }
        }

        /// <summary>
        /// True while a mouse button pressed on the control is held.
        /// </summary>
        [Browsable(false)]
        public bool MouseStillPressed
        {
            get { return mouseStillPressed; }
            set { mouseStillPressed = value; }
        }

        /// <summary>
        /// The dialog given to Init, or null.
        /// </summary>
        [Browsable(false)]
        public IDialogBase OwnerForm
        {
            get { return ownerForm; }
        }

        /// <summary>
        /// The list control given to Init, or null.
        /// </summary>
        [Browsable(false)]
        public ITargetControl OwnerControl
        {
            get { return ownerControl; }
        }

        /// <summary>
        /// The last theme applied, or null.
        /// </summary>
        [Browsable(false)]
        protected ThemeInfo Theme
        {
            get { return theme; }
        }

        [Category("BriraLin")]
        [DefaultValue(BorderAppearance.None)]
        public BorderAppearance BorderAppearance
        {
            get { return borderAppearance; }
            set { borderAppearance = value; Invalidate(); }
        }

        [Category("BriraLin")]
        [DefaultValue(BorderSize.Single)]
        public BorderSize BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color OuterBorderColor
        {
            get { return outerBorderColor; }
            set { outerBorderColor = value; Invalidate(); }
        }

        [Category("BriraLin")]
        public Color InnerBorderColor
        {
            get { return innerBorderColor; }
            set { innerBorderColor = value; Invalidate(); }
        }

        #endregion

        public virtual void Init(IDialogBase ownerForm, ITargetControl ownerControl = null)
        {
            this.ownerForm = ownerForm;
            this.ownerControl = ownerControl;
        }

        /// <summary>
        /// Returns the control's preferred size; when resize is true the control takes it.
        /// </summary>
        public virtual Size AdjustControlSize(bool resize)
        {
            return Size;
        }

        public virtual void ApplyTheme(ThemeInfo info)
        {
            theme = info;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelPainter.PaintBorder(e.Graphics, ClientRectangle, borderAppearance, borderSize, outerBorderColor, innerBorderColor);
        }
    }
}
