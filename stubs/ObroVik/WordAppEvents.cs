// Stand-in for the ObroVik framework core (ObroVik.MSO): ADXWordAppEvents, the component through which the framework
// passes Word's application events to an add-in. Word is not here: a host (the example, or a test) calls the
// Raise… methods where Word would fire the event.
using System.ComponentModel;

namespace ObroVik.MSO
{
    public class ADXWordAppEvents : Component
    {
        public ADXWordAppEvents() { }
        public ADXWordAppEvents(IContainer container) { if (container != null) container.Add(this); }

        public event ADXHostWindow_EventHandler WindowActivate;
        public event ADXHostActiveObject_EventHandler WindowSelectionChange;
        public event ADXHostActiveObject_EventHandler ProtectedViewWindowActivate;
        public event ADXHostActiveObject_EventHandler DocumentOpen;
        public event ADXHostActiveObject_EventHandler NewDocument;
        public event ADXHostBeforeSave_EventHandler DocumentBeforeSave;
        public event ADXHostBeforeAction_EventHandler DocumentBeforePrint;
        public event ADXHostBeforeAction_EventHandler DocumentBeforeClose;

        public void RaiseWindowActivate(object document, object window) { WindowActivate?.Invoke(this, document, window); }
        public void RaiseWindowSelectionChange(object selection) { WindowSelectionChange?.Invoke(this, selection); }
        public void RaiseProtectedViewWindowActivate(object protectedViewWindow) { ProtectedViewWindowActivate?.Invoke(this, protectedViewWindow); }
        public void RaiseDocumentOpen(object document) { DocumentOpen?.Invoke(this, document); }
        public void RaiseNewDocument(object document) { NewDocument?.Invoke(this, document); }

        /// <summary>Returns true when a handler cancelled the close.</summary>
        public bool RaiseDocumentBeforeClose(object document)
        {
            ADXHostBeforeActionEventArgs e = new ADXHostBeforeActionEventArgs(document);
            DocumentBeforeClose?.Invoke(this, e);
            return e.Cancel;
        }
    }
}
