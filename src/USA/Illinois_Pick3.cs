/*
 * Requests the state lottery page for a one-day range on the drawing date and scans its lines.
 * Hour 12 selects the "Midday Pick" section, any other hour "Evening Pick". After that heading,
 * the first line containing "#000000" with exactly two hyphens is taken as the result, and its
 * hyphen-separated digits become the current numbers.
 */
using System;
using System.Linq;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Illinois_Pick3 : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            int m = drawingDateTime.Month;
            int d = drawingDateTime.Day;
            int y = drawingDateTime.Year;

            // Start and end are the same day, so the page holds only that date's draws.
            return string.Format("http://www.illinoislottery.com/subsections/NumDisplay.asp?gamebutton=P3&datebutton=RANGE&startMonth={0}&startDate={1}&startYear={2}&endMonth={3}&endDate={4}&endYear={5}&Submit2=Submit",
                m, d, y, m, d, y);
        }

        /// <summary>
        /// Counts '-' characters; two of them mark a three-digit result line such as "4-0-9" among
        /// other lines in that colour.
        /// </summary>
        private int GetHypensCount(string s)
        {
            int hypens = 0;

            foreach (char item in s)
            {
                if (item == '-')
                {
                    hypens++;
                }
            }

            return hypens;
        }

        public override void ParseDrawingNumbers()
        {
            bool isMiddle = false;

            if (CurrentDrawingDateTime.Hour == 12)
            {
                foreach (string line in this.WebSiteContentLines)
                {
                    if (line.Contains("Midday Pick"))
                    {
                        // The flag stays set once the heading is seen, so the first qualifying
                        // line after it wins; lines before the heading are ignored.
                        isMiddle = true;
                    }
                    else if (isMiddle && line.Contains("#000000") && GetHypensCount(line) == 2)
                    {
                        ParseNumberFromLine(line);
                        return;
                    }
                }
            }
            else
            {
                foreach (string line in this.WebSiteContentLines)
                {
                    if (line.Contains("Evening Pick"))
                    {
                        isMiddle = true;
                    }
                    else if (isMiddle && line.Contains("#000000") && GetHypensCount(line) == 2)
                    {
                        ParseNumberFromLine(line);
                        return;
                    }
                }
            }

            // Reached when the heading or a qualifying line after it is missing.
            throw new ApplicationException("Incorrect page to parse.");
        }

        private void ParseNumberFromLine(string line)
        {
            // Drops everything up to the first '>', removes <br> and splits on '-'; e.g. "<font
            // color=#000000>4-0-9<br>" gives 4, 0, 9.
            line = line.Substring(line.IndexOf(">") + 1);
            line = line.Replace("<br>", "").Trim();

            string[] numbers = line.Split(new char[] { '-' });

            foreach (string number in numbers)
            {
                // Any leftover markup around a digit makes int.Parse throw.
                this.CurrentNumbers.Add(int.Parse(number));
            }
        }
    }
}
