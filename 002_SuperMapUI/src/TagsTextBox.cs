/*
 * Keeps tag text as semicolon-separated entries ending in one ';', stopping spaces and doubled
 * semicolons as the user types.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
    class TagsTextBox : TextBox
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Non-empty text gets a ';' appended with the caret placed before it; the assignment
            // re-enters this method, which then strips leading semicolons, so ";a" becomes "a;".
            if (!Text.EndsWith(";"))
            {
                if (!string.IsNullOrEmpty(Text))
                {
                    this.Text += ";";
                    this.SelectionStart = Text.Length - 1;
                }
            }
            else if (Text.StartsWith(";"))
            {
                Text = Text.TrimStart(new char[] { ';' });
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // A plain Space, and ';' typed at the end or next to an existing ';', are swallowed
            // and the caret moves one place right instead.
            if (e.KeyData == Keys.Space||
                (e.KeyValue == (int)Keys.OemSemicolon&& this.SelectionStart==Text.Length)||
                (e.KeyValue == (int)Keys.OemSemicolon && this.SelectionStart != Text.Length && Text[this.SelectionStart] == ';')||
                (e.KeyValue == (int)Keys.OemSemicolon && this.SelectionStart != Text.Length && this.SelectionStart>0 && Text[this.SelectionStart-1] == ';')
                )
            {
                this.SelectionStart += 1;
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }
    }
}
