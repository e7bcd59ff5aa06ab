/*
 * Shows one customer's received-cheque amounts split by status, each in its own label. Only the
 * constructor that takes a customer id loads data. It gets paired status codes and amounts from
 * FillPayReciveCheck and puts each amount into the label for its status.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Report.SQLReport.Classess;
using Telerik.Windows.Controls;
using SharedDLL;
using SharedDLL.DocumentEngine;
using Design.DefinitionsWindows;
using PrintClasses;
using System.Data.Linq.SqlClient;
using System.Data.Linq;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucPayReciveCheck.xaml
    /// </summary>
    public partial class ucPayReciveCheck : UserControl
    {
        /// <summary>
        /// Stays 0 when the parameterless constructor is used, and no data is loaded in that case.
        /// </summary>
        private int CustomerID=0;
        public ucPayReciveCheck()
        {
            InitializeComponent();
        }

        public ucPayReciveCheck(int _CustomerID)
        {
            InitializeComponent();
            
            CustomerID = _CustomerID;
            // Runs after InitializeComponent because it writes to the labels created there.
            checkperformance();
        }

        private void checkperformance()
        {
            try 
	        { 	        
                 List<int?> lsts=new List<int?>();
                List<decimal?> ch = new List<decimal?>();
                ClassFillMyForm clss = new ClassFillMyForm();
                // Returns two parallel lists: a status code in lsts and its amount at the same
                // index in ch.
                clss.FillPayReciveCheck(CustomerID, out lsts, out ch);
                for (int i = 0; i < lsts.Count; i++)
                {
                    // Status codes with no label are skipped, and a repeated code overwrites the
                    // earlier amount. A null amount makes Value throw, which stops the loop and
                    // goes to the catch block. The "#,##" format shows zero as an empty string.
                    if (lsts[i] == (int)DocumentBad.CheckReceive)
                    {
                        lblTotalReciveCheck.Content = ch[i].Value.ToString("#,##");                  
                    }
                    else if (lsts[i] == (int)DocumentBad.Transferred)
                    {
                       lblTransferredReciveCheck.Content = ch[i].Value.ToString("#,##");                    
                    }
                    else if (lsts[i] == (int)DocumentBad.CashInAccount)
                    {
                        lblInAccountCheck.Content = ch[i].Value.ToString("#,##");
                       
                    }
                    else if (lsts[i] == (int)DocumentBad.Succeed)
                    {
                        lblPassByReciveCheck.Content = ch[i].Value.ToString("#,##");

                    }
                    else if (lsts[i] == (int)DocumentBad.NotSucceed)
                    {
                        lblNotPassReciveCheck.Content = ch[i].Value.ToString("#,##");

                    }
                   
                }
	        }
	        catch (Exception ex)
	        {


                // Labels filled before a failure keep their values, and the error goes to the
                // shared exception handler with an empty message.
                SharedDLL.ClassExceptions.exeption(ex, "");
	        }

        }
    }
}
