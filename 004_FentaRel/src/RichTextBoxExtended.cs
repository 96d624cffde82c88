/*
 * Adds find-and-replace to a RichTextBox by using Find's selection of the match and then
 * overwriting SelectedText.
 */
using System.Windows.Forms;

namespace FentaRel
{
  public class RichTextBoxExtended : RichTextBox
  {
    public int FindAndReplace(string findText, string replaceText, int start, RichTextBoxFinds options)
    {
      int num = Find(findText, start, options);

      if (num >= 0)
      {
        SelectedText = replaceText;
      }

      return num;
    }

    public int FindAndReplaceAll(string findText, string replaceText, int start, RichTextBoxFinds options)
    {
      int num1 = 0;
      int num2;

      do
      {
        num2 = FindAndReplace(findText, replaceText, start, options);

        if (!(num2 < 0))
        {
          // Searching resumes after the inserted text, so a replacement that contains findText is
          // not matched again.
          start = num2 + replaceText.Length;
          ++num1;
        }
      } while (num2 >= 0);

      return num1;
    }
  }
}
