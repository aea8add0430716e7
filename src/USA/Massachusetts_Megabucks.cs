/*
 * Uses the shared base-class flow: CustomAction sets TheLotterLotteryId to 36 before downloading
 * identifiers; address creation and ParseTheLotterSite(6, false, false) are delegated.
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Massachusetts_Megabucks : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 36;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseTheLotterSite(6, false, false);
        }
    }
}
