/*
 * Hands this lottery to base-class helpers: CustomAction sets TheLotterLotteryId to 11 before
 * downloading draw identifiers, and the address and ParseTheLotterSite(6, true, false) calls are
 * delegated.
 */
using System;

namespace Update.AutoUpdate.Lotteries.Spain
{
    public class LaPrimitiva : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return this.CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            this.TheLotterLotteryId = 11;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, true, false);
        }
    }
}
