/*
 * Collects draw results for the 24 months ending with the current month into a Hashtable keyed by
 * date and time text and stores it in Tag; ParseDrawingNumbers then looks up the current drawing
 * there. CustomAction must therefore run before ParseDrawingNumbers. Each month is fetched by
 * posting its month and year, and ParseMonthOfDraws reads the page line holding the draws table.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace Update.AutoUpdate.Lotteries.Russia
{
    public class Gosloto : AutoUpdateBase
    {
        #region AutoUpdateBase Members

        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // No per-draw address is built; the draw data comes from Tag, filled in CustomAction.
            return "";
        }

        public override void CustomAction()
        {
            Hashtable ht = new Hashtable();
            const string website = "https://www.lotteryextreme.com/russia/gosloto_6x45-results";
            
            // The range is anchored on the system clock, not the drawing date.
            int month = System.DateTime.Now.Month;
            int year = System.DateTime.Now.Year;

            for (int i = 1; i <= 24; i++)
            {

                // After January the decrement gives 0, which wraps to December of the previous
                // year; starting in February the loop visits 2, 1, 12, 11 and so on.
                if (month == 0)
                {
                    month = 12;
                    year -= 1;
                }

                PostData = string.Format("ig=gosloto_6x45-results&tryb=xmiesiac&data_m={0}&data_r={1}",
                    month.ToString(), year.ToString());
            
                // PostData is set first so each download carries that month's form values.
                DownloadWebPage(website);
                // Hashtable.Add throws on a key already present, so a draw appearing on two
                // monthly pages would abort the loop.
                ParseMonthOfDraws(ref ht);
                month -= 1;
            }

            Tag = ht;

        }

        /// <summary>
        /// Splits the first line containing "lotterygame2'" into one chunk per draw, up to "table
        /// style". Each key is the 10 characters starting two before the first '.', an '@', then
        /// the 5 characters starting two before the first ':'; the value is the cell texts after
        /// "results2" joined with commas.
        /// </summary>
        private void ParseMonthOfDraws(ref Hashtable ht)
        {
            string numbers = string.Empty;
            string date = string.Empty;
            string[] nums;
            System.Text.StringBuilder sb = new StringBuilder();
            foreach (string line in this.WebSiteContentLines)
            {

                if (line.Contains("lotterygame2'"))
                {
                    numbers = line.Substring(line.IndexOf("lotterygame2'"));
                    numbers = numbers.Substring(0, numbers.IndexOf("table style"));
                    string[] draws = numbers.Split(new string[] { "lotterygame2" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string drawResults in draws)
                    {
                        numbers = drawResults.Substring(drawResults.IndexOf(".") - 2);
                        date = numbers.Substring(0, 10);
                        numbers = numbers.Substring(numbers.IndexOf(":") - 2, 5);
                        date += "@" + numbers;


                        numbers = drawResults.Substring(drawResults.IndexOf("results2"));

                        nums = numbers.Split(new string[] { "<td>" }, StringSplitOptions.RemoveEmptyEntries);

                        // Index 0 is text before the first "<td>". Cells of up to two characters
                        // get a trailing comma; longer ones are cut at their first '<' with none,
                        // so "5", "17", "44</tr>" give "5,17,44".
                        for (int i = 1; i < nums.Length; i++)
                        {
                            if (nums[i].Length > 2)
                            {
                                nums[i] = nums[i].Substring(0, nums[i].IndexOf("<"));
                                sb.Append(nums[i]);
                            }
                            else
                            {
                                sb.Append(nums[i]);
                                sb.Append(",");
                            }
                        }


                        // The builder is cleared after each draw so values do not run into each
                        // other.
                        ht.Add(date, sb.ToString());
                        sb.Clear();
                    }

                   // Only the first matching line is used; a page without it adds nothing to the
                   // table.
                   return;
                }
            }
        }

        public override void ParseDrawingNumbers()
        {
            this.Sleep(200);
            // The key matches ParseMonthOfDraws: dd.MM.yyyy, '@', then the 24-hour time.
            string drawDT = CurrentDrawingDateTime.ToString("dd.MM.yyyy") + "@" + CurrentDrawingDateTime.ToString("HH:mm");
            // If CustomAction has not filled Tag, ht is null and ContainsKey throws.
            Hashtable ht = (Hashtable)Tag;
            if (ht.ContainsKey(drawDT))
            {
                // Empty entries are dropped, so a trailing comma in the stored text is harmless.
                string[] nums = ht[drawDT].ToString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < nums.Length; i++)
                {
                    CurrentNumbers.Add(int.Parse(nums[i]));
                }
            }
            else
                throw new ApplicationException("No result found for date: " + drawDT);
        }

        #endregion
    }
}
