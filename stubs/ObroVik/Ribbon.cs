// Stand-in for the ObroVik framework core (ObroVik.MSO): the ribbon components an add-in module declares (tab, group,
// button, command that intercepts a built-in control, backstage view) and the host's ribbon interfaces. No ribbon is
// drawn here: a component keeps what is set on it, and the Raise… methods let a host or a test fire its events as
// a click in the host's ribbon would.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace ObroVik.MSO
{
    /// <summary>The host's ribbon, as handed to the module when it has loaded.</summary>
    public interface IRibbonUI
    {
        void Invalidate();
        void InvalidateControl(string controlId);
    }

    /// <summary>The ribbon control an action comes from.</summary>
    public interface IRibbonControl
    {
        string Id { get; }
        string Tag { get; }
        object Context { get; }
    }

    /// <summary>Which ribbons a component appears in.</summary>
    [Flags] public enum ADXRibbons { msrNone = 0, msrWordDocument = 1, msrWordCompose = 2, msrWordRead = 4 }

    /// <summary>The kind of built-in control an <see cref="ADXRibbonCommand"/> intercepts.</summary>
    public enum ADXRibbonCommandTarget { NonToggleButton, ToggleButton, CheckBox }

    /// <summary>A ribbon as the host shows it: no ribbon is drawn here, so an invalidation has nothing to redraw.</summary>
    public class ADXRibbonUI : IRibbonUI
    {
        public void Invalidate() { }
        public void InvalidateControl(string controlId) { }
    }

    /// <summary>Common part of the ribbon components: identity, caption, children.</summary>
    public class ADXRibbonComponent : Component, IRibbonControl
    {
        public ADXRibbonComponent() { }
        public ADXRibbonComponent(IContainer container) { if (container != null) container.Add(this); }
        public string Id { get; set; }
        public string IdMso { get; set; }
        public string Caption { get; set; }
        public string Tag { get; set; }
        public object Context { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public ADXRibbons Ribbons { get; set; }
        public Color ImageTransparentColor { get; set; }
        public List<ADXRibbonComponent> Controls { get; } = new List<ADXRibbonComponent>();
    }

    public class ADXRibbonTab : ADXRibbonComponent
    {
        public ADXRibbonTab() { }
        public ADXRibbonTab(IContainer container) : base(container) { }
    }

    public class ADXRibbonGroup : ADXRibbonComponent
    {
        public ADXRibbonGroup() { }
        public ADXRibbonGroup(IContainer container) : base(container) { }
    }

    public class ADXRibbonButton : ADXRibbonComponent
    {
        public ADXRibbonButton() { }
        public ADXRibbonButton(IContainer container) : base(container) { }
        public bool Pressed { get; set; }
        public event ADXRibbonOnAction_EventHandler OnClick;
    }

    /// <summary>Intercepts a built-in control of the host's ribbon (by IdMso).</summary>
    public class ADXRibbonCommand : ADXRibbonComponent
    {
        public ADXRibbonCommand() { }
        public ADXRibbonCommand(IContainer container) : base(container) { }
        public ADXRibbonCommandTarget ActionTarget { get; set; }
        public event ADXRibbonCommand_EventHandler OnAction;
    }

    public class ADXBackstageView : ADXRibbonComponent
    {
        public ADXBackstageView() { }
        public ADXBackstageView(IContainer container) : base(container) { }
        public event ADXBackstage_EventHandler OnShow;
        public event ADXBackstage_EventHandler OnHide;
        public void RaiseShow(object context = null) { OnShow?.Invoke(this, context); }
        public void RaiseHide(object context = null) { OnHide?.Invoke(this, context); }
    }
}
