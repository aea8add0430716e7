/*
 * CustomAction downloads SuperEnalotto results through DownloadLottoNumbersComResults with
 * "superenalotto", 6 and false, and ParseDrawingNumbers reads them with
 * ParseLottoNumbersComNumbers("jolly", ""). CreateWebAddress still returns
 * CreateTheLotterWebAddress.
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Italy
{
    public class SuperEnalotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return CreateTheLotterWebAddress();
        }

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("jolly", "");
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("superenalotto", 6, false);
        }
    }
}
