/*
 * Shows one row of an editable priority list: a label holds the priority title in its Content and
 * the priority id in its Tag, with buttons to delete or rename it in place. The edit button swaps
 * the label for a text box and stores the id in a field. Pressing Return in that box saves the new
 * title under the stored id, so the edit button must be used first for the save to reach the right
 * record. Each delete or rename requires the edit-priority access right and is logged only after
 * the database call reports success.
 */
using AccountingDataContext;
using DataBase;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;
using System.Windows.Forms;

namespace Design.DefinitionsWindows.fld_Produce.fld_OrderProduce
{
    /// <summary>
    /// Interaction logic for ucEditClosePriorityProduce.xaml
    /// </summary>
    public partial class ucEditClosePriorityProduce : System.Windows.Controls.UserControl
    {
        string text;
        int PriorityID;
        System.Windows.Controls.TextBox txtEdit = new System.Windows.Controls.TextBox();
        /// <summary>
        /// The hosting window; a delete removes this control from its lsbPriorityProduce list box.
        /// </summary>
        winAddPriorityProduce AcGroup;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        public ucEditClosePriorityProduce(winAddPriorityProduce _AcGroup)
        {
            try
            {
                InitializeComponent();
                AcGroup = _AcGroup;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }


        }

        /// <summary>
        /// Chains to the main constructor with no host window.
        /// </summary>
        public ucEditClosePriorityProduce()
            : this(null)
        {

        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ClassSettings.CheckAccessUser((int)EnumAccess.EditPriority_Production))
                {
                    try
                    {
                        // The label's Tag carries the priority id to delete.
                        int Index = Convert.ToInt32(lbl.Tag);
                        int resault = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().DeletePriorityProduce(Index);
                        // Any result other than -1 counts as success and is logged as the affected
                        // id.
                        if (resault != -1)
                        {
                            new ClassSettings().SaveLog((int)enuSaveType.delete, resault);
                            // Removes this row from the host's list box, so the deletion shows
                            // without a reload.
                            AcGroup.lsbPriorityProduce.Items.Remove(this);
                        }

                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                    return;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stores the current title and id in fields; the Return handler later reads
                // PriorityID rather than the label's Tag.
                text = lbl.Content.ToString();
                PriorityID = Convert.ToInt32(lbl.Tag);
                lbl.Visibility = Visibility.Collapsed;
                txtCon.Visibility = Visibility.Visible;
                txtCon.Text = text;
                txtCon.Focus();
                // Selects the whole title so that typing replaces it.
                txtCon.Select(0, txtCon.Text.Length);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }

        }

        private void txtEdit_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Only Return acts, and access is checked at this point rather than when editing
                // began.
                if (e.Key == Key.Return)
                {
                    if (ClassSettings.CheckAccessUser((int)EnumAccess.EditPriority_Production))
                    {
                        // An empty title is ignored and the text box stays open; the text is not
                        // trimmed, so a title made only of spaces is passed on.
                        if ((sender as System.Windows.Controls.TextBox).Text != "")
                        {
                            string newTitle = (sender as System.Windows.Controls.TextBox).Text;
                            PishProducePriority lGrPriority = new PishProducePriority();
                            // Sends a new, empty PishProducePriority together with the stored id
                            // and the new title, whereas the add form passes null in the id
                            // position.
                            int resault = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce().SavePriorityProduce(lGrPriority, PriorityID, newTitle);
                            if (resault != -1)
                            {
                                new ClassSettings().SaveLog((int)enuSaveType.update, resault);
                                string Title = (sender as System.Windows.Controls.TextBox).Text;
                                // On success the label takes the new title and is shown again; on
                                // -1 the text box stays visible for another attempt.
                                lbl.Content = Title;
                                lbl.Visibility = Visibility.Visible;
                                txtCon.Visibility = Visibility.Hidden;
                            }
                        }
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), "", MessageBoxButton.OK);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void btnEdit_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Gives the edit button keyboard focus as soon as it loads.
            btnEdit.Focus();
        }
    }
}
