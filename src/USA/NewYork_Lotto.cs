/*
 * Returns an empty address; CustomAction downloads with key "new-york-lotto" and 6, and
 * ParseDrawingNumbers calls the base parser with "*".
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class NewYork_Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("new-york-lotto", 6, false);
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("*", "");
        }
    }
}
