/*
 * Checks two helpers of AutoUpdateBase: the static GetNumbers, which turns a string of numbers
 * into a list of ints, and DateGreaterOrEqualThanDate, which compares two draw times, with a flag
 * for whether the time of day counts.
 */
using System;
using System.Collections.Generic;
using Update.AutoUpdate;
using Xunit;

namespace Update.Tests
{
    public class AutoUpdateBaseTests
    {
        /// <summary>
        /// The cases expect commas, spaces, underscores and hyphens, alone or repeated, leading or
        /// trailing, to separate numbers, and a lone number to give a one-item list.
        /// </summary>
        [Theory]
        [InlineData("1, 2, 3", new[] { 1, 2, 3 })]
        [InlineData("4 __ 5__6__", new[] { 4, 5, 6 })]
        [InlineData(" 7  8 9 ", new[] { 7, 8, 9 })]
        [InlineData("1-0-9", new[] { 1, 0, 9 })]
        [InlineData("42", new[] { 42 })]
        public void GetNumbersSplitsOnEachSeparator(string text, int[] expected)
        {
            Assert.Equal(new List<int>(expected), AutoUpdateBase.GetNumbers(text));
        }

        /// <summary>
        /// A piece that isn't a number, or blank text, gives null rather than a shorter or empty
        /// list.
        /// </summary>
        [Theory]
        [InlineData("1,x,3")]
        [InlineData("x")]
        [InlineData("  ")]
        public void GetNumbersGivesNullForBadOrEmptyText(string text)
        {
            Assert.Null(AutoUpdateBase.GetNumbers(text));
        }

        [Fact]
        public void DateGreaterOrEqualThanDateComparesTimeOnlyWhenAsked()
        {
            AutoUpdateBase update = new AutoUpdateBase();
            DateTime draw = new DateTime(2026, 12, 10, 21, 40, 0);

            // With false only the day counts: an hour either way on the same day passes, and a day
            // earlier fails.
            Assert.True(update.DateGreaterOrEqualThanDate(draw, draw.AddHours(-1), false));
            Assert.True(update.DateGreaterOrEqualThanDate(draw.AddHours(-1), draw, false));
            Assert.False(update.DateGreaterOrEqualThanDate(draw.AddDays(-1), draw, false));
            Assert.True(update.DateGreaterOrEqualThanDate(draw, draw.AddMinutes(-1), true));
            Assert.False(update.DateGreaterOrEqualThanDate(draw.AddSeconds(30), draw, true));
            Assert.False(update.DateGreaterOrEqualThanDate(draw.AddMinutes(-1), draw, true));
        }
    }
}
