/*
 * Runs the button, timer, color-control and numeric-field handlers of the color dialog, which has
 * a left side for standard and grayscale swatches and a right side for a custom color box and
 * lightness slider. Button and radio clicks go to CommonButtonClick, which picks an action by the
 * control's Tag string. Color changes on either side update shared fields (currentColorHsl,
 * currentColorRgb, the preview panels) and set dirty once loaded is true. The lockUpdate flag
 * suppresses handler bodies while the code itself sets control values, so linked controls don't
 * update each other in a loop.
 */
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using JalviLio.WinForms.UI.ColorPicker;
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BriraLin.Dialogs.Word
{
	internal partial class MoreColorsDialog : MyFormBase<EmptyModel> , IEmptyView, IView<EmptyModel>, IView
	{
		private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
		{
			// Repeating continues only while a mouse button is held; once it is released, the
			// repeat stops on the next tick.
			if (Control.MouseButtons == MouseButtons.None)
			{
				buttonRepeatTimer.StopRepeat();
			}
			else if (sender is SharpButton)
			{
				// After the first repeat the interval drops to 50 ms, so holding a button steps
				// faster than the initial delay.
				if (buttonRepeatTimer.Interval != 50)
				{
					buttonRepeatTimer.Interval = 50;
				}
				this.CommonButtonClick(sender, EventArgs.Empty);
			}
			else
			{
				buttonRepeatTimer.StopRepeat();
			}
		}

		/// <summary>
		/// Dispatches on the sender's Tag; a null Tag becomes "", and any unknown Tag or sender
		/// type does nothing. Most actions that change a mode or a value only run when the matching
		/// side (L or R suffix) is the active one.
		/// </summary>
		private void CommonButtonClick(object sender, EventArgs e)
		{
			string text = string.Empty;
			if (sender is SharpButton)
			{
				text = ((sender as SharpButton).Tag ??"").ToString();
			}
			else if (sender is RadioButtonEx)
			{
				text = ((sender as RadioButtonEx).Tag ??"").ToString();
			}
			switch (text)
			{
			case "F1L":
				if (activeSide == ActiveSides.Left)
				{
					SetStandardColorsMode(StandardColorsModes.Standard);
				}
				break;
			case "F1R":
				if (activeSide == ActiveSides.Right)
				{
					SetCustomColorsMode(CustomColorsModes.ColorBox);
				}
				break;
			case "F2L":
				if (activeSide == ActiveSides.Left)
				{
					SetStandardColorsMode(StandardColorsModes.Grayscale);
				}
				break;
			case "F2R":
				if (activeSide == ActiveSides.Right)
				{
					SetCustomColorsMode(CustomColorsModes.Lightness);
				}
				break;
			// Left-side arrows go to whichever hexagon matches the current standard-colors mode.
			case "LeftArrowL":
				if (currentStandardColorsMode == StandardColorsModes.Standard)
				{
					standardColorsHexagon.ProcessKeyboard(Keys.Left);
				}
				else if (currentStandardColorsMode == StandardColorsModes.Grayscale)
				{
					grayscaleColorHexagon.ProcessKeyboard(Keys.Left);
				}
				break;
			case "UpArrowL":
				if (currentStandardColorsMode == StandardColorsModes.Standard)
				{
					standardColorsHexagon.ProcessKeyboard(Keys.Up);
				}
				else if (currentStandardColorsMode == StandardColorsModes.Grayscale)
				{
					grayscaleColorHexagon.ProcessKeyboard(Keys.Up);
				}
				break;
			case "RightArrowL":
				if (currentStandardColorsMode == StandardColorsModes.Standard)
				{
					standardColorsHexagon.ProcessKeyboard(Keys.Right);
				}
				else if (currentStandardColorsMode == StandardColorsModes.Grayscale)
				{
					grayscaleColorHexagon.ProcessKeyboard(Keys.Right);
				}
				break;
			case "DownArrowL":
				if (currentStandardColorsMode == StandardColorsModes.Standard)
				{
					standardColorsHexagon.ProcessKeyboard(Keys.Down);
				}
				else if (currentStandardColorsMode == StandardColorsModes.Grayscale)
				{
					grayscaleColorHexagon.ProcessKeyboard(Keys.Down);
				}
				break;
			// On the right, Left and Right only act in ColorBox mode, because the lightness slider
			// only takes Up and Down.
			case "LeftArrowR":
				if (currentCustomColorsMode == CustomColorsModes.ColorBox)
				{
					customColorBox.ProcessKeyboard(Keys.Left);
				}
				break;
			case "UpArrowR":
				if (currentCustomColorsMode == CustomColorsModes.ColorBox)
				{
					customColorBox.ProcessKeyboard(Keys.Up);
				}
				else if (currentCustomColorsMode == CustomColorsModes.Lightness)
				{
					lightnessColorSlider.ProcessKeyboard(Keys.Up);
				}
				break;
			case "RightArrowR":
				if (currentCustomColorsMode == CustomColorsModes.ColorBox)
				{
					customColorBox.ProcessKeyboard(Keys.Right);
				}
				break;
			case "DownArrowR":
				if (currentCustomColorsMode == CustomColorsModes.ColorBox)
				{
					customColorBox.ProcessKeyboard(Keys.Down);
				}
				else if (currentCustomColorsMode == CustomColorsModes.Lightness)
				{
					lightnessColorSlider.ProcessKeyboard(Keys.Down);
				}
				break;
			case "RGBColors":
				// lockUpdate is set while the radios are toggled, so ColorModeRadioClick skips its
				// body if setting Checked raises it, and this case does not re-enter itself.
				if (!RGBColorsButtonR.Checked)
				{
					lockUpdate = true;
					HSLColorsButtonR.Checked = false;
					RGBColorsButtonR.Checked = true;
					lockUpdate = false;
					this.UpdateCustomColorsFields(CustomColorsFormat.RGB);
				}
				break;
			case "HSLColors":
				if (!HSLColorsButtonR.Checked)
				{
					lockUpdate = true;
					RGBColorsButtonR.Checked = false;
					HSLColorsButtonR.Checked = true;
					lockUpdate = false;
					this.UpdateCustomColorsFields(CustomColorsFormat.HSL);
				}
				break;
			// F5R to F10R step the first, second and third fields down or up; within each pair the
			// lower number decrements.
			case "F5R":
				if (activeSide == ActiveSides.Right)
				{
					DecrementR();
				}
				break;
			case "F6R":
				if (activeSide == ActiveSides.Right)
				{
					IncrementR();
				}
				break;
			case "F7R":
				if (activeSide == ActiveSides.Right)
				{
					DecrementG();
				}
				break;
			case "F8R":
				if (activeSide == ActiveSides.Right)
				{
					IncrementG();
				}
				break;
			case "F9R":
				if (activeSide == ActiveSides.Right)
				{
					DecrementB();
				}
				break;
			case "F10R":
				if (activeSide == ActiveSides.Right)
				{
					IncrementB();
				}
				break;
			case "F12L":
				ActivateSide(ActiveSides.Right, animate: true, Point.Empty);
				break;
			case "ESCR":
				ActivateSide(ActiveSides.Left, animate: true, Point.Empty);
				break;
			}
		}

		private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
		{
			try
			{
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// The dialog returns OK only if some color was changed after loading; otherwise it
			// returns Cancel.
			base.DialogResult = (dirty ? DialogResult.OK : DialogResult.Cancel);
			this.Close();
		}

		/// <summary>
		/// Fades the side panels in by raising their alpha 40 per tick, capped at 255. Starting
		/// from 0 this takes seven ticks: 40, 80, ..., 240, then 280 is clamped to 255. The mode
		/// setters are called again so each side's other controls follow the new panel colors. The
		/// timer stops when alpha reaches 255, or at once if neither side is active.
		/// </summary>
		private void BackColorTimer_Tick(object sender, EventArgs e)
		{
			if (activeSide == ActiveSides.Left)
			{
				int alpha = activePanelColor.A;
				alpha += 40;
				if (alpha > 255)
				{
					alpha = 255;
				}
				activePanelColor = Color.FromArgb(alpha, activePanelColor);
				inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);
				standardColorsSidePanel.BackColor = activePanelColor;
				customColorsSidePanel.BackColor = inactivePanelColor;
				SetStandardColorsMode(currentStandardColorsMode);
				SetCustomColorsMode(currentCustomColorsMode);
				if (alpha < 255)
				{
					return;
				}
			}
			else if (activeSide == ActiveSides.Right)
			{
				int alpha = activePanelColor.A;
				alpha += 40;
				if (alpha > 255)
				{
					alpha = 255;
				}
				activePanelColor = Color.FromArgb(alpha, activePanelColor);
				inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);
				standardColorsSidePanel.BackColor = inactivePanelColor;
				customColorsSidePanel.BackColor = activePanelColor;
				SetStandardColorsMode(currentStandardColorsMode);
				SetCustomColorsMode(currentCustomColorsMode);
				if (alpha < 255)
				{
					return;
				}
			}
			backColorTimer.Stop();
		}

		private void F7ButtonL_ClickButtonArea(object sender, MouseEventArgs e)
		{
			this.CommonButtonClick(sender, e);
		}

		private void ColorModeRadioClick(object sender, EventArgs e)
		{
			if (!lockUpdate)
			{
				this.CommonButtonClick(sender, e);
			}
		}

		private void standardColorsGrid_ColorIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Pushes the selected swatch into the custom box and slider, then reads back HSL and RGB
		/// from the box, so both sides show the same color. The preview panel is updated even under
		/// lockUpdate, but dirty is only set for changes made while unlocked and after loading.
		/// </summary>
		private void standardColorsHexagon_ColorChanged(object sender, ColorChangedEventArgs args)
		{
			if (!lockUpdate)
			{
				currentStandardColor = standardColorsHexagon.SelectedColor;
				customColorBox.ColorRGB = standardColorsHexagon.SelectedColor;
				lightnessColorSlider.ColorRGB = standardColorsHexagon.SelectedColor;
				currentColorHsl = customColorBox.ColorHSL;
				currentColorRgb = currentColorHsl.RgbValue;
				this.UpdateCustomColorsFields(currentCustomColorsFormat);
			}
			if (newColorPanelL.BackColor != currentStandardColor)
			{
				newColorPanelL.BackColor = currentStandardColor;
				if (!lockUpdate && loaded)
				{
					dirty = true;
				}
			}
		}

		private void grayscaleColorsGrid_ColorIndexChanged(object sender, EventArgs e)
		{
		}

		private void grayscaleColorHexagon_ColorChanged(object sender, ColorChangedEventArgs args)
		{
			if (!lockUpdate)
			{
				currentGreyscaleColor = grayscaleColorHexagon.SelectedColor;
				customColorBox.ColorRGB = grayscaleColorHexagon.SelectedColor;
				lightnessColorSlider.ColorRGB = grayscaleColorHexagon.SelectedColor;
				currentColorHsl = customColorBox.ColorHSL;
				currentColorRgb = currentColorHsl.RgbValue;
				this.UpdateCustomColorsFields(currentCustomColorsFormat);
			}
			if (newColorPanelL.BackColor != currentGreyscaleColor)
			{
				newColorPanelL.BackColor = currentGreyscaleColor;
				if (!lockUpdate && loaded)
				{
					dirty = true;
				}
			}
		}

		/// <summary>
		/// Takes the new HSL from the box and copies it to the slider under lockUpdate, so the
		/// slider's own handler does not echo it back.
		/// </summary>
		private void customColorBox_ColorChanged(object sender, ColorChangedEventArgs args)
		{
			if (!lockUpdate)
			{
				HslColor colorHSL = customColorBox.ColorHSL;
				currentColorHsl = colorHSL;
				currentColorRgb = currentColorHsl.RgbValue;
				lockUpdate = true;
				lightnessColorSlider.ColorHSL = currentColorHsl;
				lockUpdate = false;
				if (newColorPanelR.BackColor != currentColorRgb)
				{
					newColorPanelR.BackColor = currentColorRgb;
					if (loaded)
					{
						dirty = true;
					}
				}
				this.UpdateCustomColorsFields(currentCustomColorsFormat);
			}
		}

		/// <summary>
		/// Mirror of customColorBox_ColorChanged: the slider's color is copied to the box under
		/// lockUpdate.
		/// </summary>
		private void lightnessColorSlider_ColorChanged(object sender, ColorChangedEventArgs args)
		{
			if (!lockUpdate)
			{
				HslColor colorHSL = lightnessColorSlider.ColorHSL;
				currentColorHsl = colorHSL;
				currentColorRgb = currentColorHsl.RgbValue;
				lockUpdate = true;
				customColorBox.ColorHSL = currentColorHsl;
				lockUpdate = false;
				if (newColorPanelR.BackColor != currentColorRgb)
				{
					newColorPanelR.BackColor = currentColorRgb;
					if (loaded)
					{
						dirty = true;
					}
				}
				this.UpdateCustomColorsFields(currentCustomColorsFormat);
			}
		}

		/// <summary>
		/// Returns 0 when the text is not a valid integer (for example empty or "abc"), after
		/// logging the exception. Callers then treat the field as 0.
		/// </summary>
		private int GetColorFieldValue(TextBoxEx textBox)
		{
			int result = 0;
			try
			{
				result = Convert.ToInt32(textBox.Text);
			}
			catch (Exception ex)
			{
				AppLogger.Error("MoreColorsDialog: unhandled exception", ex);
			}
			return result;
		}

		/// <summary>
		/// Sets both color fields, then the slider and box. The preview panel is refreshed here,
		/// but dirty is set by the UpdateXField callers.
		/// </summary>
		private void UpdateRgbValues(Color newColor)
		{
			currentColorHsl = HslColor.FromColor(newColor);
			currentColorRgb = newColor;
			lightnessColorSlider.ColorHSL = currentColorHsl;
			customColorBox.ColorHSL = currentColorHsl;
			this.ShowNewColor();
		}

		private void UpdateHslValues(HslColor newColor)
		{
			currentColorHsl = newColor;
			currentColorRgb = newColor.RgbValue;
			lightnessColorSlider.ColorHSL = currentColorHsl;
			customColorBox.ColorHSL = currentColorHsl;
			this.ShowNewColor();
		}

		private void ShowNewColor()
		{
			if (newColorPanelR.BackColor != currentColorRgb)
			{
				newColorPanelR.BackColor = currentColorRgb;
			}
		}

		/// <summary>
		/// The first field holds red (0–255) in RGB mode and hue in degrees (0–359) in HSL mode.
		/// Example: "abc" reads as 0, so the text becomes "1".
		/// </summary>
		private void IncrementR()
		{
			int colorFieldValue = GetColorFieldValue(textBoxRedR);
			int maxValue = (currentCustomColorsFormat == CustomColorsFormat.RGB) ? 255 : 359;
			if (colorFieldValue < maxValue)
			{
				textBoxRedR.Text = (colorFieldValue + 1).ToString();
				UpdateRField(colorFieldValue + 1);
			}
		}

		private void DecrementR()
		{
			int colorFieldValue = GetColorFieldValue(textBoxRedR);
			if (colorFieldValue > 0)
			{
				textBoxRedR.Text = (colorFieldValue - 1).ToString();
				UpdateRField(colorFieldValue - 1);
			}
		}

		private void IncrementG()
		{
			int colorFieldValue = GetColorFieldValue(textBoxGreenR);
			// In HSL mode the second and third fields are percentages, so their upper limit is
			// 100.
			int maxValue = (currentCustomColorsFormat == CustomColorsFormat.RGB) ? 255 : 100;
			if (colorFieldValue < maxValue)
			{
				textBoxGreenR.Text = (colorFieldValue + 1).ToString();
				UpdateGField(colorFieldValue + 1);
			}
		}

		private void DecrementG()
		{
			int colorFieldValue = GetColorFieldValue(textBoxGreenR);
			if (colorFieldValue > 0)
			{
				textBoxGreenR.Text = (colorFieldValue - 1).ToString();
				UpdateGField(colorFieldValue - 1);
			}
		}

		private void IncrementB()
		{
			int colorFieldValue = GetColorFieldValue(textBoxBlueR);
			int maxValue = (currentCustomColorsFormat == CustomColorsFormat.RGB) ? 255 : 100;
			if (colorFieldValue < maxValue)
			{
				textBoxBlueR.Text = (colorFieldValue + 1).ToString();
				UpdateBField(colorFieldValue + 1);
			}
		}

		private void DecrementB()
		{
			int colorFieldValue = GetColorFieldValue(textBoxBlueR);
			if (colorFieldValue > 0)
			{
				textBoxBlueR.Text = (colorFieldValue - 1).ToString();
				UpdateBField(colorFieldValue - 1);
			}
		}

		/// <summary>
		/// In RGB mode the other two channels are read back from their text boxes. In HSL mode,
		/// saturation and lightness are kept and only the hue changes; the degrees are turned into
		/// a fraction, so 180 becomes 0.5.
		/// </summary>
		private void UpdateRField(int value)
		{
			if (currentCustomColorsFormat == CustomColorsFormat.RGB)
			{
				int colorFieldValue = GetColorFieldValue(textBoxGreenR);
				int colorFieldValue2 = GetColorFieldValue(textBoxBlueR);
				UpdateRgbValues(Color.FromArgb(value, colorFieldValue, colorFieldValue2));
			}
			else
			{
				HslColor newColor = HslColor.FromAhsl((float)value / 360f, currentColorHsl.S, (double)currentColorHsl.L);
				UpdateHslValues(newColor);
			}
			if (loaded)
			{
				dirty = true;
			}
		}

		private void UpdateGField(int value)
		{
			if (currentCustomColorsFormat == CustomColorsFormat.RGB)
			{
				int colorFieldValue = GetColorFieldValue(textBoxRedR);
				int colorFieldValue2 = GetColorFieldValue(textBoxBlueR);
				UpdateRgbValues(Color.FromArgb(colorFieldValue, value, colorFieldValue2));
			}
			else
			{
				// The percentage becomes a fraction: 40 becomes 0.4.
				HslColor newColor = HslColor.FromAhsl(currentColorHsl.H, (float)value / 100f, currentColorHsl.L);
				UpdateHslValues(newColor);
			}
			if (loaded)
			{
				dirty = true;
			}
		}

		private void UpdateBField(int value)
		{
			if (currentCustomColorsFormat == CustomColorsFormat.RGB)
			{
				int colorFieldValue = GetColorFieldValue(textBoxRedR);
				int colorFieldValue2 = GetColorFieldValue(textBoxGreenR);
				UpdateRgbValues(Color.FromArgb(colorFieldValue, colorFieldValue2, value));
			}
			else
			{
				HslColor newColor = HslColor.FromAhsl(currentColorHsl.H, currentColorHsl.S, (float)value / 100f);
				UpdateHslValues(newColor);
			}
			if (loaded)
			{
				dirty = true;
			}
		}

		/// <summary>
		/// Parses the typed text, clamps it to the field's range and applies it, then writes the
		/// clamped value back through text. Example: "300" in the Red field becomes 255 in RGB mode
		/// but stays 300 in HSL mode. Text that fails to parse becomes 0. A Tag other than Red,
		/// Green or Blue leaves maxValue at 0, so the value is 0 and no field is updated.
		/// </summary>
		private void ApplyTextClick(object sender, bool textChanged, ref string text)
		{
			try
			{
				int value = 0;
				int maxValue = 0;
				try
				{
					value = Convert.ToInt32(text);
				}
				catch (Exception ex)
				{
					AppLogger.Error("MoreColorsDialog: unhandled exception", ex);
				}
				switch ((string)((Control)sender).Tag)
				{
				case "Red":
					maxValue = ((currentCustomColorsFormat == CustomColorsFormat.RGB) ? 255 : 359);
					break;
				case "Green":
					maxValue = ((currentCustomColorsFormat == CustomColorsFormat.RGB) ? 255 : 100);
					break;
				case "Blue":
					maxValue = ((currentCustomColorsFormat == CustomColorsFormat.RGB) ? 255 : 100);
					break;
				}
				if (value > maxValue)
				{
					value = maxValue;
				}
				if (value < 0)
				{
					value = 0;
				}
				switch ((string)((Control)sender).Tag)
				{
				case "Red":
					UpdateRField(value);
					break;
				case "Green":
					UpdateGField(value);
					break;
				case "Blue":
					UpdateBField(value);
					break;
				}
				text = value.ToString();
			}
			finally
			{
				// Focus is cleared in finally, so it happens even if applying the value throws.
				ActiveControl = null;
			}
		}

		/// <summary>
		/// Appends "%" to the text when the sender's Tag is the empty string and the text does not
		/// already end with it; any other Tag leaves the text unchanged.
		/// </summary>
		private void ResetTextClick(object sender, ref string text)
		{
			try
			{
				switch ((string)((Control)sender).Tag)
				{
					case "":
						if (!text.EndsWith("%"))
						{
							text += "%";
						}
						break;
				}
			}
			finally
			{
				ActiveControl = null;
			}
		}

		private void customColorsSidePanel_Paint(object sender, PaintEventArgs e)
		{
		}

		private void leftArrowBoxR_Paint(object sender, PaintEventArgs e)
		{
		}

		private void rightArrowBoxR_Paint(object sender, PaintEventArgs e)
		{
		}
	}
}
