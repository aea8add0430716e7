/*
 * Reads Japan Lotto results from per-draw result pages. CustomAction stores lottery id 142 and
 * downloads draw identifiers. CreateWebAddress turns the current draw's date into a draw number
 * through the Tag table and places it in the page address. ParseDrawingNumbers takes the main
 * numbers from the first line with yellow-ball markers and the bonus from the blue-ball marker in
 * its last piece.
 */
using Classes.Lotteries.Helpers;
using System;
using System.Linq;
using Update.AutoUpdate;

namespace Update.AutoUpdate.Lotteries.Japan
{
    public class Lotto : AutoUpdateBase
    {
        // https://www.thelotter.com/LotteryResults.aspx?pageId=7&id=142&DrawNumber=1219009
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            System.Globalization.CultureInfo myCultureInfo = new System.Globalization.CultureInfo("en-US");
            string dateIdentifier;
            string numberIdentifier;

            // The key is formatted from CurrentDrawingDateTime, not from the drawingDateTime
            // parameter. It uses English month names and two spaces before the year, so it only
            // matches Tag keys written the same way.
            dateIdentifier = CurrentDrawingDateTime.ToString("d MMM  yyyy", myCultureInfo);
            numberIdentifier = GetTagHashtableValue(dateIdentifier);

            // A date with no stored draw number stops here with an exception instead of requesting
            // an address with an empty draw number.
            if (string.IsNullOrEmpty(numberIdentifier))
            {
                throw new ApplicationException("Cannot find lottery result: " + dateIdentifier);
            }

            return string.Format("http://www.thelotter.com/LotteryResults.aspx?pageId=7&id=142&DrawNumber={0}", numberIdentifier);
        }

        public override void ParseDrawingNumbers()
        {
            foreach (string line in WebSiteContentLines)
            {
                if (line.Contains("winningYellow1"))
                {
                    // Splitting on the yellow marker gives one piece per main ball. Each number is
                    // the text that follows the piece's first '>'.
                    string[] balls = line.Substring(line.IndexOf("winningYellow1")).Split(new string[] { "winningYellow1" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < balls.Length; i++)
                    {
                        string numberString = balls[i].Substring(balls[i].IndexOf(">") + 1);

                        // Only one- or two-digit values are read. For example, ">7<" gives 7
                        // because its second character is '<', and ">23<" gives 2 and 3 joined
                        // into 23.
                        if (numberString[1] == '<')
                        {
                            CurrentNumbers.Add(int.Parse(numberString[0].ToString()));
                        }
                        else
                        {
                            CurrentNumbers.Add(int.Parse(numberString[0].ToString() + int.Parse(numberString[1].ToString()).ToString()));
                        }

                        // The bonus is searched for only in the last ball's piece, after
                        // "winningBlue1", using the same one- or two-digit rule. A missing marker
                        // makes Substring throw.
                        if (balls.Length - 1 == i)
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
            TheLotterLotteryId = 142;
            DownloadDrawIdentifiersFromTheLotter();
        }
    }
}
