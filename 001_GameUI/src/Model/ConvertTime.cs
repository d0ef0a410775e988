/*
 * Formats a count of seconds for display. The clock form gives total hours, minutes and seconds.
 * The pretty form gives the two largest units with localized unit suffixes from Common.GetText,
 * and month names come from translation keys too.
 */
using System;
using System.Text;
using Model;

namespace Model
{     
     public class ConvertTime
     {
          public static string convertSecondsToString( int seconds )
          {
               TimeSpan time = TimeSpan.FromSeconds( seconds );
               string str = string.Empty;

               if ( time.Days > 0 || time.Hours > 0 )
			   {
				    // Days fold into the hour count: 90061 seconds gives "25:01:01", while 61
				    // seconds omits hours and gives "01:01".
				    str = (24 * time.Days + time.Hours).ToString( "0" ) + ":";
			   }
               
               str += time.Minutes.ToString( "00" ) + ":" + time.Seconds.ToString( "00" );

               return str;
          }

          /// <summary>
          /// 90061 seconds gives "1" + days text + " 01" + hours text; 45 seconds gives just "45" +
          /// seconds text. Lower units are dropped, not rounded.
          /// </summary>
          public static string convertSecondsToStringPretty(int seconds)
          {
              TimeSpan time = TimeSpan.FromSeconds(seconds);
              StringBuilder result = new StringBuilder();

              if (time.Days > 0)
              {
                  result.Append(time.Days.ToString("0"));
                  result.Append(Model.Common.GetText("time.days"));
                  result.Append(" ");
                  result.Append(time.Hours.ToString("00"));
                  result.Append(Model.Common.GetText("time.hours"));
              }
              else if (time.Hours > 0)
              {
                  result.Append(time.Hours.ToString("0"));
                  result.Append(Model.Common.GetText("time.hours"));
                  result.Append(" ");
                  result.Append(time.Minutes.ToString("00"));
                  result.Append(Model.Common.GetText("time.minutes"));
              }
              else if (time.Minutes > 0)
              {
                  result.Append(time.Minutes.ToString("0"));
                  result.Append(Model.Common.GetText("time.minutes"));
                  result.Append(" ");
                  result.Append(time.Seconds.ToString("00"));
                  result.Append(Model.Common.GetText("time.seconds"));
              }
              else
              {
                  result.Append(time.Seconds.ToString("0"));
                  result.Append(Model.Common.GetText("time.seconds"));
              }

              return result.ToString();
          }

          public static string getMonthName( int month )
          {
               // Uses the key "time.month." plus the number, so a missing translation shows that
               // key.
               return Common.GetText("time.month." + month);
          }
     }
}
