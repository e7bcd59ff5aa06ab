/*
 * Declares two plain mapping types, vahedMoadel and AnbarMoadel, each pairing an integer for the
 * As6 side with one for the As7 side plus a name. The partial UcSyncAsanOldToNew here adds no
 * members.
 */
namespace Design.ConvertAsan6ToAsan7
{
    using DataBase;
    using Microsoft.AspNet.SignalR.Client;
    using Design.ConvertAsan6ToAsan7.ConvertClass;
    using Newtonsoft.Json;
    using Report;
    using RestSharp;
    using SharedDLL;
    using SharedDLL.TranslateLanguage.Classes;
    using System.Windows.Controls;

    public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
    {

    }


    #region vahedMoadel
    public class vahedMoadel
    {
        /// <summary>
        /// Read/write properties, so a mapping can be changed after it is built.
        /// </summary>
        public int vahedAs6 { get; set; }
        public int vahedAs7 { get; set; }
        public string vahedName { get; set; }
        /// <summary>
        /// Fills all three properties in one step, e.g. new vahedMoadel(3, 12, name).
        /// </summary>
        public vahedMoadel(int _vahedAs6, int _vahedAs7, string _vahedName)
        {
            vahedAs6 = _vahedAs6;
            vahedAs7 = _vahedAs7;
            vahedName = _vahedName;
        }
        /// <summary>
        /// Leaves both integers at 0 and the name null until they are set.
        /// </summary>
        public vahedMoadel()
        {

        }
    }

    #endregion
    #region AnbarMoadel
    public class AnbarMoadel
    {
        public int AnbarAs6 { get; set; }
        public int AnbarAs7 { get; set; }
        public string AnbarName { get; set; }
        /// <summary>
        /// Same pattern as vahedMoadel: the As6 value, the As7 value, then the name.
        /// </summary>
        public AnbarMoadel(int _AnbarAs6, int _AnbarAs7, string _AnbarName)
        {
            AnbarAs6 = _AnbarAs6;
            AnbarAs7 = _AnbarAs7;
            AnbarName = _AnbarName;
        }
        public AnbarMoadel()
        {

        }
    }
    #endregion
}
