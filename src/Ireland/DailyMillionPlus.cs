/*
 * Downloads Irish Daily Million Plus results through DownloadLottoNumbersComResults with
 * "irish-daily-million-plus", 6 and true. ParseDrawingNumbers looks up the draw in the Tag table
 * under its yyyy-MM-dd date plus -1 for hour 14, or -2 otherwise. It reads main numbers and a
 * bonus from the stored value.
 */
using System;
using System.Collections.Generic;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Ireland
{
    public class DailyMillionPlus : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("irish-daily-million-plus", 6, true);
        }

        public override void ParseDrawingNumbers()
        {
            // Daily Million Plus - 14:00 for Saturday and 21:00 for Monday to Thursday

            Sleep(100);

            string myDateIdentifier = string.Empty;
            string myNumbersValue = string.Empty;
            int bonusNumber = int.MinValue;
            List<int> list = null;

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

            // Both parts must be present, a non-empty list and a bonus above zero; otherwise the
            // draw is left empty without an exception here.
            if ((list.Count > 0) && (bonusNumber > 0))
            {
                CurrentNumbers.AddRange(list);
                BonusNumber1 = bonusNumber;
            }
        }
    }
}
