using System;

namespace BriraLin.MVP
{
    /// <summary>
    /// A view of the MVP pattern: a form or pane whose presenter is bound through
    /// PresenterBindingAttribute. The presenter learns through Load that the view is shown.
    /// </summary>
    public interface IView
    {
        event EventHandler Load;
    }

    /// <summary>
    /// A view that shows a model; the presenter sets the model.
    /// </summary>
    public interface IView<TModel> : IView
    {
        TModel Model { get; set; }
    }
}
