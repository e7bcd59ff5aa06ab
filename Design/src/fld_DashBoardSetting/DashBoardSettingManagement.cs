/*
 * Reads and writes dashboard approval settings and the chat server setting, opening a fresh data
 * context in each method and disposing it at the end. Approval settings are DashBoardConfigs rows
 * told apart by TypeID: type 1 holds a first and a second approver, and type 2 holds a second
 * approver and a third person. Saving checks the chosen IDs, then updates the existing row of that
 * type or inserts one with a fixed key, and reports the outcome in a localized message box.
 * Loading turns the stored IDs back into combo box selections. Each method reports exceptions
 * through ClassExceptions and returns normally.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.fld_DashBoardSetting
{
   public class DashBoardSettingManagement
   {
       csLanguageManage Lang = new csLanguageManage();

       /// <summary>
       /// Each flag turns on one config type. Both may be true, and then both types are saved in
       /// one call, each with its own SubmitChanges and message. A null ID counts the same as 0,
       /// meaning nothing chosen. For example, firstPersonVerifire = 0 and SecondPersonVerifire = 4
       /// with isRequestMony = true passes the check, because one approver is enough.
       /// </summary>
       public void UpdateAndSaveDashBoardConfigs(int? firstPersonVerifire,int? SecondPersonVerifire,int? ThridPerson_Registrant,bool? isRequestMony, bool? isRequestVacation)
      {
          try
          {
              using (var firstconfig = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
              {
                  // All config rows are read once, and both branches search this list. The context
                  // tracks the loaded entities, so edits to a found row are written by the
                  // branch's SubmitChanges.
                  var listDashBoardConifigs = firstconfig.DashBoardConfigs.ToList();
                  if (isRequestMony != null && isRequestMony == true)
                  {
                      // Type 1 needs a first or a second approver. With neither, a warning is
                      // shown and nothing is written for this type, but the type 2 branch below
                      // still runs.
                      if ((firstPersonVerifire == null || firstPersonVerifire == 0) &&
                          (SecondPersonVerifire == null || SecondPersonVerifire == 0))
                      {
                          csAsanMessageBox.Show(Lang.ChangLanguage("Message.Please select at least one item.", "حداقل یکی از موارد مساعده را انتخاب کنید."),Lang.ChangLanguage("Message.Warning","پیام"),
                              MessageBoxButton.OK, MessageBoxImage.Asterisk);
                      }


                      else
                      {
                          // Only the first type 1 row is changed, and its ThirdCustomerID keeps
                          // its stored value.
                          if (listDashBoardConifigs.Where(x => x.TypeID == 1).Any())
                          {
                              var updateItem =
                                  listDashBoardConifigs.Where(x => x.TypeID == 1)
                                      .FirstOrDefault();
                              updateItem.FirstConfirmCustomerID = firstPersonVerifire;
                              updateItem.SecoundCustomerID = SecondPersonVerifire;
                              updateItem.EditDate = DateTime.Now;

                              firstconfig.SubmitChanges();
                              csAsanMessageBox.Show(Lang.ChangLanguage("Message.Update is successful", "بروز رسانی مساعده انجام شد"), Lang.ChangLanguage("Message.Warning", "پیام"),
                                  MessageBoxButton.OK, MessageBoxImage.Asterisk);
                          }

                          else
                          {
                              // A row is inserted only when no type 1 row exists, so this path
                              // uses the fixed key 1001 at most once.
                              var newConfig = new DashBoardConfig()
                              {
                                  DashBoardConfigID = 1001,
                                  TypeID = 1,
                                  FirstConfirmCustomerID = firstPersonVerifire,
                                  SecoundCustomerID = SecondPersonVerifire,
                                  ThirdCustomerID = null,
                                  EditDate = DateTime.Now

                              };

                              firstconfig.DashBoardConfigs.InsertOnSubmit(newConfig);
                              firstconfig.SubmitChanges();
                              csAsanMessageBox.Show(Lang.ChangLanguage("Message.Save is successful", "موارد مساعده ثبت شد"), Lang.ChangLanguage("Message.Warning", "پیام"),
                                  MessageBoxButton.OK, MessageBoxImage.Asterisk);

                          }
                      }
                  }


                  if (isRequestVacation != null && isRequestVacation == true)
                  {
                      // Type 2 needs a second approver or a third person; FirstConfirmCustomerID
                      // plays no part in this check.
                      if ((SecondPersonVerifire == null || SecondPersonVerifire == 0) &&
                          (ThridPerson_Registrant == null || ThridPerson_Registrant == 0))
                      {
                          csAsanMessageBox.Show(Lang.ChangLanguage("Message.Please select at least one item.", "حداقل یکی از موارد مرخصی را انتخاب کنید."),Lang.ChangLanguage("Message.Warning","پیام"),
                              MessageBoxButton.OK, MessageBoxImage.Asterisk);
                      }

                      else
                      {
                          if (listDashBoardConifigs.Where(x => x.TypeID == 2).Any())
                          {
                              var updateItem =
                                  listDashBoardConifigs.Where(x => x.TypeID == 2)
                                      .FirstOrDefault();
                              // Both fields are overwritten, so passing a null
                              // ThridPerson_Registrant clears a stored third person.
                              updateItem.ThirdCustomerID = ThridPerson_Registrant;
                              updateItem.SecoundCustomerID = SecondPersonVerifire;
                              updateItem.EditDate = DateTime.Now;

                              firstconfig.SubmitChanges();

                              csAsanMessageBox.Show(Lang.ChangLanguage("Message.Update is succeccful", "موارد مرخصی بروزرسانی شد"), Lang.ChangLanguage("Message.Warning", "پیام"),
                                  MessageBoxButton.OK, MessageBoxImage.Asterisk);
                          }

                          else
                          {
                              // Follows the same pattern as type 1, with the fixed key 1002 and no
                              // first approver.
                              var newConfig = new DashBoardConfig()
                              {
                                  DashBoardConfigID = 1002,
                                  TypeID = 2,
                                  FirstConfirmCustomerID = null,
                                  ThirdCustomerID = ThridPerson_Registrant,
                                  SecoundCustomerID = SecondPersonVerifire,
                                  EditDate = DateTime.Now
                              };

                              firstconfig.DashBoardConfigs.InsertOnSubmit(newConfig);
                              firstconfig.SubmitChanges();

                              csAsanMessageBox.Show(Lang.ChangLanguage("Message.Save is successful", "موارد مرخصی ثبت شد"), Lang.ChangLanguage("Message.Warning", "پیام"),
                                  MessageBoxButton.OK, MessageBoxImage.Asterisk);

                          }
                      }
                  }
              }

          }

          catch (Exception ex)
          {
              SharedDLL.ClassExceptions.exeption(ex, "");
          }

      }

       /// <summary>
       /// Must run after the combo boxes have their items, because it selects by position: each
       /// stored ID is used directly as a SelectedIndex. Convert.ToInt32 turns a null ID into 0,
       /// which selects the first item.
       /// </summary>
       public void LoadSelectedCombobox(ComboBox cmbFirstVerifierMosaede ,ComboBox  cmbSecondVerifierMosaede ,ComboBox cmbSecondVerifierLeave )
      {
          try
              {
                  using (var cmbVerifiresChargeCardContext =
                      new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                  {
                      var listDashBoardConifigs = cmbVerifiresChargeCardContext.DashBoardConfigs.ToList();
                      // When no row of a type exists, its combo boxes keep their current
                      // selection.
                      if (listDashBoardConifigs.Where(X => X.TypeID == 1).Any())
                      {
                          cmbFirstVerifierMosaede.SelectedIndex = Convert.ToInt32( listDashBoardConifigs.Where(X => X.TypeID == 1)
                              .FirstOrDefault()
                              .FirstConfirmCustomerID);

                          cmbSecondVerifierMosaede.SelectedIndex = Convert.ToInt32(listDashBoardConifigs.Where(X => X.TypeID == 1)
                              .FirstOrDefault()
                              .SecoundCustomerID);
                      }



                      if (listDashBoardConifigs.Where(X => X.TypeID == 2).Any())
                      {
                          cmbSecondVerifierLeave.SelectedIndex = Convert.ToInt32(listDashBoardConifigs.Where(X => X.TypeID == 2)
                              .FirstOrDefault()
                              .SecoundCustomerID);
                      }


                  }
              }

              catch (Exception ex)
              {
                  SharedDLL.ClassExceptions.exeption(ex, "");
              }
          }

       /// <summary>
       /// Returns the first ServerSettings row. It returns null when the table is empty, or when
       /// the read fails after the error is reported.
       /// </summary>
       public ServerSetting GetDashBoardSetting()
       {
           ServerSetting einstance = null;
           try
           {
               using (var GetDashboardSettingContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   var setting = GetDashboardSettingContext.ServerSettings.FirstOrDefault();
                   if (setting != null)
                   {
                       einstance = setting;

                   }
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }
           return einstance;

       }

       #region UpadateServerSetting
         /// <summary>
         /// Changes only an existing row. When ServerSettings is empty, nothing is saved and no
         /// error is reported.
         /// </summary>
         public void UpdateServerSetting(string ServerUrl,int usid)
       {
           try
           {
               using (var GetDashboardSettingContext = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   var update = GetDashboardSettingContext.ServerSettings.FirstOrDefault();
                   if (update != null)
                   {
                       update.ServerAddress = ServerUrl;
                       update.UserID = usid;
                       GetDashboardSettingContext.SubmitChanges();
                   }
               }
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }
       }
       #endregion
       


   }
}
