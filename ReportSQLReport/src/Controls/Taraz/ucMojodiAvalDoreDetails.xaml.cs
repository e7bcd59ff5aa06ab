/*
 * Shows two amounts and their sum as whole numbers with thousands separators. Each negative value
 * is written as its absolute value in parentheses. The constructor fills all three text blocks
 * once.
 */
#region

using System;
using System.Windows.Controls;

#endregion

namespace Report.SQLReport.Controls.Taraz
{
    public partial class ucMojodiAvalDoreDetails : UserControl
    {
        public ucMojodiAvalDoreDetails(decimal _mojodi, decimal _costTransit)
        {
            InitializeComponent();
            if (_mojodi < 0)
                txbMojodi.Text = "(" + Math.Abs(_mojodi).ToString("N0") + ")";
            else
                txbMojodi.Text = _mojodi.ToString("N0");


            if (_costTransit < 0)
                txbCostTransit.Text = "(" + Math.Abs(_costTransit).ToString("N0") + ")";
            else
                txbCostTransit.Text = _costTransit.ToString("N0");

            // The sign is tested after adding, so -300 and 500 show as 200, not in parentheses.
            if (_mojodi + _costTransit < 0)
                txbSum.Text = "(" + Math.Abs(_mojodi + _costTransit).ToString("N0") + ")";
            else
                txbSum.Text = (_mojodi + _costTransit).ToString("N0");
        }
    }
}
