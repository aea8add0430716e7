/*
 * Downloads EuroMillions results in CustomAction through DownloadLottoNumbersComResults with
 * "euromillions", 5 and false. ParseDrawingNumbers reads them with
 * ParseLottoNumbersComNumbers("*", "*"), and CreateWebAddress returns an empty string.
 */
using System;
using Classes.Lotteries.Helpers;

namespace Update.AutoUpdate.Lotteries.Europe
{
    public class EuroMillions : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("euromillions", 5, false);
        }

        public override void ParseDrawingNumbers()
        {
            ParseLottoNumbersComNumbers("*", "*");
        }
    }
}
