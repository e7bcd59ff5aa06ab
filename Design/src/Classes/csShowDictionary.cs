/*
 * Opens one of two modal picker windows bound to a given TextBox. Each ShowDialog call blocks
 * until that window closes.
 */
using System.Windows.Controls;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;

namespace Design.Classes
{
   public class csShowDictionary
    {
       public void dictionary(TextBox _text)
       {
           winTempDictionary winp = new winTempDictionary(_text);
           winp.ShowDialog();
       }
       public void dictionarystatic(int refer,TextBox _text)
       {
           winSelectPageUp winp = new winSelectPageUp(refer,_text);
           winp.ShowDialog();
       }
    }
}
