/*
 * Reads Norway Keno results. CreateWebAddress counts days from a fixed anchor date, where the draw
 * number is 2080, to find the draw number for the requested date and places it in a results
 * request. ParseDrawingNumbers finds the draw's dd-MM-yy date in the response, reads six numbers
 * from the markers that follow it, sorts them and stores them. No CustomAction override is
 * involved.
 */
using Classes.Lotteries.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Update.AutoUpdate;

namespace Update.AutoUpdate.Lotteries.Norway
{
    public class Keno : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            DateTime myDate = new DateTime(2013, 07, 15); // Monday, July 15, 2013 
            DateTime myLoopVariableDate = myDate;
            int drawingNumber = 2080;
            int variableDrawNumber = -1;
            // The count moves one draw per calendar day. A date three days after the anchor steps
            // forward to 2080 + 3 = 2083, and a date two days before it steps back to 2078.
            if (DateGreaterOrEqualThanDate(drawingDateTime, myDate, false))
            {
                variableDrawNumber = 1;
                while (!(DateEqualsDate(drawingDateTime, myLoopVariableDate)))
                {
                    myLoopVariableDate = myLoopVariableDate.AddDays(variableDrawNumber);
                    drawingNumber += variableDrawNumber;
                }
            }
            else
            {
                // Here the step stays -1, so the loop walks back one day at a time until
                // DateEqualsDate matches.
                while (!(DateEqualsDate(drawingDateTime, myLoopVariableDate)))
                {
                    myLoopVariableDate = myLoopVariableDate.AddDays(variableDrawNumber);
                    drawingNumber += variableDrawNumber;
                }
            }

            // https://www.norsk-tipping.no/keno/resultater
            return string.Format("https://www.norsk-tipping.no/api-keno/getResultInfo.json?drawID={0}&gameID=13", drawingNumber);
        }

        public override void ParseDrawingNumbers()
        {
            // "14-08-13"
            string myDateIdentifier = CurrentDrawingDateTime.ToString("dd-MM-yy");
            string tmpLine = WebSiteContent.Substring(WebSiteContent.IndexOf(myDateIdentifier));
            // The text from the date up to the first "</div></div>" is split on "liczba". Pieces 1
            // to 6 hold the numbers, and piece 0 is skipped.
            string[] numbers = tmpLine.Substring(0, tmpLine.IndexOf("</div></div>")).Split(new string[] { "liczba" }, StringSplitOptions.RemoveEmptyEntries);
            List<int> list = new List<int>();
            string numberString = string.Empty;
            for (int i = 1; i <= 6; i++)
            {
                numberString = numbers[i];

                // Each number is the text after the piece's first '>', cut at the next '<' if
                // there is one, then trimmed.
                numberString = numberString.Substring(numberString.IndexOf(">") + 1);
                if (numberString.Contains("<"))
                {
                    numberString = numberString.Substring(0, numberString.IndexOf("<"));
                }

                list.Add(int.Parse(numberString.Trim()));
            }

            // The six numbers are sorted ascending before they are added, so CurrentNumbers does
            // not keep the page's order.
            list.Sort();
            CurrentNumbers.AddRange(list);
        }
    }
}
