/*
 * Builds a WPF view of a document's edit or deletion history, picking one of four loaders from the
 * refer id passed to the constructor. Each loader asks a management object for the record behind
 * the document and its edited versions, joins them into one list (fetched records first, then the
 * edits in ascending id order), and writes the document code and step count into txbHeader. The
 * document views themselves come from calling named methods on the supplied main-window object
 * through reflection. Each pair of consecutive versions becomes a UcShowEditReport inside an
 * Expander in lsbAllEditBankOp, while dkpShowEdit holds either the single deleted-document view or
 * a first-versus-last comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Report.SQLReport.Controls.Daftar
{
    /// <summary>
    /// Interaction logic for UcReportDocument.xaml
    /// </summary>
    public partial class UcReportDocument 
    {
        /// <summary>
        /// The document whose history is shown; its DocumentID picks the records to load and its
        /// DocumentCode appears in the header text.
        /// </summary>
        private csDocument Document;
        /// <summary>
        /// Kept as a plain object so that its public methods can be looked up by name with
        /// GetMethod and invoked; every document view shown here is built by those calls.
        /// </summary>
        private object MainWindowl;
        /// <summary>
        /// Chooses the loader in the constructor; it is not read after that.
        /// </summary>
        private int? ReferID;
        /// <summary>
        /// Does all loading at once, so the control is fully built when construction returns.
        /// Document.DocumentID must have a value: the .Value reads below run outside the loaders'
        /// try blocks and throw InvalidOperationException when it is null.
        /// </summary>
        public UcReportDocument(csDocument _document, object _mainWindow, int? _referId)
        {
            InitializeComponent();
            Document = _document;
            MainWindowl = _mainWindow;
            ReferID = _referId;
            // A null ReferID matches none of these comparisons, because a nullable compared with a
            // constant is false when it has no value, so it falls through to LoadedReportDocument.
            // For example, 31 goes to the factor loader, 3 to the received-payment loader and 8 to
            // the bank-operation loader.
            if (ReferID == 1 || ReferID == 2 || ReferID == 31 || ReferID == 32)
            {

                LoadedReportFactorDocument(Document.DocumentID.Value);

            }
            else if (ReferID == 4 || ReferID == 3)
            {

                LoadedReportRecivedPaymentDocument(Document.DocumentID.Value);

            }
            else if (ReferID == 11 || ReferID == 15 || ReferID == 13 || ReferID == 16 || ReferID == 19 ||
                ReferID == 24 || ReferID == 18 || ReferID == 14 || ReferID == 12 || ReferID == 8)
            {
                LoadedReportBankOperationDocument(Document.DocumentID.Value);
            }
            else
            {
                // Every other refer id, including null, is treated as a manually entered
                // accounting document looked up directly by DocumentID.
                LoadedReportDocument(Document.DocumentID.Value);
            }
        }
        /// <summary>
        /// Shows the history of a factor-based document. If the delete list is non-empty, it shows
        /// the current document in dkpShowEdit and one expander per step. Otherwise it shows a
        /// comparison of the first and last version and adds step expanders only when there are
        /// more than two versions. The views come from LoadedEditAccountingDocument on the main
        /// window, called with one account-document id.
        /// </summary>
        private void LoadedReportFactorDocument(int documentId)
        {
            try
            {
                var csDoc = new CsDocumentManagement();
                // The factor found for this document supplies the Factor_ID used by every later
                // query in this method; if the lookup yields null, the next line throws and the
                // catch below receives the exception.
                AccountingDataContext.Factor druc = csDoc.GetFactor(documentId);

                // Runs on the same csDoc instance before its lstAllEditDocumentDel and
                // lstAllEditDocument lists are read below, so the call has to stay ahead of those
                // reads.
                csDoc.GetAllDocument(druc.Factor_ID);
                // A non-empty delete list selects the deleted-document layout; an empty one
                // selects the edited-document layout in the else branch.
                if (!(csDoc.lstAllEditDocumentDel.Count < 1))
                {
                    dkpShowEdit.Children.Clear();
                    // The list returned for the factor id comes first, and the edits are appended
                    // after it, so index 0 is the earliest version and the last index is the
                    // newest.
                    List<AccountingDataContext.Factor> listAllDocFactor = csDoc.getDocument(druc.Factor_ID);
                    // Sorting by Factor_ID puts the appended edits in ascending id order, which
                    // sets the order of the step expanders.
                    IOrderedEnumerable<AccountingDataContext.Factor> listAll =
                        from k in csDoc.lstAllEditDocument orderby k.Factor_ID
                        select k;
                    listAllDocFactor.AddRange(listAll);
                    // Counts transitions, not versions: an original plus three edits gives 4
                    // entries and alertStep 3. With an empty list alertStep is -1, neither header
                    // line runs, and txbHeader keeps its XAML text.
                    int alertStep = listAllDocFactor.Count - 1;
                    // The header names the document code and the number of edit steps. With the
                    // "#.#" format, a code of 125 prints as "125", one with a fraction keeps at
                    // most one decimal digit, and zero prints as an empty string.
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue  ? Document.DocumentCode.Value.ToString("#.#") : "")  + " طی " + alertStep + " مرحله ویرایش حذف شده است ";
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + "   حذف شده است ";
                    // GetMethod returns null if the main window's runtime type has no public
                    // method with this name, and this whole deleted-document display is skipped;
                    // it throws AmbiguousMatchException if the name is overloaded.
                    MethodInfo loadedAllEdit = MainWindowl.GetType().GetMethod("LoadedEditAccountingDocument");
                    if (loadedAllEdit != null)
                    {
                        // Passes the nullable DocumentID boxed in a one-element array, which must
                        // match the target method's single parameter; the result is cast to
                        // UIElement and throws InvalidCastException if it is anything else.
                        object ucShowEdit = loadedAllEdit.Invoke(MainWindowl, new object[1] { Document.DocumentID });
                        dkpShowEdit.Children.Add((UIElement)ucShowEdit);
                        if (listAllDocFactor.Count > 1)
                        {
                            // Step i compares entry i-1 with entry i, so 4 entries yield expanders
                            // headed with steps 1, 2 and 3, covering the pairs 0→1, 1→2 and 2→3.
                            for (int i = 1; i < listAllDocFactor.Count(); i++)
                            {
                                var expStep = new Expander { Header = "مرحله " + i };
                                var dkb = new DockPanel();

                                MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("LoadedEditAccountingDocument");
                                // The earlier version of the pair goes first and the later one
                                // second into UcShowEditReport; both results must be UserControl
                                // instances or the casts throw.
                                object ucNoEdit = loadedEdit.Invoke(MainWindowl, new object[1] { listAllDocFactor[i - 1].Factor_AccountDocID });
                                MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("LoadedEditAccountingDocument");
                                object ucEdit = loadedNoEdit.Invoke(MainWindowl, new object[1] { listAllDocFactor[i].Factor_AccountDocID });
                                var stepReport = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);

                                dkb.Children.Add(stepReport);
                                expStep.Content = dkb;
                                // lsbAllEditBankOp is not cleared first; it starts empty because
                                // each loader runs only once, from the constructor.
                                lsbAllEditBankOp.Children.Add(expStep);

                            }
                        }
                    }
                }
                else
                {
                    // In the edited-document layout the main-window method is used without a null
                    // check, so a missing method causes a NullReferenceException at Invoke, which
                    // the catch handles.
                    dkpShowEdit.Children.Clear();
                    List<AccountingDataContext.Factor> listAllDocFactor = csDoc.getDocument(druc.Factor_ID);
                    IOrderedEnumerable<AccountingDataContext.Factor> listAll =
                        from k in csDoc.lstAllEditDocument
                        orderby k.Factor_ID
                        select k;
                    listAllDocFactor.AddRange(listAll);

                    // Same count as in the deleted case: two entries give alertStep 1 and the
                    // "edited over 1 step" header, and a single entry gives 0 and the plain
                    // "edited" header.
                    int alertStep = listAllDocFactor.Count - 1;
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue  ? Document.DocumentCode.Value.ToString("#.#"):"")  + " طی " + alertStep + " مرحله ویرایش  شده است ";
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "" )  + "   ویرایش شده است ";

                    MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("LoadedEditAccountingDocument");
                    // Entry 0 is the oldest version in the combined list. An empty list makes this
                    // index throw ArgumentOutOfRangeException, which the catch receives.
                    object ucNoEdit = loadedNoEdit.Invoke(MainWindowl, new object[1] { listAllDocFactor[0].Factor_AccountDocID });

                    MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("LoadedEditAccountingDocument");
                    // The newest version is the last entry; with only one entry this is the same
                    // id as the line above, so both sides of the comparison show the same
                    // document.
                    object ucEdit = loadedEdit.Invoke(MainWindowl, new object[1] { listAllDocFactor[listAllDocFactor.Count - 1].Factor_AccountDocID });

                    var showEdit = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);
                    dkpShowEdit.Children.Add(showEdit);
                    // The top comparison already covers the only step when there are exactly two
                    // entries, so expanders are added only from three entries up. For example,
                    // three entries produce step 1 (0→1) and step 2 (1→2) below the first-to-last
                    // view.
                    if (listAllDocFactor.Count > 2)
                    {
                        for (int i = 1; i < listAllDocFactor.Count(); i++)
                        {
                            var expStep = new Expander { Header = "مرحله " + i };
                            var dkb = new DockPanel();

                            MethodInfo loadedNoEditEidt = MainWindowl.GetType().GetMethod("LoadedEditAccountingDocument");
                            object ucNoEditEdit = loadedNoEditEidt.Invoke(MainWindowl, new object[1] { listAllDocFactor[i - 1].Factor_AccountDocID });

                            MethodInfo loadedEditEdit = MainWindowl.GetType().GetMethod("LoadedEditAccountingDocument");
                            object ucEditEdit = loadedEditEdit.Invoke(MainWindowl, new object[1] { listAllDocFactor[i].Factor_AccountDocID });
                            var stepReport = new UcShowEditReport((UserControl)ucNoEditEdit, (UserControl)ucEditEdit);

                            dkb.Children.Add(stepReport);
                            expStep.Content = dkb;
                            lsbAllEditBankOp.Children.Add(expStep);

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Any failure in lookup, reflection or casting stops the loader here; controls
                // added before the failure stay in the panels.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }


        }
        /// <summary>
        /// Same layout rules as the factor loader, applied to a received or paid record found from
        /// the document id. Views come from loadAccountingDocumentConfirmForDaftarEslahat on the
        /// main window, which is called with three arguments: an id, true and false.
        /// </summary>
        private void LoadedReportRecivedPaymentDocument(int documentId)
        {
            try
            {
                var csPayMent = new csReportPayMentManagement();
                // The record's RecivePayment_ID keys the edit lookup and the version list; each
                // version's RecivePayment_AccountDoc_ID is the id that is shown.
                AccountingDataContext.RecivePayment repayment = csPayMent.GrtRecivePay(documentId);

                // Must run before lstAllEditDocumentDel and lstAllEditDocument on csPayMent are
                // read, since the branch and the appended edits come from those lists.
                csPayMent.GetAllEditBank(repayment.RecivePayment_ID);
                if (!(csPayMent.lstAllEditDocumentDel.Count < 1))
                {
                    dkpShowEdit.Children.Clear();
                    List<AccountingDataContext.RecivePayment> listAllDocFactor = csPayMent.getDocument(repayment.RecivePayment_ID);
                    IOrderedEnumerable<AccountingDataContext.RecivePayment> listAll =
                        from k in csPayMent.lstAllEditDocument orderby k.RecivePayment_ID
                        select k;
                    // Fetched records first, then edits ascending by RecivePayment_ID, so index
                    // order follows that id order.
                    listAllDocFactor.AddRange(listAll);
                    int alertStep = listAllDocFactor.Count - 1;
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + " طی " + alertStep + " مرحله ویرایش حذف شده است ";
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + "   حذف شده است ";
                    MethodInfo loadedAllEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    if (loadedAllEdit != null)
                    {
                        // The array length and element types must match the target method's
                        // parameters; a mismatch throws TargetParameterCountException or
                        // ArgumentException, which the catch receives.
                        object ucShowEdit = loadedAllEdit.Invoke(MainWindowl, new object[3] { Document.DocumentID, true, false });
                        dkpShowEdit.Children.Add((UIElement)ucShowEdit);
                        if (listAllDocFactor.Count > 1)
                        {
                            // One expander per consecutive pair; with 3 entries the loop runs for
                            // i = 1 and i = 2.
                            for (int i = 1; i < listAllDocFactor.Count(); i++)
                            {
                                var expStep = new Expander { Header = "مرحله " + i };
                                var dkb = new DockPanel();


                                MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                                object ucNoEdit = loadedEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i - 1].RecivePayment_AccountDoc_ID, true, false });
                                MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                                object ucEdit = loadedNoEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i].RecivePayment_AccountDoc_ID, true, false });
                                var stepReport = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);

                                dkb.Children.Add(stepReport);
                                expStep.Content = dkb;
                                lsbAllEditBankOp.Children.Add(expStep);

                            }
                        }
                    }
                }
                else
                {
                    dkpShowEdit.Children.Clear();
                    List<AccountingDataContext.RecivePayment> listAllDocFactor = csPayMent.getDocument(repayment.RecivePayment_ID);
                    IOrderedEnumerable<AccountingDataContext.RecivePayment> listAll =
                        from k in csPayMent.lstAllEditDocument
                        orderby k.RecivePayment_ID
                        select k;
                    listAllDocFactor.AddRange(listAll);

                    int alertStep = listAllDocFactor.Count - 1;
                    // Two spaces before the last words keep this header apart from the
                    // deleted-case text, which adds the word for deletion at that point.
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + " طی " + alertStep + " مرحله ویرایش  شده است ";
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + "   ویرایش شده است ";

                    MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    // Oldest version's account document, shown on the left of the first-to-last
                    // comparison.
                    object ucNoEdit = loadedNoEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[0].RecivePayment_AccountDoc_ID, true, false });

                    MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    object ucEdit = loadedEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[listAllDocFactor.Count - 1].RecivePayment_AccountDoc_ID, true, false });

                    var showEdit = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);
                    dkpShowEdit.Children.Add(showEdit);
                    // With exactly two entries the first-to-last view already shows the only
                    // change, so no expanders are added.
                    if (listAllDocFactor.Count > 2)
                    {
                        for (int i = 1; i < listAllDocFactor.Count(); i++)
                        {
                            var expStep = new Expander { Header = "مرحله " + i };
                            var dkb = new DockPanel();

                            MethodInfo loadedNoEditEidt = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                            object ucNoEditEdit = loadedNoEditEidt.Invoke(MainWindowl, new object[3] { listAllDocFactor[i - 1].RecivePayment_AccountDoc_ID, true, false });

                            MethodInfo loadedEditEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                            object ucEditEdit = loadedEditEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i].RecivePayment_AccountDoc_ID, true, false });
                            var stepReport = new UcShowEditReport((UserControl)ucNoEditEdit, (UserControl)ucEditEdit);

                            dkb.Children.Add(stepReport);
                            expStep.Content = dkb;
                            lsbAllEditBankOp.Children.Add(expStep);

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Errors end this loader and leave any views already added in place.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Handles bank operations the same way, keyed by BankOperation_ID and showing each
        /// version's BankOperation_AccDocumentID. The deleted-document top view and the whole
        /// edited layout use loadAccountingDocumentConfirmForDaftarEslahat, while the step views in
        /// the deleted layout call loadAccountingDocumentConfirm with the same three arguments.
        /// </summary>
        private void LoadedReportBankOperationDocument(int documentId)
        {
            try
            {
                var csPayMent = new ReportDocumentBankManagement();
                AccountingDataContext.BankOperation repayment = csPayMent.GrtBankOperation(documentId);

                // Fills the edit lists on csPayMent that the branch and AddRange below read, so it
                // has to run first.
                csPayMent.GetAllEditBank(repayment.BankOperation_ID);
                if (!(csPayMent.lstAllEditDocumentDel.Count < 1))
                {
                    dkpShowEdit.Children.Clear();
                    List<AccountingDataContext.BankOperation> listAllDocFactor = csPayMent.getDocument(repayment.BankOperation_ID);
                    IOrderedEnumerable<AccountingDataContext.BankOperation> listAll =
                        from k in csPayMent.lstAllEditDocument
                        orderby k.BankOperation_ID
                        select k;
                    // After this the list holds the fetched operations followed by the edits in
                    // ascending BankOperation_ID order.
                    listAllDocFactor.AddRange(listAll);
                    int alertStep = listAllDocFactor.Count - 1;
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + " طی " + alertStep + " مرحله ویرایش حذف شده است ";
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + "   حذف شده است ";
                    // The null check only covers this name; the step views below look up a
                    // different method name, and that lookup is invoked without any null check.
                    MethodInfo loadedAllEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    if (loadedAllEdit != null)
                    {
                        object ucShowEdit = loadedAllEdit.Invoke(MainWindowl, new object[3] { Document.DocumentID, true, false });
                        dkpShowEdit.Children.Add((UIElement)ucShowEdit);
                        if (listAllDocFactor.Count > 1)
                        {
                            for (int i = 1; i < listAllDocFactor.Count(); i++)
                            {
                                var expStep = new Expander { Header = "مرحله " + i };
                                var dkb = new DockPanel();


                                // If the main window has no public loadAccountingDocumentConfirm,
                                // loadedEdit is null and Invoke throws, ending the loop after any
                                // expanders already added.
                                MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirm");
                                object ucNoEdit = loadedEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i - 1].BankOperation_AccDocumentID, true, false });
                                MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirm");
                                object ucEdit = loadedNoEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i].BankOperation_AccDocumentID, true, false });
                                var stepReport = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);

                                dkb.Children.Add(stepReport);
                                expStep.Content = dkb;
                                lsbAllEditBankOp.Children.Add(expStep);

                            }
                        }
                    }
                }
                else
                {
                    dkpShowEdit.Children.Clear();
                    List<AccountingDataContext.BankOperation> listAllDocFactor = csPayMent.getDocument(repayment.BankOperation_ID);
                    IOrderedEnumerable<AccountingDataContext.BankOperation> listAll =
                        from k in csPayMent.lstAllEditDocument
                        orderby k.BankOperation_ID
                        select k;
                    listAllDocFactor.AddRange(listAll);

                    int alertStep = listAllDocFactor.Count - 1;
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + " طی " + alertStep + " مرحله ویرایش  شده است ";
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + "   ویرایش شده است ";

                    MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    // Oldest operation's accounting document on one side of the top comparison;
                    // the newest follows on the next lookup.
                    object ucNoEdit = loadedNoEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[0].BankOperation_AccDocumentID, true, false });

                    MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    object ucEdit = loadedEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[listAllDocFactor.Count - 1].BankOperation_AccDocumentID, true, false });

                    var showEdit = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);
                    dkpShowEdit.Children.Add(showEdit);
                    // For example, 4 entries give the first-to-last view plus steps 1, 2 and 3; 2
                    // entries give only the top view.
                    if (listAllDocFactor.Count > 2)
                    {
                        for (int i = 1; i < listAllDocFactor.Count(); i++)
                        {
                            var expStep = new Expander { Header = "مرحله " + i };
                            var dkb = new DockPanel();

                            MethodInfo loadedNoEditEidt = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                            object ucNoEditEdit = loadedNoEditEidt.Invoke(MainWindowl, new object[3] { listAllDocFactor[i - 1].BankOperation_AccDocumentID, true, false });

                            MethodInfo loadedEditEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                            object ucEditEdit = loadedEditEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i].BankOperation_AccDocumentID, true, false });
                            var stepReport = new UcShowEditReport((UserControl)ucNoEditEdit, (UserControl)ucEditEdit);

                            dkb.Children.Add(stepReport);
                            expStep.Content = dkb;
                            lsbAllEditBankOp.Children.Add(expStep);

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception from the lookups, reflection or casts ends up here.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Shows history for a directly entered accounting document. Unlike the other loaders there
        /// is no intermediate record: documentId itself keys the lookups, and each version's
        /// AccountingDocument_ID is passed to loadAccountingDocumentConfirmForDaftarEslahat.
        /// </summary>
        private void LoadedReportDocument(int documentId)
        {
            try
            {
                var csDoc = new CsDocumentManagement();

                // Fills lstAllEditDocumentManualDel and lstAllEditDocumentManual on csDoc, which
                // are read next; the order of these calls must be kept.
                csDoc.GetAllDocumentManual(documentId);
                if (!(csDoc.lstAllEditDocumentManualDel.Count < 1))
                {
                    dkpShowEdit.Children.Clear();
                    List<AccountingDataContext.AccountingDocument> listAllDocFactor = csDoc.getDocumentManual(documentId);
                    IOrderedEnumerable<AccountingDataContext.AccountingDocument> listAll =
                        from k in csDoc.lstAllEditDocumentManual
                        orderby k.AccountingDocument_ID
                        select k;
                    // The manual versions come first, then the edits in ascending
                    // AccountingDocument_ID order, and the steps below follow this index order.
                    listAllDocFactor.AddRange(listAll);
                    int alertStep = listAllDocFactor.Count - 1;
                    // Deleted layout header: for example, 3 stored edits after the original give
                    // alertStep 3.
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + " طی " + alertStep + " مرحله ویرایش حذف شده است ";
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + "   حذف شده است ";
                    MethodInfo loadedAllEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    if (loadedAllEdit != null)
                    {
                        // The current document itself is shown whole, not as a comparison, because
                        // in this layout there is no later version to compare it with.
                        object ucShowEdit = loadedAllEdit.Invoke(MainWindowl, new object[3] { Document.DocumentID, true, false });
                        dkpShowEdit.Children.Add((UIElement)ucShowEdit);
                        if (listAllDocFactor.Count > 1)
                        {
                            for (int i = 1; i < listAllDocFactor.Count(); i++)
                            {
                                var expStep = new Expander { Header = "مرحله " + i };
                                var dkb = new DockPanel();


                                MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                                // Entry i-1 is the earlier side of the step and entry i the later
                                // side; both ids are AccountingDocument_ID values.
                                object ucNoEdit = loadedEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i - 1].AccountingDocument_ID, true, false });
                                MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                                object ucEdit = loadedNoEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i].AccountingDocument_ID, true, false });
                                var stepReport = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);

                                dkb.Children.Add(stepReport);
                                expStep.Content = dkb;
                                lsbAllEditBankOp.Children.Add(expStep);

                            }
                        }
                    }
                }
                else
                {
                    dkpShowEdit.Children.Clear();
                    List<AccountingDataContext.AccountingDocument> listAllDocFactor = csDoc.getDocumentManual(documentId);
                    IOrderedEnumerable<AccountingDataContext.AccountingDocument> listAll =
                        from k in csDoc.lstAllEditDocumentManual
                        orderby k.AccountingDocument_ID
                        select k;
                    listAllDocFactor.AddRange(listAll);

                    int alertStep = listAllDocFactor.Count - 1;
                    if (alertStep > 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + " طی " + alertStep + " مرحله ویرایش  شده است ";
                    // Only one header line can match, because alertStep is either 0, positive, or
                    // -1 for an empty list, which leaves the header unchanged.
                    if (alertStep == 0) txbHeader.Text = " این سند به شماره " + (Document.DocumentCode.HasValue ? Document.DocumentCode.Value.ToString("#.#") : "") + "   ویرایش شده است ";

                    MethodInfo loadedNoEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    object ucNoEdit = loadedNoEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[0].AccountingDocument_ID, true, false });

                    MethodInfo loadedEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                    // When only one entry exists this id equals the one above, and the comparison
                    // shows the same document twice.
                    object ucEdit = loadedEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[listAllDocFactor.Count - 1].AccountingDocument_ID, true, false });

                    var showEdit = new UcShowEditReport((UserControl)ucNoEdit, (UserControl)ucEdit);
                    dkpShowEdit.Children.Add(showEdit);
                    // Expanders appear only from three entries up, because with two entries the
                    // top comparison is the single step.
                    if (listAllDocFactor.Count > 2)
                    {
                        for (int i = 1; i < listAllDocFactor.Count(); i++)
                        {
                            var expStep = new Expander { Header = "مرحله " + i };
                            var dkb = new DockPanel();

                            MethodInfo loadedNoEditEidt = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                            object ucNoEditEdit = loadedNoEditEidt.Invoke(MainWindowl, new object[3] { listAllDocFactor[i - 1].AccountingDocument_ID, true, false });

                            MethodInfo loadedEditEdit = MainWindowl.GetType().GetMethod("loadAccountingDocumentConfirmForDaftarEslahat");
                            object ucEditEdit = loadedEditEdit.Invoke(MainWindowl, new object[3] { listAllDocFactor[i].AccountingDocument_ID, true, false });
                            var stepReport = new UcShowEditReport((UserControl)ucNoEditEdit, (UserControl)ucEditEdit);

                            dkb.Children.Add(stepReport);
                            expStep.Content = dkb;
                            lsbAllEditBankOp.Children.Add(expStep);

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Failures are handed to the shared handler with an empty message, and the
                // constructor continues as if loading had finished.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }



    }
}
