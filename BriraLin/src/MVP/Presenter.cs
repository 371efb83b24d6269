namespace BriraLin.MVP
{
    /// <summary>
    /// Base of the presenters: holds the view it was made for. A presenter subscribes to the
    /// view's events and gives the view its model in its constructor.
    /// </summary>
    public abstract class Presenter<TView> where TView : class
    {
        private readonly TView view;

        protected Presenter(TView view)
        {
            this.view = view;
        }

        public TView View
        {
            get { return view; }
        }
    }
}
