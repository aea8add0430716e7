/*
 * Returns an empty web address and delegates to base-class helpers: CustomAction downloads with
 * key "south-africa-lotto" and 6, and ParseDrawingNumbers parses with "*".
 */
using System;

namespace Update.AutoUpdate.Lotteries.SouthAfrica
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("*", "");
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("south-africa-lotto", 6, false);
        }
    }
}
