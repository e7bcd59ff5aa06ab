/*
 * Edits the opening-document rows for fixed assets in a WPF DataGrid. LoadPage fills the grid from
 * LoadOperation and adds a blank row whose first type list comes from coding "20". Keyboard
 * handlers move the edit cell and add rows. Each row's two combo boxes choose a type and a
 * subtype, and the subtype list is loaded from the chosen type's coding. btnEdit_Click_1 turns the
 * selected row into a DefinitionBeginingDocument and saves it. For a row with no DocumentID it
 * first creates a coding whose code comes from AutoCode. btnDelete_Click removes a saved row, and
 * both buttons reload through LoadPage on success. LoadPage replaces lstAccount, while AddNewRow
 * appends to it and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using Design.Classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.DocumentEngine.InsertOperation;
using System.Windows.Controls.Primitives;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    public partial class UcFixAssetsBeginingDocument 
    {
        #region Definitions


        /// <summary>
        /// Rows shown in grdAccountingDoc. LoadPage replaces this list with fresh data plus one
        /// blank row, and AddNewRow reads it back from ItemsSource before appending.
        /// </summary>
        private List<AccontCoding> lstAccount = new List<AccontCoding>();
        /// <summary>
        /// Source of the saved fixed-asset rows and of the coding lists that are looked up by
        /// parent code.
        /// </summary>
        GetBeginingDocument LoadOperation = new GetBeginingDocument();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Child codings of the type last chosen in the first combo box. It is refilled on each
        /// drop-down close and copied into the current row's second type list.
        /// </summary>
        List<AccountingDataContext.Coding> ListCoding2 = new List<AccountingDataContext.Coding>();
        /// <summary>
        /// Lets grdMain_Loaded place the edit cell only on the first pass, because WPF can raise
        /// Loaded again when the control is shown again.
        /// </summary>
        bool flagLoad = true;
        #endregion

        #region Constructor

        public UcFixAssetsBeginingDocument()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// رویداد لود شدن صفحه
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagLoad)
                {
                    grdAccountingDoc.SelectedIndex = 0;
                    grdAccountingDoc.Focus();
                    // The cell change is posted through the Dispatcher so it runs after the grid
                    // has finished loading; done at once, CurrentCell and BeginEdit could act
                    // before the row containers exist.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                                                                 grdAccountingDoc.Columns[0]);
                        grdAccountingDoc.Focus();
                        grdAccountingDoc.BeginEdit();
                    }));
                    // Cleared after the first pass, so later Loaded events leave the user's
                    // current cell where it is.
                    flagLoad = false;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// مقدار دهی اولیه در بار اول ساخت صفحه
        /// </summary>
        public void LoadPage()
        {
            try
            {
                // LoadFixAsset supplies the saved rows. Because the list is replaced, any rows
                // added by AddNewRow and not yet saved are dropped on each reload.
                lstAccount = LoadOperation.LoadFixAsset();

                // Codings under parent code "20" become the first combo box's choices for the
                // blank row.
                List<AccountingDataContext.Coding> ListCoding = LoadOperation.GeListCoding("20");
                AccontCoding line = new AccontCoding();
                line.lstType = new List<AccontCoding.csSelectType>();
                foreach (AccountingDataContext.Coding T in ListCoding)
                {
                    line.lstType.Add(new AccontCoding.csSelectType()
                    {
                        CodingType = T.Coding_Coding ?? 0,
                        idType = T.Coding_ID,
                        TypeTitle = T.Coding_Title
                    });

                }
                // Preselects the first type. If the coding list is empty, this indexing throws
                // before the list is bound, so the catch reports it and the grid keeps its earlier
                // rows.
                line.selectType = line.lstType[0];
                // The blank row goes after the saved rows, so a new entry is typed below them.
                lstAccount.Add(line);


                grdAccountingDoc.ItemsSource = lstAccount;
                grdAccountingDoc.SelectedIndex = 0;
                grdAccountingDoc.Focus();

                // Deferred as in grdMain_Loaded, so editing starts in column 1 once the rebound
                // grid has generated its rows.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                                                             grdAccountingDoc.Columns[1]);
                    grdAccountingDoc.Focus();
                    grdAccountingDoc.BeginEdit();
                }));

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        /// <summary>
        /// رویداد فشردن دکمه در گرید
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdAccountingDoc_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter walks forward one visible column at a time. Past the last visible column
                // it moves to the next row, or it adds a row when already on the last one.
                // Example: with four visible columns and the cell at DisplayIndex 2, the target 3
                // is below 4, so the cell moves. From DisplayIndex 3 the target 4 is not below 4,
                // so the row changes.
                if (e.Key == Key.Return && grdAccountingDoc.SelectedIndex > -1)
                {
                    int displayIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex + 1;
                    if (displayIndex < grdAccountingDoc.Columns.Where(w => w.Visibility == Visibility.Visible).Count())
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                                                                     grdAccountingDoc.Columns.Where(
                                                                                         w =>
                                                                                         w.DisplayIndex ==
                                                                                         displayIndex).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                        // Marked handled so the DataGrid's own Enter handling does not also commit
                        // and move the selection down.
                        e.Handled = true;
                    }

                    else
                    {
                        // On the last row Enter calls AddNewRow. AddNewRow adds a row only when
                        // the current row has an amount and an account name.
                        if (grdAccountingDoc.SelectedIndex == grdAccountingDoc.Items.Count - 1)
                        {
                            AddNewRow();
                        }
                        else
                        {
                            // The next row starts editing at column 1, the same column LoadPage
                            // and AddNewRow use.
                            grdAccountingDoc.SelectedIndex++;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                                                                         grdAccountingDoc.Columns[1]);
                                grdAccountingDoc.Focus();
                                grdAccountingDoc.BeginEdit();
                            }));
                        }
                    }

                }
                else if (e.Key == Key.Right)
                {
                    // Right arrow steps back one display index and stops at 1, so it never lands
                    // on column 0. The key is not marked handled, so the grid also processes it.
                    int displayIndex = grdAccountingDoc.CurrentCell.Column.DisplayIndex - 1;
                    if (displayIndex >= 1)
                    {
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                                                                     grdAccountingDoc.Columns.Where(
                                                                                         w =>
                                                                                         w.DisplayIndex ==                                                                                         displayIndex).FirstOrDefault());
                            grdAccountingDoc.Focus();
                            grdAccountingDoc.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Add)
                {
                    // On the amount column, the Add key multiplies the row's DeptorAmount by 1000;
                    // for example, 25 becomes 25000. The new value is then written into the
                    // editing TextBox so the cell shows what the row holds.
                    if (grdAccountingDoc.CurrentCell.Column == colAmount)
                    {
                        (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount = (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount * 1000;
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).Text = (grdAccountingDoc.CurrentCell.Item as AccontCoding).DeptorAmount.ToString();
                        (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).SelectionStart = (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox).ToString().Length;

                        // Handled so the plus key is not also typed into the amount TextBox.
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.PageUp)
                {
                    // In the description column, PageUp passes that cell's editing TextBox to
                    // csShowDictionary.dictionarystatic with the argument 3.
                    if (grdAccountingDoc.CurrentCell.Column == colDescription)
                    {
                        csShowDictionary show = new csShowDictionary();
                        show.dictionarystatic(3, (grdAccountingDoc.CurrentCell.Column.GetCellContent(grdAccountingDoc.CurrentCell.Item) as TextBox));
                        e.Handled = true;
                    }

                }
            }
            catch (Exception exe)
            {
                ClassExceptions.exeption(exe, "");
            }
        }
        /// <summary>
        /// رویداد حذف یک سطر
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// متد اضافه کردن سطر جدید
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                // Reads the bound list back, so the new row goes into the same list the grid
                // shows.
                lstAccount = grdAccountingDoc.ItemsSource as List<AccontCoding>;

                // No row is added while the current row has a zero amount or no account name, so
                // Enter on an incomplete last row does nothing.
                if ((grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount == 0)                
                    return;
                

                if ((grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont == null)
                    return;

                List<AccountingDataContext.Coding> ListCoding = LoadOperation.GeListCoding("20");
                // Index the new row will take. AddNewRow is reached from the Enter handler only
                // when the selected row is last, so this equals the old row count.
                int HashCode = grdAccountingDoc.SelectedIndex + 1;
                AccontCoding line = new AccontCoding();
                line.lstType = new List<AccontCoding.csSelectType>();
                // The new row gets the same first-level type choices as LoadPage's blank row, but
                // no preselected type.
                foreach (AccountingDataContext.Coding T in ListCoding)
                {
                    line.lstType.Add(new AccontCoding.csSelectType()
                    {
                        CodingType = T.Coding_Coding ?? 0,
                        idType = T.Coding_ID,
                        TypeTitle = T.Coding_Title
                    });

                }

                lstAccount.Add(line);
                // Setting ItemsSource to null and back makes the grid show the added item, because
                // a List<T> raises no change notifications.
                grdAccountingDoc.ItemsSource = null;
                grdAccountingDoc.ItemsSource = lstAccount;
                grdAccountingDoc.Focus();
                grdAccountingDoc.SelectedIndex = HashCode;
                // Editing starts in column 1 of the new row.
                grdAccountingDoc.CurrentCell = new DataGridCellInfo(grdAccountingDoc.SelectedItem,
                                                                         grdAccountingDoc.Columns[1]);
                grdAccountingDoc.Focus();
                grdAccountingDoc.BeginEdit();
            }
            catch (Exception exe)
            {
                ClassExceptions.exeption(exe, "");
            }
        }
        #endregion

        #endregion

        #region Edit & Delete

        private void btnEdit_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // flagBeginingDocumentCustomer stays 0 for an insert and carries the row's
                // DocumentID when an existing record is updated.
                bool NewEntry = false; int flagBeginingDocumentCustomer = 0;
                AccountingDataContext.DefinitionBeginingDocument define = new AccountingDataContext.DefinitionBeginingDocument();
                // A DocumentID above 0 is treated as a row that has a saved record.
                int DocumentAccountId = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;

                AccountingDataContext.DefinitionBeginingDocument selectFixAsset = new AccountingDataContext.DefinitionBeginingDocument();
                long coding = 0;
                // The chosen first-level type's coding is the parent of the account code that may
                // be created below.
                coding = (grdAccountingDoc.SelectedItem as AccontCoding).selectType.CodingType;
                // AutoCode returns the next free child suffix under that parent, such as "03". It
                // is computed even when the row already has a record.
                string codings = AutoCode(coding);
                if (DocumentAccountId > 0)
                {
                    // Looks up the stored record. Below, a null result or an ID of 0 sends the
                    // save down the insert path.
                    selectFixAsset = LoadOperation.GetCheckExitFixAsset(DocumentAccountId);
                }
                else
                {
                   // A row without a record first gets a new coding named after the row's account
                   // name. Its code is the parent digits followed by the suffix: parent 2001 with
                   // no children gets suffix "0001" and code 20010001. An empty suffix leaves the
                   // parent code as it is.
                   int SaveCoding = new InsertEditDeleteCoding().SaveCoding(SharedClassStatic.USID, 1,
                       (grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont, long.Parse(coding.ToString() + codings),
                       coding, DateTime.Now, 1, 1, 0, null, 0, null, false);
                }

                // Combo box indices start at 0, so TypeFirst and TypeSecond are stored one higher;
                // the first entry of each list is saved as 1.
                define.DefinitionBeginingDocument_Type = (grdAccountingDoc.SelectedItem as AccontCoding).TypeFirst + 1;
                define.DefinitionBeginingDocument_TypeSecond = (grdAccountingDoc.SelectedItem as AccontCoding).TypeSecond + 1;
                define.DefinitionBeginingDocument_Name = (grdAccountingDoc.SelectedItem as AccontCoding).CodingAccont;
                define.DefinitionBeginingDocument_FeeAmount = (grdAccountingDoc.SelectedItem as AccontCoding).DeptorAmount;
                define.DefinitionBeginingDocument_Description = (grdAccountingDoc.SelectedItem as AccontCoding).Description;
                define.DefinitionBeginingDocument_Refer = 5;// نوع مرجع اسناد افتتاحیه تثبیت شده

                // A row with no DocumentID keeps the freshly constructed selectFixAsset, so this
                // ID check decides the insert path for it as well.
                if (selectFixAsset == null || selectFixAsset.DefinitionBeginingDocument_ID == 0)
                {
                    NewEntry = true;
                }
                else
                {
                    flagBeginingDocumentCustomer = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;
                    NewEntry = false;
                }



                // The result is handled as follows. -1 is reported as the row already having been
                // edited or deleted. 1 is a save and 2 is an edit, and both reload the grid. Any
                // other value is shown as an error.
                int save = new InsertEditDeleteBeginingDocument().SaveEditeginingDocumentBank(
                    define, NewEntry, flagBeginingDocumentCustomer);

                if (save == -1)
                {
                    csGartevelMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است",
                                Lang.ChangLanguage("Header.Message", "هشدار"),
                                    MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
                }
                else if (save == 1)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ذخیره با موفقیت انجام شد"),
                                   Lang.ChangLanguage("Header.Message", "پیام"),
                                       MessageBoxButton.OK,
                                           MessageBoxImage.Information);
                    // Reloading replaces the grid contents and appends a new blank row.
                    LoadPage();
                }
                else if (save == 2)
                {
                    csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ویرایش با موفقیت انجام شد"),
                                   Lang.ChangLanguage("Header.Message", "پیام"),
                                       MessageBoxButton.OK,
                                           MessageBoxImage.Information);
                    LoadPage();
                }
                else
                {
                    csGartevelMessageBox.Show("خطا در ویرایش",
                                   Lang.ChangLanguage("Header.Message", "خطا"),
                                       MessageBoxButton.OK,
                                           MessageBoxImage.Error);
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                int flagBeginingDocumentCustomer = 0;
                // A DocumentID of 0 means there is no stored record to delete. A negative ID
                // matches neither branch, so nothing happens.
                flagBeginingDocumentCustomer = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;

                if (flagBeginingDocumentCustomer == 0)
                {
                    csGartevelMessageBox.Show("این ردیف هنوز اضافه نشده است",
                                   Lang.ChangLanguage("Header.Message", "پیام"),
                                       MessageBoxButton.OK,
                                           MessageBoxImage.Information);
                }
                if (flagBeginingDocumentCustomer > 0)
                {
                    flagBeginingDocumentCustomer = (grdAccountingDoc.SelectedItem as AccontCoding).DocumentID;
                    // The result is read like the save result: -1 means already changed or
                    // removed, 1 means deleted and then reloaded, and any other value is an error.
                    int delete = new InsertEditDeleteBeginingDocument().DeleteBeginingDocumentCustomer(
                        flagBeginingDocumentCustomer);
                    if (delete == -1)
                    {
                        csGartevelMessageBox.Show("این ردیف قبلا ویرایش یا حذف شده است",
                                    Lang.ChangLanguage("Header.Message", "هشدار"),
                                        MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                    }
                    else if (delete == 1)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "حذف با موفقیت انجام شد"),
                                       Lang.ChangLanguage("Header.Message", "پیام"),
                                           MessageBoxButton.OK,
                                               MessageBoxImage.Information);
                        LoadPage();
                    }
                    else
                    {
                        csGartevelMessageBox.Show("خطا در ویرایش",
                                       Lang.ChangLanguage("Header.Message", "خطا"),
                                           MessageBoxButton.OK,
                                               MessageBoxImage.Error);
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }


        #endregion

        #region ComboBox Events

        private void cmbAsset_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Opens the type list as soon as the editing combo box is created, so the choices show
            // without another click.
            try
            {
                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception exep)
            {
                ClassExceptions.exeption(exep, "");
            }
        }

        private void cmbAsset_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                // A selection cascades. The chosen type's CodingType becomes the parent code for
                // the second list, which is rebuilt for the current grid row and reset to its
                // first entry.
                if ((sender as ComboBox).SelectedIndex != -1)
                {
                    ((sender as ComboBox).SelectedItem as AccontCoding.csSelectType).Selectedindex = (sender as ComboBox).SelectedIndex;
                    ListCoding2 = LoadOperation.GeListCoding(((sender as ComboBox).SelectedItem as AccontCoding.csSelectType).CodingType.ToString());
                    AccontCoding line2 = grdAccountingDoc.SelectedItem as AccontCoding;
                    line2.lstType2 = new List<AccontCoding.csSelectType2>();
                    foreach (AccountingDataContext.Coding T in ListCoding2)
                    {
                        line2.lstType2.Add(new AccontCoding.csSelectType2()
                        {
                            CodingType2 = T.Coding_Coding ?? 0,
                            idType2 = T.Coding_ID,
                            TypeTitle2 = T.Coding_Title
                        });

                    }
                    // Indexing throws when the chosen type has no child codings. The catch reports
                    // it, and TypeFirst and TypeAssetTitle below are then left unchanged.
                    line2.selectType2 = line2.lstType2[0];
                    // TypeSecond is reset because the old subtype index pointed into the previous
                    // list.
                    line2.TypeSecond = 0;
                    (grdAccountingDoc.SelectedItem as AccontCoding).TypeAssetTitle = (sender as ComboBox).SelectionBoxItem.ToString();
                    (grdAccountingDoc.SelectedItem as AccontCoding).TypeFirst = (sender as ComboBox).SelectedIndex;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbAsset_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // Up and Down move the selection one item within bounds; on the first or last item
                // the key does nothing.
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }

                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;

                }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbAsset2_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        private void cmbAsset2_DropDownClosed_1(object sender, EventArgs e)
        {
            try
            {
                // Only the subtype's index is stored, and btnEdit_Click_1 saves it as TypeSecond +
                // 1.
                if ((sender as ComboBox).SelectedItem != null)
                {
                    (grdAccountingDoc.SelectedItem as AccontCoding).TypeSecond = (sender as ComboBox).SelectedIndex;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbAsset2_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                // The same bounded Up and Down stepping as the first combo box.
                if (e.Key == Key.Up && (sender as ComboBox).SelectedIndex > 0)
                {
                    (sender as ComboBox).SelectedIndex--;
                }

                else if (e.Key == Key.Down && (sender as ComboBox).SelectedIndex < (sender as ComboBox).Items.Count - 1)
                {
                    (sender as ComboBox).SelectedIndex++;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        #endregion

        #region Auto Code
        private string AutoCode(long Parent)
        {
            try
            {
                // Builds the next child code suffix under Parent. Its width depends on Parent's
                // digit count: 1 or 3 digits give 2, 5 digits give 5, and 10 or 14 digits give 4.
                // When there are no children, the result is "01", "00001" or "0001".
                string Code = "";
                // The existing children of Parent, compared in turn against a running candidate
                // code.
                List<AccountingDataContext.Coding> ListCoding = new DataBase.GetFromDatabase.GetCodingOperationLoad().GetCodingList(Parent);
                if (ListCoding.Count <= 0 && Parent < 1000)
                {
                    Code = "01";
                }
                else if (ListCoding.Count > 0 && Parent < 10)
                {
                    // The candidate starts at the first child code; for example, Parent 2 gives
                    // 201.
                    long code2 = long.Parse(Parent + "01");

                    // Each child equal to the candidate raises it by one, and the suffix kept is
                    // the candidate's after the last child. With children 201, 202 and 204, the
                    // candidate goes to 202, then 203, and stays there on 204, so the result is
                    // "03". This finds the first gap only when the children arrive in ascending
                    // order.
                    foreach (AccountingDataContext.Coding cod in ListCoding)
                    {
                        if (cod.Coding_Coding != code2)
                            Code = code2.ToString().Substring(1, 2);
                        else
                            ++code2;
                        if (cod == ListCoding[ListCoding.Count - 1])
                        {
                            Code = code2.ToString().Substring(1, 2);
                        }
                    }
                }
                else if (ListCoding.Count > 0 && Parent < 1000)
                {
                    // The same scan for three-digit parents: Parent 201 starts at 20101, and
                    // Substring(3, 2) keeps the last two digits, such as "01".
                    long code2 = long.Parse(Parent + "01");

                    foreach (AccountingDataContext.Coding cod in ListCoding)
                    {
                        if (cod.Coding_Coding != code2)
                            Code = code2.ToString().Substring(3, 2);
                        else
                            ++code2;
                        if (cod == ListCoding[ListCoding.Count - 1])
                        {
                            Code = code2.ToString().Substring(3, 2);
                        }
                    }
                }

                else if (ListCoding.Count <= 0 && Parent > 10000 && Parent < 100000)
                {
                    // A five-digit parent with no children starts at suffix 00001.
                    Code = "00001";
                }
                else if (ListCoding.Count > 0 && Parent > 10000 && Parent < 100000)
                {
                    // Five-digit parents take a five-digit suffix: Parent 20101 starts at
                    // 2010100001, and Substring(5, 5) keeps "00001" or the raised value.
                    long code2 = long.Parse(Parent.ToString() + "00001");
                    foreach (AccountingDataContext.Coding cod in ListCoding)
                    {
                        if (cod.Coding_Coding != code2)
                            Code = code2.ToString().Substring(5, 5);
                        else
                            ++code2;
                        if (cod == ListCoding[ListCoding.Count - 1])
                        {
                            Code = code2.ToString().Substring(5, 5);
                        }
                    }
                }
                else if (ListCoding.Count <= 0)
                {
                    // Any other parent with no children gets "0001". This covers four-digit
                    // parents and those of ten or fourteen digits.
                    Code = "0001";
                }

                else if (ListCoding.Count > 0 && Parent > 1000000000 && Parent < 10000000000)
                {
                    // Ten-digit parents get four more digits, and Substring(10, 4) keeps them.
                    long code2 = long.Parse(Parent.ToString() + "0001");
                    foreach (AccountingDataContext.Coding cod in ListCoding)
                    {
                        if (cod.Coding_Coding != code2)
                            Code = code2.ToString().Substring(10, 4);
                        else
                            ++code2;
                        if (cod == ListCoding[ListCoding.Count - 1])
                        {
                            Code = code2.ToString().Substring(10, 4);
                        }
                    }
                }


                else if (ListCoding.Count > 0 && Parent > 10000000000000 && Parent < 100000000000000)
                {
                    // Fourteen-digit parents do the same at offset 14; the 18-digit candidate
                    // still fits in a long.
                    long code2 = long.Parse(Parent.ToString() + "0001");
                    foreach (AccountingDataContext.Coding cod in ListCoding)
                    {
                        if (cod.Coding_Coding != code2)
                            Code = code2.ToString().Substring(14, 4);
                        else
                            ++code2;
                        if (cod == ListCoding[ListCoding.Count - 1])
                        {
                            Code = code2.ToString().Substring(14, 4);
                        }
                    }
                }

                // A parent with children outside these digit ranges, such as a four-digit one,
                // matches no branch and gets an empty suffix.
                return Code;
            }
            catch (Exception exe)
            {
                ClassExceptions.exeption(exe, "");
            }
            // Reached only after an exception has been reported, so the caller then also gets an
            // empty suffix.
            return "";
        }
        #endregion
    }
}
