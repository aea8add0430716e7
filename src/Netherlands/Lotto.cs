/*
 * Reads Netherlands Lotto results from per-draw result pages. CustomAction stores lottery id 86
 * and downloads draw identifiers. CreateWebAddress maps the current draw's date to a draw number
 * through the Tag table and builds the page address with id 86. ParseDrawingNumbers takes the main
 * numbers from the first line with yellow-ball markers and the bonus from the blue-ball marker in
 * its last piece.
 */
using Classes.Lotteries.Helpers;
using System;
using System.Linq;
using Update.AutoUpdate;

namespace Update.AutoUpdate.Lotteries.Netherlands
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            System.Globalization.CultureInfo myCultureInfo = new System.Globalization.CultureInfo("en-US");

            string dateIdentifier;
            string numberIdentifier;

            // The key comes from CurrentDrawingDateTime rather than the parameter. It uses English
            // month names and two spaces before the year, so it must match the Tag keys exactly.
            dateIdentifier = CurrentDrawingDateTime.ToString("d MMM  yyyy", myCultureInfo);
            numberIdentifier = GetTagHashtableValue(dateIdentifier);

            // A date with no stored draw number throws here rather than producing an address with
            // an empty draw number.
            if (string.IsNullOrEmpty(numberIdentifier))
            {
                throw new ApplicationException("Cannot find lottery result: " + dateIdentifier);
            }

            return string.Format("http://www.thelotter.com/LotteryResults.aspx?pageId=7&id=86&DrawNumber={0}", numberIdentifier);
        }

        public override void ParseDrawingNumbers()
        {
            foreach (string line in WebSiteContentLines)
            {
                if (line.Contains("winningYellow1"))
                {
                    string[] balls = line.Substring(line.IndexOf("winningYellow1")).Split(new string[] { "winningYellow1" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < balls.Length; i++)
                    {
                        string numberString = balls[i].Substring(balls[i].IndexOf(">") + 1);

                        // Only one- or two-digit values are read. For example, ">5<" gives 5, and
                        // ">41<" joins 4 and 1 into 41.
                        if (numberString[1] == '<')
                        {
                            CurrentNumbers.Add(int.Parse(numberString[0].ToString()));
                        }
                        else
                        {
                            CurrentNumbers.Add(int.Parse(numberString[0].ToString() + int.Parse(numberString[1].ToString()).ToString()));
                        }

                        // The bonus is searched for only in the last ball's piece, after
                        // "winningBlue1", using the same digit rule. A missing marker makes
                        // Substring throw.
                        if (i == (balls.Length - 1))
                        {
                            string bonusNumberString = numberString.Substring(numberString.IndexOf("winningBlue1"));
                            bonusNumberString = bonusNumberString.Substring(bonusNumberString.IndexOf(">") + 1);

                            if (bonusNumberString[1] == '<')
                            {
                                BonusNumber1 = int.Parse(bonusNumberString[0].ToString());
                            }
                            else
                            {
                                BonusNumber1 = int.Parse(bonusNumberString[0].ToString() + bonusNumberString[1].ToString());
                            }
                        }
                    }

                    return;
                }
            }

            // Reached when no line carries a yellow-ball marker.
            throw new ApplicationException("Incorrect page to parse.");
        }

        public override void CustomAction()
        {
            TheLotterLotteryId = 86;
            DownloadDrawIdentifiersFromTheLotter();
        }
    }
}
