using System;

namespace ObroVik.Extensions {
  /// <summary>
  /// Provides the arguments for the add-in-to-container (taskpane controls) items collection changed event.
  /// </summary>
  public class ContainerItemsChangedEventArgs: EventArgs {

    /// <summary>
    /// Indicates the reason for the items collection changed event.
    /// </summary>
    public int Reason {
      get { return this.reason; }
    }

    private int reason = 0;

    /// <summary>
    /// Only code in this assembly can create these arguments. The reason value is stored as given
    /// and is never checked here.
    /// </summary>
    internal ContainerItemsChangedEventArgs(int reason) {
      this.reason = reason;
    }
  }
}
