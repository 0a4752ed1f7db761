/*
 * An editor that treats its text as a comma-separated list and moves between whole entries instead
 * of characters. Entering, clicking and losing focus snap the selection to the entry under the
 * caret. Right and Left select the next or previous entry. Enter or a double-click raises
 * OnItemSelected, and Delete or Backspace raises OnItemDeleted, each with the selected entry's
 * text. All key handling happens on key-up, because the key-down override does nothing.
 */
using System;
using System.Windows.Forms;
using GC = System.Globalization.CultureInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
	public class SELRIVANAddressButtonEdit : SELRIVANButtonEdit
	{
		/// <summary>
		/// Raised for letter keys A to Z pressed without Ctrl or Alt; the arguments carry no key
		/// information.
		/// </summary>
		public event EventHandler OnInputing;
		public event SELRIVANActionItemEventHandler OnItemSelected;
		public event SELRIVANActionItemEventHandler OnItemDeleted;

		public SELRIVANAddressButtonEdit()
		{

			this.HideCaret();
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			this.SelectCurrent();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			this.SelectCurrent();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			this.SelectCurrent();
		}

        /// <summary>
        /// Because the base method is not called, KeyDown subscribers are never notified, and
        /// OnKeyUp reads the selection before the base editor has handled the key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
		{
			//DO NOT CALL BASE METHOD
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{

            if (e.KeyCode == Keys.Right)
			{
				this.SelectNext();
			}
            else if (e.KeyCode == Keys.Left)
			{
				this.SelectPrevious();
			}
            else if (e.KeyCode == Keys.Home)
			{

			}
            else if (e.KeyCode == Keys.End)
			{

			}
            else if (e.KeyCode == Keys.Return)
			{
				this.ItemSelect();
			}
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
			{
				this.ItemDelete();
			}
            else if (!e.Control && !e.Alt && e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z)
			{
				if (this.OnInputing != null)
				{
                    this.OnInputing(this, new EventArgs());
				}

			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			this.ItemSelect();
		}
		#region Privates
		/// <summary>
		/// Ends the entry at the first comma at or after the caret, or at the end of the text. It
		/// starts the entry after the previous comma and skips leading spaces. For "ab, cd" with
		/// the caret at 4: the end is 6, the last comma is 2, the start moves from 3 past the space
		/// to 4, and "cd" is selected.
		/// </summary>
		private void SelectCurrent()
		{
			if (!this.DesignMode)
			{
				string value = this.Text;

				if (!string.IsNullOrEmpty(value))
				{
					int markStart = this.SelectionStart;
					int markEnd = (value.IndexOf(',', markStart) != -1) ? value.IndexOf(',', markStart) : value.Length;

					value = value.Substring(0, markEnd);

					int startOne = (value.LastIndexOf(',') != -1) ? value.LastIndexOf(',') + 1 : 0;

					for (int index = startOne; index < markEnd; index++)
					{
						if (value[index] != ' ')
						{
							startOne = index;
							break;
						}
					}

					this.HideCaret();
					this.Select(startOne, (markEnd - startOne));
				}
			}

		}

		/// <summary>
		/// Starts one character before the end of the current selection so that the search finds
		/// the comma that closes it. With an empty selection at 0 the index stays 0.
		/// </summary>
		private void SelectNext()
		{
			if (!this.DesignMode)
			{
				string value = this.Text;

				if (!string.IsNullOrEmpty(value))
				{
					int selectionStart = this.SelectionStart + this.SelectionLength;

					if (selectionStart > 0)
					{
						selectionStart--;
					}

					int markStart = (value.IndexOf(',', selectionStart) != -1) ? value.IndexOf(',', selectionStart) : value.Length;
					// For example, in "ab, cd" with "ab" selected, markStart is 2 and markEnd is
					// 6. The search starts after the comma, so markEnd ends the next entry; at the
					// last entry the code falls back to SelectCurrent.
					int markEnd = (markStart < value.Length && value.IndexOf(',', markStart + 1) != -1) ? value.IndexOf(',', markStart + 1) : value.Length;

					markEnd = (markStart < value.Length && value.IndexOf(',', markStart + 1) != -1) ? value.IndexOf(',', markStart + 1) : value.Length;

					if (markEnd > markStart)
					{
						value = value.Substring(0, markEnd);

						int startOne = (value.LastIndexOf(',') != -1) ? value.LastIndexOf(',') + 1 : 0;

						for (int index = startOne; index < markEnd; index++)
						{
							if (value[index] != ' ')
							{
								startOne = index;
								break;
							}
						}

						this.HideCaret();
						this.Select(startOne, (markEnd - startOne));
					}
					else
					{
						this.SelectCurrent();
					}
				}
			}
		}

		/// <summary>
		/// The start is moved one place right so that a caret just after a comma still counts as
		/// being in the later entry. For "ab, cd" with "cd" selected at 4, the cut "ab, c" has its
		/// last comma at 2, so "ab" is selected. A comma at index 0 is treated as no comma.
		/// </summary>
		private void SelectPrevious()
		{
			if (!this.DesignMode)
			{
				string value = this.Text;

				if (!string.IsNullOrEmpty(value))
				{
					int selectionStart = this.SelectionStart;

					selectionStart++;

					if(selectionStart > 0)
					{
						// The cut is limited to the text length when the caret is at the end of
						// the text.
						value = value.Substring(0, Math.Min(selectionStart, value.Length));

						int markStart = (value.LastIndexOf(',') != -1) ? value.LastIndexOf(',') : 0;

						if (markStart > 0)
						{
							value = value.Substring(0, markStart);

							markStart = (value.LastIndexOf(',') != -1) ? value.LastIndexOf(',') + 1 : 0;
							int markEnd = (value.IndexOf(',', markStart) != -1) ? value.IndexOf(',', markStart) : value.Length;

							int startOne = markStart;

							for (int index = markStart; index < markEnd; index++)
							{
								if (value[index] != ' ')
								{
									startOne = index;
									break;
								}
							}

							this.HideCaret();
							this.Select(startOne, (markEnd - startOne));
						}
						else
						{
							this.SelectCurrent();
						}
					}
					else
					{
						this.SelectCurrent();
					}
				}
			}
		}

		/// <summary>
		/// Snaps to the whole entry first, so the handler gets the full entry even if the caret was
		/// in the middle; nothing is raised when the selection comes out empty.
		/// </summary>
		private void ItemSelect()
		{
			if (!this.DesignMode)
			{
				this.SelectCurrent();

				if (!string.IsNullOrEmpty(this.SelectedText))
				{
					if (this.OnItemSelected != null)
					{
						string selectedText = this.SelectedText;
                        this.OnItemSelected(this, new SELRIVANActionItemEventArgs(selectedText));
					}
				}
			}
		}

		/// <summary>
		/// Only raises OnItemDeleted; the text itself is not changed here.
		/// </summary>
		private void ItemDelete()
		{
			if (!this.DesignMode)
			{
				this.SelectCurrent();

				if (!string.IsNullOrEmpty(this.SelectedText))
				{
					if (this.OnItemDeleted != null)
					{
						string selectedText = this.SelectedText;
                        this.OnItemDeleted(this, new SELRIVANActionItemEventArgs(selectedText));
					}
				}
			}
		}
		#endregion
	}
}
