// Stand-in for BTLV of the Intek.PcPosLibrary card terminal library (no registry serves it): the
// tag-length-value message that SharedDLL's BankSolrirex builds and parses. It talks to no device;
// BankSolrirex writes the text to the serial port itself.
using System.Collections.Generic;
using System.Text;

namespace Intek.PcPosLibrary
{
    /// <summary>
    /// One entry (Tag, Value) or a list of entries added with AddEntry. As text each entry is its
    /// two-character tag, the value's length in three digits, then the value, the layout
    /// BankSolrirex.Interpreter reads back: AddEntry("AM", "12000") gives "AM00512000".
    /// </summary>
    public class BTLV
    {
        private readonly List<BTLV> entries = new List<BTLV>();

        public string Tag { get; set; }

        public string Value { get; set; }

        public void AddEntry(string tag, string value)
        {
            entries.Add(new BTLV { Tag = tag, Value = value });
        }

        /// <summary>
        /// The added entries one after another, or this entry alone when none were added.
        /// </summary>
        public override string ToString()
        {
            if (entries.Count == 0)
                return Encode(Tag, Value);

            StringBuilder text = new StringBuilder();
            foreach (BTLV entry in entries)
                text.Append(Encode(entry.Tag, entry.Value));
            return text.ToString();
        }

        private static string Encode(string tag, string value)
        {
            value = value ?? "";
            return tag + value.Length.ToString("000") + value;
        }
    }
}
