/*
 * Loads all interface texts from one embedded text resource and serves them by form or control
 * name and key. LanguageManager creates one Language per configured name, in the given order, and
 * ParseLanguageText fills them: each value line under a component goes to the next language in
 * that order. A Language keeps one HashtableName per form or control, matching names loosely and
 * keys case-insensitively, and its GetValue overloads all reduce to a name-and-key lookup,
 * optionally replacing numbered placeholders. Current picks the Language whose name equals the
 * current language name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Update.Languages
{
    [Serializable]
    public class Language
    {
        #region *** HashtableName ***

        /// <summary>
        /// Pairs a form or control name with its key-to-text table; ToString returns the name.
        /// </summary>
        [Serializable]
        public class HashtableName
        {
            private string _name;
            private System.Collections.Hashtable _table;

            public HashtableName()
            {
                _name = string.Empty;
                _table = new System.Collections.Hashtable();
            }
            public HashtableName(string name)
            {
                _name = name;
                _table = new System.Collections.Hashtable();
            }

            public System.Collections.Hashtable Table { get { return _table; } set { _table = value; } }
            public string Name { get { return _name; } set { _name = value; } }

            public override string ToString()
            {
                return Name;
            }
        }

        #endregion

        #region *** private member fields and properties ***

        private string _name;

        private List<HashtableName> _items;

        public List<HashtableName> HashItems
        {
            get { return _items; }
        }

        #endregion

        #region *** public methods ***

        /// <summary>
        /// Leaves the name and item list unset, so AddValue on an instance made this way throws.
        /// </summary>
        public Language() { }
        public Language(string languageName)
        {
            _name = languageName;
            _items = new List<HashtableName>();
        }

        /// <summary>
        /// Creates the entry on first use; keys are stored lower-case, and adding the same key
        /// twice to one entry throws from Hashtable.Add. Because lookup is loose, a name differing
        /// only by a last character can add to an existing entry.
        /// </summary>
        public void AddValue(string formControlName, string key, string value)
        {
            HashtableName hn = GetHashtableName(formControlName);
            if (hn == null)
            {
                hn = new HashtableName(formControlName);
                _items.Add(hn);
            }

            hn.Table.Add(key.ToLower(), value);
        }

        public string GetValue(System.Windows.Forms.Form formName, System.Windows.Forms.Control control)
        {
            return GetValue(formName.Name, control.Name);
        }
        public string GetValue(System.Windows.Forms.Control controlName, System.Windows.Forms.Control control)
        {
            return GetValue(controlName.Name, control.Name);
        }

        public string GetValue(System.Windows.Forms.Form formName, string key)
        {
            return GetValue(formName.Name, key);
        }
        public string GetValue(System.Windows.Forms.Form formName, System.Windows.Forms.ToolStripMenuItem key)
        {
            return GetValue(formName.Name, key.Name);
        }
        public string GetValue(System.Windows.Forms.Control controlName, string key)
        {
            return GetValue(controlName.Name, key);
        }
        /// <summary>
        /// Throws when no entry matches the name; the private overload throws when the key is
        /// missing.
        /// </summary>
        public string GetValue(string formControlName, string key)
        {
            if (GetHashtableName(formControlName) == null)
            {
                throw new ApplicationException("Cannot find language texts for form/control: " + formControlName);
            }

            return GetValue(GetHashtableName(formControlName), key);
        }

        public string GetValue(System.Windows.Forms.Control controlName, string key, params object[] insertions)
        {
            return GetValue(controlName.Name, key, insertions);
        }
        public string GetValue(System.Windows.Forms.Form formName, string key, params object[] insertions)
        {
            return GetValue(formName.Name, key, insertions);
        }
        public string GetValue(System.Windows.Forms.Form formName, System.Windows.Forms.Control key, params object[] insertions)
        {
            return GetValue(formName.Name, key.Name, insertions);
        }
        /// <summary>
        /// Requires "{0}" in the text even when no insertions are passed; each "{i}" is then
        /// replaced by the i-th argument's ToString. Text "Found {0} of {1}" with 3 and 5 gives
        /// "Found 3 of 5"; other braces are left alone, and a null argument throws.
        /// </summary>
        public string GetValue(string formControlName, string key, params object[] insertions)
        {
            string value = GetValue(formControlName, key);

            if (!value.Contains("{0}"))
            {
                throw new ApplicationException("Incorrect language text value to insert parameters. " + 
                    string.Format("Control: {0}, key: {1}", formControlName, key));
            }

            int i = 0;
            foreach (object obj in insertions)
            {
                value = value.Replace("{" + i.ToString() + "}", obj.ToString());

                i++;
            }

            return value;
        }

        /// <summary>
        /// Reads the "Text" key of the control's own entry.
        /// </summary>
        public string GetTitleValue(System.Windows.Forms.Control control)
        {
            return GetValue(control, "Text");
        }

        #endregion ***** public methods

        #region *** private methods

        /// <summary>
        /// A missing key makes the indexer return null and ToString throw; that is reported as an
        /// ApplicationException naming key and entry.
        /// </summary>
        private string GetValue(HashtableName hn, string key)
        {
            try
            {
                return hn.Table[key.ToLower()].ToString();
            }
            catch
            {
                throw new ApplicationException(string.Format("Please update your Update.dll file! Altabex cannot find language value for key: {0}, form/control: {1}",
                    key, hn.Name));
            }
        }

        /// <summary>
        /// Returns the first entry, in insertion order, that matches in any of three ways ignoring
        /// case: equal names, the entry name minus its last character equal to name, or name minus
        /// its last character equal to the entry name. Entry "Form1" thus answers both "form" and
        /// "form12"; an empty name can make Substring throw.
        /// </summary>
        private HashtableName GetHashtableName(string name)
        {
            name = name.ToLower();

            foreach (HashtableName hn in _items)
            {
                if (hn.Name.ToLower() == name)
                    return hn;

                if (hn.Name.ToLower().Substring(0, hn.Name.Length - 1) == name)
                    return hn;

                if (name.Substring(0, name.Length - 1) == hn.Name.ToLower())
                    return hn;
            }

            return null;
        }

        #endregion

        #region *** public properties

        public string Name { get { return _name; } }

        #endregion ***** public properties

        #region *** overriden methods ***

        public override string ToString()
        {
            return _name;
        }

        #endregion ***** overriden methods
    }


    public class LanguageManager
    {
        #region *** public properties ***

        /// <summary>
        /// Searched on every read; null when no loaded language has the current name, for example
        /// after ChangeLanguage with an unknown name.
        /// </summary>
        public Language Current
        {
            get
            {
                foreach (Language language in _languages)
                {
                    if (language.Name == _currentLanguageName)
                        return language;
                }

                return null;
            }
        }
        public int LanguageCount { get { return _languageCount; } }

        public string CurrentLanguageName { get { return _currentLanguageName; } }

        public List<Language> Languages { get { return _languages; } }

        #endregion ***** public properties ***

        #region *** private member variables ***

        private string _currentLanguageName;
        private List<Language> _languages ;
        private List<string> _languageNames;
        private int _languageCount;
        private Language _current;

        #endregion ***** private member variables ***

        #region *** public methods ***

        /// <summary>
        /// languageNames fixes both how many languages are loaded and which value line under a
        /// component belongs to which; the fields must be set before ParseLanguageText, which reads
        /// them.
        /// </summary>
        public LanguageManager(List<string> languageNames, string currentLanguage)
        {
            _languageNames = languageNames;
            _languageCount = languageNames.Count;
            _currentLanguageName = currentLanguage;

            _languages = new List<Language>();

            ParseLanguageText();
        }

        /// <summary>
        /// Searches every non-English language, not only the current one, for an entry holding this
        /// exact text, and returns that entry's "text" value from the first loaded language. The
        /// result is the entry's title text, not the translation of the matched key; null when
        /// nothing matches.
        /// </summary>
        public string GetTranslatedToEnglishValue(string otherLangValue)
        {
            if (_currentLanguageName == "English")
            {
                return otherLangValue;
            }

            foreach (Language lang in _languages)
            {
                if (lang.Name != "English")
                {
                    foreach (Language.HashtableName hname in lang.HashItems)
                    {
                        if (hname.Table.ContainsValue(otherLangValue))
                        {
                            return _languages[0].GetValue(hname.Name, "text");
                        }
                    }
                }
            }

            return null;
        }

        #endregion ***** public methods ***

        #region *** private methods ***

        private void ParseLanguageText()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // The name must match the embedded file's namespace-qualified resource name; otherwise
            // the stream is null and the StreamReader constructor throws.
            Stream strm = asm.GetManifestResourceStream("Update.Languages.all.txt");
            StreamReader sr = new StreamReader(strm);
            string content = sr.ReadToEnd();
            sr.Close();

            // Lines are split on the platform line break only.
            string[] lines = content.Split(new String[] { Environment.NewLine }, StringSplitOptions.None);
            string line = string.Empty;
            string formName = string.Empty;
            string formComponent = string.Empty;
            string result = string.Empty;
            int languageNumber = -1;
            string previousLine = string.Empty;

            for (int i = 0; i < _languageCount; i++)
            {
                _languages.Add(new Language(_languageNames[i]));
            }

            foreach (string innerline in lines)
            {
                previousLine = line;
                line = innerline.Trim();

                // A blank or "//" line also clears the component, so value lines after it need a
                // new "*" line or the parse throws.
                if (line == "" || line.StartsWith("//")) // lines to ignore
                {
                    languageNumber = -1;
                    formComponent = string.Empty;
                }
                else if (line.StartsWith("#")) // form change
                {
                    formName = line.Replace("#", "").Trim();
                    formComponent = string.Empty;
                }
                else if (line.StartsWith("*")) // form component change
                {
                    formComponent = line.Substring(1).Trim();
                }
                else if (line.StartsWith("-")) // result
                {
                    result = line.Substring(1);
                    // "/n" becomes a real line break, and "_" becomes a space unless the text
                    // contains "www" or "aspx".
                    result = result.Replace("/n", Environment.NewLine);
                    if (!result.Contains("www") && !result.Contains("aspx"))
                        result = result.Replace("_", " ");

                    if (formName == string.Empty || formComponent == string.Empty)
                    {
                        throw new ApplicationException("Wrong all.txt file. Incorrect line: " + innerline);
                    }

                    // The first "-" line after a "*" line is language 0 and each following one the
                    // next language: "*Text", "-Hello", "-Hallo" store Hello for the first name
                    // and Hallo for the second.
                    if (previousLine.StartsWith("*"))
                    {
                        languageNumber = 0;
                    }
                    else
                    {
                        languageNumber++;
                    }

                    // Value lines beyond the number of configured languages are ignored.
                    if (languageNumber < _languages.Count)
                    {
                        _languages[languageNumber].AddValue(formName, formComponent, result);
                    }
                }
            }
        }

        #endregion ***** private methods ***

        #region *** public methods ***

        /// <summary>
        /// Only records the name; Current looks it up on the next read, and nothing checks that it
        /// exists.
        /// </summary>
        public void ChangeLanguage(string newLanguageName)
        {
            _currentLanguageName = newLanguageName;
        }

        #endregion
    }
}
