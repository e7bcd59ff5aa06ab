namespace Report.SQLReport.Classess
{
    /// <summary>
    /// Codes the profit-and-loss statement compares stored values with.
    /// </summary>
    public static class SharedClasses
    {
        public static class _Enum
        {
            /// <summary>
            /// Ids of code settings (CodeConfig_ID) whose accounts the profit-and-loss statement
            /// treats apart from the other revenue accounts. DaramadeKhadamat is the service
            /// revenue setting, seeded as 34 ("درآمد ارایه خدمات"). The other ids are written
            /// nowhere (no seed row, cast or comparison names them), so they are declared in order
            /// of first use with the C# default numbering, ahead of the one known value.
            /// </summary>
            public enum enumCodeConfig
            {
                SayerDaramadha,
                DarayeMotefarreghe,
                DaramadeMoseghat,
                DaramadHayeJakara,
                DoreInkar,
                DaramadeKhadamat = 34
            }

            /// <summary>
            /// Product levels passed as the form type of the cost-of-goods-sold report. No value
            /// is written down anywhere: C# default numbering.
            /// </summary>
            public enum enumProductLevels
            {
                SabzNegah
            }
        }
    }
}
