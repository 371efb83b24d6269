/*
 * Reads and sets the glow color of the first inline picture in Word's current selection.
 * InitializeInternalData walks Selection, Range, InlineShapes and then the first InlineShape. It
 * turns the glow's RGB into a .NET Color and its theme color into an int, then raises OnInitialize
 * so a listener can read CurrentColor and CurrentColorIndex. SetMoreColor walks the same path and
 * writes a color back, or removes the glow for black. Each COM object taken along the way is
 * released in a finally block, innermost first.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using WordApp = Microsoft.Office.Interop.Word._Application;

namespace BriraLin.Dialogs.Word
{
    class PictureEffectsGlowColorsModel
    {

        #region Public

        /// <summary>
        /// Raised at the end of InitializeInternalData after the fields are filled. It is also
        /// raised when no picture was found and the previous values remain.
        /// </summary>
        public event EventHandler OnInitialize;

        /// <summary>
        /// Takes the Word application from the add-in module's current instance and holds it for
        /// every later call.
        /// </summary>
        public PictureEffectsGlowColorsModel()
        {
            module = BriraLin.WordAddIn.AddinModule.CurrentInstance;
            wordApp = module.WordApp;
        }

        /// <summary>
        /// Only stores the value; nothing is written to Word from this setter.
        /// </summary>
        public Color CurrentColor
        {
            get { return currentColor; }
            set
            {
                if (currentColor != value)
                {
                    currentColor = value;
                }
            }
        }

        public int CurrentColorIndex
        {
            get { return currentColorIndex; }
            set
            {
                if (currentColorIndex != value)
                {
                    currentColorIndex = value;
                }
            }
        }

        /// <summary>
        /// When the selection has no inline picture, currentColor and currentColorIndex keep their
        /// earlier values, starting at white and 0. There is no catch, so a COM error propagates to
        /// the caller and OnInitialize is not raised.
        /// </summary>
        public void InitializeInternalData()
        {
            Selection selection = null;
            Microsoft.Office.Interop.Word.Range range = null;
            try
            {
                selection = wordApp.Selection;
                if (selection != null)
                {
                    range = selection.Range;
                    if (range != null)
                    {
                        Microsoft.Office.Interop.Word.InlineShapes inlineShapes = range.InlineShapes;
                        try
                        {
                            if (inlineShapes != null && inlineShapes.Count > 0)
                            {
                                // Word collections are 1-based, so index 1 is the first inline
                                // picture and any later ones are ignored.
                                InlineShape ils = inlineShapes[1];
                                try
                                {
                                    var color = ils.Glow.Color;

                                    // build a .NET Color from the R, G, and B components
                                    if (color.RGB == int.MinValue)
                                    {
                                        // An RGB value of int.MinValue is shown as white instead
                                        // of being split into channels.
                                        currentColor = Color.White;
                                    }
                                    else
                                    {
                                        // Word packs red in the low byte, green in the next byte
                                        // and blue in the third. For 0x00336699 this gives r 153,
                                        // g 102, b 51.
                                        var r = (color.RGB & 0x000000FF);
                                        var g = (color.RGB & 0x0000FF00) >> 8;
                                        var b = (color.RGB & 0x00FF0000) >> 16;
                                        currentColor = Color.FromArgb(r, g, b);
                                    }
                                    // The glow's theme color is stored as its raw enum value.
                                    currentColorIndex = (int)(ils.Glow.Color.ObjectThemeColor);
                                }
                                finally
                                {
                                    if (ils != null) BriraLin.Common.ComObjects.Release(ils);
                                }
                            }
                        }
                        finally
                        {
                            if (inlineShapes != null) BriraLin.Common.ComObjects.Release(inlineShapes);
                        }
                    }
                }
            }
            finally
            {
                if (range != null) BriraLin.Common.ComObjects.Release(range);
                if (selection != null) BriraLin.Common.ComObjects.Release(selection);
            }
            if (OnInitialize != null)
                OnInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Applies the color to the first inline picture's glow. It does not update currentColor,
        /// so callers set CurrentColor themselves if they need the new value.
        /// </summary>
        public void SetMoreColor(Color color)
        {
            Selection selection = null;
            Microsoft.Office.Interop.Word.Range range = null;
            try
            {
                selection = wordApp.Selection;
                if (selection != null)
                {
                    range = selection.Range;
                    if (range != null)
                    {
                        Microsoft.Office.Interop.Word.InlineShapes inlineShapes = range.InlineShapes;
                        try
                        {
                            if (inlineShapes != null && inlineShapes.Count > 0)
                            {
                                InlineShape ils = inlineShapes[1];
                                try
                                {
                                    // Black is compared by ARGB value and removes the glow by
                                    // setting its radius to 0, which leaves the old glow color in
                                    // place. Any other color is packed with Information.RGB, which
                                    // puts red in the low byte, matching the unpacking in
                                    // InitializeInternalData.
                                    if (color.ToArgb() == Color.Black.ToArgb())
                                        ils.Glow.Radius = 0;
                                    else
                                        ils.Glow.Color.RGB = Microsoft.VisualBasic.Information.RGB(color.R, color.G, color.B);
                                }
                                finally
                                {
                                    if (ils != null) BriraLin.Common.ComObjects.Release(ils);
                                }
                            }
                        }
                        finally
                        {
                            if (inlineShapes != null) BriraLin.Common.ComObjects.Release(inlineShapes);
                        }
                    }
                }
            }
            finally
            {
                if (range != null) BriraLin.Common.ComObjects.Release(range);
                if (selection != null) BriraLin.Common.ComObjects.Release(selection);
            }

        }

        #endregion // Public

        #region Private

        /// <summary>
        /// Add-in module that supplies the Word application.
        /// </summary>
        BriraLin.WordAddIn.AddinModule module = null;
        WordApp wordApp;
        /// <summary>
        /// Defaults used until InitializeInternalData finds a picture.
        /// </summary>
        Color currentColor = Color.White;
        int currentColorIndex = 0;

        #endregion // Private
    }
}
