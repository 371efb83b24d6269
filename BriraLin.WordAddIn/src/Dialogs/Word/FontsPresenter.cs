/*
 * Links a font dialog view to a FontsModel. The constructor creates the model, gives it to the
 * view and subscribes to every view event. Each handler then turns a view change into a model
 * property write, clamping or resetting values along the way. The step buttons for size, spacing,
 * position and kerning act only after the view's loaded event has set the loaded flag and stored
 * the form handle, which also owns the error boxes through IWin32Window. The model's sync event
 * calls back into the view to refresh effect states, and the unloaded event tells the model to
 * unload.
 */
using System;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
	/// <summary>
	/// Implements IWin32Window so that MessageBox.Show(this, ...) can use the dialog form captured
	/// on load as its owner.
	/// </summary>
	internal class FontsPresenter : Presenter<IFontsView>, IWin32Window
	{
		FontsModel model;

		/// <summary>
		/// Set by View_OnLoaded and never cleared; every step handler does nothing while it is
		/// false.
		/// </summary>
		bool       loaded           = false;
		Form       parentForm       = null;
		/// <summary>
		/// Holds IntPtr.Zero until View_OnLoaded stores the form's handle, and Handle returns
		/// whatever it holds.
		/// </summary>
		IntPtr     parentFormHandle = IntPtr.Zero;

		public FontsPresenter(IFontsView view)
			: base(view)
		{
			model = new FontsModel();
			// Subscribed before the model reaches the view and is initialized, so effect syncs
			// raised from then on refresh the view's effect checkboxes.
			model.OnSyncFontEffects += new EventHandler(Model_OnSyncFontEffects);

			// The view and the presenter share this one model instance: the handlers below write
			// to it directly, and the view reads it for display.
			View.Model = model;

			View.OnLoaded += new EventHandler(View_OnLoaded);
		    View.OnUnloaded += View_OnUnloaded;
			View.OnApplyFont += new EventHandler(View_OnApplyFont);
			View.OnFontSelected += new FontSelected_EventHandler(View_OnFontSelected);
			View.OnIncrementFont += View_OnIncrementFont;
			View.OnDecrementFont += View_OnDecrementFont;
			View.OnCharacterCaseChanged += View_OnCharacterCaseChanged;
			View.OnFontEffectStateChanged += View_OnFontEffectStateChanged;
			View.OnUnderlineStyleChanged += new UnderlineStyleChanged_EventHandler(View_OnUnderlineStyleChanged);
			View.OnNumberStylesChanged += new NumberStylesChanged_EventHandler(View_OnNumberStylesChanged);
			View.OnLigaturesChanged += new LigaturesChanged_EventHandler(View_OnLigaturesChanged);
			View.OnStylisticSetChanged += new StylisticSetChanged_EventHandler(View_OnStylisticSetChanged);
			View.OnCharactersScalingChanged += new CharactersScalingChanged_EventHandler(View_OnCharactersScalingChanged);
			View.OnCharactersSpacingChanged += new CharactersSpacingChanged_EventHandler(View_OnCharactersSpacingChanged);
			View.OnIncrementCharactersSpacing += View_OnIncrementCharactersSpacing;
			View.OnDecrementCharactersSpacing += View_OnDecrementCharactersSpacing;
			View.OnCharactersPositionChanged += new CharactersPositionChanged_EventHandler(View_OnCharactersPositionChanged);
			View.OnIncrementCharactersPosition += View_OnIncrementCharactersPosition;
			View.OnDecrementCharactersPosition += View_OnDecrementCharactersPosition;
			View.OnCharactersKerningChanged += new CharactersKerningChanged_EventHandler(View_OnCharactersKerningChanged);
			View.OnIncrementCharactersKerning += View_OnIncrementCharactersKerning;
			View.OnDecrementCharactersKerning += View_OnDecrementCharactersKerning;
			View.OnContextualAlternatesChanged += new ContextualAlternatesChanged_EventHandler(View_OnContextualAlternatesChanged);
			View.OnTextBoxChanged += new FontTextBoxChanged_EventHandler(View_OnTextBoxChanged);
			View.OnColorChanged += new ColorChanged_EventHandler(View_OnColorChanged);

			AppLogger.Debug("FontsPresenter: created");
		}

		#region IWin32Window Members

		public IntPtr Handle
		{
			get { return parentFormHandle; }
		}

		#endregion
		
		#region Model events processing

		private void Model_OnSyncFontEffects(object sender, EventArgs e)
		{
			View.UpdateFontEffectsStates();
		}

		#endregion

		#region View events processing

		private void View_OnLoaded(object sender, EventArgs e)
		{
			AppLogger.Debug("FontsPresenter: loaded");
			loaded = true;
			// The sender is cast to Form, so the view must raise OnLoaded with its form as sender.
			parentFormHandle = ((Form)sender).Handle;

			// Model data is initialized only after loaded is set and the handle is stored.
			View.Model.InitializeInternalData();
		}

        private void View_OnUnloaded(object sender, EventArgs e)
        {
            model.Unload();
        }

		private void View_OnApplyFont(object sender, EventArgs e)
		{
			try
			{
				// Any exception from applying the font is shown in an error box owned by this
				// presenter instead of propagating back to the view.
				model.Apply(this.View.CurrentLastUsedFontIndex);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void View_OnFontSelected(string fontName)
		{
			model.SelectFont(fontName);
		}

		private void View_OnIncrementFont(object sender, EventArgs e)
		{
			if (loaded)
			{
				// Steps by 1 within 8..72. Any size below 8 resets to 8 and a size at 72 and above
				// stays as it is, so stepping up from 5.5 gives 8.
				float currentFontSize = model.CurrentFontSize;
				if (currentFontSize < 72 && currentFontSize >= 8)
					currentFontSize++;
				else if (currentFontSize < 8)
					currentFontSize = 8;

				// The view is refreshed only when the size really changed, so at 72 or above
				// nothing happens.
				if (model.CurrentFontSize != currentFontSize)
				{
					model.CurrentFontSize = currentFontSize;
					View.UpdateFontSize();
				}
			}
		}

		private void View_OnDecrementFont(object sender, EventArgs e)
		{
			if (loaded)
			{
				float currentFontSize = model.CurrentFontSize;
				// Steps down by 1 while above 8, and anything at or below 8 becomes 8, so 20 gives
				// 19 and 5.5 gives 8.
				if (currentFontSize > 8)
					currentFontSize--;
				else
					currentFontSize = 8;

				if (model.CurrentFontSize != currentFontSize)
				{
					model.CurrentFontSize = currentFontSize;
					View.UpdateFontSize();
				}
			}
		}

		private void View_OnCharacterCaseChanged(int caseIndex)
		{
			// Indexes of 5 and up are stored as -1; a negative index passes through unchanged.
			if (caseIndex < 5)
				model.CurrentSelectionCaseIndex = caseIndex;
			else
				model.CurrentSelectionCaseIndex = -1;
		}

		/// <summary>
		/// Maps the WinForms tri-state checkbox value onto the model's own three-state enum, with
		/// Indeterminate becoming Intermediate.
		/// </summary>
		private FontsModel.ThreeStatesCheck CheckedStateToFontEffect(CheckState checkState)
		{
			if (checkState == CheckState.Checked)
				return FontsModel.ThreeStatesCheck.Checked;
			else if (checkState == CheckState.Unchecked)
				return FontsModel.ThreeStatesCheck.Unchecked;
			else
				return FontsModel.ThreeStatesCheck.Intermediate;
		}

		private void View_OnFontEffectStateChanged(string effectName, CheckState value)
		{
			// Names are matched exactly as spelled here, and an unknown name changes nothing.
			switch (effectName)
			{
			case "StrikeThrought":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.StrikeThrought, CheckedStateToFontEffect(value));
				break;
			case "DoubleStrikeThrought":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.DoubleStrikeThrought, CheckedStateToFontEffect(value));
				break;
			case "Bold":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.Bold, CheckedStateToFontEffect(value));
				break;
			case "Italic":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.Italic, CheckedStateToFontEffect(value));
				break;
			case "Hidden":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.Hidden, CheckedStateToFontEffect(value));
				break;
			case "Subscript":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.Subscript, CheckedStateToFontEffect(value));
				break;
			case "Superscript":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.Superscript, CheckedStateToFontEffect(value));
				break;
			case "Smallcaps":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.Smallcaps, CheckedStateToFontEffect(value));
				break;
			case "Allcaps":
				model.UpdateFontEffects(FontsModel.FontEffectTypes.Allcaps, CheckedStateToFontEffect(value));
				break;
			}
		}

		private void View_OnUnderlineStyleChanged(int index)
		{
			model.CurrentUnderlineStyleIndex = index;
		}

		private void View_OnNumberStylesChanged(int spacingIndex, int formsIndex)
		{
			// A negative index leaves that setting as it is, and 3 or more resets it to 0, so (5,
			// -1) sets spacing to 0 and keeps forms.
			if (spacingIndex >= 0)
			{
				if (spacingIndex < 3)
					model.CurrentNumberSpacingIndex = spacingIndex;
				else
					model.CurrentNumberSpacingIndex = 0;
			}

			if (formsIndex >= 0)
			{
				if (formsIndex < 3)
					model.CurrentNumberFormsIndex = formsIndex;
				else
					model.CurrentNumberFormsIndex = 0;
			}
		}

		private void View_OnLigaturesChanged(int index)
		{
			// Indexes of 5 and up reset to 0; negative indexes pass through.
			if (index < 5)
				model.CurrentLigatureIndex = index;
			else
				model.CurrentLigatureIndex = 0;
		}

		private void View_OnStylisticSetChanged(int index)
		{
			model.CurrentStylisticSetIndex = index;
		}

		private void View_OnCharactersScalingChanged(int value)
		{
			model.CurrentCharactersScaling = value;
		}

		private void View_OnCharactersSpacingChanged(int index)
		{
			// An index of -1 clears both the mode index and the spacing value.
			if (index == -1)
			{
				model.CurrentCharactersSpacingIndex = -1;
				model.CurrentCharactersSpacing = -1;
			}
			else
			{
				if (index < 3)
					model.CurrentCharactersSpacingIndex = index;
				else
					model.CurrentCharactersSpacingIndex = 0;

				// After the mode is chosen, a spacing of 0 or the -1 marker becomes a start value:
				// 0.0 for mode 0 and 0.1 for modes 1 and 2. A positive spacing is kept.
				switch (model.CurrentCharactersSpacingIndex)
				{
				case 0:  if (model.CurrentCharactersSpacing <= 0) model.CurrentCharactersSpacing = 0.0f; break;
				case 1:  if (model.CurrentCharactersSpacing <= 0) model.CurrentCharactersSpacing = 0.1f; break;
				case 2:  if (model.CurrentCharactersSpacing <= 0) model.CurrentCharactersSpacing = 0.1f; break;
				}
			}
		}

		/// <summary>
		/// Spacing is kept as a non-negative amount whose direction comes from the mode index.
		/// Increment adds 0.1 in mode 1 and subtracts 0.1 in mode 2. From the -1 marker it starts
		/// at 0.1, and in mode 0 it adds 0.1; in both of these cases the view is moved to mode 1.
		/// </summary>
		private void View_OnIncrementCharactersSpacing(object sender, EventArgs e)
		{
			if (loaded)
			{
				float currentSpacing = model.CurrentCharactersSpacing;
				if (currentSpacing < 0)
				{
					currentSpacing = 0.1f;
					View.UpdateCharactersSpacing(1, false);
				}
				else
				{
					if (model.CurrentCharactersSpacingIndex == 0)
					{
						// Rounding to one decimal keeps repeated float additions from drifting, so
						// 0.3 plus 0.1 stays 0.4.
						currentSpacing = (float)Math.Round(0.1f + currentSpacing, 1);
						View.UpdateCharactersSpacing(1, false);
					}
					else if (model.CurrentCharactersSpacingIndex == 1)
					{
						currentSpacing = (float)Math.Round(0.1f + currentSpacing, 1);
						if (currentSpacing > 1000000)
							currentSpacing = 1000000;
					}
					else if (model.CurrentCharactersSpacingIndex == 2)
					{
						currentSpacing = (float)Math.Round(currentSpacing - 0.1f, 1);
						// In mode 2, 0.1 minus 0.1 gives 0, which is then stored as the -1 marker
						// below.
						if (currentSpacing < 0)
							currentSpacing = 0;
					}
				}
				// A result of 0 is stored as -1, the same marker the Spacing text box writes for
				// an empty field, and the view is refreshed only on a change.
				if (model.CurrentCharactersSpacing != currentSpacing)
				{
					if (currentSpacing == 0)
						model.CurrentCharactersSpacing = -1;
					else
						model.CurrentCharactersSpacing = currentSpacing;
					View.UpdateCharactersSpacing(0, true);
				}
			}
		}

		/// <summary>
		/// Mirrors the increment handler. The marker or mode 0 move the view to mode 2 with 0.1
		/// added, mode 1 shrinks the value by 0.1 with a floor of 0, and mode 2 grows it by 0.1 up
		/// to 1000000.
		/// </summary>
		private void View_OnDecrementCharactersSpacing(object sender, EventArgs e)
		{
			if (loaded)
			{
				float currentSpacing = model.CurrentCharactersSpacing;
				if (currentSpacing < 0)
				{
					currentSpacing = 0.1f;
					View.UpdateCharactersSpacing(2, false);
				}
				else
				{
					if (model.CurrentCharactersSpacingIndex == 0)
					{
						currentSpacing = (float)Math.Round(0.1f + currentSpacing, 1);
						View.UpdateCharactersSpacing(2, false);
					}
					else if (model.CurrentCharactersSpacingIndex == 1)
					{
						currentSpacing = (float)Math.Round(currentSpacing - 0.1f, 1);
						if (currentSpacing < 0)
							currentSpacing = 0;
					}
					else if (model.CurrentCharactersSpacingIndex == 2)
					{
						if (currentSpacing < 1000000)
							currentSpacing = (float)Math.Round(currentSpacing + 0.1f, 1);
						if (currentSpacing > 1000000)
							currentSpacing = 1000000;
					}
				}
				// As in the increment handler, 0 is stored as the -1 marker.
				if (model.CurrentCharactersSpacing != currentSpacing)
				{
					if (currentSpacing == 0)
						model.CurrentCharactersSpacing = -1;
					else
						model.CurrentCharactersSpacing = currentSpacing;
					View.UpdateCharactersSpacing(0, true);
				}
			}
		}

		/// <summary>
		/// Works like the spacing handler, but with whole numbers and a start value of 1.
		/// </summary>
		private void View_OnCharactersPositionChanged(int index)
		{
			if (index == -1)
			{
				model.CurrentCharactersPositionIndex = -1;
				model.CurrentCharactersPosition = -1;
			}
			else
			{
				if (index < 3)
					model.CurrentCharactersPositionIndex = index;
				else
					model.CurrentCharactersPositionIndex = 0;

				// Mode 0 turns 0 or the marker into 0, and modes 1 and 2 turn it into 1.
				switch (model.CurrentCharactersPositionIndex)
				{
				case 0:  if (model.CurrentCharactersPosition <= 0) model.CurrentCharactersPosition = 0; break;
				case 1:  if (model.CurrentCharactersPosition <= 0) model.CurrentCharactersPosition = 1; break;
				case 2:  if (model.CurrentCharactersPosition <= 0) model.CurrentCharactersPosition = 1; break;
				}
			}
		}

		/// <summary>
		/// Uses the same scheme as spacing, in whole steps capped at 1584. The marker starts mode 1
		/// at 1, mode 0 moves the view to mode 1 one step up, mode 1 counts up and mode 2 counts
		/// down to 0.
		/// </summary>
		private void View_OnIncrementCharactersPosition(object sender, EventArgs e)
		{
			if (loaded)
			{
				int currentPosition = model.CurrentCharactersPosition;
				if (currentPosition < 0)
				{
					currentPosition = 1;
					View.UpdateCharactersPosition(1, false);
				}
				else
				{
					if (model.CurrentCharactersPositionIndex == 0)
					{
						currentPosition++;
						View.UpdateCharactersPosition(1, false);
					}
					else if (model.CurrentCharactersPositionIndex == 1)
					{
						currentPosition++;
						if (currentPosition > 1584)
							currentPosition = 1584;
					}
					else if (model.CurrentCharactersPositionIndex == 2)
					{
						currentPosition--;
						if (currentPosition < 0)
							currentPosition = 0;
					}
				}
				// 0 is stored as -1, so mode 2 at 1 ends at the marker.
				if (model.CurrentCharactersPosition != currentPosition)
				{
					if (currentPosition == 0)
						model.CurrentCharactersPosition = -1;
					else
						model.CurrentCharactersPosition = currentPosition;
					View.UpdateCharactersPosition(0, true);
				}
			}
		}

		/// <summary>
		/// Mirrors the increment handler. The marker or mode 0 move the view to mode 2, mode 1
		/// counts down to 0, and mode 2 counts up to 1584, so mode 1 at 1 gives 0, which is stored
		/// as -1.
		/// </summary>
		private void View_OnDecrementCharactersPosition(object sender, EventArgs e)
		{
			if (loaded)
			{
				int currentPosition = model.CurrentCharactersPosition;
				if (currentPosition < 0)
				{
					currentPosition = 1;
					View.UpdateCharactersPosition(2, false);
				}
				else
				{
					if (model.CurrentCharactersPositionIndex == 0)
					{
						currentPosition++;
						View.UpdateCharactersPosition(2, false);
					}
					else if (model.CurrentCharactersPositionIndex == 1)
					{
						currentPosition--;
						if (currentPosition < 0)
							currentPosition = 0;
					}
					else if (model.CurrentCharactersPositionIndex == 2)
					{
						if (currentPosition < 1584)
							currentPosition++;
						if (currentPosition > 1584)
							currentPosition = 1584;
					}
				}
				if (model.CurrentCharactersPosition != currentPosition)
				{
					if (currentPosition == 0)
						model.CurrentCharactersPosition = -1;
					else
						model.CurrentCharactersPosition = currentPosition;
					View.UpdateCharactersPosition(0, true);
				}
			}
		}

		private void View_OnCharactersKerningChanged(int value)
		{
			model.CurrentCharactersKerning = value;
		}

		private void View_OnIncrementCharactersKerning(object sender, EventArgs e)
		{
			if (loaded)
			{
				int currentKerning = model.CurrentCharactersKerning;
				// Zero or less, including the -1 the Kerning text box stores, starts at 8.
				// Otherwise the value steps up by 1 and stops at 72.
				if (currentKerning <= 0)
					currentKerning = 8;
				else
				{
					if (currentKerning < 72)
						currentKerning++;
				}
				if (model.CurrentCharactersKerning != currentKerning)
				{
					model.CurrentCharactersKerning = currentKerning;
					View.UpdateCharactersKerning();
				}
			}
		}

		private void View_OnDecrementCharactersKerning(object sender, EventArgs e)
		{
			if (loaded)
			{
				int currentKerning = model.CurrentCharactersKerning;
				// Also starts at 8 from zero or less. Above 8 it steps down by 1, so 8 is the
				// floor.
				if (currentKerning <= 0)
					currentKerning = 8;
				else
				{
					if (currentKerning > 8)
						currentKerning--;
				}
				if (model.CurrentCharactersKerning != currentKerning)
				{
					model.CurrentCharactersKerning = currentKerning;
					View.UpdateCharactersKerning();
				}
			}
		}

		private void View_OnContextualAlternatesChanged(CheckState state)
		{
			// Indeterminate is stored as -1.
			if (state == CheckState.Checked)
				model.CurrentContextualAlternates = 1;
			else if (state == CheckState.Unchecked)
				model.CurrentContextualAlternates = 0;
			else
				model.CurrentContextualAlternates = -1;
		}

		/// <summary>
		/// Checks the text typed into the named box. It may rewrite the text through the ref
		/// parameter and set handled for the view to read. Text that does not parse leaves
		/// everything unchanged.
		/// </summary>
		private void View_OnTextBoxChanged(string textBoxName, ref string text, ref bool handled)
		{
			switch (textBoxName)
			{
			case "FontSize":
				{
					float value;

					if (!float.TryParse(text, out value))
						break;

					// Clamps to 8..72 and rewrites the text to match, so 100 becomes 72 and 3
					// becomes 8.
					if (value < 8)
					{
						text = "8";
						value = 8;
					}

					if (value > 72)
					{
						text = "72";
						value = 72;
					}

					model.CurrentFontSize = value;
					break;
				}
			case "Spacing":
				{
					float value;

					if (!float.TryParse(text, out value))
						break;

					// Zero or less clears the box and stores the -1 marker.
					if (value <= 0)
					{
						handled = true;
						text = string.Empty;
						value = 0;
						model.CurrentCharactersSpacing = -1;
					}
					else
					{
						if (value > 1000000)
							value = 1000000;

						// Shown with one decimal place, so 2 appears as 2.0; values above 1000000
						// are capped first.
						text = string.Format("{0:f1}", value);

						// handled is set only while no direction mode is chosen, that is at index
						// 0 or -1.
						if (model.CurrentCharactersSpacingIndex <= 0)
							handled = true;

						model.CurrentCharactersSpacing = value;
					}
					break;
				}
			case "Position":
				{
					int value;

					if (!int.TryParse(text, out value))
						break;

					// Zero or less clears the box and stores the -1 marker.
					if (value <= 0)
					{
						handled = true;
						text = string.Empty;
						value = 0;
						model.CurrentCharactersPosition = -1;
					}
					else
					{
						if (value > 1584)
							value = 1584;

						text = value.ToString();

						// As with spacing, handled is set only at mode index 0 or -1.
						if (model.CurrentCharactersPositionIndex <= 0)
							handled = true;

						model.CurrentCharactersPosition = value;
					}
					break;
				}
			case "Kerning":
				{
					int value;

					if (!int.TryParse(text, out value))
						break;

					// Values below 8 clear the box and store -1. Every accepted value sets
					// handled, and 100 is shown and stored as 72.
					if (value < 8)
					{
						handled = true;
						text = string.Empty;
						value = 0;
						model.CurrentCharactersKerning = -1;
					}
					else
					{
						handled = true;

						if (value > 72)
							value = 72;

						text = value.ToString();

						model.CurrentCharactersKerning = value;
					}
					break;
				}
			}
		}

		private void View_OnColorChanged(string colorTypeName, int color)
		{
			// Unknown type names are ignored. For gradient-dimming the int is read as a flag, and
			// only 1 means true.
			switch (colorTypeName)
			{
			case "font":
				model.CurrentFontColor = color;
				break;
			case "underline":
				model.CurrentUnderlineColor = color;
				break;
			case "text-highlight":
				model.CurrentTextHighlightColorIndex = color;
				break;
			case "gradient-color":
				model.CurrentGradientColorIndex = color;
				break;
			case "gradient-dimming":
				model.DimGradient = color == 1;
				break;
			}

		}

		#endregion
	}
}
