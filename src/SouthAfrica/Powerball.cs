/*
 * Returns an empty web address; CustomAction downloads with key "south-africa-powerball" and 5,
 * and ParseDrawingNumbers hands parsing to the base helper with "*".
 */
using System;

namespace Update.AutoUpdate.Lotteries.SouthAfrica
{
    public class Powerball : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("*", "");
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("south-africa-powerball", 5, false);
        }
    }
}
