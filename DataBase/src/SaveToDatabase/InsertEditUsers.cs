using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using AccountingDataContext;
using DataBase.Class;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;

namespace DataBase.SaveToDatabase
{
    /// <summary>
    /// Saves, edits and deletes users, their groups, access denials, option rows, font settings
    /// and the customers a user may see. Deleting or deactivating a user keeps the row and marks
    /// it as recycled, so the user lists (which show live users only) leave it out.
    /// </summary>
    public class InsertEditUsers
    {
        /// <summary>
        /// Inserts a new user with its access denials and returns the new Users_ID (0 on
        /// failure). The password is stored as given with ChangeUser unset, like the admin user
        /// the database creation seeds: the login compares it as typed once and then stores its
        /// hash. ConnectionString chooses the database ("" the current one).
        /// </summary>
        public int SaveUsers(int? GroupID, string UserName, string Name, string Family, string Email, string Tell, string Password,
            List<SharedDLL.fld_ControlClass.csAccessUsers> lstAccessDenied, string ConnectionString = "", int? GroupManagementUserID = null)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, ConnectionString ?? "") as AccountingDataContextDataContext)
                {
                    User user = new User();
                    user.Users_GroupID = GroupID;
                    user.GroupManagementUserID = GroupManagementUserID;
                    user.Users_UserName = UserName;
                    user.Users_Name = Name;
                    user.Users_Family = Family;
                    user.Users_Email = Email;
                    user.Users_Tell = Tell;
                    user.Users_Password = Password;
                    user.Users_DateSet = DateTime.Now;
                    user.Users_USID = ClassDataBaseAsan7.USID;
                    user.Users_Recycle = false;
                    db.Users.InsertOnSubmit(user);
                    db.SubmitChanges();

                    db.AccessUsers.InsertAllOnSubmit(CreateAccessRows(user.Users_ID, lstAccessDenied));
                    db.SubmitChanges();
                    return user.Users_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        /// <summary>
        /// Updates a user and replaces its access denials; returns UserID, or 0 when the user is
        /// not found or the save fails. The edit screens show the stored password, so a password
        /// equal to the stored value is kept; a new one is stored as its hash.
        /// </summary>
        public int EditUser(int UserID, int? GroupID, string UserName, string Name, string Family, string Email, string Tell, string Password,
            List<SharedDLL.fld_ControlClass.csAccessUsers> lstAccessDenied, int? GroupManagementUserID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    User user = db.Users.Where(w => w.Users_ID == UserID).FirstOrDefault();
                    if (user == null)
                        return 0;
                    user.Users_GroupID = GroupID;
                    user.GroupManagementUserID = GroupManagementUserID;
                    user.Users_UserName = UserName;
                    user.Users_Name = Name;
                    user.Users_Family = Family;
                    user.Users_Email = Email;
                    user.Users_Tell = Tell;
                    if (Password != user.Users_Password)
                        SetPassword(user, Password);

                    db.AccessUsers.DeleteAllOnSubmit(db.AccessUsers.Where(w => w.AccessUsers_USID == UserID).ToList());
                    db.AccessUsers.InsertAllOnSubmit(CreateAccessRows(UserID, lstAccessDenied));
                    db.SubmitChanges();
                    return UserID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return 0;
            }
        }

        /// <summary>
        /// Stores the hash of the new password for the user and marks it as hashed.
        /// </summary>
        public bool EditUserPass(int UserID, string NewPassword)
        {
            return UpdateUser(UserID, user => SetPassword(user, NewPassword));
        }

        /// <summary>
        /// Deletes a user by marking it recycled.
        /// </summary>
        public bool DeleteUser(int UserID)
        {
            return RecycleUser(UserID);
        }

        /// <summary>
        /// Deactivates a user: it is marked recycled, so it can no longer sign in and drops out
        /// of the user lists.
        /// </summary>
        public bool NoActiveUser(int UserID)
        {
            return RecycleUser(UserID);
        }

        private bool RecycleUser(int UserID)
        {
            return UpdateUser(UserID, user =>
            {
                user.Users_Recycle = true;
                user.Users_RecycleUSID = ClassDataBaseAsan7.USID;
                user.Users_RecycleDateSet = DateTime.Now;
            });
        }

        /// <summary>
        /// Loads the user, applies the change and saves it; false when the user is not found or
        /// the save fails.
        /// </summary>
        private bool UpdateUser(int UserID, Action<User> change)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    User user = db.Users.Where(w => w.Users_ID == UserID).FirstOrDefault();
                    if (user == null)
                        return false;
                    change(user);
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Stores the hash of the password and marks the password as hashed.
        /// </summary>
        private static void SetPassword(User user, string Password)
        {
            user.Users_Password = CipherUtility.ComputeHash<SHA512Managed>(Password.Trim());
            user.ChangeUser = 1;
        }

        /// <summary>
        /// Saves the options chosen on the user screen for a new user: one row per entry of each
        /// option list, and one row for an on/off option (its state is the combo choice, index 0
        /// meaning active).
        /// </summary>
        public bool saveUserOption(int UserID, List<ClassUserOptionSave> lstOption)
        {
            return SaveOptionRows(UserID, lstOption, false);
        }

        /// <summary>
        /// Replaces the user's option rows with the options chosen on the user screen.
        /// </summary>
        public bool saveUserOptionedite(int UserID, List<ClassUserOptionSave> lstOption)
        {
            return SaveOptionRows(UserID, lstOption, true);
        }

        private bool SaveOptionRows(int UserID, List<ClassUserOptionSave> lstOption, bool ReplaceOld)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (ReplaceOld)
                        db.UserOptionDetails.DeleteAllOnSubmit(db.UserOptionDetails.Where(w => w.UserId == UserID).ToList());
                    List<UserOptionDetail> rows = new List<UserOptionDetail>();
                    foreach (ClassUserOptionSave option in lstOption ?? new List<ClassUserOptionSave>())
                    {
                        if (option.lstDetailUserOption == null || option.lstDetailUserOption.Count == 0)
                            continue;
                        if (option.lstDetailUserOption.All(a => !a.CheckBoxVisible))
                        {
                            CalassUsserOprionDetail first = option.lstDetailUserOption[0];
                            rows.Add(NewOptionRow(UserID, option.id, first.CodeItemManual, first.ParentCode, first.id, option.ComboSelectedIndex == 0));
                            continue;
                        }
                        foreach (CalassUsserOprionDetail item in option.lstDetailUserOption)
                            rows.Add(NewOptionRow(UserID, option.id, item.CodeItemManual, item.ParentCode, item.id, item.StateItem));
                    }
                    db.UserOptionDetails.InsertAllOnSubmit(rows);
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        private UserOptionDetail NewOptionRow(int UserID, int UserOptionID, int Code, int ParentCode, int IntValue, bool State)
        {
            return new UserOptionDetail
            {
                UserId = UserID,
                UserOptionDetail_UserOption_Id = UserOptionID,
                UserOptionDetail_Code = Code,
                UserOptionDetail_ParantCode = ParentCode,
                UserOptionDetail_IntValue = IntValue,
                UserOptionDetail_State = State,
                UserOptionDetail_dateSet = DateTime.Now
            };
        }

        /// <summary>
        /// Replaces the user's option rows with rows copied from another user (already stamped
        /// with UserID by the caller).
        /// </summary>
        public bool saveUserOptionLastUser(int UserID, List<csOptionDetail> lstOptionDetail)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    db.UserOptionDetails.DeleteAllOnSubmit(db.UserOptionDetails.Where(w => w.UserId == UserID).ToList());
                    db.UserOptionDetails.InsertAllOnSubmit((lstOptionDetail ?? new List<csOptionDetail>()).Select(a => new UserOptionDetail
                    {
                        UserId = UserID,
                        UserOptionDetail_UserOption_Id = a.UserOptionDetail_UserOption_Id,
                        UserOptionDetail_Code = a.UserOptionDetail_Code,
                        UserOptionDetail_ParantCode = a.UserOptionDetail_ParantCode,
                        UserOptionDetail_IntValue = a.UserOptionDetail_IntValue,
                        UserOptionDetail_State = a.UserOptionDetail_State,
                        UserOptionDetail_dateSet = DateTime.Now
                    }).ToList());
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Restores a user's options to the defaults by deleting its option rows.
        /// </summary>
        public bool DeleteOptionDefaultUser(int UserID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    db.UserOptionDetails.DeleteAllOnSubmit(db.UserOptionDetails.Where(w => w.UserId == UserID).ToList());
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Inserts the general (font) settings rows given for a user.
        /// </summary>
        public bool SaveGeneralSettingFont(List<SettingsGeneral> lstSetting)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    db.SettingsGenerals.InsertAllOnSubmit(lstSetting);
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// True when a live user belongs to the group.
        /// </summary>
        public bool CheckGroupInUser(int UserGroupID)
        {
            using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                return db.Users.Any(w => w.Users_GroupID == UserGroupID && (w.Users_Recycle == false || w.Users_Recycle == null));
            }
        }

        /// <summary>
        /// Deletes the user group with this name and returns its ID (0 when there is none, -1 on
        /// failure).
        /// </summary>
        public int DeleteUserGroup(string GroupName)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    UsersGroup group = db.UsersGroups.Where(w => w.UsersGroup_Name == GroupName).FirstOrDefault();
                    if (group == null)
                        return 0;
                    int id = group.UsersGroup_ID;
                    db.UsersGroups.DeleteOnSubmit(group);
                    db.SubmitChanges();
                    return id;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }

        /// <summary>
        /// Renames the group UserGroupID and sets its description; with no such group the given
        /// group is filled in and inserted. Returns the group's ID, or -1 on failure.
        /// </summary>
        public int SaveUserGroup(UsersGroup group, string Name, string Description, int UserGroupID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    UsersGroup old = UserGroupID > 0 ? db.UsersGroups.Where(w => w.UsersGroup_ID == UserGroupID).FirstOrDefault() : null;
                    if (old != null)
                    {
                        old.UsersGroup_Name = Name;
                        old.UsersGroup_Description = Description;
                        db.SubmitChanges();
                        return old.UsersGroup_ID;
                    }
                    group.UsersGroup_Name = Name;
                    group.UsersGroup_Description = Description;
                    group.UsersGroup_DateSet = DateTime.Now;
                    group.UsersGroup_USID = ClassDataBaseAsan7.USID;
                    db.UsersGroups.InsertOnSubmit(group);
                    db.SubmitChanges();
                    return group.UsersGroup_ID;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return -1;
            }
        }

        /// <summary>
        /// Deletes the customer limits of the user, on the caller's context.
        /// </summary>
        public void DeleteAccessUser(int UserID, AccountingDataContextDataContext db)
        {
            db.CustomerAccessUsers.DeleteAllOnSubmit(db.CustomerAccessUsers.Where(w => w.CustomerAccessUser_USID == UserID).ToList());
            db.SubmitChanges();
        }

        /// <summary>
        /// Inserts the customer limits given, on the caller's context.
        /// </summary>
        public void SaveAccess_User_Customer(List<CustomerAccessUser> lstAccess, AccountingDataContextDataContext db)
        {
            db.CustomerAccessUsers.InsertAllOnSubmit(lstAccess);
            db.SubmitChanges();
        }

        private List<AccessUser> CreateAccessRows(int UserID, List<SharedDLL.fld_ControlClass.csAccessUsers> lstAccessDenied)
        {
            return (lstAccessDenied ?? new List<SharedDLL.fld_ControlClass.csAccessUsers>()).Select(a => new AccessUser
            {
                AccessUsers_USID = UserID,
                AccessUsers_EventID = a.EventID,
                AccessUsers_KeyName = a.KeyName,
                AccessUsers_TabName = a.TabName,
                AccessUsers_NoAccesstype = a.noAccesstype,
                AccessUsers_RegisterUSID = ClassDataBaseAsan7.USID,
                AccessUsers_DateSet = DateTime.Now,
                AccessUsers_Recycle = false
            }).ToList();
        }
    }
}
