/*
 * Does date-time arithmetic on a packed int. The year is stored from bit 25 up, the month in bits
 * 21–24, the day in 16–20, the hour in 11–15, the minute in 5–10 and the weekday (1–7) in bits
 * 0–2. The increment helpers unpack these fields, carry overflow upward through day, month and
 * year, and repack them. StructFrecChrt holds one chart sample keyed by such a value and sorts by
 * it.
 */
using System.Windows.Forms;
namespace CALDAVIA
{
    public static class RecsTime
    {
        public static int IncrementHour(int dt)
        {
            // Only the year, month, day, hour and weekday are unpacked and repacked, so the minute
            // bits of the result are zero.
            int yy = dt >> 25;
            int mm = (dt >> 21) & 0x0F;
            int dd = (dt >> 16) & 0x1F;
            int wd = dt & 0x07;
            int hh = (dt >> 11) & 0x1F;

            hh++;
            if (hh > 23)
            {
                hh = 0;

                // Index 0 of DaysInMonths is a filler, so months 1..12 index it directly; any yy
                // divisible by 4 gets a 29-day February. Example: hour 23 on day 31 of month 12
                // becomes hour 0, day 1, month 1 of yy+1, and weekday 7 wraps to 1.
                int lastD = DaysInMonths[mm];
                if (((yy & 0x03) == 0) && (mm == 2)) lastD = 29;

                wd++; if (wd > 7) wd = 1;
                dd++;
                if (dd > lastD)
                {
                    dd = 1;
                    mm++;
                    if (mm > 12)
                    {
                        mm = 1;
                        yy++;
                    }
                }
            }

            dt = (yy << 25) | (mm << 21) | (dd << 16) | (hh << 11) | wd;
            return dt;
        }//IncrementHour

        public static int Increment1Min(int DT)
        {
            int yy = DT >> 25;
            int mm = (DT >> 21) & 0x0F;
            int dd = (DT >> 16) & 0x1F;
            int hh = (DT >> 11) & 0x1F;
            int mn = (DT >> 5) & 0x3F;
            int wd = DT & 0x07;

            // Minute 59 wraps to 0 and carries into the hour, then the day, month and year roll
            // over the same way as in IncrementHour.
            mn++;
            if (mn > 59)
            {
                mn = 0;
                hh++;
                if (hh > 23)
                {
                    hh = 0;

                    int lastD = DaysInMonths[mm];
                    if (((yy & 0x03) == 0) && (mm == 2)) lastD = 29;

                    wd++; if (wd > 7) wd = 1;
                    dd++;
                    if (dd > lastD)
                    {
                        dd = 1;
                        mm++;
                        if (mm > 12)
                        {
                            mm = 1;
                            yy++;
                        }
                    }
                }
            }

            DT = (yy << 25) | (mm << 21) | (dd << 16) | (hh << 11) | (mn << 5) | wd;
            return DT;
        }//Increment1Min

        /// <summary>
        /// Month values above 12 map to index 0, the "---" entry.
        /// </summary>
        public static string FromMonth(int month)
        {
            if (month > 12) month = 0;
            return Months[month];
        }

        private static readonly int[] DaysInMonths = { 31, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
        public static readonly string[] Months = { "---", "Янв", "Фев", "Мар", "Апр", "Май", "Июн", "Июл", "Авг", "Сен", "Окт", "Ноя", "Дек" };
        public static readonly string[] WeekDay = { "--", "Пн", "Вт", "Ср", "Чт", "Пт", "Сб", "Вс" };
    }//class RecsTime
    public struct StructFrecChrt
    {
        internal int DT;
        internal int hh;
        internal int mm;
        internal int[] T; //Т1,Т2,Т3,Туст
        /// <summary>
        /// Copies the first four elements of t, so t needs at least four; hh and mm are unpacked
        /// with the RecsTime bit layout.
        /// </summary>
        public StructFrecChrt(int dT, int[] t)
        {
            T = new int[4];
            for (int i = 3; i >= 0; i--) T[i] = t[i];
            DT = dT;
            hh = (dT >> 11) & 0x1F;
            mm = (dT >> 5) & 0x3F;
        }
        /// <summary>
        /// Fills all four readings with -12800 for a sample that has only a time.
        /// </summary>
        public StructFrecChrt(int dT)
        {
            T = new int[4];
            for (int i = 3; i >= 0; i--) T[i] = -128 * 100;
            DT = dT;
            hh = (dT >> 11) & 0x1F;
            mm = (dT >> 5) & 0x3F;
        }
        /// <summary>
        /// The year sits in the highest bits, so comparing the packed ints orders samples by time;
        /// the signature fits Comparison&lt;StructFrecChrt&gt; for List.Sort.
        /// </summary>
        public static int CompareChartDataStruct(StructFrecChrt sx, StructFrecChrt sy)
        {
            int gx = sx.DT;
            int gy = sy.DT;
            int r = 0;
            if (gx < gy) r = -1;
            if (gx > gy) r = +1;
            return r;
        }//CompareStruct
    }//struct
}
