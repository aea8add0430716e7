using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using Update.AutoUpdate;
using Xunit;

// The tests of the lottery classes share the stand-in's one draws file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Update.Tests
{
    /// <summary>
    /// Runs the lottery classes as the host program does, through stubs/with-sites.
    /// </summary>
    public class SitesTests
    {
        /// <summary>
        /// Writes the draws, each "game daysAgo HH:mm numbers [bonus]" and "|" between them, to the
        /// draws file, runs the lottery for each of their dates and gives what it read, "; " between.
        /// </summary>
        public static string Read(string lottery, string draws)
        {
            List<string> lines = new List<string>();
            List<DateTime> dates = new List<DateTime>();
            foreach (string[] fields in draws.Split('|').Select(draw => draw.Split(' ')))
            {
                DateTime date = DateTime.Today.AddDays(-int.Parse(fields[1])) + TimeSpan.Parse(fields[2]);
                fields[1] = date.ToString("yyyy-MM-dd");
                lines.Add(string.Join(" ", fields));
                if (!dates.Contains(date))
                {
                    dates.Add(date);
                }
            }
            File.WriteAllLines(Environment.GetEnvironmentVariable("LOTTERY_DRAWS"), lines);

            AutoUpdateBase update = Program.Create(lottery);
            update.CustomAction();
            return string.Join("; ", dates.Select(date => Program.Draw(update, date)));
        }

        [Theory]
        [InlineData("Poland.DuzyLotek", "3 14 15 22 35 41; 7 8 9 10 11 12")]
        [InlineData("Poland.LottoPlus", "1 2 3 4 5 6; 13 14 15 16 17 18")]
        public void LottoCentrumLottoAndLottoPlus(string lottery, string expected)
        {
            Assert.Equal(expected, Read(lottery, "lotto 1 21:40 41,3,22,14,35,15|lotto-plus 1 21:40 6,5,4,3,2,1|"
                + "lotto 40 21:40 7,8,9,10,11,12|lotto-plus 40 21:40 13,14,15,16,17,18"));
        }

        [Theory]
        [InlineData("Poland.EkstraPensja", "ekstra_pensja 1 22:00 35,1,12,20,9 4|ekstra_pensja 40 22:00 2,3,5,7,11 1", "1 9 12 20 35 + 4; 2 3 5 7 11 + 1")]
        [InlineData("Europe.EuroJackpot", "eurojackpot 1 20:00 1,21,24,42,45 1,3|eurojackpot 100 20:00 5,6,7,8,9 10,11", "1 21 24 42 45 + 1 + 3; 5 6 7 8 9 + 10 + 11")]
        public void LottoCentrumMonths(string lottery, string draws, string expected)
        {
            Assert.Equal(expected, Read(lottery, draws));
        }

        [Theory]
        [InlineData("Poland.Multilotek", "multi-multi 1 14:00 40,2,4,6,8,10,12,14,16,18,20,22,24,26,28,30,32,34,36,38 6|"
            + "multi-multi 1 22:00 1,3,5,7,9,11,13,15,17,19,21,23,25,27,29,31,33,35,37,39 9",
            "2 4 6 8 10 12 14 16 18 20 22 24 26 28 30 32 34 36 38 40 + 6; 1 3 5 7 9 11 13 15 17 19 21 23 25 27 29 31 33 35 37 39 + 9")]
        [InlineData("Poland.ExpressLotek", "mini-lotto 1 22:00 42,5,17,8,30|mini-lotto 40 22:00 1,2,3,4,5", "5 8 17 30 42; 1 2 3 4 5")]
        public void WynikiLottoDays(string lottery, string draws, string expected)
        {
            Assert.Equal(expected, Read(lottery, draws));
        }

        [Fact]
        public void LotteryExtremeGosloto()
        {
            Assert.Equal("5 12 18 22 35 45; 40 41 42 43 44 45; 1 2 3 4 5 6",
                Read("Russia.Gosloto", "gosloto_6x45 1 21:00 5,12,18,22,35,45|gosloto_6x45 1 11:00 40,41,42,43,44,45|gosloto_6x45 400 11:00 1,2,3,4,5,6"));
        }

        [Fact]
        public void NorskTippingKeno()
        {
            Assert.Equal("3 14 15 22 35 70; 1 2 3 4 5 6", Read("Norway.Keno", "keno 1 20:00 70,3,14,15,22,35,41,50,60,7|keno 40 20:00 1,2,3,4,5,6,7"));
        }

        [Fact]
        public void LottoLoreQuebecBanco()
        {
            Assert.Equal("7 14 16 17 18 25; 1 2 3 4 5 6", Read("Canada.QuebecBanco", "banco 0 20:00 7,14,16,17,18,25|banco 40 20:00 1,2,3,4,5,6"));
        }

        [Fact]
        public void AfricanLotteryPick3()
        {
            Assert.Equal("4 0 9; 1 2 3", Read("SouthAfrica.Pick3", "pick-3 1 20:00 4,0,9|pick-3 40 20:00 1,2,3"));
        }

        [Theory]
        [InlineData("USA.Illinois_Pick3", "P3 1 12:00 4,0,9|P3 1 21:22 1,2,3", "4 0 9; 1 2 3")]
        [InlineData("USA.Illinois_Pick4", "P4 1 12:00 1,2,3,4|P4 1 21:22 5,6,7,8", "1 2 3 4; 5 6 7 8")]
        public void IllinoisLotteryMiddayAndEvening(string lottery, string draws, string expected)
        {
            Assert.Equal(expected, Read(lottery, draws));
        }

        [Fact]
        public void StateNjCash5()
        {
            Assert.Equal("5 11 19 23 42; 1 2 3 4 5", Read("USA.NewJersey_Cash5", "cash5 1 22:57 5,11,19,23,42|cash5 40 22:57 1,2,3,4,5"));
        }

        [Fact]
        public void FranceKenoReadsItsCsvFile()
        {
            File.WriteAllLines("C:\\_My Docs\\B\\f_keno\\f.csv", new[] { "date,tirage,boules",
                "12/12/2026,midi,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20",
                "12/12/2026,soir,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,37,38,39,70" });
            AutoUpdateBase update = Program.Create("France.Keno");
            update.CustomAction();

            Assert.Equal("21 22 23 24 25 26 27 28 29 30 31 32 33 34 35 36 37 38 39 70", Program.Draw(update, new DateTime(2026, 12, 12, 20, 0, 0)));
            Assert.Equal("1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20", Program.Draw(update, new DateTime(2026, 12, 12, 12, 0, 0)));
        }

        [Fact]
        public void MissingDrawFails()
        {
            Assert.Throws<ApplicationException>(() => Read("USA.NewJersey_Cash5", "P3 1 22:57 5,11,19,23,42"));
        }
    }
}
