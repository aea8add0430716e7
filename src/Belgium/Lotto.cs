/*
 * CustomAction stores lottery id 16 and then downloads draw identifiers. CreateWebAddress uses
 * CreateTheLotterWebAddress, and ParseDrawingNumbers reads the page with ParseTheLotterSite(6,
 * true, false).
 */
using System;
using Classes.Lotteries.Helpers;


namespace Update.AutoUpdate.Lotteries.Belgium
{
    public class Lotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            TheLotterLotteryId = 16;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, true, false);
        }
    }
}
