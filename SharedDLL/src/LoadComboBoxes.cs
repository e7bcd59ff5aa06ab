/*
 * Turns lookup records into WPF ComboBoxItem lists, and in one case TreeViewItem lists, ready for
 * a caller to bind. Most loaders read through the single RepositoryService held in a field. A few
 * open an AccountingDataContextDataContext directly and dispose it when they finish. Each loader
 * puts a record's display text in Content and its identifier in Tag, and sometimes a secondary
 * field in ToolTip. Tag is not uniform: most loaders store the ID as a string, while some store
 * the raw ID value, so code that reads Tag back must match the loader it used. Failures never
 * propagate: every loader returns an empty list (or empty outputs) on exception, and only some
 * report the error through ClassExceptions.exeption first.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.fld_Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace SharedDLL
{
    /// <summary>
    /// Stateless apart from its fields, so one instance can serve any number of loader calls in any
    /// order; no method depends on another having run first.
    /// </summary>
    public class LoadComboBoxes
    {
        /// <summary>
        /// The one repository shared by every repository-backed loader in this instance; it is
        /// created when the LoadComboBoxes object is constructed.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        bool isCurrPerson = false;





        /// <summary>
        /// Builds customer-group items with the title as Content, the ID as a string Tag and the
        /// description as ToolTip. An empty repository result returns the initial empty list. If
        /// the repository throws, or returns null (Count on null throws), the catch hands back a
        /// fresh empty list without logging anything.
        /// </summary>
        public List<ComboBoxItem> LoadCustomerGroup()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<CustomerGroup> lstCustGroup = reposit.GetCustomerGroup();

                // The Count guard only skips the projection; with an empty source the result is
                // the same empty list either way.
                if (lstCustGroup.Count > 0)
                {
                    lstCombo = lstCustGroup.Select(c => new ComboBoxItem()
                    {
                        Content = (c.CustomerGroup_Title).ToString(),
                        Tag = (c.CustomerGroup_ID).ToString(),
                        ToolTip = c.CustomerGroup_Description
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Lists sale price lists for selection, using the price-list code text as ToolTip and the
        /// ID as a string Tag.
        /// </summary>
        public List<ComboBoxItem> LoadFeeSale()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                // Keeps only price lists whose active flag equals true, so any with the flag false
                // (or unset, if the flag is nullable) are left out of the combo.
                List<TitlePriceList> lstCustGroup = reposit.GetTitlePriceList().Where(w => w.TitlePriceList_IsActiv == true).ToList();

                if (lstCustGroup.Count > 0)
                {

                    lstCombo = lstCustGroup.Select(c => new ComboBoxItem()
                    {
                        Content = (c.TitlePriceList_Title).ToString(),
                        Tag = (c.ID).ToString(),
                        ToolTip = c.TitlePriceList_Code.ToString()
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Unlike the other loaders, this one tests for null rather than Count, so a null result
        /// from GetNameCheque yields an empty list without passing through the catch. The records
        /// are FactorGroup rows mapped by title and ID, with no ToolTip.
        /// </summary>
        public List<ComboBoxItem> LoadGoupCheque()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<FactorGroup> lstCustGroup = reposit.GetNameCheque();

                if (lstCustGroup != null)
                {
                    lstCombo = lstCustGroup.Select(c => new ComboBoxItem()
                    {
                        Content = (c.FactorGroup_Title).ToString(),
                        Tag = (c.FactorGroup_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Customer types mapped by title and string ID; same empty and failure behaviour as
        /// LoadCustomerGroup.
        /// </summary>
        public List<ComboBoxItem> LoadCustomerType()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<CustomerType> lstCustGroup = reposit.GetCustomerType();

                if (lstCustGroup.Count > 0)
                {
                    lstCombo = lstCustGroup.Select(c => new ComboBoxItem()
                    {
                        Content = (c.CustomerType_Title).ToString(),
                        Tag = (c.CustomerType_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Lists users for selection by login name, with the user ID as a string Tag.
        /// </summary>
        public List<ComboBoxItem> LoadUsers()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                // A user is kept when the recycle flag is false or null; only rows explicitly
                // marked true are excluded.
                List<User> lstUsers = reposit.GetUser().Where(w => w.Users_Recycle == false
                   || w.Users_Recycle == null).ToList();

                if (lstUsers.Count > 0)
                {
                    lstCombo = lstUsers.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Users_UserName).ToString(),
                        Tag = (c.Users_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }


        /// <summary>
        /// Same user filter as LoadUsers, but Content shows the first name and family name
        /// separated by a space, and Tag holds the raw Users_ID rather than a string. A caller
        /// switching between the two loaders must change how it reads Tag. Because
        /// Users_Name.ToString() is called directly, one user with a null first name throws, and
        /// the whole list comes back empty.
        /// </summary>
        public List<ComboBoxItem> DashBoardLoadUsers()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<User> lstUsers = reposit.GetUser().Where(w => w.Users_Recycle == false
                   || w.Users_Recycle == null).ToList();

                if (lstUsers.Count > 0)
                {
                    lstCombo = lstUsers.Select(c => new ComboBoxItem()
                    {
                        Content = c.Users_Name.ToString() + " " + c.Users_Family,
                        Tag = (c.Users_ID),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }


        /// <summary>
        /// Production priorities mapped by title and string ID.
        /// </summary>
        public List<ComboBoxItem> LoadPriorities()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<PishProducePriority> lstUsers = reposit.GetProducePriority().ToList();

                if (lstUsers.Count > 0)
                {
                    lstCombo = lstUsers.Select(c => new ComboBoxItem()
                    {
                        Content = (c.PishProducePriority_Title).ToString(),
                        Tag = (c.PishProducePriority_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Fills three attribute slots, keyed by Attribute_OrderID 1, 2 and 3. Each slot gets the
        /// attribute's Title in attN and its values as items in lstAttN. Every output is given an
        /// empty default before the try, so a slot with no matching attribute stays as an empty
        /// list and an empty string. After an exception, which is logged, slots filled before the
        /// failure keep their values.
        /// </summary>
        public void LoadAttValue(out List<ComboBoxItem> lstAtt1, out List<ComboBoxItem> lstAtt2, out List<ComboBoxItem> lstAtt3, out string att1, out string att2, out string att3)
        {
            lstAtt1 = new List<ComboBoxItem>();
            lstAtt2 = new List<ComboBoxItem>();
            lstAtt3 = new List<ComboBoxItem>();
            att3 = att2 = att1 = "";
            try
            {
                var classAtt = new csAttributeProduct();

                // The flag passed to Load_Attributes is forwarded unchanged; the returned list is
                // the only source for all three slots.
                List<csProductAttribute> lstAttribute = classAtt.Load_Attributes(true);

                // Only the first attribute with a given order number is used; if two share order
                // 1, the second is ignored. Each Where/FirstOrDefault pair rescans the list, but
                // all of them return the same element.
                if (lstAttribute.Where(w => w.Attribute_OrderID == 1).FirstOrDefault() != null)
                {
                    att1 = lstAttribute.Where(w => w.Attribute_OrderID == 1).FirstOrDefault().Title;
                    // Each value's Content and Tag are converted with ToString, so a value whose
                    // Content or Tag is null throws. Slots not yet filled at that point keep their
                    // empty defaults.
                    lstAtt1 = lstAttribute.Where(w => w.Attribute_OrderID == 1).FirstOrDefault().lstValue.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Content).ToString(),
                        Tag = (c.Tag).ToString(),
                    }).ToList();
                }
                // Slot 2 is filled independently of slot 1; a missing order-1 attribute does not
                // stop order 2 or 3 from loading.
                if (lstAttribute.Where(w => w.Attribute_OrderID == 2).FirstOrDefault() != null)
                {
                    att2 = lstAttribute.Where(w => w.Attribute_OrderID == 2).FirstOrDefault().Title;
                    lstAtt2 = lstAttribute.Where(w => w.Attribute_OrderID == 2).FirstOrDefault().lstValue.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Content).ToString(),
                        Tag = (c.Tag).ToString(),
                    }).ToList();
                }

                if (lstAttribute.Where(w => w.Attribute_OrderID == 3).FirstOrDefault() != null)
                {
                    att3 = lstAttribute.Where(w => w.Attribute_OrderID == 3).FirstOrDefault().Title;
                    lstAtt3 = lstAttribute.Where(w => w.Attribute_OrderID == 3).FirstOrDefault().lstValue.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Content).ToString(),
                        Tag = (c.Tag).ToString(),
                    }).ToList();
                }


            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Postal regions mapped by title and string ID, with the region field shown as ToolTip
        /// text.
        /// </summary>
        public List<ComboBoxItem> LoadPostalRegion()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<PostalRegion> lstPostReg = reposit.GetPostalRegion();

                if (lstPostReg.Count != 0)
                {
                    lstCombo = lstPostReg.Select(c => new ComboBoxItem()
                    {
                        Content = (c.PostalRegion_Title).ToString(),
                        Tag = (c.PostalRegion_ID).ToString(),
                        ToolTip = (c.PostalRegion_Region).ToString()
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Lists every attribute value regardless of which attribute it belongs to. ToolTip carries
        /// the owning attribute's ID as text, not a description. Content is the value's string
        /// form.
        /// </summary>
        public List<ComboBoxItem> LoadAllAttributeValue()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<AttributeValue> lstAttValue = reposit.GetAttributeValue();

                if (lstAttValue.Count != 0)
                {
                    lstCombo = lstAttValue.Select(c => new ComboBoxItem()
                    {
                        Content = (c.AttributeVlue_StringValue).ToString(),
                        Tag = (c.AttributeVlue_ID).ToString(),
                        ToolTip = (c.AttributeVlue_Attribute_ID).ToString()
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Visitors not marked as recycled (flag false or null) are listed by full name, with the
        /// ID as a string Tag.
        /// </summary>
        public List<ComboBoxItem> LoadVisitor()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<Visitor> lstVis = reposit.GetVisitor().Where(w => w.Visitor_Recycle == false
                || w.Visitor_Recycle == null).ToList();

                if (lstVis.Count != 0)
                {
                    // String concatenation treats null as empty, so a visitor with a null first
                    // name and the family name "X" shows as " X" instead of throwing.
                    lstCombo = lstVis.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Visitor_Name + " " + c.Visitor_Family).ToString(),
                        Tag = ((c.Visitor_Id)).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Province entries are CityZone rows mapped by CityName, with the raw CityCode as Tag;
        /// neither is converted to a string.
        /// </summary>
        public List<ComboBoxItem> LoadProvinceInformation()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<CityZone> lstProvince = reposit.GetProvinceInformation().ToList();

                if (lstProvince.Count != 0)
                {
                    lstCombo = lstProvince.Select(c => new ComboBoxItem()
                    {
                        Content = (c.CityName),
                        Tag = (c.CityCode),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Passes parentcode unchanged to GetCity and maps the resulting CityZone rows the same way
        /// as LoadProvinceInformation, with the raw CityCode as Tag.
        /// </summary>
        public List<ComboBoxItem> LoadCity(int parentcode)
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<CityZone> lstCity = reposit.GetCity(parentcode).ToList();

                if (lstCity.Count != 0)
                {
                    lstCombo = lstCity.Select(c => new ComboBoxItem()
                    {
                        Content = (c.CityName),
                        Tag = (c.CityCode),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Account groups mapped by group text and string ID.
        /// </summary>
        public List<ComboBoxItem> LoadAccountGroup()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<AccountGroup> lstProvince = reposit.GetAccountGroup();

                if (lstProvince.Count != 0)
                {
                    lstCombo = lstProvince.Select(c => new ComboBoxItem()
                    {
                        Content = (c.AccountGroup_Group),
                        Tag = (c.AccountGroup_ID).ToString()
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Account types mapped by type text and string ID.
        /// </summary>
        public List<ComboBoxItem> LoadAccountType()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<AccountType> lstType = reposit.GetAccountType();

                if (lstType.Count != 0)
                {
                    lstCombo = lstType.Select(c => new ComboBoxItem()
                    {
                        Content = (c.AccountType_Type),
                        Tag = (c.AccountType_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Account statuses mapped by status text and string ID.
        /// </summary>
        public List<ComboBoxItem> LoadAccountStatus()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<AccountStatus> lstStatus = reposit.GetAccountStatus();

                if (lstStatus.Count != 0)
                {
                    lstCombo = lstStatus.Select(c => new ComboBoxItem()
                    {
                        Content = (c.AccountStatus_Status),
                        Tag = (c.AccountStatus_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Currency units not marked as recycled (flag false or null) are listed by title, with the
        /// ID as a string Tag.
        /// </summary>
        public List<ComboBoxItem> LoadCurrancy()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<CurrencyUnit> lstCurr = reposit.GetCurrencyUnit().Where(w => w.CurrencyUnit_Receyle == false
                || w.CurrencyUnit_Receyle == null).ToList();

                if (lstCurr.Count != 0)
                {
                    lstCombo = lstCurr.Select(c => new ComboBoxItem()
                    {
                        Content = (c.CurrencyUnit_Title),
                        Tag = (c.CurrencyUnit_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Reads cost-center rows from the floatCodes table through a context it opens itself,
        /// rather than through the repository.
        /// </summary>
        public List<ComboBoxItem> LoadCostCenter()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                // The cast uses as, so if GetContaxta returns some other type, db is null. The
                // using block accepts null, but the next line then throws, and the catch returns
                // an empty list. The context is disposed once the block ends, after ToList has
                // already read the rows.
                using (var db = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<floatCode> lstCenter = db.floatCodes.ToList();

                    if (lstCenter.Count != 0)
                    {
                        lstCombo = lstCenter.Select(c => new ComboBoxItem()
                        {
                            Content = (c.floatCode_Title),
                            Tag = (c.ID).ToString(),
                        }).ToList();
                    }
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        List<TreeViewItem> lstParent = new List<TreeViewItem>();
        /// <summary>
        /// Builds one TreeViewItem per user group, with the group name as Header and the ID as a
        /// string Tag. The items have no children; the caller receives flat nodes.
        /// </summary>
        public List<TreeViewItem> LoadAccessUser()
        {
            try
            {
                List<UsersGroup> lstPer = reposit.GetUserGroup().ToList();
                List<TreeViewItem> lstAccess = new List<TreeViewItem>();
                if (lstPer.Count > 0)
                {
                    lstAccess = lstPer.Select(c => new TreeViewItem()
                    {
                        Header = c.UsersGroup_Name,
                        Tag = c.UsersGroup_ID.ToString(),
                    }).ToList();
                }
                return lstAccess;
            }
            catch (Exception ex)
            {
                List<TreeViewItem> lstAccess = new List<TreeViewItem>();
                return lstAccess;
            }
        }

        /// <summary>
        /// Cash boxes returned by GetCash for the given user id; when the caller passes nothing,
        /// usid defaults to 1. Items use the cash name as Content and a string ID as Tag.
        /// </summary>
        public List<ComboBoxItem> LoadCash(int usid = 1)
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<Cash> lstCash = reposit.GetCash(usid).ToList();

                if (lstCash.Count != 0)
                {
                    lstCombo = lstCash.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Cash_Name),
                        Tag = (c.Cash_ID).ToString()
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        public List<ComboBoxItem> LoadCashArzi()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                // Calls GetCash without an argument and keeps only cash boxes whose currency unit
                // ID is greater than 1. For example, boxes with currency IDs 1, 2 and 3 give two
                // items.
                List<Cash> lstCash = reposit.GetCash().Where(w => w.Cash_CurrencyUnit_ID > 1).ToList();

                if (lstCash.Count != 0)
                {
                    lstCombo = lstCash.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Cash_Name),
                        Tag = (c.Cash_ID).ToString()
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Banks are shown as name and branch joined by a space; a null branch leaves a trailing
        /// space.
        /// </summary>
        public List<ComboBoxItem> LoadBankPayment()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<Bank> lstBank = reposit.GetBank();

                if (lstBank.Count != 0)
                {
                    lstCombo = lstBank.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Bank_Name + " " + c.Bank_Branch).ToString(),
                        Tag = (c.Bank_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Lists all banks, ordered alphabetically by name when the user's sort option is on,
        /// otherwise in the order the repository returns them. Both branches map name to Content
        /// and a string ID to Tag, so only the order differs.
        /// </summary>
        public List<ComboBoxItem> LoadAllBank()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                
                // IsSortSearch returns false when reading the option fails, so an error there
                // falls back to the unsorted branch and does not abort the load.
                if (IsSortSearch())
                {
                    // OrderBy uses the default string comparer on AllBank_Name; banks with equal
                    // names keep their repository order because OrderBy is stable.
                    List<AllBank> lstBank = reposit.GetAllBank().OrderBy(w=>w.AllBank_Name).ToList();

                    if (lstBank.Count != 0)
                    {
                        lstCombo = lstBank.Select(c => new ComboBoxItem()
                        {
                            Content = (c.AllBank_Name),
                            Tag = (c.AllBank_ID).ToString(),
                        }).ToList();
                    }
                   
                }
                else
                {
                    List<AllBank> lstBank = reposit.GetAllBank();

                    if (lstBank.Count != 0)
                    {
                        lstCombo = lstBank.Select(c => new ComboBoxItem()
                        {
                            Content = (c.AllBank_Name),
                            Tag = (c.AllBank_ID).ToString(),
                        }).ToList();
                    }
                    
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Lists cheque states not marked as recycled (flag null or false), with the title as
        /// Content and the raw CheckState_ID as Tag. Unlike most loaders here, a failure is logged.
        /// lstCombo is declared outside the try, so the catch path still returns it, empty.
        /// </summary>
        public List<ComboBoxItem> Get_CheckState()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                using (var db = new GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // The ToList call runs inside the using block, so the query executes before
                    // the context is disposed.
                    lstCombo = db.CheckStates
                       .Where(cs => cs.CheckState_Recycle == null || cs.CheckState_Recycle == false)
                       .Select(cs => new ComboBoxItem()
                       {
                           Content = cs.CheckState_Title,
                           Tag = cs.CheckState_ID
                       }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return lstCombo;
        }

        /// <summary>
        /// Units mapped with Unit_Unit converted by ToString and a string ID. A failure is
        /// swallowed without logging, unlike the otherwise equivalent LoadProductUnit.
        /// </summary>
        public List<ComboBoxItem> LoadUnits()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<Unit> lstBank = reposit.GetUnit();

                if (lstBank.Count != 0)
                {
                    lstCombo = lstBank.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Unit_Unit).ToString(),
                        Tag = (c.Unit_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        public List<ComboBoxItem> LoadUserGroup()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<UsersGroup> lstUsers = reposit.GetUserGroup().ToList();

                if (lstUsers.Count > 0)
                {
                    lstCombo = lstUsers.Select(g => new ComboBoxItem()
                    {
                        Content = (g.UsersGroup_Name),
                        Tag = (g.UsersGroup_ID),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        public List<ComboBoxItem> LoadDocumentType()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<DocumentType> lstDocument = reposit.GetDocumentType();

                if (lstDocument.Count != 0)
                {
                    lstCombo = lstDocument.Select(c => new ComboBoxItem()
                    {
                        Content = (c.DocumentType_Title),
                        Tag = (c.DocumentType_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }

        /// <summary>
        /// Same unit mapping as LoadUnits, but Content takes Unit_Unit as is, and exceptions are
        /// logged before the empty list is returned.
        /// </summary>
        public List<ComboBoxItem> LoadProductUnit()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                List<Unit> lstUnit = reposit.GetUnit().ToList();

                if (lstUnit.Count > 0)
                {
                    lstCombo = lstUnit.Select(c => new ComboBoxItem()
                    {
                        Content = (c.Unit_Unit),
                        Tag = (c.Unit_ID).ToString(),
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

            return lstCombo;
        }

        /// <summary>
        /// Product groups mapped by group text, string ID and description ToolTip; errors are
        /// logged and yield an empty list.
        /// </summary>
        public List<ComboBoxItem> LoadProductGroup()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                List<ProductGroup> lstunit = reposit.GetProductGroup().ToList();

                if (lstunit.Count > 0)
                {
                    lstCombo = lstunit.Select(c => new ComboBoxItem()
                    {
                        Content = (c.ProductGroup_Group),
                        Tag = (c.ProductGroup_ID).ToString(),
                        ToolTip = (c.ProductGroup_Description)
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

            return lstCombo;
        }

        /// <summary>
        /// Product models, mapped with the same pattern and error handling as LoadProductGroup.
        /// </summary>
        public List<ComboBoxItem> LoadProductModel()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                List<ProductModel> lstunit = reposit.GetProductModel().ToList();

                if (lstunit.Count > 0)
                {
                    lstCombo = lstunit.Select(c => new ComboBoxItem()
                    {
                        Content = (c.ProductModel_Title),
                        Tag = (c.ProductModel_ID).ToString(),
                        ToolTip = (c.ProductModel_Description)
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

            return lstCombo;
        }

        /// <summary>
        /// Product designs, mapped with the same pattern and error handling as LoadProductGroup.
        /// </summary>
        public List<ComboBoxItem> LoadProductDesign()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                List<ProductDesign> lstUnit = reposit.GetProductDesign().ToList();

                if (lstUnit.Count > 0)
                {
                    lstCombo = lstUnit.Select(c => new ComboBoxItem()
                    {
                        Content = (c.ProductDesign_Title),
                        Tag = (c.ProductDesign_ID).ToString(),
                        ToolTip = (c.ProductDesign_Description)
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

            return lstCombo;
        }

        /// <summary>
        /// Product produce entries, mapped with the same pattern and error handling as
        /// LoadProductGroup.
        /// </summary>
        public List<ComboBoxItem> LoadProductProduce()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                List<ProductProduce> lstunit = reposit.GetProductProduce().ToList();

                if (lstunit.Count > 0)
                {
                    lstCombo = lstunit.Select(c => new ComboBoxItem()
                    {
                        Content = (c.ProductProduce_Title),
                        Tag = (c.ProductProduce_ID).ToString(),
                        ToolTip = (c.ProductProduce_Description)
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

            return lstCombo;
        }

        /// <summary>
        /// Lists every storage, with no permission check, using the name as Content and the raw
        /// Storage_ID as Tag. No Count guard is needed because projecting an empty list gives an
        /// empty list. LoadStoreCombo_Allowed reuses this for user 1.
        /// </summary>
        public List<ComboBoxItem> LoadStorageCombo()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                lstCombo = reposit.GetStorage().ToList().Select(s => new ComboBoxItem
                    {
                        Content = s.Storage_Name,
                        Tag = s.Storage_ID
                    }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

            return lstCombo;
        }

        /// <summary>
        /// Returns only the storages the current user (SharedClassStatic.USID) is allowed to use.
        /// User 1 short-circuits to LoadStorageCombo; the context opened here is disposed as that
        /// return leaves the using block.
        /// </summary>
        public List<ComboBoxItem> LoadStoreCombo_Allowed()
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // اگر کاربر ادمین باشد همه انبار ها لود می شود
                    if (SharedClassStatic.USID == 1)
                        return LoadStorageCombo();

                    // A storage qualifies when a UserOptionDetail row for this user has the
                    // Storage option code, State true, and an IntValue equal to that storage's ID.
                    // The join emits one item per matching option row, so two such rows for the
                    // same storage list it twice.
                    var storeList = from s in db.Storages
                                    join uod in db.UserOptionDetails
                                        on s.Storage_ID equals uod.UserOptionDetail_IntValue
                                    where uod.UserId == SharedClassStatic.USID &&
                                    uod.UserOptionDetail_Code == (int)csEnum.enumUserOption.Storage &&
                                    uod.UserOptionDetail_State == true
                                    select new ComboBoxItem
                                    {
                                        Tag = s.Storage_ID,
                                        Content = s.Storage_Name
                                    };

                    // ToList must run before the return leaves the using block. The query is
                    // deferred, so returning it unmaterialized would execute it against a disposed
                    // context.
                    return storeList.ToList();
                }
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the final return, so the caller gets an
                // empty list instead of an exception.
                ClassExceptions.exeption(ex, "");
            }

            return new List<ComboBoxItem>();
        }

        /// <summary>
        /// Builds one item per storage group number greater than zero, with a fixed label followed
        /// by the number as Content and the raw key as Tag. For example, storages with group
        /// numbers 0, 2, 2 and 5 give two items, for 2 and 5, in order of first appearance; the 0
        /// group is dropped.
        /// </summary>
        public List<ComboBoxItem> LoadStorageGroupCombo()
        {
            List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
            try
            {
                lstCombo = reposit.GetStorage().GroupBy(g=>g.Storage_GroupNumber).ToList().Where(p=>p.Key>0).ToList().
                    Select(s => new ComboBoxItem
                    {
                        Content = "گروه شماره " + s.Key,
                        Tag = s.Key
                    }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }

            return lstCombo;
        }

        /// <summary>
        /// User groups mapped by name and string ID. Compare LoadUserGroup, which keeps the raw ID
        /// in Tag and so cannot be swapped in without changing how Tag is read.
        /// </summary>
        public List<ComboBoxItem> LoadGroupUsers()
        {
            try
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                List<UsersGroup> lstUsers = reposit.GetUserGroup();

                if (lstUsers.Count != 0)
                {
                    lstCombo = lstUsers.Select(c => new ComboBoxItem()
                    {
                        Content = (c.UsersGroup_Name).ToString(),
                        Tag = (c.UsersGroup_ID).ToString(),
                    }).ToList();
                }
                return lstCombo;
            }
            catch (Exception ex)
            {
                List<ComboBoxItem> lstCombo = new List<ComboBoxItem>();
                return lstCombo;
            }
        }







        /// <summary>
        /// Reads the boolean IsSort user option that LoadAllBank uses to choose its ordering. Any
        /// exception is logged, and the method then returns false.
        /// </summary>
        private bool IsSortSearch()
        {
            bool Result = false;
            try
            {
                Result = new ClassUserOptions().CheckOption_BooleanValue((int)csEnum.enumUserOption.IsSort);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return Result;
        }

        /// <summary>
        /// Simple holder pairing a cash box ID with its name. The parameterless constructor allows
        /// object-initializer use; the other sets both values at once.
        /// </summary>
        public class csComboCash
        {
            public int cashid { get; set; }
            public string cashname { get; set; }
            public csComboCash(int _cashid, string _cashname)
            {
                cashid = _cashid;
                cashname = _cashname;
            }
            public csComboCash()
            {

            }
        }
        /// <summary>
        /// Holder pairing a bank ID with its name, with the same two constructors as csComboCash.
        /// </summary>
        public class csComboBank
        {
            public int bankid { get; set; }
            public string bankname { get; set; }
            public csComboBank()
            { }
            public csComboBank(int _bankid, string _bankname)
            {
                bankid = _bankid;
                bankname = _bankname;
            }
        }

        /// <summary>
        /// Static and public, so a single value is shared by every LoadComboBoxes instance and by
        /// any code that assigns it; it starts as true.
        /// </summary>
        public static bool flag = true;
    }
}
