using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.Product;

namespace SharedDLL.fld_ControlClass.classes
{
    public partial class ClassUserOptions
    {
        /// <summary>
        /// The product's sale fee in every price list (title), one row per title numbered from 1,
        /// with fee 0 (Fee_ID 0) where the title has none for it. showFee takes the value of the
        /// user option optionCode (the fee sources screens pass 5), which tells the callers to
        /// offer the list. referFactor is the operation the list is asked for; the sale price
        /// lists are the same for every sale kind.
        /// </summary>
        public List<csFeeSale> PeoductUserOprionFeeShow(int optionCode, int referFactor, int productId, ref bool showFee)
        {
            showFee = CheckOption_BooleanValue(optionCode);
            return FeeSaleList(productId);
        }

        /// <summary>
        /// One row per sale price list (title), for a product that has no fees yet.
        /// </summary>
        public List<csFeeSale> ProductShowTitlePrice()
        {
            return FeeSaleList(0);
        }

        /// <summary>
        /// denied is set when the pre-invoice has a visitor the current user may not use: a row of
        /// this option code (IntValue = the visitor id) that is not ticked; a visitor with no row is
        /// allowed, as the user screen shows it (ucUsers). referId does not change the answer.
        /// </summary>
        public void CheckVisitorUserOptionInEdit(int optionCode, int referId, AccountingDataContextDataContext db, PishFactor factor, ref bool denied)
        {
            if (factor == null || (factor.PishFactor_VisitorID ?? 0) <= 0)
                return;
            int visitorId = factor.PishFactor_VisitorID.Value;
            denied = Use(db, con => con.UserOptionDetails.Any(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == optionCode
                                                                  && w.UserOptionDetail_State == false && w.UserOptionDetail_IntValue == visitorId));
        }

        /// <summary>
        /// denied is set when a line of the pre-invoice uses a store the current user may not use
        /// (no ticked row of this option code with IntValue = the store id).
        /// </summary>
        public void CheckStoreUserOptionInEdit(int optionCode, int referId, AccountingDataContextDataContext db, PishFactor factor, ref bool denied)
        {
            if (factor == null)
                return;
            int factorId = factor.PishFactor_ID;
            denied = Use(db, con => con.PishFactorDeatails.Where(d => d.PishFactorDetail_FactorID == factorId && d.PishFactorDetail_StoreID != null)
                                       .Any(d => !con.UserOptionDetails.Any(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == optionCode
                                                                               && w.UserOptionDetail_State == true && w.UserOptionDetail_IntValue == d.PishFactorDetail_StoreID)));
        }

        /// <summary>
        /// The visitors (not recycled) the current user may use: all but those whose row of this
        /// option code (IntValue = the visitor id) is not ticked, as the user screen shows them
        /// (ucUsers: a visitor with no row ticked), as combo items (Content the name, Tag the id).
        /// referId (the invoice kind) does not change the list.
        /// </summary>
        public void VisitorFilterUserOprion(int optionCode, int referId, out List<System.Windows.Controls.ComboBoxItem> visitorItems)
        {
            visitorItems = Use(null, con => (from v in con.Visitors
                                             where v.Visitor_Recycle == false || v.Visitor_Recycle == null
                                             where !con.UserOptionDetails.Any(w => w.UserId == SharedClassStatic.USID && w.UserOptionDetail_Code == optionCode
                                                                                   && w.UserOptionDetail_State == false && w.UserOptionDetail_IntValue == v.Visitor_Id)
                                             select new { v.Visitor_Id, v.Visitor_Name, v.Visitor_Family }).ToList())
                .Select(v => new System.Windows.Controls.ComboBoxItem { Content = v.Visitor_Name + " " + v.Visitor_Family, Tag = v.Visitor_Id })
                .ToList();
        }

        private List<csFeeSale> FeeSaleList(int productId)
        {
            List<csFeeSale> result = new List<csFeeSale>();
            try
            {
                using (AccountingDataContextDataContext dc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var titles = dc.TitlePriceLists.OrderBy(o => o.TitlePriceList_Code).ToList();
                    var fees = productId == 0 ? new List<SubSaleFiProduct>()
                        : dc.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == productId).ToList();
                    int row = 1;
                    foreach (TitlePriceList t in titles)
                    {
                        SubSaleFiProduct f = fees.FirstOrDefault(w => w.SubSaleFiProduct_TitleID == t.ID);
                        result.Add(new csFeeSale
                        {
                            row = row++,
                            Title_ID = t.ID,
                            Title_Name = t.TitlePriceList_Title,
                            Title_Code = t.TitlePriceList_Code ?? 0,
                            Title_Active = t.TitlePriceList_IsActiv == true,
                            Fee_ID = f != null ? f.SubSaleFiProduct_ID : 0,
                            Fee_ProductID = productId,
                            Fee_SaleFi = f != null ? f.SubSaleFiProduct_SaleFi : 0,
                            Fee_OrderNumber = f != null ? f.SubSaleFiProduct_FeeOrderNumber : null
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
