/*
 * Returns an empty address; CustomAction downloads with key "illinois-lotto" and 6, and
 * ParseDrawingNumbers calls the base parser with "*".
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Illinois_Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("illinois-lotto", 6, false);
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("*", "");
        }
    }
}
