/*
 * Colors and styles the last chat line added to a RichTextBox. The line's start is computed from
 * the caret position; the sender name and the message text are found by searching backward within
 * that range and recolored, and then the font and back color are applied to the whole line. Any
 * exception is swallowed, so a failure leaves the box partly formatted or unformatted.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyraLin.Objects
{
	public class RichTextFormatter
	{
		public RichTextFormatter()
		{
		}

		/// <summary>
		/// Formattes the texts in a RichTextBox
		/// </summary>
		/// <param name="rtb">RichTextBox instance</param>
		/// <param name="name">YName</param>
		/// <param name="selectionstart">selection start</param>
		/// <param name="Line">The Line to Format</param>
		/// <param name="NameColor">Name Color</param>
		/// <param name="MessageColor">Message Color</param>
		/// <param name="BackColor">Back Color</param>
		/// <param name="FontStyles">Font styles</param>
		public void FormatChatMessageText(RichTextBox rtb, string name, int selectionstart, string Line, Color NameColor, Color MessageColor, Color BackColor, Font FontStyles)
		{
			try
			{
				if(!Line.Equals(string.Empty))
				{
					// Assumes the line was appended followed by one character. For example, "[Al]:
					// hi\n" with selectionstart 9 and an 8-character Line gives nindex 0.
					int nindex = selectionstart - (Line.Length + 1);
					// The prefix length is derived from the name: "[Al]: " is 6 characters, which
					// leaves text "hi". A Line shorter than the prefix throws in Substring and
					// nothing is formatted.
					int cln = ("[" + name + "]: ").Length;
					string text = Line.Substring(cln,Line.Length-cln);
				
					int nameindices = -1;
					int textindices = -1;
					
					if(nindex == 0)
					{
						// A reverse, whole-word, case-sensitive search up to the caret finds the
						// last occurrence before it.
						nameindices = rtb.Find(name, 0, selectionstart, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase | RichTextBoxFinds.NoHighlight | RichTextBoxFinds.Reverse);
						textindices = rtb.Find(text, 0, selectionstart, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase | RichTextBoxFinds.NoHighlight | RichTextBoxFinds.Reverse);
					}
					else
					{
						nameindices = rtb.Find(name, nindex, selectionstart, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase | RichTextBoxFinds.NoHighlight | RichTextBoxFinds.Reverse);
						
						if(nameindices == -1)
						{
							// The fallback search runs forward without WholeWord or MatchCase,
							// starting one line length earlier.
							nameindices = rtb.Find(name, nindex - Line.Length, selectionstart, RichTextBoxFinds.NoHighlight);
						}
						
						textindices = rtb.Find(text, nindex, selectionstart, RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase | RichTextBoxFinds.NoHighlight | RichTextBoxFinds.Reverse);
						
						if(nameindices == -1)
						{
							nameindices = rtb.Find(name, nindex - Line.Length, selectionstart, RichTextBoxFinds.NoHighlight);
						}
					}												
					
					if(nameindices != -1)
					{
						rtb.SelectionStart = nameindices;
						rtb.SelectionLength = name.Length;
						rtb.SelectionColor = NameColor;
					}
					
					if(textindices != -1)
					{						
						rtb.SelectionStart = textindices;
						//use to text not the Line
						rtb.SelectionLength = text.Length;
						rtb.SelectionColor = MessageColor;
					}

					// Font and back color span the whole line from nindex. A null font or
					// Color.Empty leaves that property untouched.
					if(FontStyles != null)
					{
						rtb.SelectionStart = nindex;
						rtb.SelectionLength = Line.Length;
						rtb.SelectionFont = FontStyles;
					}

					if(BackColor.IsEmpty == false)
					{
						rtb.SelectionStart = nindex;
						rtb.SelectionLength = Line.Length;
						rtb.SelectionBackColor = BackColor;
					}
				}
			}
			catch(Exception)
			{
			}
		}			
	}
}
