/*
 * Returns an empty address; CustomAction downloads with key "mega-millions" and 5, and
 * ParseDrawingNumbers calls the base parser with "mega-ball".
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class MegaMillions : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("mega-millions", 5, false);
        }

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("mega-ball", "");
        }
    }
}
