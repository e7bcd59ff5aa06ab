/*
 * Shows one person's payroll legal-status record in a grid. When the control's Loaded event fires,
 * it reads every PayRollLegalStatusPrivate row from the database, picks the row whose PERSONALID
 * matches this control's PERSONALID property, and makes that row the grid's data source.
 * PERSONALID must therefore be assigned before the control is loaded.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using System.Collections.Generic;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for LegalStatus.xaml
    /// </summary>
    public partial class LegalStatus : UserControl
    {
        /// <summary>
        /// Holds the full table as read on the latest Loaded event, and is replaced each time
        /// Loaded fires.
        /// </summary>
        List<PayRollLegalStatusPrivate> legalStatusesList;

        public LegalStatus()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The context is disposed when the using block ends, but the bound entity stays usable
            // as an in-memory object.
            using (var context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                // The whole table is loaded into memory, and the match is then found in memory
                // rather than in the database query.
                legalStatusesList = context.PayRollLegalStatusPrivates.ToList();

                // The query has no ordering, so with duplicate PERSONALID rows the first one
                // returned wins. With PERSONALID left at its default of 0, only a row whose
                // PERSONALID is 0 matches.
                var getLegalStatus =
                    legalStatusesList.Where(p => p.PERSONALID == PERSONALID).FirstOrDefault();

                // When no row matches, the grid's DataContext is left unchanged, so its bindings
                // keep whatever they showed before.
                if (getLegalStatus == null)
                    return;

                // Bindings declared under grdUserControl in the XAML resolve against this entity's
                // members.
                grdUserControl.DataContext = getLegalStatus;

            }
        }

        #region Properties

        /// <summary>
        /// Filter key read only during Loaded. Changing it afterwards does not refresh the grid
        /// until Loaded fires again.
        /// </summary>
        public int PERSONALID { get; set; }
        public string REGNumber { get; set; }
        public string BROWORK { get; set; }
        public string NAOVERTIME { get; set; }                          //اضافه‌کاری عادی
        public string FAOVERTIME { get; set; }                          //اضافه‌کاری در تعطیل
        public string ANWORK { get; set; }                              //ساعات کار شب 
        public string AMISSION { get; set; }                            //ماموریت
        public string ATDEDUCTED { get; set; }                          //کسر کارکرد
        public string APLEAVE { get; set; }                             //مرخصی استحقاقی
        public string MEXTRA { get; set; }                              //فول اضافی
        public string MEABSENTSEEM { get; set; }                        //کسورغیبت
        public string MREWARD { get; set; }                             //پاداش
        public string MFEE { get; set; }                                //کارمزد
        public string NSWHOURS { get; set; }                            //پولشیفت شب
        public string NEWHOURS { get; set; }                            //پولشیفت روز
        public string AHOUSING { get; set; }                            //حق مسکن
        public string AFOOD { get; set; }                               //حق خواربار
        public string TBTHURSDAY { get; set; }                          //کارنبجشنبه
        public string TETHURSDAY { get; set; }                          //پولکارنبجشنبه
        public string ALUNCH { get; set; }                              //بن نهار
        public string CRAMOUNT { get; set; }                            //مرخصی اضافی
        public string ADRINSOURANCE { get; set; }                       //بیمه سهم کارگزاراضافه حقوق درصد
        public string MLOAN { get; set; }                               //وام
        public string AHPMOUNTH { get; set; }                           //حق مغازه
        public string YEARS { get; set; }                               //حق سنوات
        public string AGIFT { get; set; }                               //عیدی
        public string STNSHIFT { get; set; }                            //ساعات شیفت شب
        public string ETNSHIFT { get; set; }                            //میزان شیفت شب
        public string ASHIFT { get; set; }                              //حق شیفت
        public string EFFICIENCY { get; set; }                          //بهره وری
        public string PERSUASIVE { get; set; }                          //تنبیه
        public string MADVANCE { get; set; }                            //مساعده
        public string BON { get; set; }                                 //بن پخش به بالا
        public string TRANSPORTATION { get; set; }                      //حمل و قل
        #endregion
    }
}
