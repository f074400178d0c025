using System;

namespace LMClient2013
{
    public static class Commons
    {
        /// <summary>
        /// The time as text in the pattern, where hh, mm, ss and 000 stand for hours, minutes,
        /// seconds and milliseconds. Example: 112345 with "hh:mm:ss.000" gives "00:01:52.345".
        /// </summary>
        public static string ToTimeStringComm(int milliseconds, string format)
        {
            TimeSpan time = TimeSpan.FromMilliseconds(milliseconds);
            return format.Replace("000", time.Milliseconds.ToString("000"))
                .Replace("hh", ((int)time.TotalHours).ToString("00"))
                .Replace("mm", time.Minutes.ToString("00"))
                .Replace("ss", time.Seconds.ToString("00"));
        }
    }
}
