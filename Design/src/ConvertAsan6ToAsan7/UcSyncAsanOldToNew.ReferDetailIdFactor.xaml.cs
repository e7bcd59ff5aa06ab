/*
 * Maps a numeric code to an integer factor by matching the leading digits of its decimal text.
 */
namespace Design.ConvertAsan6ToAsan7
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    /// <summary>
    /// Interaction logic for UcSyncAsanOldToNew.xaml
    /// </summary>
    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {
        int referDetailIdFactor(long _code)
        {
            // The 999141 and 999140 tests precede 999, so 999141250 gives 44, not 55; unmatched
            // codes, negatives included, give 41.
            if (_code.ToString().StartsWith("999141"))
                return 44;
            else if (_code.ToString().StartsWith("999140"))
                return 43;
            else if (_code.ToString().StartsWith("999"))
                return 55;
            else if (_code.ToString().StartsWith("986"))
                return 56;
            else
                return 41;
        }
    }
}
