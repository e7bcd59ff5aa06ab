// Stand-in for FarsiLibrary.Utils (FarsiLibrary.Utils.PersianCalendar): the solar hijri calendar, usable wherever a System.Globalization.Calendar is.
namespace FarsiLibrary.Utils
{
    /// <summary>
    /// The Persian (solar hijri) calendar. Callers pass it to DateTime constructors, cast it to
    /// System.Globalization.Calendar and call AddMonths/GetYear/GetMonth/GetDayOfMonth on it; all
    /// of that is the conversion done by System.Globalization.PersianCalendar.
    /// </summary>
    public class PersianCalendar : System.Globalization.PersianCalendar
    {
    }
}
