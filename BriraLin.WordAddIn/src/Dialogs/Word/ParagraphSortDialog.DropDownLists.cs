/*
 * Builds reusable popup lists for the sort dialog's SortBy, Type and SortingLanguage fields, and
 * writes a clicked item back to its field. ShowDropDownList creates each RollForm on first use and
 * wires its events, then refills it with one text button per string, preselects an item and shows
 * it. On a click, the form's WindowTag picks the target text box and the index passed to
 * OnDropDownItemChanged.
 */
using System;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
	internal partial class ParagraphSortDialog : MyFormBase<ParagraphSortModel>, IParagraphSortView
	{
		#region SortBy, Type and SortingLanguage DropDown handle

		/// <summary>
		/// Non-string tags and unknown window tags are ignored without error.
		/// </summary>
		private void RollStyles_OnItemClick(object sender, bool keyboardPressed)
		{
			PopupItemBase item = sender as PopupItemBase;
			if (item != null && item.Tag != null)
			{
				if (item.Tag is string)
				{
					string tag1 = (string)item.Tag;
					string tag2 = (string)item.OwnerDialog.WindowTag;
					// The cases map to indices 1 to 7 in order, and only the three SortBy fields
					// also refresh control state.
					switch (tag2)
					{
						case "F1SortBy":
							F1SortByText.Text = tag1;
							this.OnDropDownItemChanged?.Invoke(1,tag1);
							UpdateControlsState();
							break;
						case "F2Type":
							F2TypeText.Text = tag1;
							this.OnDropDownItemChanged?.Invoke(2,tag1);
							break;
						case "F4SortBy":
							F4SortByText.Text = tag1;
							this.OnDropDownItemChanged?.Invoke(3,tag1);
							UpdateControlsState();
							break;
						case "F5Type":
							F5TypeText.Text = tag1;
							this.OnDropDownItemChanged?.Invoke(4,tag1);
							break;
						case "F7SortBy":
							F7SortByText.Text = tag1;
							this.OnDropDownItemChanged?.Invoke(5, tag1);
							UpdateControlsState();
							break;
						case "F8Type":
							F8TypeText.Text = tag1;
							this.OnDropDownItemChanged?.Invoke(6, tag1);
							break;
						case "F6SortingLanguage":
							F6SortingLanguageText.Text = tag1;
							this.OnDropDownItemChanged?.Invoke(7, tag1);
							break;
						default:
							break;
					}

				}
			}
		}

		/// <summary>
		/// Because rollForm is passed by ref, the first call stores the new form in the caller's
		/// field. Later calls reuse it, so tag, keys, button texts and page count take effect only
		/// when the form is created.
		/// </summary>
		private void ShowDropDownList(ref RollForm rollForm, int ItemOnPageCount, string tag, string upText, string downText, Keys upKey, Keys downKey, string[] items, Control ownerControl, int selectedItemIndex)
		{
			// The outer finally turns the hourglass off even if building or showing the popup
			// throws.
			HourGlass.Enabled = true;
			try
			{
				if (rollForm == null)
				{
					rollForm = new RollForm();
					rollForm.WindowTag = tag;
					rollForm.ItemOnPageCount = ItemOnPageCount;
					rollForm.EnableSelectionHover = true;
					rollForm.UpButton.Text = upText;
					rollForm.UpFKey = upKey;
					rollForm.DownButton.Text = downText;
					rollForm.DownFKey = downKey;
					rollForm.Init(UIContainer);
					rollForm.ApplyTheme(theme);
					rollForm.OnPopupOpened += RollStyles_OnPopupOpened;
					rollForm.OnPopupClosed += RollStyles_OnPopupClosed;
					rollForm.OnItemClick += RollStyles_OnItemClick;
				}
				else
				{
					rollForm.RemoveAll(true);
				}

				try
				{
					rollForm.BeginLayout();
					// Clearing before adding keeps the list equal to the given items on every
					// call.
					rollForm.RemoveAll(true);
					PopupTextButton popupItem = null;
					int itemCount = items.Length;
					int maxItemOnPageCount = screenWorkingHeight / rollForm.UpButton.Height;
					for (int i = 0; i < itemCount; i++)
					{
						popupItem = new PopupTextButton();
						popupItem.BorderedSelection = true;
						popupItem.ItemText.Text = items[i];
						popupItem.Tag = items[i];
						popupItem.Init(rollForm);
						popupItem.ApplyTheme(theme);
						rollForm.AddItem(popupItem);
					}
				}
				finally
				{
					// Running this in finally pairs every BeginLayout with an EndLayout, even if
					// creating an item fails.
					rollForm.EndLayout(ownerControl, (ownerControl.Height * -1), -1);
				}
				// selectedItemIndex must be a valid index into items, or this line throws before
				// the popup is shown.
				rollForm.SelectedItem(items[selectedItemIndex]);

				rollForm.ShowPopup(this);
			}
			finally
			{
				HourGlass.Enabled = false;
			}
		}

		#endregion
	}
}
