/*
 * Runs the lottery classes end to end as Program does: Read writes draws to the file named by
 * LOTTERY_DRAWS, builds the class by name with Program.Create, calls CustomAction once and then
 * Program.Draw for each distinct date. Each case lists draws in a compact form next to the text
 * Draw should give, so the cases also pin down each class's choices: which rows it reads, whether
 * it sorts the numbers and how many bonus numbers it keeps. A few tests skip Read: the two
 * France.Keno tests write their own CSV, and the DailyMillion test feeds HTML straight to
 * ParseWebSite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Example;
using Update.AutoUpdate;
using Update.AutoUpdate.Lotteries.Ireland;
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
            // Lines go to the file as given, except that the days-ago field becomes a date.
            List<string> lines = new List<string>();
            List<DateTime> dates = new List<DateTime>();
            // A draw such as "lotto 1 21:40 41,3,22,14,35,15" splits into game, days ago, time,
            // numbers and an optional bonus field; a draw with fewer than three fields throws
            // here.
            foreach (string[] fields in draws.Split('|').Select(draw => draw.Split(' ')))
            {
                // Counted back from today's midnight: days ago 1 with 21:40 gives yesterday at
                // 21:40, and 0 gives today.
                DateTime date = DateTime.Today.AddDays(-int.Parse(fields[1])) + TimeSpan.Parse(fields[2]);
                // Only the date is written in this field; the time stays in the next one.
                fields[1] = date.ToString("yyyy-MM-dd");
                lines.Add(string.Join(" ", fields));
                // Rows of several games at one time share one date, so the lottery runs once for
                // them: the four draws of the first theory give two dates and two results.
                if (!dates.Contains(date))
                {
                    dates.Add(date);
                }
            }
            // Overwrites the file on each call, so every test sees only its own draws; an unset
            // variable gives a null path, which WriteAllLines rejects with ArgumentNullException.
            File.WriteAllLines(Environment.GetEnvironmentVariable("LOTTERY_DRAWS"), lines);

            // Create gives null for a name it can't find, so a misspelt class fails with
            // NullReferenceException on the next line.
            AutoUpdateBase update = Program.Create(lottery);
            // Called once before all dates, in the same order as Main.
            update.CustomAction();
            // Dates keep the order in which they first appear; Draw clears the numbers and both
            // bonuses before each date, so nothing from one date leaks into the next.
            return string.Join("; ", dates.Select(date => Program.Draw(update, date)));
        }

        /// <summary>
        /// Both classes read the same file holding both games' rows, each picks its own game, and
        /// both sort: "41,3,22,14,35,15" comes out "3 14 15 22 35 41". The second date is 40 days
        /// back, in an earlier month.
        /// </summary>
        [Theory]
        [InlineData("Poland.DuzyLotek", "3 14 15 22 35 41; 7 8 9 10 11 12")]
        [InlineData("Poland.LottoPlus", "1 2 3 4 5 6; 13 14 15 16 17 18")]
        public void LottoCentrumLottoAndLottoPlus(string lottery, string expected)
        {
            Assert.Equal(expected, Read(lottery, "lotto 1 21:40 41,3,22,14,35,15|lotto-plus 1 21:40 6,5,4,3,2,1|"
                + "lotto 40 21:40 7,8,9,10,11,12|lotto-plus 40 21:40 13,14,15,16,17,18"));
        }

        /// <summary>
        /// A single bonus value gives one "+ 4", and "1,3" gives "+ 1 + 3". Main numbers are
        /// sorted, so "35,1,12,20,9" becomes "1 9 12 20 35". The older dates lie 40 and 100 days
        /// back.
        /// </summary>
        [Theory]
        [InlineData("Poland.EkstraPensja", "ekstra_pensja 1 22:00 35,1,12,20,9 4|ekstra_pensja 40 22:00 2,3,5,7,11 1", "1 9 12 20 35 + 4; 2 3 5 7 11 + 1")]
        [InlineData("Europe.EuroJackpot", "eurojackpot 1 20:00 1,21,24,42,45 1,3|eurojackpot 100 20:00 5,6,7,8,9 10,11", "1 21 24 42 45 + 1 + 3; 5 6 7 8 9 + 10 + 11")]
        public void LottoCentrumMonths(string lottery, string draws, string expected)
        {
            Assert.Equal(expected, Read(lottery, draws));
        }

        /// <summary>
        /// Two draws on one day, at 14:00 and 22:00, are told apart by their time. The twenty
        /// numbers come out sorted, so the leading 40 moves to the end, and the bonus follows after
        /// "+".
        /// </summary>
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
            // The two draws of one day come out in the order listed, the later one first, and the
            // third lies 400 days back.
            Assert.Equal("5 12 18 22 35 45; 40 41 42 43 44 45; 1 2 3 4 5 6",
                Read("Russia.Gosloto", "gosloto_6x45 1 21:00 5,12,18,22,35,45|gosloto_6x45 1 11:00 40,41,42,43,44,45|gosloto_6x45 400 11:00 1,2,3,4,5,6"));
        }

        [Fact]
        public void NorskTippingKeno()
        {
            // Ten numbers in the row, six in the result: the first six, "70,3,14,15,22,35",
            // sorted, give "3 14 15 22 35 70"; the seventh number of the older row is dropped the
            // same way.
            Assert.Equal("3 14 15 22 35 70; 1 2 3 4 5 6", Read("Norway.Keno", "keno 1 20:00 70,3,14,15,22,35,41,50,60,7|keno 40 20:00 1,2,3,4,5,6,7"));
        }

        [Fact]
        public void LottoLoreQuebecBanco()
        {
            // Days ago 0 puts the first draw today, which the class still finds.
            Assert.Equal("7 14 16 17 18 25; 1 2 3 4 5 6", Read("Canada.QuebecBanco", "banco 0 20:00 7,14,16,17,18,25|banco 40 20:00 1,2,3,4,5,6"));
        }

        [Fact]
        public void AfricanLotteryPick3()
        {
            // The digits keep the drawn order and a 0 stays a number: "4,0,9" gives "4 0 9".
            Assert.Equal("4 0 9; 1 2 3", Read("SouthAfrica.Pick3", "pick-3 1 20:00 4,0,9|pick-3 40 20:00 1,2,3"));
        }

        /// <summary>
        /// Midday and evening draws of one day, told apart by their times 12:00 and 21:22.
        /// </summary>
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
            // Writes straight to the fixed path this test expects the class to read when
            // FRANCE_KENO_CSV is unset; each row is date, draw name and twenty numbers, with the
            // day before the month, as the other keno test shows.
            File.WriteAllLines("C:\\_My Docs\\B\\f_keno\\f.csv", new[] { "date,tirage,boules",
                "12/12/2026,midi,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20",
                "12/12/2026,soir,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,36,37,38,39,70" });
            AutoUpdateBase update = Program.Create("France.Keno");
            update.CustomAction();

            // An evening time picks the "soir" row and a noon time picks the "midi" row of the
            // same date.
            Assert.Equal("21 22 23 24 25 26 27 28 29 30 31 32 33 34 35 36 37 38 39 70", Program.Draw(update, new DateTime(2026, 12, 12, 20, 0, 0)));
            Assert.Equal("1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20", Program.Draw(update, new DateTime(2026, 12, 12, 12, 0, 0)));
        }

        [Fact]
        public void FranceKenoReadsTheFileThatItsSettingNames()
        {
            File.WriteAllLines("keno.csv", new[] { "date,tirage,boules", "3/2/2026,soir,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20" });
            // The setting points the class to keno.csv in the working directory; finally clears it
            // so later tests fall back to the fixed path.
            Environment.SetEnvironmentVariable("FRANCE_KENO_CSV", "keno.csv");
            try
            {
                AutoUpdateBase update = Program.Create("France.Keno");
                update.CustomAction();
                // Drawn under pl-PL, so the file's date must be read the same way whatever the
                // culture.
                Assert.Equal("1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20", InPolish(() => Program.Draw(update, new DateTime(2026, 2, 3, 20, 0, 0))));
            }
            finally
            {
                Environment.SetEnvironmentVariable("FRANCE_KENO_CSV", null);
            }
        }

        /// <summary>
        /// The pages write US and English dates, whatever the culture the host program runs in.
        /// </summary>
        [Theory]
        [InlineData("USA.NewJersey_Cash5", "cash5 1 22:57 5,11,19,23,42", "5 11 19 23 42")]
        [InlineData("Canada.QuebecBanco", "banco 0 20:00 7,14,16,17,18,25", "7 14 16 17 18 25")]
        public void UsDatesUnderPolishCulture(string lottery, string draws, string expected)
        {
            // The whole of Read, from writing the file to Draw, runs under pl-PL.
            Assert.Equal(expected, InPolish(() => Read(lottery, draws)));
        }

        /// <summary>
        /// Swaps the current culture for the call and restores it in finally, even when read
        /// throws, so a failing case doesn't leave later tests in pl-PL.
        /// </summary>
        private static string InPolish(Func<string> read)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                return read();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Every class keeps only the first bonus: "5,8" gives "+ 5" and "5,8,1" gives "+ 5". Two
        /// games or two times on one day, such as 14:00 and 21:00, are told apart by time; the
        /// other cases go 400 days back.
        /// </summary>
        [Theory]
        [InlineData("Australia.MondayLotto", "australia-monday-lotto 1 20:00 2,9,17,23,31,40 5,8|australia-monday-lotto 400 20:00 1,12,19,28,33,37 3,6", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Australia.OzLotto", "oz-lotto 1 20:00 2,9,17,23,31,40,44 5,8,1|oz-lotto 400 20:00 1,12,19,28,33,37,45 3,6,2", "2 9 17 23 31 40 44 + 5; 1 12 19 28 33 37 45 + 3")]
        [InlineData("Australia.PowerballLotto", "australia-powerball 1 20:00 2,9,17,23,31,40,44 5|australia-powerball 400 20:00 1,12,19,28,33,37,45 3", "2 9 17 23 31 40 44 + 5; 1 12 19 28 33 37 45 + 3")]
        [InlineData("Australia.SaturdayLotto", "australia-saturday-lotto 1 20:00 2,9,17,23,31,40 5,8|australia-saturday-lotto 400 20:00 1,12,19,28,33,37 3,6", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Australia.WednesdayLotto", "australia-wednesday-lotto 1 20:00 2,9,17,23,31,40 5,8|australia-wednesday-lotto 400 20:00 1,12,19,28,33,37 3,6", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Canada.Lotto", "canada-6-49 1 20:00 2,9,17,23,31,40 5|canada-6-49 400 20:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Europe.EuroMillions", "euromillions 1 20:00 2,9,17,23,31 5,8|euromillions 400 20:00 1,12,19,28,33 3,6", "2 9 17 23 31 + 5; 1 12 19 28 33 + 3")]
        [InlineData("Germany.Lotto", "german-lotto 1 20:00 2,9,17,23,31,40 5|german-lotto 400 20:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Ireland.Lotto", "irish-lotto 1 20:00 2,9,17,23,31,40 5|irish-lotto 400 20:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Ireland.DailyMillion", "irish-daily-million 1 14:00 2,9,17,23,31,40 5|irish-daily-million 1 21:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Ireland.DailyMillionPlus", "irish-daily-million-plus 1 14:00 2,9,17,23,31,40 5|irish-daily-million-plus 1 21:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("Italy.SuperEnalotto", "superenalotto 1 20:00 2,9,17,23,31,40 5,8|superenalotto 400 20:00 1,12,19,28,33,37 3,6", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("SouthAfrica.Lotto", "south-africa-lotto 1 20:00 2,9,17,23,31,40 5|south-africa-lotto 400 20:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("SouthAfrica.Powerball", "south-africa-powerball 1 20:00 2,9,17,23,31 5|south-africa-powerball 400 20:00 1,12,19,28,33 3", "2 9 17 23 31 + 5; 1 12 19 28 33 + 3")]
        [InlineData("Spain.ElGordo", "el-gordo 1 20:00 2,9,17,23,31 5|el-gordo 400 20:00 1,12,19,28,33 3", "2 9 17 23 31 + 5; 1 12 19 28 33 + 3")]
        [InlineData("UK.Lotto", "uk-lotto 1 20:00 2,9,17,23,31,40 5|uk-lotto 400 20:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("UK.Thunderball", "thunderball 1 20:00 2,9,17,23,31 5|thunderball 400 20:00 1,12,19,28,33 3", "2 9 17 23 31 + 5; 1 12 19 28 33 + 3")]
        [InlineData("UK.UK_49s", "uk49s-lunchtime 1 12:49 2,9,17,23,31,40 5|uk49s-teatime 1 17:49 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("USA.California_SuperLotto", "california-superlotto 1 20:00 2,9,17,23,31 5|california-superlotto 400 20:00 1,12,19,28,33 3", "2 9 17 23 31 + 5; 1 12 19 28 33 + 3")]
        [InlineData("USA.Illinois_Lotto", "illinois-lotto 1 20:00 2,9,17,23,31,40 5|illinois-lotto 400 20:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("USA.MegaMillions", "mega-millions 1 20:00 2,9,17,23,31 5|mega-millions 400 20:00 1,12,19,28,33 3", "2 9 17 23 31 + 5; 1 12 19 28 33 + 3")]
        [InlineData("USA.NewYork_Lotto", "new-york-lotto 1 20:00 2,9,17,23,31,40 5|new-york-lotto 400 20:00 1,12,19,28,33,37 3", "2 9 17 23 31 40 + 5; 1 12 19 28 33 37 + 3")]
        [InlineData("USA.Powerball", "powerball 1 20:00 2,9,17,23,31 5|powerball 400 20:00 1,12,19,28,33 3", "2 9 17 23 31 + 5; 1 12 19 28 33 + 3")]
        public void LottoNumbersYears(string lottery, string draws, string expected)
        {
            Assert.Equal(expected, Read(lottery, draws));
        }

        [Fact]
        public void LottoNumbersDateWithoutDrawFails()
        {
            // The second date holds only a row of another game, so the class throws instead of
            // giving an empty draw, and Read gives nothing for the first date either.
            Assert.Throws<ApplicationException>(() => Read("UK.Lotto", "uk-lotto 1 20:00 1,2,3,4,5,6 7|P3 2 20:00 1,2,3"));
        }

        [Fact]
        public void LottoNumbersRowWithoutBonusIsNotCarriedOver()
        {
            // Today at 20:00. The file is written by hand: yesterday's row has no bonus field and
            // today's has bonus 5, and today's draw must come out whole with its own bonus.
            DateTime date = DateTime.Today.AddHours(20);
            File.WriteAllLines(Environment.GetEnvironmentVariable("LOTTERY_DRAWS"), new[] { "german-lotto " + date.AddDays(-1).ToString("yyyy-MM-dd") + " 20:00 1,2,3,4,5,6",
                "german-lotto " + date.ToString("yyyy-MM-dd") + " 20:00 2,9,17,23,31,40 5" });
            AutoUpdateBase update = Program.Create("Germany.Lotto");
            update.CustomAction();

            Assert.Equal("2 9 17 23 31 40 + 5", Program.Draw(update, date));
        }

        [Fact]
        public void DailyMillionParseWebSiteReadsOlderResultsTable()
        {
            // Setting Tag and WebSiteContent directly skips the download; ParseWebSite fills Tag
            // with one entry per draw.
            DailyMillion lottery = new DailyMillion { Tag = new Hashtable(), WebSiteContent = "<table><tr><th>Draw</th><th>Numbers</th></tr>"
                + "<tr><td id=\"result-2014-01-04\">2:00pm</td><tr align=\"center\"><td>1</td><td>2</td><td>3</td><td>4</td><td>5</td><td>6</td><td>7</td></tr>"
                + "<tr><td id=\"result-2014-01-04\">9:00pm</td><tr align=\"center\"><td>11</td><td>12</td><td>13</td><td>14</td><td>15</td><td>16</td><td>17</td></tr>"
                + "<tr><td id=\"result-2014-01-02\"></td><tr align=\"center\"><td>21</td><td>22</td><td>23</td><td>24</td><td>25</td><td>26</td><td>27</td></tr></table>" };

            lottery.ParseWebSite();

            // The key is the cell's id date plus its time without "pm", so 9:00pm is keyed "9:00",
            // not "21:00"; a blank time cell gives the date alone. The value joins the first six
            // numbers with commas, then "-" and the seventh.
            Assert.Equal("1,2,3,4,5,6-7", ((Hashtable)lottery.Tag)["2014-01-04 2:00"]);
            Assert.Equal("11,12,13,14,15,16-17", ((Hashtable)lottery.Tag)["2014-01-04 9:00"]);
            Assert.Equal("21,22,23,24,25,26-27", ((Hashtable)lottery.Tag)["2014-01-02"]);
        }

        /// <summary>
        /// The first field is a numeric game id, not a name. Main numbers keep the drawn order, so
        /// "4,15,23,38,42,7" stays unsorted, and the bonus field "9,12" gives nothing, "+ 9" or "+
        /// 9 + 12", depending on the class. The older date is a week back.
        /// </summary>
        [Theory]
        [InlineData("Austria.Lotto", "1 1 20:00 4,15,23,38,42,7 9,12|1 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Belgium.Lotto", "16 1 20:00 4,15,23,38,42,7 9,12|16 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Brazil.DuplaSena", "151 1 20:00 4,15,23,38,42,7 9,12|151 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("Brazil.MegaSena", "88 1 20:00 4,15,23,38,42,7 9,12|88 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("Brazil.Quina", "152 1 20:00 4,15,23,38,42 9,12|152 8 20:00 1,20,3,44,5 11,2", "4 15 23 38 42; 1 20 3 44 5")]
        [InlineData("Canada.BC49", "100 1 20:00 4,15,23,38,42,7 9,12|100 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Canada.LottoMax", "17 1 20:00 4,15,23,38,42,7 9,12|17 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Canada.Quebec49", "18 1 20:00 4,15,23,38,42,7 9,12|18 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("China.HongKong_MarkSix", "6 1 20:00 4,15,23,38,42,7 9,12|6 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Greece.Lotto", "124 1 20:00 4,15,23,38,42,7 9,12|124 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Italy.SuperStar", "149 1 20:00 4,15,23,38,42,7 9,12|149 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9 + 12; 1 20 3 44 5 36 + 11 + 2")]
        [InlineData("Spain.LaPrimitiva", "11 1 20:00 4,15,23,38,42,7 9,12|11 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Sweden.VikingLotto", "10 1 20:00 4,15,23,38,42,7 9,12|10 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9 + 12; 1 20 3 44 5 36 + 11 + 2")]
        [InlineData("Switzerland.Lotto", "23 1 20:00 4,15,23,38,42,7 9,12|23 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("UK.LottoHotPicks", "176 1 20:00 4,15,23,38,42,7 9,12|176 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Arizona_ThePick", "115 1 20:00 4,15,23,38,42,7 9,12|115 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Colorado_Lotto", "29 1 20:00 4,15,23,38,42,7 9,12|29 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Connecticut_ClassicLotto", "8 1 20:00 4,15,23,38,42,7 9,12|8 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Florida_Lotto", "30 1 20:00 4,15,23,38,42,7 9,12|30 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.HotLotto", "74 1 20:00 4,15,23,38,42 9,12|74 8 20:00 1,20,3,44,5 11,2", "4 15 23 38 42 + 9; 1 20 3 44 5 + 11")]
        [InlineData("USA.Indiana_HoosierLotto", "104 1 20:00 4,15,23,38,42,7 9,12|104 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Kansas_SuperKansasCash", "78 1 20:00 4,15,23,38,42 9,12|78 8 20:00 1,20,3,44,5 11,2", "4 15 23 38 42 + 9; 1 20 3 44 5 + 11")]
        [InlineData("USA.Louisiana_Lotto", "34 1 20:00 4,15,23,38,42,7 9,12|34 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Massachusetts_Megabucks", "36 1 20:00 4,15,23,38,42,7 9,12|36 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.MegabucksPlus", "138 1 20:00 4,15,23,38,42 9,12|138 8 20:00 1,20,3,44,5 11,2", "4 15 23 38 42 + 9; 1 20 3 44 5 + 11")]
        [InlineData("USA.Michigan_ClassicLotto47", "8 1 20:00 4,15,23,38,42,7 9,12|8 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Missouri_Lotto", "75 1 20:00 4,15,23,38,42,7 9,12|75 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.NewJersey_PickSix", "5 1 20:00 4,15,23,38,42,7 9,12|5 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Ohio_ClassicLotto", "107 1 20:00 4,15,23,38,42,7 9,12|107 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Oregon_Megabucks", "2 1 20:00 4,15,23,38,42,7 9,12|2 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Washington_Lotto", "43 1 20:00 4,15,23,38,42,7 9,12|43 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("USA.Wisconsin_Megabucks", "44 1 20:00 4,15,23,38,42,7 9,12|44 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7; 1 20 3 44 5 36")]
        [InlineData("Japan.Lotto", "142 1 20:00 4,15,23,38,42,7 9,12|142 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("Netherlands.Lotto", "86 1 20:00 4,15,23,38,42,7 9,12|86 8 20:00 1,20,3,44,5,36 11,2", "4 15 23 38 42 7 + 9; 1 20 3 44 5 36 + 11")]
        [InlineData("NewZealand.Powerball", "116 1 20:00 4,15,23,38,42 9,12|116 8 20:00 1,20,3,44,5 11,2", "4 15 23 38 42 + 9 + 12; 1 20 3 44 5 + 11 + 2")]
        public void TheLotterDrawListAndResults(string lottery, string draws, string expected)
        {
            Assert.Equal(expected, Read(lottery, draws));
        }

        [Fact]
        public void TheLotterDateWithoutDrawFails()
        {
            // A date with no row for the game throws, with a message that starts "Cannot find
            // lottery result".
            ApplicationException e = Assert.Throws<ApplicationException>(() => Read("Greece.Lotto", "124 1 20:00 1,2,3,4,5,6 7|P3 2 20:00 1,2,3"));
            Assert.StartsWith("Cannot find lottery result", e.Message);
        }

        [Fact]
        public void MissingDrawFails()
        {
            // The only row for that date is of another game, so reading it fails.
            Assert.Throws<ApplicationException>(() => Read("USA.NewJersey_Cash5", "P3 1 22:57 5,11,19,23,42"));
        }
    }
}
