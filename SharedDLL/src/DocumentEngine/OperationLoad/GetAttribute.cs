/*
 * Loads product attributes and their values from the accounting database for display in WPF
 * controls. Load_Attributes picks the non-recycled attributes of one kind, orders them by number,
 * and builds a numbered row for each, holding its values as combo box items and flags that show
 * either a checkbox or a combo box. Load_Attributes_Value_Product returns the values of a single
 * attribute as plain id and title items. Each method opens its own data context and returns null
 * after reporting an error.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Attribute;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class GetAttribute
    {
        public List<csProductAttribute> Load_Attributes(bool _isDynamic)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    int Row = 0;
                    // An attribute counts as not recycled when its recycle flag is false or null,
                    // so rows that never had the flag set are still listed.
                    List<AccountingDataContext.Attribute> lAttributes = (from w in dbCon.Attributes where w.Attribute_isDynamic == _isDynamic && (w.Attribute_Recycle == false || w.Attribute_Recycle == null) orderby w.Attribute_Number select w).ToList();
                    if (lAttributes == null)
                        return null;
                    // Each attribute runs its own query for its values while the context is still
                    // open; the value text goes in Content and its ID in Tag, so a selected item
                    // yields the ID.
                    List<csProductAttribute> lAtt = (from a in lAttributes
                                                     select new csProductAttribute
                                                     {
                                                         // Type 1 shows only the checkbox and type 0 only the
                                                         // combo box; any other type, or null, leaves both
                                                         // collapsed, while AttType reads 0 for null.
                                                         boolvalue = false,
                                                         idAtt = a.Attribute_ID,
                                                         lstValue = (from v in (dbCon.AttributeValues.Where(w => w.AttributeVlue_Attribute_ID == a.Attribute_ID).ToList()) select new ComboBoxItem() { Content = v.AttributeVlue_StringValue, Tag = v.AttributeVlue_ID }).ToList(),
                                                         row = ++Row,
                                                         Title = a.Attribute_Title,
                                                         visibleCheck = a.Attribute_Type == 1 ? Visibility.Visible : Visibility.Collapsed,
                                                         visibleCombo = a.Attribute_Type == 0 ? Visibility.Visible : Visibility.Collapsed,
                                                         AttType = a.Attribute_Type ?? 0
                                                     }).ToList();


                    return lAtt;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return null;
        }

        public List<csAttributeValue> Load_Attributes_Value_Product(int idAttribute)
        {

            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var lAttValue = (dbCon.AttributeValues.Where(w => w.AttributeVlue_Attribute_ID == idAttribute)).ToList();
                    // A value with no attribute ID gets AttrID 0; an attribute with no values
                    // gives an empty list, while a failure gives null.
                    List<csAttributeValue> ltemp = (from a in lAttValue
                                                    select new csAttributeValue
                                                    {
                                                        id = a.AttributeVlue_ID,
                                                        AttrID = a.AttributeVlue_Attribute_ID ?? 0,
                                                        Title = a.AttributeVlue_StringValue
                                                    }).ToList();
                    return ltemp;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return null;
        }
    }
}
