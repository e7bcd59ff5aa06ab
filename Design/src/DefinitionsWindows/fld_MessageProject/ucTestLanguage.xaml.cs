/*
 * Exports the translation table from the database into numbered text files in batches of 30 rows,
 * writing each batch twice: once as id-comma-text lines and once as the translated text alone. The
 * constructor just builds the XAML content, while load reads the whole table into memory before
 * writing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucTestLanguage.xaml
    /// </summary>
    public partial class ucTestLanguage : UserControl
    {
        public ucTestLanguage()
        {
            this.InitializeComponent();
        }

        void load()
        {
            List<AccountingDataContext.TextValueTable> lstn = DataBase.ClassDataBaseAsan7.asan_dbAsan7.TextValueTables.ToList();
            // Number of full 30-row batches; with 95 rows, kk is 3.
            int kk = lstn.Count / 30;
            int cc = 0;
            for (int i = 1; i <= kk; i++)
            {
                var TextValueTables = lstn.Skip(cc).Take(30);
                // cc is advanced after Skip, so each file is named by its batch's end offset: rows
                // 0–29 go to 30.txt, rows 30–59 to 60.txt.
                cc = i * 30;

                TextWriter tw = new StreamWriter(@"C:\Users\Operator\Desktop\Newfolder\\" + cc + ".txt");
                TextWriter twn = new StreamWriter(@"C:\Users\Operator\Desktop\NewfolderNotId\\" + cc + ".txt");
                foreach (var item in TextValueTables)
                {
                    tw.WriteLine(item.TextValue_id.ToString() + "," + item.TextValue_PersianTranslateText);
                    twn.WriteLine(item.TextValue_PersianTranslateText);
                }
                // Closing flushes the buffered output to disk before the next batch opens new
                // files.
                tw.Close();
                twn.Close();
            }
        }
        void Write(IEnumerable<AccountingDataContext.TextValueTable> lstn, int ccc)
        {
        }
    }
}
