/*
 * Reads the message frames not marked as recycled and turns each into a csManageMessage, including
 * the names of the users who created and last edited it. Any exception is passed to
 * ClassExceptions.exeption, and an empty list is returned instead.
 */
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        public List<csManageMessage> LoadAllFrame()
        {
            try
            {
                // If the returned object is not this data context type, the as cast yields null,
                // and the first query throws into the catch.
                using (var Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // This query is not run on its own; it is only built into the projection
                    // below. A creator or editor who is missing or recycled therefore gets a null
                    // name.
                    var user = Context.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null);
                    var q = Context.MessageFrames.Where(a => a.FrameMessage_Recycle == false)
                        .Select(a => new csManageMessage {
                            Title = a.FrameMessage_Title,
                            Message = a.FrameMessage_Message,
                            DateSet = a.FrameMessage_DateSet,
                            UserName = user.Where(p => p.Users_ID == a.FrameMessage_UserId).Select(z => z.Users_Name).FirstOrDefault(),
                            Id = a.FrameMessage_Id,
                            Recycle = false,
                            DateEdit = a.FrameMessage_EditDateSet,
                            UserNameEdit = user.Where(p => p.Users_ID == a.FrameMessage_UserIdEdit).Select(z => z.Users_Name).FirstOrDefault()
                        }).ToList();

                    return q.ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Callers cannot tell a failure apart from there being no frames.
                return new List<csManageMessage>();
            }

        }
    }
}
