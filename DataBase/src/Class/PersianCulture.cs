using System.Globalization;

namespace DataBase.Class
{
    /// <summary>
    /// The fa-IR culture with the Persian (solar hijri) calendar as its calendar, so dates set on a
    /// thread or a binding through this culture are read and written as Persian dates.
    /// </summary>
    public class PersianCulture : CultureInfo
    {
        private readonly Calendar cal;
        private readonly Calendar[] optionals;

        public PersianCulture()
            : this("fa-IR", true)
        {
        }

        public PersianCulture(string cultureName, bool useUserOverride)
            : base(cultureName, useUserOverride)
        {
            cal = new PersianCalendar();
            optionals = new Calendar[] { cal };
            DateTimeFormatInfo format = (DateTimeFormatInfo)base.DateTimeFormat.Clone();
            format.Calendar = cal;
            DateTimeFormat = format;
        }

        public override Calendar Calendar
        {
            get { return cal; }
        }

        public override Calendar[] OptionalCalendars
        {
            get { return optionals; }
        }
    }
}
