/*
 * Uses the shared base-class flow: CustomAction sets TheLotterLotteryId to 78 before downloading
 * identifiers; address creation and ParseTheLotterSite(5, true, false) are delegated.
 */
using System;

namespace Update.AutoUpdate.Lotteries.USA
{
    public class Kansas_SuperKansasCash : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 78;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseTheLotterSite(5, true, false);
        }
    }
}
