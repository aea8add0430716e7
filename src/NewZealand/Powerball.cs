/*
 * Looks up a draw number for the current drawing date in the table that CustomAction stores,
 * builds a results page address from it, then scans the downloaded page lines for the first line
 * carrying the main-ball marker. Main numbers are read from each segment after that marker, and
 * the last segment also yields two bonus numbers.
 */
using System;
using System.Linq;

namespace Update.AutoUpdate.Lotteries.NewZealand
{
    public class Powerball : AutoUpdateBase
    {
        public override string CreateWebAddress(System.DateTime drawingDateTime)
        {
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US");
            // The key comes from CurrentDrawingDateTime, not the drawingDateTime argument, and
            // en-US fixes the English month abbreviation: day, abbreviated month, two spaces,
            // year.
            string formattedDate = CurrentDrawingDateTime.ToString("d MMM  yyyy", cultureInfo);
            
            string drawNumber = GetTagHashtableValue(formattedDate);
            // A missing key stops the update here instead of requesting a page with no draw
            // number.
            if (string.IsNullOrEmpty(drawNumber))
                throw new ApplicationException("Cannot find lottery result: " + formattedDate);

            return "http://www.thelotter.com/LotteryResults.aspx?pageId=7&id=116&DrawNumber=" + drawNumber;
        }

        public override void ParseDrawingNumbers()
        {
            foreach (string line in this.WebSiteContentLines)
            {
                if(line.Contains("winningYellow1"))
                {
                    // Splitting on the marker gives one segment per main ball, each starting with
                    // the rest of that ball's tag.
                    string[] nums = line.Substring(line.IndexOf("winningYellow1")).Split(new string[] { "winningYellow1" }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < nums.Length; i++)
                    {
                        string numStr = nums[i].Substring(nums[i].IndexOf(">") + 1);
                        // Digits are read by position after the first '>': a '<' in second place
                        // means one digit, otherwise the first two characters form the number,
                        // e.g. "7<" gives 7 and "23<" gives 23.
                        if (numStr[1] == '<')
                        {
                            this.CurrentNumbers.Add(int.Parse(numStr[0].ToString()));
                        }
                        else
                        {
                            this.CurrentNumbers.Add(int.Parse(numStr[0].ToString() + int.Parse(numStr[1].ToString()).ToString()));
                        }

                        // The final segment runs past the last main ball into the bonus markup, so
                        // both bonus numbers are read from it.
                        if (i == nums.Length-1)
                        {
                            numStr = numStr.Substring(numStr.IndexOf("winningBlue1"));
                            numStr = numStr.Substring(numStr.IndexOf(">") + 1);

                            if (numStr[1] == '<')
                            {
                                this.BonusNumber1 = int.Parse(numStr[0].ToString());
                            }
                            else
                            {
                                this.BonusNumber1 = int.Parse(numStr[0].ToString() + numStr[1].ToString());
                            }

                            // Skips eight characters from the start of "wrap=" to land on the
                            // second bonus digits; this offset ties parsing to the exact page
                            // markup.
                            numStr = numStr.Substring(numStr.IndexOf("wrap=") + 8);

                            if (numStr[1] == '<')
                            {
                                this.BonusNumber2 = int.Parse(numStr[0].ToString());
                            }
                            else
                            {
                                this.BonusNumber2 = int.Parse(numStr[0].ToString() + numStr[1].ToString());
                            }
                        }
                    }

                    // Only the first line holding the marker is parsed.
                    return;
                }
            }

            // Reached only when no line contains the main-ball marker.
            throw new ApplicationException("Incorrect page to parse.");
        }

        /// <summary>
        /// Fills Tag with the draw numbers that GetTagHashtableValue looks up.
        /// </summary>
        public override void CustomAction()
        {
            TheLotterLotteryId = 116;
            DownloadDrawIdentifiersFromTheLotter();
        }
    }
}
