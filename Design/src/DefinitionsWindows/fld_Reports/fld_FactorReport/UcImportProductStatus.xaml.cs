/*
 * Shows one date picker for each work stage of an import file, plus a status level, then loads the
 * stored dates into the pickers and writes them back on save. The constructor builds the rows from
 * LevelDates, and Pickers ties each picker to the csImportProductStatus property named by its
 * entry; loading and saving both move values by reflection through that name. Each LevelDates name
 * must therefore be a property of csImportProductStatus holding a date, or GetProperty returns
 * null and the copy throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using AsanControls;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// The work stages of an import file (مراحل انجام کار): one date per stage, in the stage order
    /// of csImportProductStatusLevel, and the file's current status level. Opened from the
    /// currency order screens with the import file id (InsertImportProduct).
    /// </summary>
    public partial class UcImportProductStatus : UserControl
    {
        /// <summary>
        /// The csImportProductStatus date of each stage, by stage number (index + 1) of
        /// csImportProductStatusLevel.LevelFile; stages 37 and 38 (cancelled, finished) are end
        /// states without a date.
        /// </summary>
        private static readonly string[] LevelDates =
        {
            "ConfirmDate", "GetPourouformDate", "ExpirPourouformdate", "CreateFaileDate", "GetLisenseDate",
            "SeveOrderDate", "ValidDateOrder", "DarkhastTakhsis", "TakhsisArz", "EnghezaTakhsis",
            "DaryaftBimeh", "BankSendForm", "ConfirmSystemNima", "CreateCurrncySystem", "PazirshSarafi",
            "Pardakht", "Sovift", "HamlBar", "DaryaftMadarek", "Earsalmadarkbank",
            "EalamVoroud", "DaryaftBazrasi", "TahvilBazrasiBank", "SodorTarkhis", "TahvilTarkhisKar",
            "BargSabz", "VajhTarkhisKar", "VarizVajh", "Bargiry", "ThlihBar",
            "CombakContainer", "TasvihKeshtiRani", "DaryftResidContiner", "DaryaftBargSabz", "ErsalBargSabzBank",
            "AzadSazi"
        };

        /// <summary>
        /// Fixed at construction; a value of 0 makes the save button do nothing.
        /// </summary>
        private readonly int ImportProductId;
        /// <summary>
        /// Null until the Loaded handler reads it, and read again after each successful save.
        /// </summary>
        private csImportProductStatus Status;
        /// <summary>
        /// Keyed by property name; Add throws on a repeated key, so the LevelDates names must be
        /// unique.
        /// </summary>
        private readonly Dictionary<string, AsanDatePicker> Pickers = new Dictionary<string, AsanDatePicker>();
        private csLanguageManage Lang = new csLanguageManage();

        public UcImportProductStatus(int importProductId)
        {
            InitializeComponent();
            ImportProductId = importProductId;
            // Runs after InitializeComponent because it fills grdLevels and cmbStatusLevel, which
            // come from the XAML.
            BuildLevels();
        }

        /// <summary>
        /// One row per dated stage: its title and a date picker.
        /// </summary>
        private void BuildLevels()
        {
            Dictionary<int, string> levels = new csImportProductStatusLevel().LevelFile;
            // The same stage numbers and titles also feed the status level list.
            cmbStatusLevel.ItemsSource = levels.ToList();
            for (int i = 0; i < LevelDates.Length; i++)
            {
                grdLevels.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                string title;
                // Stage i+1 gives the title of row i, so index 0 reads level 1; a number missing
                // from LevelFile leaves title null and the label empty.
                levels.TryGetValue(i + 1, out title);
                TextBlock txb = new TextBlock() { Text = title, Margin = new Thickness(3), VerticalAlignment = VerticalAlignment.Center };
                Grid.SetRow(txb, i);
                Grid.SetColumn(txb, 0);
                grdLevels.Children.Add(txb);
                AsanDatePicker dtp = new AsanDatePicker() { Margin = new Thickness(3) };
                Grid.SetRow(dtp, i);
                Grid.SetColumn(dtp, 1);
                grdLevels.Children.Add(dtp);
                Pickers.Add(LevelDates[i], dtp);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reads the stored status for this file, then copies each stage date into its
                // picker.
                Status = new csCurrencyOrdersManagement().GetImportProductStatus(ImportProductId);
                foreach (var item in Pickers)
                {
                    PropertyInfo property = typeof(csImportProductStatus).GetProperty(item.Key);
                    // The boxed value is cast to DateTime?, so a property of any other type fails
                    // here.
                    item.Value.SelectedDateTime = (DateTime?)property.GetValue(Status, null);
                }
                cmbStatusLevel.SelectedValue = Status.statuslevel;
            }
            catch (Exception ex)
            {
                // On failure the pickers keep whatever they held, and Status may stay null.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writes the dates and the chosen level. A file that has no status row yet gets one first,
        /// since UpdateImportProductStatuse only updates an existing row.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ImportProductId == 0)
                    return;
                // Status is null when loading failed, so a fresh object takes the values.
                if (Status == null)
                    Status = new csImportProductStatus();
                foreach (var item in Pickers)
                {
                    PropertyInfo property = typeof(csImportProductStatus).GetProperty(item.Key);
                    // A cleared picker writes null into its date.
                    property.SetValue(Status, item.Value.SelectedDateTime, null);
                }
                // as int? gives null when no level is chosen.
                Status.statuslevel = cmbStatusLevel.SelectedValue as int?;
                Status.ImportProductId = ImportProductId;

                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // The existence check and the insert use their own context, which is submitted
                    // and disposed before the update runs, so the row exists when the update looks
                    // for it.
                    if (!db.CommercImportProductStatus.Any(k => k.ImportProduct_ImportProductID == ImportProductId))
                    {
                        db.CommercImportProductStatus.InsertOnSubmit(new CommercImportProductStatus() { ImportProduct_ImportProductID = ImportProductId });
                        db.SubmitChanges();
                    }
                }
                // Only a true result shows success and reloads Status; false shows nothing.
                if (new csCurrencyOrdersManagement().UpdateImportProductStatuse(ImportProductId, Status))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.SaveSuccess", "اطلاعات با موفقیت ثبت شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    // Status is read again from storage, but the pickers are not refreshed from
                    // it.
                    Status = new csCurrencyOrdersManagement().GetImportProductStatus(ImportProductId);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
