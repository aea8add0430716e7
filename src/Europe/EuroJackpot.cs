/*
 * Collects EuroJackpot results for the current month and the five months before it. CustomAction
 * does this by posting a month selector to one results page six times. ParseMonthAndAddToTag turns
 * each page into entries of a Hashtable kept in Tag, keyed by the ten characters after each
 * "Eurojackpot " marker, with values such as "1,21,24,42,45@1,3". ParseDrawingNumbers later looks
 * up the draw's dd.MM.yyyy date and splits the value into five main numbers and two bonus numbers.
 * CustomAction must therefore run first, and CreateWebAddress returns an empty string.
 */
using Classes.Lotteries.Helpers;
using System;
using System.Collections;
using System.Linq;
using System.Text;
using Update.AutoUpdate;

namespace Update.AutoUpdate.Lotteries.Europe
{
    public class EuroJackpot : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        #region CustomAction
        /// <summary>
        /// The form content type and these headers are set once, before any of the six downloads in
        /// CustomAction.
        /// </summary>
        private void SetRequestHeaders()
        {
            ContentType = "application/x-www-form-urlencoded";
            ContentEncoding = "gzip";
            Referer = "https://lotto-centrum.com/eurojackpot/wyniki";
            Host = "lotto-centrum.com";
            Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
        }

        public override void CustomAction()
        {
            SetRequestHeaders();

            // https://lotto-centrum.com/eurojackpot/wyniki
            string mainUrl = "https://lotto-centrum.com/eurojackpot/wyniki";

            // Months are counted back from the local clock. AddMonths clamps the day, so a run on
            // the 31st still gives a valid date in a shorter month, and only the yyyy-MM part is
            // posted.
            DateTime getMonth1 = DateTime.Now.AddMonths(-1);
            DateTime getMonth2 = DateTime.Now.AddMonths(-2);
            DateTime getMonth3 = DateTime.Now.AddMonths(-3);
            DateTime getMonth4 = DateTime.Now.AddMonths(-4);
            DateTime getMonth5 = DateTime.Now.AddMonths(-5);

            // Each PostData value is set just before its DownloadWebPage call, so each of the six
            // requests names a different month, with the current month fetched last. A date
            // already stored from an earlier page keeps its first value.
            PostData = "tryb=1&rokmiesiac=" + getMonth1.ToString("yyyy-MM");

            DownloadWebPage(mainUrl);

            ParseMonthAndAddToTag(WebSiteContent);

            PostData = "tryb=1&rokmiesiac=" + getMonth2.ToString("yyyy-MM");

            DownloadWebPage(mainUrl);

            ParseMonthAndAddToTag(WebSiteContent);

            PostData = "tryb=1&rokmiesiac=" + getMonth3.ToString("yyyy-MM");

            DownloadWebPage(mainUrl);

            ParseMonthAndAddToTag(WebSiteContent);

            PostData = "tryb=1&rokmiesiac=" + getMonth4.ToString("yyyy-MM");

            DownloadWebPage(mainUrl);

            ParseMonthAndAddToTag(WebSiteContent);

            PostData = "tryb=1&rokmiesiac=" + getMonth5.ToString("yyyy-MM");

            DownloadWebPage(mainUrl);

            ParseMonthAndAddToTag(WebSiteContent);

            PostData = "tryb=1&rokmiesiac=" + DateTime.Now.ToString("yyyy-MM");

            DownloadWebPage(mainUrl);

            ParseMonthAndAddToTag(WebSiteContent);
        }

