/*
 * Turns a comma-separated line of text into a row of items that are selected whole, with the arrow
 * keys moving from item to item. SelectCurrent finds the item around SelectionStart, and
 * SelectNext and SelectPrevious find the item next to it. Each one calls HideCaret and then
 * selects from the item's first non-space character up to the next comma or the end of the text.
 * Releasing Enter or double-clicking raises OnItemSelected, and releasing Delete or Backspace
 * raises OnItemDeleted. Both events carry the item text after the selection has been snapped to a
 * whole item.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors;

namespace SELRIVAN.Commons.BrilaNor.Windows.Input
{
    public class SELRIVANAttachmentButtonEdit : SELRIVANButtonEdit
    {
        /// <summary>
        /// Raised by ItemSelect with the text of the item under the caret; it is not raised when
        /// that text is empty.
        /// </summary>
        public event SELRIVANActionItemEventHandler OnItemSelected;
        /// <summary>
        /// Raised by ItemDelete with the item text. ItemDelete itself leaves Text unchanged, so any
        /// removal has to happen in the handler.
        /// </summary>
        public event SELRIVANActionItemEventHandler OnItemDeleted;

        public SELRIVANAttachmentButtonEdit()
            : base()
        {
            this.HideCaret();
        }

        #region Event
        /// <summary>
        /// Entering, clicking and losing focus all snap the selection to a whole item, so a click
        /// in the middle of a name selects the whole name.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SelectCurrent();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SelectCurrent();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            SelectCurrent();
        }

        /// <summary>
        /// Does not call the base so the base editor does not handle keys itself; Delete and
        /// Backspace are suppressed so the text stays intact, and all navigation happens in OnKeyUp.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Navigation runs when the key is released, after OnKeyDown has already suppressed Delete
        /// and Backspace. Keys not listed here are ignored.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
            {
                SelectNext();
            }
            else if (e.KeyCode == Keys.Left)
            {
                SelectPrevious();
            }
            else if (e.KeyCode == Keys.Home)
            {
                //Nothing to do.
            }
            else if (e.KeyCode == Keys.End)
            {
                //Nothing to do.
            }
            else if (e.KeyCode == Keys.Return)
            {
                ItemSelect();
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                ItemDelete();
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            ItemSelect();
        }
        #endregion

        #region Private Method
        /// <summary>
        /// The next comma at or after SelectionStart (or the end of the text) ends the item, and
        /// the last comma before that starts it. For "a.pdf, b.doc, c.txt" with the caret at 9,
        /// IndexTo is 12 and IndexFrom is 6, then 7 after the space is skipped, so "b.doc" (7,5) is
        /// selected. A caret sitting on a comma, such as 5, selects the item before it, "a.pdf".
        /// Trailing spaces before a comma stay in the selection.
        /// </summary>
        public void SelectCurrent()
        {
            if (this.DesignMode == false)
            {
                string TextString = this.Text;

                if (string.IsNullOrEmpty(TextString) == false)
                {
                    int SelStart = this.SelectionStart;
                    int IndexTo = TextString.IndexOf(',',SelStart) != -1 ? TextString.IndexOf(',', SelStart) : TextString.Length;

                    // Cutting the text at IndexTo makes LastIndexOf find the comma before the item
                    // rather than one after it.
                    TextString = TextString.Substring(0, IndexTo);

                    int IndexFrom = TextString.LastIndexOf(',') != -1 ? TextString.LastIndexOf(',') + 1 : 0;
                    // If the item is only spaces, the loop finds nothing and IndexFrom stays just
                    // after the comma, so the spaces themselves are selected.
                    for (int i = IndexFrom; i < IndexTo; i++)
                    {
                        if (TextString[i] != ' ')
                        {
                            IndexFrom = i;
                            break;
                        }
                    }

                    this.HideCaret();
                    this.Select(IndexFrom, IndexTo - IndexFrom);
                }
            }
        }
        /// <summary>
        /// With "b.doc" (7,5) selected in "a.pdf, b.doc, c.txt", SelStart becomes 12 and then 11.
        /// IndexTo finds the comma at 12, and IndexTmp finds the end of the text at 19. The last
        /// comma before 19 is 12, so IndexFrom is 13, then 14 after the space, and "c.txt" (14,5)
        /// is selected.
        /// </summary>
        private void SelectNext()
        {
            if (this.DesignMode == false)
            {
                string TextString = this.Text;

                if (string.IsNullOrEmpty(TextString) == false)
                {
                    int SelStart = (this.SelectionStart + this.SelectionLength);

                    // Stepping back one character keeps the search inside the current selection so
                    // its own closing comma is found. At position 0 with a selection length of 0
                    // it stays at 0.
                    if (SelStart > 0)
                    {
                        SelStart--;
                    }

                    int IndexTo = TextString.IndexOf(',', SelStart) != -1 ? TextString.IndexOf(',', SelStart) : TextString.Length;

                    int IndexTmp = TextString.IndexOf(',', IndexTo) != -1 ? TextString.IndexOf(',', IndexTo) : TextString.Length;

                    // Searching from IndexTo + 1 skips the current item's own comma. Math.Min
                    // keeps the start index no greater than the length, where IndexOf still
                    // accepts it and returns -1.
                    IndexTmp = TextString.IndexOf(',', Math.Min(IndexTo + 1, TextString.Length)) != -1 ? TextString.IndexOf(',', Math.Min(IndexTo + 1, TextString.Length)) : TextString.Length;

                    // The two values are equal only when no item follows: with "c.txt" selected
                    // both are 19, and the last item is selected again.
                    if (IndexTmp > IndexTo)
                    {
                        TextString = TextString.Substring(0, IndexTmp);

                        int IndexFrom = TextString.LastIndexOf(',') != -1 ? TextString.LastIndexOf(',') + 1 : 0;
                        for (int i = IndexFrom; i < IndexTmp; i++)
                        {
                            if (TextString[i] != ' ')
                            {
                                IndexFrom = i;
                                break;
                            }
                        }

                        this.HideCaret();
                        this.Select(IndexFrom, IndexTmp - IndexFrom);
                    }
                    else
                    {
                        SelectCurrent();
                    }
                }
            }
        }
        /// <summary>
        /// Starts from SelectionStart + 1 so the character at the caret is included. With "b.doc"
        /// selected at 7, the first 8 characters "a.pdf, b" have their last comma at 5. The text
        /// before that, "a.pdf", has no comma, so IndexFrom is 0, IndexTo is 5, and "a.pdf" is
        /// selected.
        /// </summary>
        private void SelectPrevious()
        {
            if (this.DesignMode == false)
            {
                string TextString = this.Text;

                if (string.IsNullOrEmpty(TextString) == false)
                {
                    int SelStart = this.SelectionStart;

                    SelStart++;

                    if (SelStart > 0)
                    {
                        TextString = TextString.Substring(0, Math.Min(SelStart, TextString.Length));

                        int IndexTmp = TextString.LastIndexOf(',') != -1 ? TextString.LastIndexOf(',') : 0;

                        // A value of 0 means no comma comes before the caret, as on the first
                        // item, so the current item is selected again instead.
                        if (IndexTmp > 0)
                        {
                            TextString = TextString.Substring(0, IndexTmp);

                            int IndexFrom = TextString.LastIndexOf(',') != -1 ? TextString.LastIndexOf(',') + 1 : 0;

                            int IndexTo = TextString.IndexOf(',', IndexFrom) != -1 ? TextString.IndexOf(',', IndexFrom) : TextString.Length;

                            for (int i = IndexFrom; i < IndexTo; i++)
                            {
                                if (TextString[i] != ' ')
                                {
                                    IndexFrom = i;
                                    break;
                                }
                            }

                            this.HideCaret();
                            this.Select(IndexFrom, IndexTo - IndexFrom);
                        }
                        else
                        {
                            SelectCurrent();
                        }
                    }
                    else
                    {
                        SelectCurrent();
                    }
                }
            }
        }

        /// <summary>
        /// Snaps to the current item first, so the event carries the whole item even when the caret
        /// was only inside it.
        /// </summary>
        private void ItemSelect()
        {
            if (this.DesignMode == false)
            {
                SelectCurrent();

                if (string.IsNullOrEmpty(this.SelectedText) == false)
                {
                    if (OnItemSelected != null)
                    {
                        string TextString = this.SelectedText;
                        OnItemSelected(this, new SELRIVANActionItemEventArgs(TextString));
                    }
                }
            }
        }
        private void ItemDelete()
        {
            if (this.DesignMode == false)
            {
                SelectCurrent();

                if (string.IsNullOrEmpty(this.SelectedText) == false)
                {
                    if (OnItemDeleted != null)
                    {
                        string TextString = this.SelectedText;
                        OnItemDeleted(this, new SELRIVANActionItemEventArgs(TextString));
                    }
                }
            }
        }
        #endregion
    }
}
