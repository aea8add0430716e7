/*
 * Builds a dated results page address with a Polish month abbreviation, then takes the list that
 * follows the first "numery:" on the page and parses its first five items as sorted main numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Update.AutoUpdate.Lotteries.Poland
{
    public class ExpressLotek : AutoUpdateBase
    {
        #region AutoUpdateBase Members

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            SleepRandom();

            // pl-PL supplies Polish abbreviated month names for the dd-MMM-yyyy path segment.
            System.Globalization.DateTimeFormatInfo format = new System.Globalization.CultureInfo("pl-PL").DateTimeFormat;
            string date = drawingDateTime.ToString("dd-MMM-yyyy", format);

            // Only for October is 'ź' in the formatted date replaced by a plain 'z' before it goes
            // into the address.
            if (drawingDateTime.Month == 10)
                date = date.Replace("ź", "z");

            return "https://www.wynikilotto.net.pl/mini-lotto/wyniki/" + date;
        }

        public override void ParseDrawingNumbers()
        {
            string search = "numery:";
            string drawResults = string.Empty;
            try
            {            
                // Any missing marker gives -1 and a Substring exception inside this try; the cut
                // ends at the first "ul>", so the closing tag's "</" stays on the last item.
                drawResults = this.WebSiteContent.Substring(this.WebSiteContent.IndexOf(search));
                drawResults = drawResults.Substring(drawResults.IndexOf("<li>"));
                drawResults = drawResults.Substring(0, drawResults.IndexOf("ul>"));            
            }
            catch (Exception e)
            {
                throw new ApplicationException("Cannot update draw result: " + CurrentDrawingDateTime.ToString("yyyy-MM-dd"), e);
            }
                        
            string[] nums = drawResults.Split(new string[] { "<li>" }, StringSplitOptions.RemoveEmptyEntries);

            List<int> ln = new List<int>();

            string numStr = string.Empty;

            for (int i = 0; i <= 4; i++)
            {
                numStr = nums[i];
                // Trailing markup, such as that left on the last item, is removed from the first
                // '<' onward.
                if (numStr.Contains("<"))
                {
                    numStr = numStr.Substring(0, numStr.IndexOf("<"));
                }
                ln.Add(int.Parse(numStr.Trim()));
            }

            ln.Sort();

            this.CurrentNumbers.AddRange(ln);

            // Five main numbers are expected; a non-empty CurrentNumbers beforehand also fails
            // this check.
            if (this.CurrentNumbers.Count != 5)
                throw new ApplicationException("Poland, Mini Lotto: Bad main numbers");
        }

        #endregion
    }
}
