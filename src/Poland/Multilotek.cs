/*
 * Requests a dated results page with a Polish month abbreviation, then selects the draw by date
 * and hour: hour 14 picks the "14:00" block, any other hour "22:00". From that block list items 1
 * to 20 become the sorted main numbers and item 21 becomes BonusNumber1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Update.AutoUpdate.Lotteries.Poland
{
    public class Multilotek : AutoUpdateBase
    {
        #region AutoUpdateBase Members

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            SleepRandom();

            System.Globalization.DateTimeFormatInfo format = new System.Globalization.CultureInfo("pl-PL").DateTimeFormat;
            string date = drawingDateTime.ToString("dd-MMM-yyyy", format);

            if (drawingDateTime.Month == 10)
                date = date.Replace("ź", "z");

            return "https://www.wynikilotto.net.pl/multi-multi/wyniki/" + date;
        }

        public override void ParseDrawingNumbers()
        {
            string time = string.Empty;

            // Every hour other than 14 falls through to the evening block.
            if (CurrentDrawingDateTime.Hour == 14)
            {
                time = "14:00";
            }
            else
            {
                time = "22:00";
            }

            string date = CurrentDrawingDateTime.ToString("dd.MM.yyyy");

            string drawResults = string.Empty;
            try
            {
                // Each step narrows the text; a missing date, time or "</ul>" gives -1 and a
                // Substring exception, reported with the drawing date.
                drawResults = this.WebSiteContent.Substring(this.WebSiteContent.IndexOf(date));
                drawResults = drawResults.Substring(drawResults.IndexOf("<b>" + time));
                drawResults = drawResults.Substring(0, drawResults.IndexOf("</ul>"));
            }
            catch (Exception e)
            {
                throw new ApplicationException("Cannot update draw result: " + CurrentDrawingDateTime.ToString("yyyy-MM-dd"), e);
            }

            // The block starts with "<b>" and the time, so item 0 is that heading text and the
            // loop begins at item 1.
            string[] nums = drawResults.Split(new string[] { "<li>" }, StringSplitOptions.RemoveEmptyEntries);

            List<int> ln = new List<int>();

            string numStr = string.Empty;

            for (int i = 1; i <= 20; i++)
            {
                numStr = nums[i];
                if (numStr.Contains("<"))
                {
                    numStr = numStr.Substring(0, numStr.IndexOf("<"));
                }
                ln.Add(int.Parse(numStr.Trim()));
            }

            ln.Sort();

            this.CurrentNumbers.AddRange(ln);

            // Item 21 is the bonus: "<b>" is removed and text from the next '<' dropped, e.g.
            // "<b>7</b>" gives 7.
            string bn = nums[21].Replace("<b>", "");
            bn = bn.Substring(0, bn.IndexOf("<"));
            this.BonusNumber1 = int.Parse(bn.Trim());

            // Twenty main numbers are expected; numbers already in CurrentNumbers also fail this.
            if (this.CurrentNumbers.Count != 20)
                throw new ApplicationException("Poland, Multi Multi: Bad main numbers");
        }

        #endregion
    }
}
