/*
 * Turns a zero-based row index into a one-based count for the partial GetContentToFillCommon
 * class, giving the result both as the return value and through an out parameter.
 */
using System.Data.OleDb;
using System.Data.Entity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Ribbon;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Bars;
using System.Xml.Schema;
using System.Net.Sockets;
using System.Security.Cryptography;
using DevExpress.Data;
using System.Data.SqlClient;
using Telerik.Windows.Controls;
using System.Resources;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using SharedDLL.Properties;
using DevExpress.Xpf.Map;


namespace SharedDLL.GetFromSharedDLL
{
    public partial class GetContentToFillCommon
    {
        #region

        /// <summary>
        /// Both results always hold the same number, so callers can use either the returned value
        /// or numout.
        /// </summary>
        private long SetCount(long _row, out long numout)
        {
            long num = 0;
            numout = 0;

            // For example, _row 0 yields 1 and _row 4 yields 5.
            num = _row + 1;
            numout = num;

            return num;
        }

        

        #endregion
    }
}
