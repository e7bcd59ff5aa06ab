// Stand-in for the seasonal tax-export (TTMS) database writer of the Devices library: the real
// one writes the tax software's empty Access database, whose layout and zone data are that
// software's own. This stand-in writes no file and reports that none was made.
namespace Devices
{
    /// <summary>
    /// Makes the empty seasonal tax-export database the TTMS export screen fills. No template is
    /// at hand: no file is written and GetDBFiled answers false, so the screen's later reads of
    /// the file fail and it shows its error.
    /// </summary>
    public class ClassSetTTMSDB
    {
        /// <summary>
        /// Would write the empty tax-export database at path; writes nothing and returns false.
        /// </summary>
        public bool GetDBFiled(string path)
        {
            return false;
        }
    }
}
