/*
 * A text box that only takes hexadecimal digits, by filtering typed keys and rejecting a whole
 * paste if the clipboard text holds any other character.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.UI
{
	internal class HexTextBox:TextBox
	{
		const int WM_PASTE =0x302;

		public HexTextBox()
		{
		}


		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			int chKey = Char.ToUpper(e.KeyChar);

			if (Char.IsDigit(e.KeyChar) || Char.IsControl(e.KeyChar))
				e.Handled = false;
			else if((chKey) >64 && (chKey) < 71) 
			{
				e.KeyChar = (char)(chKey);
				e.Handled = false;
			}
			else
				e.Handled =true;
			base.OnKeyPress (e);
		}
		/// <summary>
		/// 将TEXT信息转为char，依次判断其是否有非法字符（需要考虑的字符）0123456789abcdef，
		/// 如有则不添加，如无则添加
		/// </summary>
		protected override void WndProc(ref Message m) 
		{
			
			if(m.Msg != WM_PASTE)
				base.WndProc(ref m);
			else
			{
				// Clipboard text that is empty has no match, so that paste goes ahead. Pasted
				// lowercase letters are kept as they are.
				if(this.CheckPasteValid())
					base.WndProc(ref m);
				else
					m.Result = IntPtr.Zero;
			}		
		}

		private bool CheckPasteValid()
		{
			string msgorigin = System.Windows.Forms.Clipboard.GetText(TextDataFormat.Text) ;

			return !System.Text.RegularExpressions.Regex.IsMatch(msgorigin, "[^0-9a-fA-F]+");
		}
	}
}
