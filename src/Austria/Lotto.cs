/*
 * Connects this lottery to the shared TheLotter helpers. CustomAction stores lottery id 1 and then
 * downloads draw identifiers, and CreateWebAddress uses CreateTheLotterWebAddress.
 * ParseDrawingNumbers reads the page with ParseTheLotterSite(6, true, false).
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Austria
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            TheLotterLotteryId = 1;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            // Additional draws on Monday, Wednesday and Friday
            // https://lotterypost.com/game/316/results/austria-lotto-5-aus-90
            ParseTheLotterSite(6, true, false);
        }
    }
}
