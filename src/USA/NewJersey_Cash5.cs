/*
 * Reads a draw's numbers from one fixed results page: it finds the first line holding the draw
 * date directly followed by "<", takes the space-separated text after the "center" marker and
 * appends each number to CurrentNumbers.
 */
using Update.AutoUpdate;
using System;
using System.Globalization;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class NewJersey_Cash5 : AutoUpdateBase
    {
        #region *** Create web address

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "http://www.state.nj.us/lottery/games/1-4_jersey_cash5.shtml";
        }

        #endregion ***** Create web address

        #region *** Drawing numbers

        public override void ParseDrawingNumbers()
        {
            // Produces the US date form used in the page, such as "03/04/2017", in any culture.
            string dateToFind = CurrentDrawingDateTime.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);

            foreach (string line in WebSiteContentLines)
            {
                if (line.Contains(dateToFind + "<"))
                {
                    string numbers = line.Substring(line.IndexOf(dateToFind + "<"));
                    // Skips the six letters of "center" and the two characters after them; the
                    // next line then keeps the text up to the following tag.
                    numbers = numbers.Substring(numbers.IndexOf("center") + 8);
                    numbers = numbers.Substring(0, numbers.IndexOf("<"));

                    string[] eachNumber = numbers.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < eachNumber.Length; i++)
                    {
                        CurrentNumbers.Add(int.Parse(eachNumber[i]));
                    }

                    return;
                }
            }

            // Reached only when no line holds the date followed by "<", for example when the page
            // does not list that draw.
            throw new ApplicationException("Incorrect page to parse.");
        }

        #endregion ***** Drawing numbers
    }
}
