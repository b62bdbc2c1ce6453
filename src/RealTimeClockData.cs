/*
 * Turns a count of seconds into a calendar date, a time of day and a day-of-week number, counting
 * from the start of January of year 14 in two-digit form. convertTime splits off whole days,
 * removes whole years and then whole months from them, and fills the public fields of a new
 * instance.
 */
namespace Renrorio
{
	public class RealTimeClockData
	{
		public static RealTimeClockData convertTime(uint inputSeconds)
		{
			RealTimeClockData returnData = new RealTimeClockData();
			
			
			int days = (int)(inputSeconds / (60*60*24));
			int remainingSecondsInDay = (int)(inputSeconds % (60*60*24));
			
			
			int daysInMonth = 0;
			
			int daysIn4Years = ((365*4) + 1);
			
			int currentYear = 14;
			
			// Day 0 gives (0+4)%7 = 4; results run from 1 to 7, because 0 is turned into 7.
			int dayOfWeek = (days + 4) % 7;
			if (dayOfWeek == 0)
				dayOfWeek = 7;
			returnData.dayOfWeekData = dayOfWeek;
			
			int currentMonth = 1; // January
			
			
			// At most 136 years are walked; if the days run past that, year, month, day and time
			// keep their initial values. Example: 90061 seconds is 1 day plus 3661 s, which gives
			// year 14, January 2, 01:01:01 and day of week 5.
			for (int i=0; i<34*4; i++)
			{
				int daysInYearThatIsHoughYear = 365;
				// A year such as 16 has 366 days, which also makes its February 29 days long.
				if (currentYear % 4 == 0 && currentYear != 100) // leap year
				daysInYearThatIsHoughYear = 366;
				if (days >= daysInYearThatIsHoughYear)
				{
					currentYear ++; // advance a year
					days -= daysInYearThatIsHoughYear; // advance so many days so we are close enough
				}
				else
				{
					for (int j=1; j<=12; j++)
					{
						switch (j)
						{
							case 2:
								if (daysInYearThatIsHoughYear == 366)
									daysInMonth = 29;
								else
									daysInMonth = 28;
								break;
							case 4:
							case 6:
							case 9:
							case 11:
								daysInMonth = 30;
								break;
							default:
								daysInMonth = 31;
								break;
						}
						
						if (days >= daysInMonth)
						{
							currentMonth ++;
							days -= daysInMonth;
						}
						else
						{
							// we got it!
							int hoursFound = remainingSecondsInDay / (60*60);
							remainingSecondsInDay = remainingSecondsInDay % (60*60);
							int minutesFound = remainingSecondsInDay / (60);
							int secondsFound = remainingSecondsInDay % (60);
							
							returnData.year = currentYear;
							returnData.month = currentMonth;
							// The days left over are zero-based, so 0 means the first of the
							// month.
							returnData.day = days+1;
							returnData.hour = hoursFound;
							returnData.minute = minutesFound;
							returnData.second = secondsFound;
							return returnData;
						}
					}
				}
			}
			
			return returnData;
		}
		
		public int year = 14;
		public int month = 1;
		public int day = 1;
		public int hour = 1;
		public int minute = 1;
		public int second = 1;
		public int dayOfWeekData = 1;
	}
}
