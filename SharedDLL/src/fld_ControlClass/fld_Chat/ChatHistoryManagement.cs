/*
 * Saves chat messages to the ChatHistories table and reads back the newest 200 private or wall
 * messages. It also looks up this machine's IPv4 address and one adapter's physical address, which
 * callers can pass into SaveMessage. Each database method opens its own context from GetContaxt
 * inside a using block, so no state is shared between calls. Every failure is passed to
 * ClassExceptions.exeption rather than thrown, so callers get an empty list, an empty string or a
 * silent no-op.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpf.Grid;
using AccountingDataContext;
using System.Windows;
using System.Data.SqlClient;
using System.Windows.Media.Media3D;
using SharedDLL.DatabaseContext;
using Microsoft.AspNet.SignalR.Client.Hubs;
using System.Xml.XPath;
using System.Net;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace SharedDLL.fld_ControlClass.fld_Chat
{
    public class ChatHistoryManagement
    {

        /// <summary>
        /// Builds one ChatHistory row from the arguments and submits it at once, stamping
        /// CreateDate and MessageDate with the same now value. isWall true marks a public wall
        /// message, and receiverUserID may be null for it. The caller gets no signal if the insert
        /// fails.
        /// </summary>
        public void SaveMessage(int userId, int? receiverUserID, string userName, string textMessage, bool isWall, string windowsUserName, string IPAddress, string MacAddress, DateTime now)
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {

                    ChatHistory chatHistoryitem = new ChatHistory
                    {
                        UserID = userId,
                        UserName = userName,
                        Message = textMessage,
                        IsWall = isWall,
                        ReceiverUserID = receiverUserID,
                        CreateDate = now,
                        MessageDate = now,
                        WindowsUserName = windowsUserName,
                        SystemIPAddress = IPAddress,
                        SystemMacAddress = MacAddress,
                    };

                    context.ChatHistories.InsertOnSubmit(chatHistoryitem);
                    // Nothing is written until SubmitChanges runs; the context is disposed when
                    // the using block ends, so the row must be submitted inside it.
                    context.SubmitChanges();

                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Returns recent non-wall messages exchanged between the sender and the receiver, in
        /// either direction.
        /// </summary>
        public List<ChatHistory> GetListPrivetChatHistory(int senderUserID ,int  receiverUserId)
        {
            // Starts as an empty list so the catch block returns an empty list rather than null
            // when the query fails.
            List<ChatHistory> _ListChat = new List<ChatHistory>();
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Takes the newest 200 by id, then re-sorts oldest first for display.
                    _ListChat = (from iItem in context.ChatHistories
                                 where iItem.IsWall == false
                                 && ((iItem.UserID == senderUserID && iItem.ReceiverUserID == receiverUserId)
                                     || (iItem.UserID == receiverUserId && iItem.ReceiverUserID == senderUserID))
                                 orderby iItem.ChatHistoryID descending
                                 select iItem).Take(200).OrderBy(x => x.ChatHistoryID).ToList();

                return _ListChat;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return _ListChat;
            }
        }
        /// <summary>
        /// Same newest-200 window as the private query, but over wall messages from all users. For
        /// example, with wall rows whose ids are 1 to 250, it returns ids 51 to 250 in ascending
        /// order.
        /// </summary>
        public List<ChatHistory> GetListPublicChatHistory()
        {
            List<ChatHistory> _ListChat = new List<ChatHistory>();
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    _ListChat = (from iItem in context.ChatHistories
                                 where iItem.IsWall == true
                                 orderby iItem.ChatHistoryID descending
                                 select iItem).Take(200).OrderBy(x => x.ChatHistoryID).ToList();
                }
                return _ListChat;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return _ListChat;
            }
        }

        /// <summary>
        /// Resolves this host's own name and keeps an IPv4 address. The loop does not stop at the
        /// first match, so with several IPv4 addresses the last one listed wins. It returns an
        /// empty string when there is none or when the lookup throws.
        /// </summary>
        public string GetLocalIPAddress()
        {
            string IPAddress = "";
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (var ip in host.AddressList)
                {
                    // IPv6 entries such as link-local addresses are skipped by this family check.
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        IPAddress = ip.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return IPAddress;
        }

        /// <summary>
        /// Picks the first active, non-loopback adapter and returns its address as uppercase hex
        /// digits with no separators, or an empty string on failure.
        /// </summary>
        public string GetMacAddress()
        {
            string MacAddress = "";
            PhysicalAddress physicalAddress;
            try
            {

                physicalAddress = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .OrderByDescending(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    .Select(n => n.GetPhysicalAddress())
                    .FirstOrDefault();
                    // When no adapter passes the filter, FirstOrDefault yields null and this call
                    // throws, so the method returns the empty string.
                    MacAddress = physicalAddress.ToString();                        
                

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return MacAddress;
        }




    }


}
