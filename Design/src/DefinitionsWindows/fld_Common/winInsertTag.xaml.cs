/*
 * Lets the user pick a tag by title, create a new one, or delete an unused one, and exposes the
 * outcome through `SelectedTag`. The constructor opens a data context and runs an initial search.
 * After that, each key typed in the text box re-queries up to 25 matching tags into the list.
 * Return in the text box finds or inserts a tag with exactly the typed title. Return or
 * double-click in the list takes the selected item. Both paths close the window, so a caller reads
 * `SelectedTag` after `ShowDialog` returns, where null means nothing was chosen.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace Design.DefinitionsWindows.fld_Common
{
    /// <summary>
    /// Interaction logic for winInsertTag.xaml
    /// </summary>
    public partial class winInsertTag : Window
    {

        /// <summary>
        /// One data context is kept for the window's lifetime and is used by `Search` and by tag
        /// insertion. The delete handler opens and disposes a separate context of its own.
        /// </summary>
        AccountingDataContext.AccountingDataContextDataContext dbCon = null;


        /// <summary>
        /// Result for the caller: the chosen or newly created tag, or null when the window closes
        /// without a selection.
        /// </summary>
        public SharedDLL.fld_ControlClass.classes.csTag SelectedTag { get; set; }

        public winInsertTag()
        {

            // These window settings are applied before `InitializeComponent`, so any value the
            // XAML also sets for the same property overrides them.
            this.ShowInTaskbar = true;
            this.ShowActivated = true;
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

            this.FontFamily = SharedDLL.SharedClassStatic.fontfamily;
            this.FontSize = SharedDLL.SharedClassStatic.fontsize;

            InitializeComponent();

            SelectedTag = null;

            // The `as` cast yields null if the returned context is of another type, in which case
            // the `Search` call just below fails immediately.
            dbCon = (new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "")) as
           AccountingDataContext.AccountingDataContextDataContext;

            Search();
        }

        private void txtTag_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Titles are compared after trimming, so typing " Red " finds an existing "Red"
            // instead of inserting a duplicate.
            if (e.Key == Key.Return)
            {

                Tag optmp = dbCon.Tags.FirstOrDefault(p => p.Tag_Title == txtTag.Text.Trim());

                if (optmp == null)
                {
                    // The new tag is submitted first and its id is copied only afterwards, once
                    // `SubmitChanges` has run for the inserted row.
                    Tag op = new Tag() { Tag_Title = txtTag.Text.Trim(), };
                    dbCon.Tags.InsertOnSubmit(op);
                    dbCon.SubmitChanges();

                    SelectedTag = new SharedDLL.fld_ControlClass.classes.csTag() { Tag_ID = op.Tag_id, Title = op.Tag_Title };


                }
                else
                {
                    SelectedTag = new SharedDLL.fld_ControlClass.classes.csTag() { Tag_ID = optmp.Tag_id, Title = optmp.Tag_Title };

                }

                Close();

            }
            else if (e.Key == Key.Down)
            {
                // Down moves focus into the list so the arrow keys can navigate it. This key does
                // not trigger a search.
                lbTags.Focus();
            }
            else
            {
                // Every other key, including Backspace and bare modifier keys, re-runs the query
                // on key-up, after the text box already holds the updated text.
                Search();
            }
        }


        void Search()
        {
            // LINQ to SQL turns `Contains` into a substring match in the database. `Take(25)` caps
            // the list, and the projection makes every list item a `csTag`, which `SelectTag` and
            // the delete handler cast back to.
            List<SharedDLL.fld_ControlClass.classes.csTag> lsttagg = dbCon.Tags.Where(p => p.Tag_Title.Contains(txtTag.Text.Trim()))
                     .Take(25).Select(p => new SharedDLL.fld_ControlClass.classes.csTag() { Tag_ID = p.Tag_id, Title = p.Tag_Title }).ToList();

            lbTags.ItemsSource = lsttagg;

        }

        private void lbTags_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SelectTag();
        }

        void SelectTag()
        {

            // With no item selected the result is null, but the window still closes. For example,
            // pressing Return in an empty list closes the window without a tag.
            if (lbTags.SelectedItem != null)
            {
                SelectedTag = lbTags.SelectedItem as SharedDLL.fld_ControlClass.classes.csTag;

            }
            else
            {
                SelectedTag = null;
            }

            Close();

        }

        private void lbTags_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                SelectTag();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtTag.Focus();

        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The deletion check runs on its own short-lived context, which the `using` block
                // disposes when it ends.
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as
            AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (lbTags.SelectedItem != null)
                    {
                        // This local shadows the `SelectedTag` property and holds only the id, so
                        // deleting a tag leaves the window's result unchanged.
                        int SelectedTag = (lbTags.SelectedItem as SharedDLL.fld_ControlClass.classes.csTag).Tag_ID;

                        var tag_Map = db.TagMaps.FirstOrDefault(a => a.TagMap_TagID == SelectedTag);

                        ProduceHeader produceHeader = new ProduceHeader();

                        // The header lookup runs only when some `TagMap` references the tag.
                        // Because `produceHeader` is otherwise forced to null, the delete
                        // condition below comes down to "no `TagMap` row exists". For example, a
                        // tag mapped only to a recycled header gives a non-null `tag_Map` and a
                        // null header, so the delete is refused.
                        if (tag_Map != null)
                        {
                            produceHeader = db.ProduceHeaders.Where(a => a.ID == tag_Map.TagMap_TableID &&
                                (a.ProduceHeader_Recycle == false || a.ProduceHeader_Recycle == null)).FirstOrDefault();
                        }
                        else
                            produceHeader = null;

                        if (tag_Map == null && produceHeader == null)
                        {
                            var opt = db.Tags.Where(a => a.Tag_id == SelectedTag).FirstOrDefault();
                            db.Tags.DeleteOnSubmit(opt);
                            db.SubmitChanges();

                            csAsanMessageBox.Show("حذف با موفقیت انجام شد.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                        else
                        {
                            csAsanMessageBox.Show("این برچسب در فرمول های دیگر استفاده شده و قابل حذف نیست.", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }



                        // Refreshes the list through the window's long-lived context after either
                        // outcome, so a deleted tag drops out of view.
                        Search();


                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, ""); ;
            }
            finally
            {
            }
        }
    }
}
