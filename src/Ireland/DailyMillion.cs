/*
 * Downloads Irish Daily Million results through DownloadLottoNumbersComResults with
 * "irish-daily-million", 6 and true. ParseDrawingNumbers builds a key from the draw date plus -1
 * for a draw at hour 14, or -2 otherwise. It reads that key's value from the Tag table and takes
 * main numbers and a bonus from it. ParseWebSite separately turns an HTML results table into Tag
 * entries of comma-separated numbers, a dash and the bonus.
 */
using System;
using System.Collections;
using System.Text;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Ireland
{
    public class DailyMillion : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("irish-daily-million", 6, true);
        }

        /// <summary>
        /// Requires Tag to already hold a Hashtable, because each entry is added through a cast.
        /// Adding a key that is already present throws.
        /// </summary>
        public void ParseWebSite()
        {
            // Only the text from the first "<table" to the last "</table>" is parsed. The first
            // two pieces of the row split are skipped by starting at 2.
            string tables = WebSiteContent.Substring(WebSiteContent.IndexOf("<table"));
            tables = tables.Substring(0, tables.LastIndexOf("</table>"));

            // Splits by table rows
            string[] rows = tables.Split(new string[] { "<tr>" }, StringSplitOptions.RemoveEmptyEntries);
            string[] cols;
            int myIndexValue = int.MinValue;
            string myIdentifierValue = string.Empty;
            string plusValue = string.Empty;
            string numberString = string.Empty;
            StringBuilder myValueString = new StringBuilder();

            for (int i = 2; i < rows.Length; i++)
            {
                myValueString.Clear();

                // Identifier
                myIdentifierValue = rows[i].Substring(rows[i].IndexOf("result-") + 7);
                myIdentifierValue = myIdentifierValue.Substring(0, 10);

                // Check +
                myIndexValue = rows[i].IndexOf("00pm");
                if (myIndexValue >= 0)
                {
                    plusValue = rows[i].Substring(myIndexValue - 2);
                    plusValue = plusValue.Substring(0, 4);
                }
                else
                {
                    plusValue = "";
                }

                // Splits by table columns
                cols = rows[i].Substring(rows[i].IndexOf("<tr align")).Split(new string[] { "<td" }, StringSplitOptions.RemoveEmptyEntries);

                for (int j = 1; j < cols.Length; j++)
                {
                    // Number Value
                    numberString = cols[j].Substring(cols[j].IndexOf(">") + 1);
                    numberString = numberString.Substring(0, numberString.IndexOf("<"));

                    // Last member is Bonus
                    if (j == cols.Length - 1)
                    {
                        myValueString.Append("-" + numberString);

                        // The key is the bare identifier when there is no session label, or the
                        // identifier, a space and the label, such as "<date> 9:00".
                        if (plusValue == "")
                        {
                            ((Hashtable)Tag).Add(myIdentifierValue, myValueString.ToString());
                        }
                        else
                        {
                            ((Hashtable)Tag).Add(myIdentifierValue + " " + plusValue, myValueString.ToString());
                        }
                    }
                    else
                    {
                        // Number Value - add number
                        myValueString.Append(numberString);

                        // Add ","
                        if (j != (cols.Length - 2))
                        {
                            myValueString.Append(",");
                        }
                    }
                }
            }
        }

        public override void ParseDrawingNumbers()
        {
            //  Playing Days      Monday, Tuesday, Wednesday, Thursday and Saturday
            // Draw Time          9pm everyday (Midday on a Saturday)
            // Closing Time    8:45pm everyday (11:45am on a Saturday)

            // Monday, Tuesday, Wednesday, Thursday and Saturday
            Sleep(100);

            string myDateIdentifier = string.Empty;
            string myNumbersValue = string.Empty;
            int bonusNumber = int.MinValue;
            System.Collections.Generic.List<int> list = null;

            // The hour chooses the key suffix: 14 maps to -1 and every other hour to -2.
            if (CurrentDrawingDateTime.Hour == 14)
            {
                myDateIdentifier = CurrentDrawingDateTime.ToString("yyyy-MM-dd") + "-1";
            }
            else
            {
                myDateIdentifier = CurrentDrawingDateTime.ToString("yyyy-MM-dd") + "-2";
            }

            myNumbersValue = GetTagHashtableValue(myDateIdentifier);
            list = GetTagHashtableNumbersFromValue(myNumbersValue, true, ref bonusNumber);

            // Numbers are stored only when the list is non-empty and a positive bonus was read.
            // Otherwise CurrentNumbers and BonusNumber1 are left as they were, and this method
            // raises no error.
            if ((list.Count > 0) && (bonusNumber > 0))
            {
                CurrentNumbers.AddRange(list);
                BonusNumber1 = bonusNumber;
            }
        }
    }
}
