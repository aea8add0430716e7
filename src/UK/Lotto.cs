/*
 * Returns an empty address; CustomAction downloads with key "uk-lotto" and 6, and
 * ParseDrawingNumbers calls the base parser with "*".
 */
using System;

namespace Update.AutoUpdate.Lotteries.UK
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("uk-lotto", 6, false);
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("*", "");
        }
    }
}
