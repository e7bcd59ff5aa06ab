/*
 * Lets the user edit twenty size titles kept in a single SizeTitle row and save them. Enter, Down
 * and Up move keyboard focus between the fields. The save handler opens a data context, reuses the
 * first existing row or creates a new one, copies each text box into its matching column, and
 * submits. Next and Previous are driven by the key handler, and Next also selects the text in the
 * newly focused text box so that typing replaces it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL.DatabaseContext;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Units
{
    /// <summary>
    /// Interaction logic for ucSizeTitleIntroduce.xaml
    /// </summary>
    public partial class ucSizeTitleIntroduce : UserControl
    {
        public ucSizeTitleIntroduce()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The context is disposed when the block ends, so the entity is tracked only for this
            // one save.
            using (AccountingDataContextDataContext Db = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                SizeTitle cat;
                // Only the first row is used; if the table holds several rows, the others are left
                // unchanged.
                if (Db.SizeTitles.Any())
                    cat = Db.SizeTitles.FirstOrDefault();
                else
                    cat = new SizeTitle();
                cat.SizeTitle1 = txtSize1.Text;
                cat.SizeTitle2 = txtSize2.Text;
                cat.SizeTitle3 = txtSize3.Text;
                cat.SizeTitle4 = txtSize4.Text;
                cat.SizeTitle5 = txtSize5.Text;
                cat.SizeTitle6 = txtSize6.Text;
                cat.SizeTitle7 = txtSize7.Text;
                cat.SizeTitle8 = txtSize8.Text;
                cat.SizeTitle9 = txtSize9.Text;
                cat.SizeTitle10 = txtSize10.Text;
                cat.SizeTitle11 = txtSize11.Text;
                cat.SizeTitle12 = txtSize12.Text;
                cat.SizeTitle13 = txtSize13.Text;
                cat.SizeTitle14 = txtSize14.Text;
                cat.SizeTitle15 = txtSize15.Text;
                cat.SizeTitle16 = txtSize16.Text;
                cat.SizeTitle17 = txtSize17.Text;
                cat.SizeTitle18 = txtSize18.Text;
                cat.SizeTitle19 = txtSize19.Text;
                cat.SizeTitle20 = txtSize20.Text;
                // The table is checked again after filling: a new object that has not been
                // inserted leaves the table empty, so it is inserted only then, while an existing
                // row is already tracked and is simply updated.
                if (!Db.SizeTitles.Any())
                    Db.SizeTitles.InsertOnSubmit(cat);
                Db.SubmitChanges();
            }
        }
        void Previous()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        void Next()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                    // Selecting all the text means the next keystroke overwrites the old title
                    // instead of appending to it.
                    if (Keyboard.FocusedElement is TextBox)
                        (Keyboard.FocusedElement as TextBox).SelectAll();
                }
            }

            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void txtSize1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Down move forward and Up moves back; marking the event handled stops
                // further routing of that key.
                if (e.Key == Key.Return || e.Key == Key.Down)
                { Next(); e.Handled = true; }
                else
                    if (e.Key == Key.Up)
                {
                    Previous(); e.Handled = true;
                }

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
