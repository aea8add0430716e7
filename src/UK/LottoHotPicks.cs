/*
 * Uses the shared base-class flow: CustomAction sets TheLotterLotteryId to 176 before downloading
 * identifiers; address creation and ParseTheLotterSite(6, false, false) are delegated.
 */
using System;

namespace Update.AutoUpdate.Lotteries.UK
{
    public class LottoHotPicks : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 176;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, false, false);
        }
    }
}
