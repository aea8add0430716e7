/*
 * Returns an empty address; CustomAction downloads with key "thunderball" and 5, and
 * ParseDrawingNumbers calls the base parser with "*".
 */
using System;

namespace Update.AutoUpdate.Lotteries.UK
{
    public class Thunderball : AutoUpdateBase
    {
        public override string CreateWebAddress(DateTime drawingDateTime)
        {
            return "";
        }

        public override void CustomAction()
        {
            DownloadLottoNumbersComResults("thunderball", 5, false);
        }

        override public void ParseDrawingNumbers()
        {
            this.ParseLottoNumbersComNumbers("*", "");
        }
    }
}
