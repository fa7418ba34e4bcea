/*
 * Computes the midnight start of a reporting period counted back from today, with weeks beginning
 * on the current culture's first day; unknown periods yield DateTime.MinValue.
 */
using System;

namespace ExpenseTracker {
	public class DateTimeHelper {
		public static DateTime GetPeriodStart(DateTimePeriod period) {
			DateTime today = DateTime.Today;
			DayOfWeek firstDayOfWeek = System.Globalization.DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
			int dayOffsetToFirstDayOfWeek = (int)firstDayOfWeek - (int)today.DayOfWeek;
			switch (period) {
				case DateTimePeriod.AllTime:
					return today.AddYears(-100);
				case DateTimePeriod.ThisDay:
					return today;
				case DateTimePeriod.ThisWeek:
					// A positive offset means the week's first day is still ahead, so 7 is
					// subtracted: with Monday first and today Sunday, offset 1 becomes -6.
					return today.AddDays(dayOffsetToFirstDayOfWeek <= 0 ? dayOffsetToFirstDayOfWeek : dayOffsetToFirstDayOfWeek - 7);
				case DateTimePeriod.ThisMonth:
					return today.AddDays(-today.Day + 1);
				case DateTimePeriod.ThisYear:
					return today.AddDays(-today.DayOfYear + 1);
				default:
					return DateTime.MinValue;
			}
		}
	}
}
