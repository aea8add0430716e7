/*
 * Loads France Keno results from a local CSV file in CustomAction and keeps every line after the
 * header as a List<string> in Tag. ParseDrawingNumbers then looks for a record that starts with
 * the draw's date and session, midday or evening. It strips that prefix and accepts the rest only
 * when it yields exactly 20 numbers. CustomAction must run before any parse, and no web address is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Update.AutoUpdate.Lotteries.France
{
    public class Keno : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        // Draws can be at midday or at night. As the url used in other Keno games returns only evening draws,
        // crappy file with all draws was used as a data source.
        public override void CustomAction()
        {
            List<string> resultList = new List<string>();
            // The results come from a local CSV file rather than a download: the one that the
            // FRANCE_KENO_CSV environment variable names, else this path; a missing file throws here.
            using (StreamReader sr = new StreamReader(Environment.GetEnvironmentVariable("FRANCE_KENO_CSV") ?? "C:\\_My Docs\\B\\f_keno\\f.csv"))
            {
                // The flag is false only while the first line is read, so that header is dropped
                // and every later line is kept, blank lines included.
                bool firstLine = false;
                while (sr.Peek() >= 0)
                {
                    string line = sr.ReadLine();

                    if (!firstLine)
                    {
                        firstLine = true;
                    }
                    else
                    {
                        resultList.Add(line);
                    }
                }
            }

            Tag = resultList;
        }

        public override void ParseDrawingNumbers()
        {
            // The four patterns cover each mix of padded and unpadded day and month. Day 5 of
            // month 3 gives 5/03, 5/3, 05/3 and 05/03 before the year, so a record matches
            // whatever zero padding the file uses.
            string identifier1 = CurrentDrawingDateTime.ToString("d/MM/yyyy", CultureInfo.InvariantCulture);
            string identifier2 = CurrentDrawingDateTime.ToString("d/M/yyyy", CultureInfo.InvariantCulture);
            string identifier3 = CurrentDrawingDateTime.ToString("dd/M/yyyy", CultureInfo.InvariantCulture);
            string identifier4 = CurrentDrawingDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

            // A draw at hour 12 is matched against the midi session and any other hour against
            // soir. The added commas belong to the identifier, so they are removed along with the
            // prefix.
            if (CurrentDrawingDateTime.Hour == 12)
            {
                identifier1 += ",midi,";
                identifier2 += ",midi,";
                identifier3 += ",midi,";
                identifier4 += ",midi,";
            }
            else
            {
                identifier1 += ",soir,";
                identifier2 += ",soir,";
                identifier3 += ",soir,";
                identifier4 += ",soir,";
            }

            string resultString = string.Empty;
            // Records are scanned in file order. Replace removes every occurrence of the matched
            // identifier, not just the leading one, before GetNumbers sees the text.
            foreach (string record in (List<string>)Tag)
            {
                if (record.StartsWith(identifier1))
                {
                    resultString = record.Replace(identifier1, "");
                }

                if (record.StartsWith(identifier2))
                {
                    resultString = record.Replace(identifier2, "");
                }

                if (record.StartsWith(identifier3))
                {
                    resultString = record.Replace(identifier3, "");
                }

                if (record.StartsWith(identifier4))
                {
                    resultString = record.Replace(identifier4, "");
                }                

                if (resultString != "")
                {
                    List<int> resultList = GetNumbers(resultString);

                    // A match that yields any count other than 20 is not used, and the scan moves
                    // on to later records.
                    if (resultList.Count == 20)
                    {
                        CurrentNumbers.AddRange(resultList);
                        return;
                    }
                }
            }

            // Reached when no record yields 20 numbers, including when the date or session is
            // absent from the file.
            throw new ApplicationException("Incorrect page to parse.");
        }
    }
}
