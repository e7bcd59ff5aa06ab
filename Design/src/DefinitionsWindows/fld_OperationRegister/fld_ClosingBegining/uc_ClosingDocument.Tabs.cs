using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    // The four tab views uc_ClosingDocument.xaml names. Each hosts the program's existing screen
    // for that step (XAML needs a parameterless constructor, so the screens taking arguments are
    // built here with the arguments the main menu gives them).

    /// <summary>Profit and loss balance: the average-cost ucTarazProfitLoss (2, as the main menu's first profit and loss item).</summary>
    public class ucTarazBenefit : UserControl
    {
        public ucTarazBenefit()
        {
            Content = new Report.SQLReport.Controls.Taraz.ucTarazProfitLoss(2);
        }
    }

    /// <summary>General ledger balance: ucTaraznamehAll at level 3, as the main menu's ledger balance item.</summary>
    public class ucTarazKol : UserControl
    {
        public ucTarazKol()
        {
            Content = new Report.SQLReport.Controls.Taraz.ucTaraznamehAll(3);
        }
    }

    /// <summary>Closing step: ucControlAccountDate (new year database, backup and restore).</summary>
    public class ucClosingDocument : UserControl
    {
        public ucClosingDocument()
        {
            Content = new ucControlAccountDate();
        }
    }

    /// <summary>Opening document: the opening-document screen UcBeginingDocument.</summary>
    public class ucBegginingDocument : UserControl
    {
        public ucBegginingDocument()
        {
            Content = new fld_BeginingDocument.UcBeginingDocument();
        }
    }
}
