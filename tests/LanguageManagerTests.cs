/*
 * Checks LanguageManager over two languages with Polish current: lookups by form and key through
 * Current, switching with ChangeLanguage, filling placeholders and GetTranslatedToEnglishValue.
 * xUnit makes a new instance per test, so each test starts from a fresh manager, and a language
 * change in one test doesn't reach the next.
 */
using System;
using System.Collections.Generic;
using Update.Languages;
using Xunit;

namespace Update.Tests
{
    public class LanguageManagerTests
    {
        private readonly LanguageManager _manager = new LanguageManager(new List<string> { "English", "Polski" }, "Polski");

        [Fact]
        public void ReadsEachLanguageAndFollowsChangeLanguage()
        {
            Assert.Equal("Wyniki losowań", _manager.Current.GetValue("MainForm", "Text"));

            _manager.ChangeLanguage("English");

            Assert.Equal("Lottery results", _manager.Current.GetValue("MainForm", "Text"));
        }

        [Fact]
        public void FindsFormByNameWithOneMoreCharacter()
        {
            // A name with one more character, "MainForm1", still finds the "MainForm" entries.
            Assert.Equal("Wyniki losowań", _manager.Current.GetValue("MainForm1", "Text"));
        }

        [Fact]
        public void InsertsValuesInPlaceholders()
        {
            // The extra arguments fill {0} and {1} in order.
            Assert.Equal("Znaleziono 3 z 6", _manager.Current.GetValue("MainForm", "FoundDraws", 3, 6));
        }

        [Fact]
        public void TranslatesPolishTextToEnglishTitle()
        {
            Assert.Equal("Lottery results", _manager.GetTranslatedToEnglishValue("Znaleziono {0} z {1}"));

            _manager.ChangeLanguage("English");

            // With English current the text comes back unchanged.
            Assert.Equal("Znaleziono {0} z {1}", _manager.GetTranslatedToEnglishValue("Znaleziono {0} z {1}"));
        }

        [Fact]
        public void ThrowsForUnknownFormKeyOrTextWithoutPlaceholder()
        {
            Assert.Throws<ApplicationException>(() => _manager.Current.GetValue("OtherForm", "Text"));
            Assert.Throws<ApplicationException>(() => _manager.Current.GetValue("MainForm", "Missing"));
            // Arguments given to a text with no placeholder throw as well.
            Assert.Throws<ApplicationException>(() => _manager.Current.GetValue("MainForm", "Text", 1));
        }
    }
}
