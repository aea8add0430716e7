/*
 * Reads Quebec Banco numbers from monthly HTML results pages. CreateWebAddress picks the
 * current-month page or a month archive page. ParseDrawingNumbers then finds the table row
 * carrying the draw's date and takes the numbers from its last bold cell. Neither method overrides
 * CustomAction, so nothing is fetched beforehand.
 */
using Classes.Lotteries.Helpers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Update.AutoUpdate;

namespace Update.AutoUpdate.Lotteries.Canada
{
    public class QuebecBanco : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // The choice uses the local clock. A draw in the current month and year gets the
            // current page, and any other draw gets the archive page named with MMyy, so month 3
            // of a year ending in 14 becomes "0314".
            if ((DateTime.Now.Month == drawingDateTime.Month) && (DateTime.Now.Year == drawingDateTime.Year))
            {
                return "http://www.lottolore.com/pqbanco.html"; 
            }

            return string.Format("http://www.lottolore.com/pqbn{0}.html", drawingDateTime.ToString("MMyy"));
        }

        public override void ParseDrawingNumbers()
        {
            // sample: 11 Jan 14
            // sample: 7
            // sample: 14
            // sample: 16
            // sample: 17
            // sample: 18
            // sample: 25
            string tmpLine = WebSiteContent.Substring(WebSiteContent.IndexOf("<table border=\"1\""));
            tmpLine = tmpLine.Substring(0, tmpLine.IndexOf("</table>"));

            // Every row starts with this marker, so after the split rows[0] holds the first row.
            // The loop below starts at 1, which skips that first row.
            tmpLine = tmpLine.Substring(tmpLine.IndexOf("<tr align=\"center\">"));
            // The date uses English month names and a two-digit year, as in the sample.
            string identifier = CurrentDrawingDateTime.ToString("d MMM yy", CultureInfo.InvariantCulture);
            string[] rows = tmpLine.Split(new string[] { "<tr align=\"center\">" }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 1; i < rows.Length; i++)
            {
                if (rows[i].Contains(identifier))
                {
                    // The numbers sit after the row's last "<b>" and run up to the next tag. The
                    // sampled list above is that text, which GetNumbers turns into ints.
                    tmpLine = rows[i].Substring(rows[i].LastIndexOf("<b>") + 3);
                    tmpLine = tmpLine.Substring(0, tmpLine.IndexOf("<"));
                    List<int> resultList = GetNumbers(tmpLine);

                    CurrentNumbers.AddRange(resultList);
                    return;
                }
            }

            // Reached when no row contains the date, which includes an archive page for the wrong
            // month.
            throw new ApplicationException("Incorrect page to parse.");
        }
    }
}
