/*
 * Downloads Australian Powerball results in CustomAction through DownloadLottoNumbersComResults
 * with "australia-powerball", 7 and false. ParseDrawingNumbers then reads them with
 * ParseLottoNumbersComNumbers("powerball", ""), and CreateWebAddress returns an empty string.
 */
using System;
using Classes.Lotteries.Helpers;


namespace Update.AutoUpdate.Lotteries.Australia
{
    public class PowerballLotto : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            // noop
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("australia-powerball", 7, false);
        }

        public override void ParseDrawingNumbers()
        {
            //  Powerball - 19:00
            ParseLottoNumbersComNumbers("powerball", "");
        }
    }
}
