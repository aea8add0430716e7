/*
 * Downloads Australia Saturday Lotto results in CustomAction through
 * DownloadLottoNumbersComResults with "australia-saturday-lotto", 6 and false. ParseDrawingNumbers
 * then reads them with ParseLottoNumbersComNumbers("*", "*"), and CreateWebAddress returns an
 * empty string.
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Australia
{
    public class SaturdayLotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("australia-saturday-lotto", 6, false);
        }

        public override void ParseDrawingNumbers()
        {
            //  SATLOTTO- 13:00
            ParseLottoNumbersComNumbers("*", "*");
        }
    }
}
