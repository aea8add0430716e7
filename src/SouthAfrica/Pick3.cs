/*
 * Builds a dated results address with a lowercase English month abbreviation, then reads the first
 * character after '>' in each of the first three "pickball" segments as one digit.
 */
using System;

namespace Update.AutoUpdate.Lotteries.SouthAfrica
{
    public class Pick3 : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "http://www.africanlottery.net/pick-3/results/" + drawingDateTime.ToString("dd-MMM-yyyy", new System.Globalization.CultureInfo("en-US", true).DateTimeFormat).ToLower() + "/";
        }
       
        public override void ParseDrawingNumbers()
        {
            string numbers = this.WebSiteContent.Substring(this.WebSiteContent.IndexOf("pickball"));
            // Cutting at the first "br" keeps only the ball markup; fewer than three segments
            // cause an index error.
            numbers = numbers.Substring(0, numbers.IndexOf("br"));
            string[] strNums = numbers.Split(new string[] { "pickball" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < 3; i++)
			{
			    numbers = strNums[i].Substring(strNums[i].IndexOf(">") + 1);
                this.CurrentNumbers.Add(int.Parse(numbers.Substring(0,1)));
			}
        }
    }
}
