/*
 * A user control that picks a source and a target storage from two combo boxes and passes their
 * IDs to ChangeOperationStorage. The constructor builds the UI and then fills both boxes through
 * LoadStorage, putting a placeholder at index 0 in each. The save handler reads each box's
 * selected Tag and asks the user to confirm. On a true result it writes a log entry and shows a
 * success message. Exceptions in either path go to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.classes;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding.fld_ChangeOperationCoding
{
    /// <summary>
    /// Interaction logic for ucChangeStorageOp.xaml
    /// </summary>
    public partial class ucChangeStorageOp
    {
        readonly csLanguageManage Lang = new csLanguageManage();
        public ucChangeStorageOp()
        {
            InitializeComponent();
            // LoadStorage must run after InitializeComponent, because it sets ItemsSource on the
            // boxes that call creates.
            LoadStorage();
        }

        private void btnSaveStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Index 0 is the "select" placeholder with Tag 0, so an unselected box gives 0 and
                // fails the check below.
                int LastStorage = cmbStorageLast.SelectedIndex > 0 ? int.Parse((cmbStorageLast.SelectedItem as ComboBoxItem).Tag.ToString()) : 0;
                // A Tag that is not an integer makes int.Parse throw, which lands in the catch
                // below.
                int NextStorage = cmbStorageNext.SelectedIndex > 0 ? int.Parse((cmbStorageNext.SelectedItem as ComboBoxItem).Tag.ToString()) : 0;

                // If either ID is 0, the handler ends silently, with no message.
                if (LastStorage > 0 && NextStorage > 0)
                {
                    if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "آیا از اعمال تغییرات مطمئن هستید؟"),
                            Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNoCancel,
                            MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // The two IDs may be the same; nothing here stops moving a warehouse onto
                        // itself.
                        bool Result = new InsertEditDeleteCoding().ChangeOperationStorage(LastStorage, NextStorage);
                        // A false result shows no message and writes no log.
                        if (Result)
                        {
                            // For IDs 3 and 7, the text holds the raw numbers 3 and 7.
                            string Desc = "تغییر انبار از "+ LastStorage+"به "+NextStorage;
                            // The log is written only after a successful change, under code 909
                            // with the description as the last argument.
                            new ClassSettings().SaveLog(909, 0, null, null, null, null, null,Desc);
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "تغییرات عملکرد کد با موفقیت انجام شد"),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }

        private void LoadStorage()
        {
            try
            {
                // LoadStorageCombo is called once for each box.
                List<ComboBoxItem> Units = new LoadComboBoxes().LoadStorageCombo();
                // The placeholder goes first so that index 0 always means no choice.
                Units.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                this.cmbStorageLast.ItemsSource = null;
                // Each box gets its own list of items, since one item element can only sit in one box.
                this.cmbStorageLast.ItemsSource = Units;

                List<ComboBoxItem> NextUnits = new LoadComboBoxes().LoadStorageCombo();
                NextUnits.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                this.cmbStorageNext.ItemsSource = null;
                this.cmbStorageNext.ItemsSource = NextUnits;
            }
            catch (Exception ex)
            {

                // If the second load fails here, the first box keeps the list it was already
                // given.
                ClassExceptions.exeption(ex, "");
            }


        }
    }
}
