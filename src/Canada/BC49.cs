/*
 * CustomAction stores lottery id 100, which matches the id in the sample address on the
 * CreateWebAddress comment, and then downloads draw identifiers. CreateWebAddress uses
 * CreateTheLotterWebAddress, and ParseDrawingNumbers calls ParseTheLotterSite(6, true, false).
 */
using Classes.Lotteries.Helpers;
using System;
using Update.AutoUpdate;

namespace Update.AutoUpdate.Lotteries.Canada
{
    public class BC49 : AutoUpdateBase
    {
        // https://www.thelotter.com/LotteryResults.aspx?pageId=7&id=100&DrawNumber=1202000
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            TheLotterLotteryId = 100;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            ParseTheLotterSite(6, true, false);
        }
    }
}
