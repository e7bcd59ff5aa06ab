/*
 * Lets the user add, rename and delete projects, which are stored as DocumentType rows in the
 * accounting database. Load fills grdProject from ClassFillMyForm.GetAllProject and caches the
 * list in lstresult. A double-click or the edit menu copies the selected row into the text boxes
 * and swaps the Save button for Edit. Each save, edit or delete opens its own data context,
 * submits its change, clears the boxes where needed and calls Load again, so the grid and the
 * cache match the database. Pressing F2 reloads on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AccountingDataContext;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Project;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace Design.DefinitionsWindows.fld_Definitions.fld_Project
{
    public partial class winSaveProject : Window
    {
        /// <summary>
        /// This text serves as both the tooltip and the help message: project balances add up to
        /// the overall system balance only if the goods used in each project belong to that project
        /// alone.
        /// </summary>
        private static readonly string HelpText = "برای این که جمع تراز تک تک پروژه ها با تراز کلی سیستم برابر شود،"
            + Environment.NewLine + "باید کالاهای مورد استفاده در پروژه ها در انحصار همان پروژه  باشد. ";

        /// <summary>
        /// Holds a cache of the grid's rows. SaveNewProject checks for duplicate titles against it,
        /// so that check is only as current as the last Load.
        /// </summary>
        private List<csDefinitProject> lstresult = new List<csDefinitProject>();

        public winSaveProject()
        {
            InitializeComponent();
            Load();
            txbHelp.ToolTip = HelpText;
        }

        private void grdProject_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            FillingProjTitle();
            // Swapping the buttons puts the form into edit mode; Load swaps them back.
            btnSave.Visibility = Visibility.Collapsed;
            btnEdit.Visibility = Visibility.Visible;
        }

        private void menuEdit_Click(object sender, RoutedEventArgs e)
        {
            FillingProjTitle();
            btnSave.Visibility = Visibility.Collapsed;
            btnEdit.Visibility = Visibility.Visible;
        }

        private void menuDelete_Click(object sender, RoutedEventArgs e)
        {
            DeleteProject();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            SaveNewProject();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            EditProject();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                // Refreshing also resets the buttons to Save mode, while the text boxes keep their
                // contents.
                Load();
            }
        }

        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            csGartevelMessageBox.Show(HelpText, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        public void Load()
        {
            try
            {
                btnEdit.Visibility = Visibility.Collapsed;
                btnSave.Visibility = Visibility.Visible;
                lstresult = new ClassFillMyForm().GetAllProject();
                // Clearing ItemsSource first makes the grid drop its old rows before it binds the
                // new list.
                grdProject.ItemsSource = null;
                grdProject.ItemsSource = lstresult;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void FillingProjTitle()
        {
            try
            {
                // With no row selected, the cast yields null and reading ProjectId throws; the
                // catch reports this through ClassExceptions.
                int selectedProjId = (grdProject.SelectedItem as csDefinitProject).ProjectId;
                // Reads from the cached list, so the boxes show the values as of the last Load,
                // not the current database values.
                csDefinitProject project = lstresult.FirstOrDefault(p => p.ProjectId == selectedProjId);
                txtProjectName.Text = project.ProjectTitle;
                txtProjectDes.Text = project.ProjectDes;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SaveNewProject()
        {
            using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                string projName = txtProjectName.Text.Trim();
                csDefinitProject duplicate = lstresult.FirstOrDefault(p => p.ProjectTitle == projName);
                if (duplicate != null)
                {
                    csGartevelMessageBox.Show("عنوان پروژه تکراری می باشد.", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                // By this point duplicate is null, so this test only rejects an empty title, and a
                // title of only spaces counts as empty because the text is trimmed.
                if (projName != "" && duplicate == null)
                {
                    DocumentType newProject = new DocumentType();
                    newProject.DocumentType_Title = projName;
                    newProject.DocumentType_Description = txtProjectDes.Text.Trim();
                    db.DocumentTypes.InsertOnSubmit(newProject);
                    db.SubmitChanges();
                    Clear();
                }
                else
                {
                    csGartevelMessageBox.Show("عنوان پروژه را وارد نمایید.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            }
            // Load runs only after a successful insert; both early returns skip it and leave the
            // form as typed.
            Load();
        }

        private void EditProject()
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Takes the ID from the current grid selection, not from the row copied into
                    // the boxes, so selecting another row after choosing Edit renames that newly
                    // selected project.
                    int selectedProjId = (grdProject.SelectedItem as csDefinitProject).ProjectId;
                    string projName = txtProjectName.Text.Trim();
                    DocumentType project = db.DocumentTypes.FirstOrDefault(p => p.DocumentType_ID == selectedProjId);
                    // Unlike SaveNewProject, this duplicate test queries the database and excludes
                    // the project itself, so saving a project under its current title is allowed.
                    DocumentType duplicate = db.DocumentTypes.FirstOrDefault(p => p.DocumentType_Title == projName && p.DocumentType_ID != selectedProjId);
                    if (duplicate != null)
                    {
                        csGartevelMessageBox.Show("عنوان پروژه تکراری می باشد.", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    project.DocumentType_Title = projName;
                    project.DocumentType_Description = txtProjectDes.Text.Trim();
                    db.SubmitChanges();
                    csGartevelMessageBox.Show("ویرایش با موفقیت انجام شد.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                // The duplicate check's return leaves the whole method, so Clear and Load are
                // skipped and the user can correct the title.
                Clear();
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void DeleteProject()
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    int selectedProjId = (grdProject.SelectedItem as csDefinitProject).ProjectId;
                    // The documents are fetched before the default-project check. A non-empty list
                    // means the project is in use and cannot be removed.
                    List<AccountingDocument> documents = new RepositoryService().GetAllAccountingDocument(selectedProjId, db);
                    // ID 1 is the default project, which can only be renamed, never deleted.
                    if (selectedProjId == 1)
                    {
                        csGartevelMessageBox.Show("امکان حذف پروژه پیش فرض وجود ندارد و فقط ویرایش امکان پذیر می باشد.", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    if (documents.Count != 0)
                    {
                        csGartevelMessageBox.Show("این پروژه قبلا استفاده شده است و امکان حذف آن نمی باشد.", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    // Only IDs above 1 are deleted. IDs of zero or below pass through with no
                    // delete and no message, and Load still runs.
                    if (selectedProjId > 1)
                    {
                        DocumentType project = db.DocumentTypes.FirstOrDefault(p => p.DocumentType_ID == selectedProjId);
                        db.DocumentTypes.DeleteOnSubmit(project);
                        db.SubmitChanges();
                        csGartevelMessageBox.Show("حذف پروژه انجام شد.", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                Load();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Clear()
        {
            txtProjectDes.Text = "";
            txtProjectName.Text = "";
        }
    }
}
