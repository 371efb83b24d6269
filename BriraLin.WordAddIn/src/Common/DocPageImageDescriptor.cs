using BriraLin.Common;
using System;
using System.Reflection.Emit;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;

namespace BriraLin.Common
{
  /// <summary>
  /// Holds a page preview image and the COM page object it is read from; the image is filled in
  /// once, either on the caller's thread or on a thread-pool worker.
  /// </summary>
  public class DocPageImageDescriptor : IDisposable
  {
    private bool loaded = false;
    private Image image = null;
    private object page = null;
    private int width;
    private int height;
    private bool dispose = false;
    private bool threadStopped = false;
    private readonly object syncRoot = new object();

    /// <summary>
    /// With autoLoad set, loading starts on a thread-pool worker before the constructor returns, so
    /// IsLoaded may still be false afterwards.
    /// </summary>
    public DocPageImageDescriptor(Image image, int width, int height, object page, bool autoLoad)
    {
      loaded = false;
      Image = image;
      Page = page;
      this.width = width;
      this.height = height;
      if (autoLoad)
        StartThread();
    }

    public void Dispose()
    {
      lock (syncRoot)
      if (!dispose)
      {
        // Setting the flag first makes a second Dispose call skip the release of the image and the
        // COM page.
        dispose = true;
        try
        {
          // This only raises a flag; a load already running on a worker drops the image it reads and
          // releases the page it took.
          StopThread();
          if (image != null)
            Image.Dispose();
          if (page != null)
            BriraLin.Common.ComObjects.Release(page);
        }
        catch (Exception ex)
        {
          AppLogger.Warn("Suppressed exception", ex);
        }
      }
      GC.SuppressFinalize(this);
    }

    public bool IsLoaded
    {
      get { return loaded; }
    }

    public Image Image
    {
      get { return image; }
      set { image = value; }
    }

    public int Width
    {
      get { return width; }
    }

    public int Height
    {
      get { return height; }
    }

    public object Page
    {
      get { return page; }
      set { page = value; }
    }

    /// <summary>
    /// Loads on the calling thread; after a successful load, later calls do nothing.
    /// </summary>
    public void Load()
    {
      if (!loaded)
        LoaderImage();
    }

    public void LoadAsync()
    {
      if (!loaded)
        StartThread();
    }

    private void StartThread()
    {
      ThreadPool.QueueUserWorkItem(AsyncLoader, null);
    }

    private void StopThread()
    {
      threadStopped = true;
    }

    /// <summary>
    /// Exceptions are caught here because an unhandled exception on a thread-pool thread would end
    /// the process.
    /// </summary>
    private void AsyncLoader(object stateInfo)
    {
      try
      {
        LoaderImage();
      }
      catch (Exception ex)
      {
        AppLogger.Fatal("DocPageImageDescriptor.AsyncLoader: unhandled exception on ThreadPool thread", ex);
      }
    }

    private void LoaderImage()
    {
      // After Dispose has raised the stop flag, a queued load leaves both the image and the page
      // untouched. The page is taken under the lock, so only one load reads and releases it; the
      // lock is not held while the page is read, as that call goes to Word's thread.
      object page = null;
      lock (syncRoot)
        if (!threadStopped)
        {
          page = this.page;
          this.page = null;
        }
      if (page != null)
      {
        try
        {
          if (page != null)
          {
            try
            {
              Type type = page.GetType();
              // The property is read by late binding, so page can be any COM object that exposes
              // EnhMetaFileBits as a byte array.
              Object retObject = type.InvokeMember("EnhMetaFileBits",
                 BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty
               , null
               , page
               , null);
              using (MemoryStream ms = new MemoryStream((byte[])retObject))
              {
                Image pageImage = Image.FromStream(ms);
                lock (syncRoot)
                  if (threadStopped)
                    pageImage.Dispose();
                  else
                  {
                    Image = pageImage;
                    loaded = true;
                  }
              }
            }
            catch (Exception ex)
            {
              AppLogger.Error("DocPageImageDescriptor.LoaderImage: failed to load page image", ex);
            }
          }
        }
        finally
        {
          // The page is released after every attempt, successful or not, so each descriptor reads
          // its page only once and a failed load cannot be retried.
          if (page != null)
          {
            BriraLin.Common.ComObjects.Release(page);
            page = null;
          }
        }
      }
    }
  }
}
