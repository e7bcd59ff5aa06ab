/*
 * Shows one customer type as a label with edit and delete buttons, and removes itself from the
 * lsbCustomerType list of a winAddCustomerType window when deleted. The label's Tag holds the
 * type's numeric ID and its Content holds the title. Delete checks permission and whether any
 * customer uses the type before removing it from the database and from the owner's list. Edit
 * swaps the label for a text box in stpContain, and pressing Enter there saves the new title and
 * swaps the label back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.Definitions.People
{
    /// <summary>
    /// Interaction logic for ucEditClose.xaml
    /// </summary>
    public partial class ucEditClose : UserControl
    {
        private string text;
        private readonly TextBox txtEdit = new TextBox();
        private readonly SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        private fld_Definitions.fld_People.winAddCustomerType cuType;
        public ucEditClose()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the owner window so a successful delete can remove this control from its
        /// lsbCustomerType list; the parameterless constructor leaves cuType null.
        /// </summary>
        public ucEditClose(fld_Definitions.fld_People.winAddCustomerType _cuType)
        {
            InitializeComponent();
            try
            {
                cuType = _cuType;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {

            try
            {

                // Permission code passed both to the access check and to the log entry written
                // after a successful delete.
                const int accessPersons = 384;
                if (DataBase.ClassSettings.CheckAccessUser(accessPersons))
                {
                    // A type still referenced by any customer through Customer_CustomerType_ID is
                    // not deleted, and the user gets a message instead.
                    if (!DataBase.ClassDataBaseAsan7.asan_dbAsan7.Customers.Any(a => a.Customer_CustomerType_ID ==
                                                                                     int.Parse(lbl.Tag.ToString())))
                    {
                        SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer Delete =
                            new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer();
                        var CustomerTypeId = (Delete.DeleteCustomerType(int.Parse(lbl.Tag.ToString())));
                        // DeleteCustomerType signals failure with -1; any other value removes this
                        // entry from the owner list and writes the log.
                        if (CustomerTypeId != -1)
                        {
                            cuType.lsbCustomerType.Items.Remove(this);
                            new DataBase.ClassSettings().SaveLog(accessPersons, CustomerTypeId, 0);
                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NatureUseCanNotRemoved",
                                                                          "ماهیت قبلا استفاده شده و قابل حذف نمی باشد"), "",
                                                                          MessageBoxButton.OK);
                    }
                    
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",
                        "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Keeps the current title so the text box starts with it, fully selected for
                // overwriting.
                text = lbl.Content.ToString();

                stpContain.Children.Remove(lbl);
                var txtEdit = new TextBox { Margin = new Thickness(5, 3, 5, 3), Height = 20, Text = text };
                // After the label is removed the panel is normally empty; if a text box from an
                // earlier click is still there, the new one is not added and the existing box
                // stays.
                if (stpContain.Children.Count == 0)
                    stpContain.Children.Add(txtEdit);
                txtEdit.Margin = new Thickness(5, 3, 5, 3);
                txtEdit.Height = 20;
                txtEdit.Text = text;
                txtEdit.KeyUp += txtEdit_KeyUp;
                txtEdit.Focus();
                txtEdit.Select(0, txtEdit.Text.Length);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key saves, so the permission check runs once per Enter press and
                // other keys just edit the text.
                if (e.Key == Key.Return)
                {
                    const int accessPersons = 383;
                    if (DataBase.ClassSettings.CheckAccessUser(accessPersons))
                    {
                        // An empty title is ignored and the text box stays open.
                        if ((sender as TextBox).Text != "")
                        {


                            SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer Edit =
                                new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteCustomer();
                            // Saves the new title under the ID held in the label's Tag; a result
                            // of -1 means the edit failed, and the text box is left in place.
                            var CustomerTypeId = Edit.EditCustomerType(int.Parse(lbl.Tag.ToString()), (sender as TextBox).Text);
                            string strt = (sender as TextBox).Text;

                            if (CustomerTypeId != -1)
                            {
                                new DataBase.ClassSettings().SaveLog(383, CustomerTypeId, 0);
                                // Removes the first child, which is the text box while editing,
                                // then puts the label back with the saved title.
                                stpContain.Children.Remove(stpContain.Children[0]);
                                lbl.Content = strt;
                                lbl.Margin = new Thickness(5, 3, 5, 3);
                                lbl.Height = 30;
                                if (stpContain.Children.Count == 0)
                                {
                                    stpContain.Children.Add(lbl);

                                }

                            }


                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser",
                                                                "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            btnEdit.Focus();
        }
    }
}
