using System;
using System.Collections.Generic;
using System.Globalization;
using Update.AutoUpdate;

namespace Example
{
    /// <summary>
    /// Does the host program's part: runs one lottery class of Update.dll for the draw dates given.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            AutoUpdateBase lottery = args.Length > 0 ? Create(args[0]) : null;
            if (lottery == null)
            {
                Console.WriteLine("Usage: Example.exe <Country.Class> \"<yyyy-MM-dd HH:mm>\" ...");
                return 1;
            }

            lottery.CustomAction();
            for (int i = 1; i < args.Length; i++)
            {
                try
                {
                    Console.WriteLine(args[i] + "  " + Draw(lottery, DateTime.ParseExact(args[i], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)));
                }
                catch (Exception e)
                {
                    Console.WriteLine(args[i] + "  " + e.Message);
                }
            }

            return 0;
        }

        /// <summary>
        /// The lottery class of that name, such as "Poland.DuzyLotek", or null.
        /// </summary>
        public static AutoUpdateBase Create(string name)
        {
            Type type = typeof(AutoUpdateBase).Assembly.GetType("Update.AutoUpdate.Lotteries." + name);
            return type == null ? null : (AutoUpdateBase)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Reads one draw: its numbers, then "+" and each bonus number that the class set.
        /// </summary>
        public static string Draw(AutoUpdateBase lottery, DateTime drawingDateTime)
        {
            lottery.CurrentNumbers = new List<int>();
            lottery.BonusNumber1 = int.MinValue;
            lottery.BonusNumber2 = int.MinValue;

            lottery.DownloadWebPage(drawingDateTime);
            lottery.ParseDrawingNumbers();

            string numbers = string.Join(" ", lottery.CurrentNumbers);
            foreach (int bonus in new int[] { lottery.BonusNumber1, lottery.BonusNumber2 })
            {
                if (bonus != int.MinValue)
                {
                    numbers += " + " + bonus;
                }
            }

            return numbers;
        }
    }
}
