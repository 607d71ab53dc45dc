// Stand-in for the Gurux libraries: the value types that decoded DLMS data is held in.
using System.Globalization;
using System.Text;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS
{
    /// <summary>
    /// A date-time with the fields that are not specified marked in Skip; Value holds placeholders
    /// (year 2000, month and day 1, zero time) in their place.
    /// </summary>
    public class GXDateTime
    {
        public DateTimeOffset Value { get; set; }
        public DateTimeSkips Skip { get; set; }

        public GXDateTime() : this(DateTime.Now) { }

        public GXDateTime(DateTime value)
        {
            Value = value.Kind == DateTimeKind.Utc ? new DateTimeOffset(value).ToLocalTime() : new DateTimeOffset(value);
            Skip = DateTimeSkips.Ms;
        }

        /// <summary>
        /// A field outside its range (year 0xFFFF, month or day 255, …) is not specified.
        /// </summary>
        public GXDateTime(int year, int month, int day, int hour, int minute, int second, int ms)
        {
            var skip = DateTimeSkips.DayOfWeek;
            if (year < 1 || year > 9999) { skip |= DateTimeSkips.Year; year = 2000; }
            if (month < 1 || month > 12) { skip |= DateTimeSkips.Month; month = 1; }
            if (day < 1 || day > DateTime.DaysInMonth(year, month)) { skip |= DateTimeSkips.Day; day = 1; }
            if (hour < 0 || hour > 23) { skip |= DateTimeSkips.Hour; hour = 0; }
            if (minute < 0 || minute > 59) { skip |= DateTimeSkips.Minute; minute = 0; }
            if (second < 0 || second > 59) { skip |= DateTimeSkips.Second; second = 0; }
            if (ms < 0 || ms > 999) { skip |= DateTimeSkips.Ms; ms = 0; }
            Value = new DateTimeOffset(new DateTime(year, month, day, hour, minute, second, ms));
            Skip = skip;
        }

        public static implicit operator DateTime(GXDateTime value) => value.Value.LocalDateTime;

        public static implicit operator GXDateTime(DateTime value) => new GXDateTime(value);

        /// <summary>
        /// Local time in the current culture's short date and long time patterns; the date or the
        /// time is left out when it is not specified.
        /// </summary>
        public override string ToString()
        {
            var culture = CultureInfo.CurrentCulture.DateTimeFormat;
            var date = (Skip & (DateTimeSkips.Year | DateTimeSkips.Month | DateTimeSkips.Day)) == 0;
            var time = (Skip & (DateTimeSkips.Hour | DateTimeSkips.Minute | DateTimeSkips.Second)) == 0;
            var pattern = date && time ? culture.ShortDatePattern + " " + culture.LongTimePattern
                : date ? culture.ShortDatePattern : culture.LongTimePattern;
            return Value.LocalDateTime.ToString(pattern);
        }
    }

    /// <summary>A date; the time fields are not specified.</summary>
    public class GXDate : GXDateTime
    {
        public GXDate(DateTime value) : base(value.Date)
        {
            Skip = DateTimeSkips.Hour | DateTimeSkips.Minute | DateTimeSkips.Second | DateTimeSkips.Ms;
        }

        public GXDate(GXDateTime value)
        {
            Value = value.Value;
            Skip = value.Skip | DateTimeSkips.Hour | DateTimeSkips.Minute | DateTimeSkips.Second | DateTimeSkips.Ms;
        }
    }

    /// <summary>A time of day; the date fields are not specified.</summary>
    public class GXTime : GXDateTime
    {
        public GXTime(DateTime value) : base(new DateTime(2000, 1, 1) + value.TimeOfDay)
        {
            Skip = DateTimeSkips.Date | DateTimeSkips.Ms;
        }

        public GXTime(GXDateTime value)
        {
            Value = value.Value;
            Skip = value.Skip | DateTimeSkips.Date;
        }
    }

    /// <summary>A decoded DLMS structure.</summary>
    public class GXStructure : List<object>
    {
    }

    /// <summary>A decoded DLMS array.</summary>
    public class GXArray : List<object>
    {
    }

    /// <summary>A DLMS bit-string as '0'/'1' text, most significant bit first.</summary>
    public class GXBitString
    {
        public string Value { get; }

        public GXBitString(string bits) => Value = bits;

        public override string ToString() => Value;
    }

    /// <summary>A DLMS enum value.</summary>
    public class GXEnum
    {
        public byte Value { get; }

        public GXEnum(byte value) => Value = value;

        public override string ToString() => Value.ToString();
    }

    public struct GXKeyValuePair<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }

        public GXKeyValuePair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }
    }

    /// <summary>One week of the activity calendar: a name and the day profile of each weekday.</summary>
    public class GXDLMSWeekProfile
    {
        public byte[] Name { get; set; }
        public int Monday { get; set; }
        public int Tuesday { get; set; }
        public int Wednesday { get; set; }
        public int Thursday { get; set; }
        public int Friday { get; set; }
        public int Saturday { get; set; }
        public int Sunday { get; set; }

        public GXDLMSWeekProfile() { }

        public GXDLMSWeekProfile(string name, int monday, int tuesday, int wednesday, int thursday, int friday, int saturday, int sunday)
        {
            Name = Encoding.ASCII.GetBytes(name);
            Monday = monday; Tuesday = tuesday; Wednesday = wednesday; Thursday = thursday;
            Friday = friday; Saturday = saturday; Sunday = sunday;
        }
    }

    /// <summary>The meter refused a request; ErrorCode is its data-access or action result.</summary>
    public class GXDLMSException : Exception
    {
        public int ErrorCode { get; }

        public GXDLMSException(int errorCode) : base("Access Error : " + errorCode) => ErrorCode = errorCode;
    }
}
