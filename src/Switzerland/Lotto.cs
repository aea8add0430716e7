/*
 * Uses the shared base-class flow: CustomAction sets TheLotterLotteryId to 23 before downloading
 * identifiers; address creation and ParseTheLotterSite(6, true, false) are delegated to base
 * helpers.
 */
using System;

namespace Update.AutoUpdate.Lotteries.Switzerland
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 23;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, true, false);
        }
    }
}
