/*
 * CustomAction stores lottery id 151 and then downloads draw identifiers. CreateWebAddress uses
 * CreateTheLotterWebAddress, and ParseDrawingNumbers reads the page with ParseTheLotterSite(6,
 * false, false).
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Brazil
{
    public class DuplaSena : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            TheLotterLotteryId = 151;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, false, false);
        }
    }
}
