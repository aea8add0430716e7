/*
 * Posts year and month to the results page, finds the last section for the drawing date and takes
 * the list after "Pensja<". Items 0 to 4 become the sorted main numbers and item 5 becomes
 * BonusNumber1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Update.AutoUpdate.Lotteries.Poland
{
    public class EkstraPensja : AutoUpdateBase
    {
        #region AutoUpdateBase Members

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            SleepRandom();

            ContentType = "application/x-www-form-urlencoded";
            ContentEncoding = "gzip, deflate, br, zstd";
            Host = "lotto-centrum.com";

            // rokmiesiac carries yyyy-MM, so one request covers the month and the date search
            // below picks the draw.
            PostData = string.Format("tryb={0}&rokmiesiac={1}", "1", drawingDateTime.ToString("yyyy-MM"));

            return "https://lotto-centrum.com/ekstra_pensja/wyniki";
        }

        public override void ParseDrawingNumbers()
        {            
            string search = "wyniki_ekstrapensja(" + CurrentDrawingDateTime.ToString("dd.MM.yyyy") + ")";
            string drawResults = string.Empty;
            try
            {
                // A missing date makes LastIndexOf return -1 and Substring throw, reported as a
                // failure for that drawing.
                drawResults = this.WebSiteContent.Substring(this.WebSiteContent.LastIndexOf(search));
            }
            catch (Exception e)
            {
                throw new ApplicationException("Cannot update draw result: " + CurrentDrawingDateTime.ToString("yyyy-MM-dd"), e);
            }

            drawResults = drawResults.Substring(drawResults.IndexOf("Pensja<"));
            drawResults = drawResults.Substring(drawResults.IndexOf("<li>"));
            string[] nums = drawResults.Substring(0, drawResults.IndexOf("</ul>")).Split(new string[] { "<li>" }, StringSplitOptions.RemoveEmptyEntries);

            List<int> ln = new List<int>();

            string temp = string.Empty;

            for (int i = 0; i <= 5; i++)
            {
                temp = nums[i];
                // The sixth item is the bonus and ends the loop; it is parsed whole after Trim,
                // without cutting trailing markup.
                if (i == 5)
                {
                    this.BonusNumber1 = int.Parse(temp.Trim());
                    break;
                }
                // Main items may carry trailing markup, so text from the first '<' on is dropped,
                // e.g. "12</span>" becomes "12".
                if (temp.Contains("<"))
                {
                    temp = temp.Substring(0, temp.IndexOf("<"));
                }
                ln.Add(int.Parse(temp.Trim()));
            }

            ln.Sort();

            this.CurrentNumbers.AddRange(ln);

            // Five main numbers are expected; numbers already in CurrentNumbers also make this
            // check fail.
            if (this.CurrentNumbers.Count != 5)
                throw new ApplicationException("Poland, Extra Pensja: Bad main numbers");
        }

        #endregion
    }
}
