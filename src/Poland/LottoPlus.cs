/*
 * Posts the drawing's year and month to the same results page as DuzyLotek, then finds the last
 * section for the drawing date, moves to the list after ">Lotto Plus" and parses its first six
 * items as sorted main numbers.
 */
using System;
using System.Collections.Generic;

namespace Update.AutoUpdate.Lotteries.Poland
{
    public class LottoPlus : AutoUpdateBase
    {
        #region AutoUpdateBase Members

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            SleepRandom();

            ContentType = "application/x-www-form-urlencoded";
            ContentEncoding = "gzip";
            Referer = "https://lotto-centrum.com/lotto/wyniki";
            Host = "lotto-centrum.com";
            Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";

            // One month per request; the date search below picks the single draw out of that
            // month.
            PostData = string.Format("tryb={0}&rokmiesiac={1}", "1", drawingDateTime.ToString("yyyy-MM"));

            return "https://lotto-centrum.com/lotto/wyniki";
        }

        public override void ParseDrawingNumbers()
        {
            string search = "wyniki_lotto(" + CurrentDrawingDateTime.ToString("dd.MM.yyyy") + ")";
            string drawResults = string.Empty;
            try
            {
                drawResults = this.WebSiteContent.Substring(this.WebSiteContent.LastIndexOf(search));
            }
            catch (Exception e)
            {
                throw new ApplicationException("Cannot update draw result: " + CurrentDrawingDateTime.ToString("yyyy-MM-dd"), e);
            }

            // If ">Lotto Plus" is absent, IndexOf returns -1 and Substring throws outside the try,
            // so that error carries no date.
            drawResults = drawResults.Substring(drawResults.IndexOf(">Lotto Plus"));
            drawResults = drawResults.Substring(drawResults.IndexOf("<li>"));
            string[] nums = drawResults.Substring(0, drawResults.IndexOf("</ul>")).Split(new string[] { "<li>" }, StringSplitOptions.RemoveEmptyEntries);

            List<int> ln = new List<int>();

            string temp = string.Empty;

            // The first six items are parsed after Trim; an item with extra markup fails
            // int.Parse.
            for (int i = 0; i <= 5; i++)
            {
                temp = nums[i];
                ln.Add(int.Parse(temp.Trim()));
            }

            ln.Sort();

            this.CurrentNumbers.AddRange(ln);

            // Six main numbers are expected; earlier contents of CurrentNumbers also make this
            // fail.
            if (this.CurrentNumbers.Count != 6)
                throw new ApplicationException("Poland, Lotto Plus: Bad main numbers");
        }

        #endregion
    }
}
