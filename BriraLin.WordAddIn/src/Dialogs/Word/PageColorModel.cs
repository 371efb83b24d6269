/*
 * Reads and sets the page colour of the active Word document. InitializeInternalData reads the
 * fill colour of the background shape and records whether Word reports it as mixed, RGB or another
 * type. It then decodes the colour into a System.Drawing.Color and raises OnInitialize.
 * SetPageColor packs a colour back in the same byte layout, makes backgrounds visible and switches
 * the view out and back to redraw it. Each Word-touching method fetches its COM objects fresh from
 * wordApp, releases them in finally blocks innermost first, and logs failures inside its try block
 * rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using BriraLin.Controls;
using BriraLin.Common;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    internal class PageColorModel
    {
        #region Private Variables
        /// <summary>
        /// The Fields bound to the form
        /// </summary>
        private AddinModule module = null;
        /// <summary>
        /// Stays Color.Empty until InitializeInternalData succeeds; SetPageColor also treats this
        /// value as no page colour.
        /// </summary>
        private Color currentPageColor = Color.Empty;
        /// <summary>
        /// Read-only from outside; only InitializeInternalData changes it.
        /// </summary>
        private ColorFormatColorType colorType = ColorFormatColorType.Standard;

        private _Application wordApp;
        #endregion

        #region ctor
        public PageColorModel()
        {
            module = AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }
        #endregion

        #region Public Fields

        public Color CurrentPageColor
        {
            get { return currentPageColor; }
            set
            {
                // Assigns only when the value differs; no event or other side effect follows
                // either way.
                if (currentPageColor != value)
                {
                    currentPageColor = value;
                }
            }
        }

        public ColorFormatColorType ColorType
        {
            get { return colorType; }
        }
        #endregion

        #region IExtension Members
        public void InitializeInternalData()
        {
            Document activeDocument = wordApp.ActiveDocument;

            if (activeDocument != null)
            {
                Shape pageColor = null;
                FillFormat fillFormat = null;
                ColorFormat colorFormat = null;
                try
                {
                    pageColor = ((_Document)activeDocument).Background;
                    fillFormat = pageColor.Fill;
                    colorFormat = fillFormat.ForeColor;
                    // msoColorTypeMixed maps to Mixed and msoColorTypeRGB to Standard; every other
                    // Office colour type maps to Custom.
                    switch (colorFormat.Type)
                    {
                        case Microsoft.Office.Core.MsoColorType.msoColorTypeMixed:
                            {
                                colorType = ColorFormatColorType.Mixed;
                                break;
                            }
                        case Microsoft.Office.Core.MsoColorType.msoColorTypeRGB:
                            {
                                colorType = ColorFormatColorType.Standard;
                                break;
                            }
                        default:
                            {
                                colorType = ColorFormatColorType.Custom;
                                break;
                            }
                    }
                    // Since we can return CMYK as well, we need to convert
                    // to an RGB color.
                    int blue = colorFormat.RGB & 0xFF;
                    int green = (colorFormat.RGB >> 8) & 0xFF;
                    int red = (colorFormat.RGB >> 16) & 0xFF;
                    // The low byte, held in blue, becomes the red channel and the third byte the
                    // blue channel, which matches the packing in SetPageColor; for example, an RGB
                    // value of 255 gives Color.FromArgb(255, 0, 0), pure red.
                    currentPageColor = Color.FromArgb(blue, green, red);
                }
                catch(Exception exception)
                {
                    // A failure leaves currentPageColor unchanged, though colorType may already
                    // have been updated by the switch.
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    if (colorFormat != null)
                        BriraLin.Common.ComObjects.Release(colorFormat);
                    if (fillFormat != null)
                        BriraLin.Common.ComObjects.Release(fillFormat);
                    if (pageColor != null)
                        BriraLin.Common.ComObjects.Release(pageColor);
                    BriraLin.Common.ComObjects.Release(activeDocument);
                }
            }

            // Raised even when there is no active document or reading failed, so handlers read the
            // properties as they stand.
            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets a solid background colour, makes backgrounds visible and refreshes the view;
        /// Color.Empty hides the background fill. The ribbon is invalidated even if this fails.
        /// </summary>
        public void SetPageColor(Color color)
        {
            Document activeDocument = wordApp.ActiveDocument;

            if (activeDocument != null)
            {
                Shape pageColor = null;
                FillFormat fillFormat = null;
                ColorFormat colorFormat = null;
                try
                {
                    pageColor = ((_Document)activeDocument).Background;
                    fillFormat = pageColor.Fill;
                    // Color.Empty (automatic) is no page colour: the fill is hidden.
                    if (color == Color.Empty)
                    {
                        fillFormat.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        // Returning here still runs the finally block, so the ribbon is
                        // invalidated and the objects are released; colorFormat is still null at
                        // this point.
                        return;
                    }
                    fillFormat.Visible=Microsoft.Office.Core.MsoTriState.msoTrue;
                    colorFormat = fillFormat.ForeColor;
                    // Packs red into the low byte, green into the next and blue into the third,
                    // dropping alpha; orange (255, 165, 0) becomes 0x00A5FF.
                    int rgb = color.R | (color.G << 8) | (color.B << 16);
                    // A TintAndShade of 0 leaves the colour neither lightened nor darkened, so the
                    // RGB set next is shown as given.
                    colorFormat.TintAndShade=0;
                    colorFormat.RGB = rgb;
                    // Solid turns the fill into a plain single-colour fill that uses ForeColor.
                    fillFormat.Solid();
                    // Backgrounds are switched on in the view first, so the refresh that follows
                    // can show the new fill.
                    ShowBackgrounds();
                    RefreshDocumentView();
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    // The ribbon is invalidated first in finally, so it is refreshed after
                    // success, after failure and after the Empty early return.
                    module.InvalidateRibbon();
                    if (colorFormat != null)
                        BriraLin.Common.ComObjects.Release(colorFormat);
                    if (fillFormat != null)
                        BriraLin.Common.ComObjects.Release(fillFormat);
                    if (pageColor != null)
                        BriraLin.Common.ComObjects.Release(pageColor);
                    BriraLin.Common.ComObjects.Release(activeDocument);
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Set the view type of the document view
        /// </summary>
        private void SetDocumentView(WdViewType viewType)
        {

            Window activeWindow = wordApp.ActiveWindow;
            if (activeWindow != null)
            {
                Microsoft.Office.Interop.Word.View view = null;
                try
                {
                    view = activeWindow.View;
                    // Type is written only when it differs, so asking for the current view leaves
                    // Word's view untouched.
                    if (view.Type != viewType)
                    {
                        view.Type = viewType;
                    }
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    if (view != null)
                        BriraLin.Common.ComObjects.Release(view);
                    BriraLin.Common.ComObjects.Release(activeWindow);

                }
            }
        }

        /// <summary>
        /// Set the flag to show the background in the document view
        /// </summary>
        private void ShowBackgrounds()
        {
            Window activeWindow = wordApp.ActiveWindow;
            if (activeWindow != null)
            {
                Microsoft.Office.Interop.Word.View view = null;
                try
                {
                    view = activeWindow.View;
                    // Only turns the flag on; backgrounds that are already shown are left alone.
                    if (!view.DisplayBackgrounds)
                        view.DisplayBackgrounds = true;
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    if (view != null)
                        BriraLin.Common.ComObjects.Release(view);
                    BriraLin.Common.ComObjects.Release(activeWindow);
                }
            }
        }

        /// <summary>
        /// Refresh the document view by toggling it to web view and back
        /// </summary>
        private void RefreshDocumentView()
        {
            Window activeWindow = wordApp.ActiveWindow;
            if (activeWindow != null)
            {
                Microsoft.Office.Interop.Word.View view = null;
                try
                {
                    view = activeWindow.View;
                    // The current type is captured first so the original view can be restored
                    // after the switch to web view.
                    WdViewType currentView = view.Type;
                    // toggle the view, to get around data caching issue in Word2010
                    view.Type = WdViewType.wdWebView;
                    view.Type = currentView;  // restore to user's choice
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    if (view != null)
                        BriraLin.Common.ComObjects.Release(view);
                    BriraLin.Common.ComObjects.Release(activeWindow);
                }
            }

        }
        #endregion

        #region Events
        public event EventHandler OnInitialize;
        #endregion
    }
}