        /// <summary>
        /// Adds one table entry per draw found on a page. The first call creates the Hashtable in
        /// Tag, and later calls add to that same table. A date that is already present is skipped,
        /// so overlapping pages never make Hashtable.Add throw on a duplicate key.
        /// </summary>
        private void ParseMonthAndAddToTag(string websiteContent)
        {
            string dateWithIdentifier = string.Empty;
            string contentPart = string.Empty;
            string currentLine = string.Empty;
            StringBuilder myStringBuilder = new StringBuilder();

            if (Tag as Hashtable == null)
            {
                Tag = new Hashtable();
            }

            Hashtable myHashtable = (Hashtable)Tag;

            // <TABLE border="0" cellSpacing="0" summary="" >
            contentPart = websiteContent.Substring(websiteContent.IndexOf("</TABLE>"));

            // Piece 0 is the text before the first "Eurojackpot " marker, and the loop skips it by
            // starting at 1. Each later piece begins with its draw's date.
            string[] lines = contentPart.Split(new string[] { "Eurojackpot " }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 1; i < lines.Length; i++)
            {
                myStringBuilder.Clear();
                currentLine = lines[i];
                // The key is the first ten characters, which fits a dd.MM.yyyy date exactly: 2 + 1
                // + 2 + 1 + 4 = 10.
                dateWithIdentifier = currentLine.Substring(0, 10);
                contentPart = string.Empty;

                if (!myHashtable.ContainsKey(dateWithIdentifier))
                {
                    contentPart = currentLine.Substring(currentLine.IndexOf("ball"));
                    // <li> 1</li><li> 21</li><li> 24</li><li> 42</li><li> 45</li><li class="small"> 1</li><li class="small"> 3</li>
                    contentPart = contentPart.Substring(contentPart.IndexOf("<li>"));

                    // Splitting on both list-item openers leaves pieces such as " 1</li>". Indices
                    // 0 to 4 are the main numbers and 5 and 6 are the bonus numbers, so a draw
                    // with fewer than seven items throws IndexOutOfRangeException.
                    string[] numbers = contentPart.Substring(0, contentPart.IndexOf("</ul>")).Split(new string[] { "<li>", "<li class=\"small\">" }, StringSplitOptions.RemoveEmptyEntries);
                    string number = string.Empty;

                    for (int cnt = 0; cnt <= 4; cnt++)  // 0 - 4/main numbers
                    {
                        number = numbers[cnt];

                        if (number.Contains("<"))
                        {
                            number = number.Substring(0, number.IndexOf("<"));
                        }

                        if (myStringBuilder.Length != 0)
                        {
                            myStringBuilder.Append(",");
                        }
                        myStringBuilder.Append(number.Trim());
                    }

                    // Splitter between Main and Bonus numbers
                    myStringBuilder.Append("@");
                    // Cutting at the first '<' and trimming turns " 1</li>" into "1". The stored
                    // value has the form main@bonus1,bonus2, which ParseDrawingNumbers splits
                    // apart again.
                    myStringBuilder.Append(numbers[5].Split('<')[0].Trim());

                    // Splitter between numbers
                    myStringBuilder.Append(",");
                    myStringBuilder.Append(numbers[6].Split('<')[0].Trim());

                    myHashtable.Add(dateWithIdentifier, myStringBuilder.ToString());
                }
            }
        }

        public override void ParseDrawingNumbers()
        {
            Sleep(400);

            // 16.08.2013
            string myDateIdentifier = CurrentDrawingDateTime.ToString("dd.MM.yyyy");
            Hashtable myHashtable = Tag as Hashtable;

            // If the date is missing, nothing is added and the count check below throws. The same
            // happens when the value does not split into exactly two parts at '@'.
            if (myHashtable.ContainsKey(myDateIdentifier))
            {
                // Splits into MainString and BonusString
                string[] values = myHashtable[myDateIdentifier].ToString().Split(new string[] { "@" }, StringSplitOptions.RemoveEmptyEntries);

                string[] mainNumbersStringArray;
                string[] bonusNumbersStringArray = new string[0];

                // There should no empty entries
                if (values.Length == 2)
                {
                    mainNumbersStringArray = values[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    bonusNumbersStringArray = values[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                    // Main
                    foreach (string s in mainNumbersStringArray)
                    {
                        CurrentNumbers.Add(int.Parse(s));
                    }

                    // Bonus
                    BonusNumber1 = int.Parse(bonusNumbersStringArray[0]);
                    BonusNumber2 = int.Parse(bonusNumbersStringArray[1]);
                }
            }

            // Exactly five main numbers are required, and the two bonus numbers are not checked
            // here.
            if (CurrentNumbers.Count != 5)
            {
                throw new System.ApplicationException("Europe, EuroJackpot: Bad main numbers");
            }
        }
        #endregion CustomAction
    }
}
