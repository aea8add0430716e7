/*
 * CustomAction stores lottery id 152 and then downloads draw identifiers. CreateWebAddress uses
 * CreateTheLotterWebAddress, and ParseDrawingNumbers reads the page with ParseTheLotterSite(5,
 * false, false), so 5 is passed where most sibling lotteries pass 6.
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Brazil
{
    public class Quina : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void CustomAction()
        {
            TheLotterLotteryId = 152;
            DownloadDrawIdentifiersFromTheLotter();
        }

        public override void ParseDrawingNumbers()
        {
            //  booming days -	Monday to Saturday
            ParseTheLotterSite(5, false, false);
        }
    }
}
