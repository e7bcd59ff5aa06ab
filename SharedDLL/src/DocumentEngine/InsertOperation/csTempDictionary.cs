/*
 * Keeps the five most recently entered texts in TempDictionary.dll in the current directory,
 * newest first. A new text goes on the first line, the others move down one, and the fifth is
 * dropped. A text already in the file is ignored. For example, a file holding A, B, C, D, E
 * becomes X, A, B, C, D after inserting X.
 */
using System;
using System.Linq;
using System.IO;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class csTempDictionary
    {
        public void InsertTempDictionary(string _TempText)
        {
            try
            {

                // A missing file is created with five empty lines, which guarantees the five
                // indexed reads below.
                if (!File.Exists(Environment.CurrentDirectory + "\\TempDictionary.dll"))
                    File.WriteAllLines(Environment.CurrentDirectory + "\\TempDictionary.dll", new string[5]);

                string[] _lines = File.ReadAllLines(Environment.CurrentDirectory + "\\TempDictionary.dll");



                if (_lines.Contains(_TempText))
                    return;

                // A file with fewer than five lines throws here, and the error is reported by the
                // catch.
                string lin1 = _lines[0];
                string lin2 = _lines[1];
                string lin3 = _lines[2];
                string lin4 = _lines[3];
                string lin5 = _lines[4];



                using (StreamWriter _WriteToAllText = new StreamWriter(Environment.CurrentDirectory + "\\TempDictionary.dll"))
                {


                    // The loop runs once per existing line, but only passes 1 to 5 write anything.
                    // The file is rewritten with exactly five lines even if it held more.
                    for (int i = 1; i <= _lines.Length; i++)
                    {
                        if (i == 1)
                        {
                            _WriteToAllText.WriteLine(_TempText);
                        }
                        else if (i == 2)
                        {
                            _WriteToAllText.WriteLine(lin1);
                        }
                        else if (i == 3)
                        {
                            _WriteToAllText.WriteLine(lin2);
                        }
                        else if (i == 4)
                        {
                            _WriteToAllText.WriteLine(lin3);
                        }
                        else if (i == 5)
                        {
                            _WriteToAllText.WriteLine(lin4);
                        }
                    }


                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
