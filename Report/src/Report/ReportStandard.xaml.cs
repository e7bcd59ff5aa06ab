// Never shipped: the main window opens it (MainWindowsDev.cs, "RMIPayRollReportLeagal",
// "گزارش احکام حقوقی پرسنل"). Built from that caller and the sibling payroll reports: the
// current (non-recycled) legal order of each person, PayRollLegalStatusPrivate, as the
// personnel screens read it.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase;
using SharedDLL;

namespace Report
{
    public partial class ReportStandard : UserControl
    {
        public ReportStandard()
        {
            InitializeComponent();
            // InitializeComponent must run first, because ShowStandard reads txtPersonal and
            // txtFamily and sets dgStandard. Unlike a flag-gated report, this screen queries the
            // database as soon as it is built.
            ShowStandard();
        }

        /// <summary>
        /// Lists each person's current legal order, narrowed by the personnel number and
        /// surname boxes when they are filled.
        /// </summary>
        void ShowStandard()
        {
            try
            {
                // Trimming makes a whitespace-only box count as empty, which switches that filter
                // off.
                string personal = txtPersonal.Text.Trim();
                string family = txtFamily.Text.Trim();
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // The join yields one row for each non-recycled legal status row, so a person
                    // with two such rows appears twice. A null recycle flag counts as not
                    // recycled. Contains is a substring match, so "12" matches "112" and "1203".
                    var rows = (from l in db.PayRollLegalStatusPrivates
                                join p in db.PayRollPersonals on l.PERSONALID equals p.PERSONALID
                                where (l.LEGALSTATUSPRIVATE_Recycle == false || l.LEGALSTATUSPRIVATE_Recycle == null)
                                      && (personal == "" || p.PERSONAL_NPERSSONAL.Contains(personal))
                                      && (family == "" || p.PERSONAL_FAMILY.Contains(family))
                                orderby p.PERSONAL_NPERSSONAL
                                select new
                                {
                                    p.PERSONAL_NPERSSONAL,
                                    p.PERSONAL_NAME,
                                    p.PERSONAL_FAMILY,
                                    l.LEGALSTATUSPRIVATE_BRWORKRS,
                                    l.LEGALSTATUSPRIVATE_AHOUSING,
                                    l.LEGALSTATUSPRIVATE_AFOOD,
                                    l.LEGALSTATUSPRIVATE_BON,
                                    l.LEGALSTATUSPRIVATE_TRANSPORTATION,
                                    l.LEGALSTATUSPRIVATE_FAMILYFAVORATES,
                                    l.LEGALSTATUSPRIVATE_ALUNCH,
                                    l.LEGALSTATUSPRIVATE_YEARS,
                                    l.LEGALSTATUSPRIVATE_AGIFT,
                                    l.LEGALSTATUSPRIVATE_OTHERS,
                                    l.LEGALSTATUSPRIVATE_NSWHOURS,
                                    l.LEGALSTATUSPRIVATE_NEWHOURS
                                }).ToList();
                    // ToList has already run the query, so the grid binds to in-memory rows that
                    // stay valid after the context is disposed.
                    dgStandard.ItemsSource = rows;
                }
            }
            catch (Exception ex)
            {
                // On any failure, such as connection or query errors, the error is passed on here
                // and the grid keeps its previous rows.
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Reruns the whole query with the current contents of both boxes.
            ShowStandard();
        }

        private void ButtonPrint_Click(object sender, RoutedEventArgs e)
        {
            // Prints the grid's current rows under this fixed title.
            ReportGridPrint.Print(dgStandard, "گزارش احکام حقوقی پرسنل");
        }
    }
}
