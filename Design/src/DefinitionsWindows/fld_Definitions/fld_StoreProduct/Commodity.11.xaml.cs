/*
 * Handles events for a product definition control by checking each attribute value picked for a
 * combination against the attribute columns in lstAtt. The combination handler collects up to
 * three column attribute ids from lstAtt and, through _Val, finds the attribute that owns each
 * chosen value. If every used column matches and has a value, it adds a picture row through
 * AddItemPic. Otherwise it clears the slot named by the combo box Tag and shows an error dialog.
 * The check box handlers share ChangeColumnValue, which updates the bound product attribute's
 * flags and may call DefineAtributesDataGrid1 on the object from GetAttribute.
 */
using DevExpress.Xpf.Grid;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class Commodity : UserControl
    {
        void cmbMulti_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // The combo box's DataContext must be a Combinations object, or this cast throws.
            AccountingDataContext.Combination item = ((Combinations)(((ComboBox)sender).DataContext)).Combination;

            // Value-side attribute ids: each used column is later set to the attribute that owns
            // the value chosen for that slot.
            int idAttv1 = -1;
            int idAttv2 = -1;
            int idAttv3 = -1;
            // -1 marks a column with no attribute on both sides, so an unused column always
            // compares -1 against -1 and matches.
            int idAtt1 = -1;
            int idAtt2 = -1;
            int idAtt3 = -1;
            bool allSet = true;

            // flagd counts only csProductAttribute entries, so other items in lstAtt are skipped.
            // The first three attributes, in list order, fill idAtt1 to idAtt3, and any later ones
            // are ignored.
            int flagd = 0;
            foreach (var w in lstAtt.Items)
            {
                if (w is SharedDLL.fld_ControlClass.fld_Attribute.csProductAttribute)
                {
                    if (flagd == 0)
                    {
                        idAtt1 = ((SharedDLL.fld_ControlClass.fld_Attribute.csProductAttribute)w).idAtt;
                    }
                    if (flagd == 1)
                    {
                        idAtt2 = ((SharedDLL.fld_ControlClass.fld_Attribute.csProductAttribute)w).idAtt;
                    }
                    if (flagd == 2)
                    {
                        idAtt3 = ((SharedDLL.fld_ControlClass.fld_Attribute.csProductAttribute)w).idAtt;
                    }
                    flagd++;
                }
            }

            if (idAtt1 != -1)
            {
                // FirstOrDefault yields null when the value id is not in _Val or is unset; such a
                // column counts as matching, and the picture row waits until every used column
                // has a value.
                var val1 = _Val.FirstOrDefault(w => w.AttributeVlue_ID == item.Combination_AttValue1);
                allSet &= val1 != null;
                // Example: if column 1 is attribute 5 and the chosen value belongs to attribute 7,
                // idAttv1 becomes 7 and the match below fails. If no value is found, idAtt1 is
                // reused, so the column still matches.
                idAttv1 = val1 != null ? val1.AttributeVlue_Attribute_ID : idAtt1;
            }
            if (idAtt2 != -1)
            {
                var val2 = _Val.FirstOrDefault(w => w.AttributeVlue_ID == item.Combination_AttValue2);
                allSet &= val2 != null;
                idAttv2 = val2 != null ? val2.AttributeVlue_Attribute_ID : idAtt2;
            }
            if (idAtt3 != -1)
            {
                var val3 = _Val.FirstOrDefault(w => w.AttributeVlue_ID == item.Combination_AttValue3);
                allSet &= val3 != null;
                idAttv3 = val3 != null ? val3.AttributeVlue_Attribute_ID : idAtt3;
            }

            // With fewer than three attribute columns, an unused slot is -1 against -1 and always
            // matches, so only the used columns decide whether the picture row is added.
            if (idAtt1 == idAttv1 && idAtt2 == idAttv2 && idAtt3 == idAttv3)
            {
                if (allSet)
                    AddItemPic(item);
            }
            else
            {
                var ctrl = (ComboBox)sender;
                if (ctrl != null && ctrl.Tag != null)
                {
                    // Tag must hold a boxed int naming which of the three value slots this combo
                    // box edits, so only that slot is cleared. Any Tag other than 1, 2 or 3 clears
                    // nothing, but the error is still shown.
                    switch ((int)ctrl.Tag)
                    {
                        case 1:
                            item.Combination_AttValue1 = null;
                            break;
                        case 2:
                            item.Combination_AttValue2 = null;
                            break;
                        case 3:
                            item.Combination_AttValue3 = null;
                            break;
                    }
                }

                CustomMassageBox MessageWindow = new CustomMassageBox(SharedDLL.Languages.Translation("مشخصه وارد شده با مشخصه این ستون تطابق ندارد."),
               SharedDLL.Languages.Translation("خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                MessageWindow.ShowDialog();
            }
        }

        private void chk_Checked_1(object sender, RoutedEventArgs e)
        {
            ChangeColumnValue(sender, true);
        }

        private void chk_Unchecked_1(object sender, RoutedEventArgs e)
        {
            ChangeColumnValue(sender, false);
        }

        /// <summary>
        /// The sender must be a CheckBox bound to a csProductAttribute. Unchecking only clears
        /// IsColumn and leaves IsMain, IsFlag and IsClassification as they were.
        /// </summary>
        private void ChangeColumnValue(object sender, bool value)
        {
            try
            {
                AccountingDataContext.ProductAttribute item =
                ((SharedDLL.fld_ControlClass.fld_Attribute.csProductAttribute)(((CheckBox)sender).DataContext)).ProductAttribute;
                item.IsColumn = value;

                if (value == true)
                {
                    item.IsMain = true;
                    item.IsFlag = true;
                    item.IsClassification = true;
                }

                cProductAttribute csPA = GetAttribute();

                // A checked box has just set IsMain, so checking always reaches this test.
                // Unchecking reaches it only if IsMain was already true.
                if (item.IsMain == true)
                {
                    // The call runs only when lstAtt holds exactly one item. With more items,
                    // nothing is redefined here.
                    if (lstAtt.Items.Count == 1)
                    {
                        csPA.DefineAtributesDataGrid1(item.fldAtt.idAtt);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed cast, goes to the shared handler with the
                // control's Title instead of propagating.
                SharedDLL.ClassExceptions.exeption(ex, "", Title);
            }
        }
    }
}
