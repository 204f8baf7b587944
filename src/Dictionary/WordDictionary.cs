using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZENROVIA.Audit.DataCompare.Dictionary
{
    /// <summary>
    /// The words and stop characters that SplitByWord splits a text with. The file holds one entry
    /// a line: words under a line "[词]", stop characters under a line "[停用字]"; empty lines and
    /// lines starting with '#' are skipped.
    /// </summary>
    public class WordDictionary
    {
        /// <summary>
        /// Every word and every ending of a word, because SplitByWord grows a word leftward from
        /// its last character and asks at each step whether the dictionary still knows it.
        /// </summary>
        private readonly HashSet<string> wordEndings = new HashSet<string>();
        private readonly HashSet<string> keyWords = new HashSet<string>();

        public void LoadDictionary(string path)
        {
            HashSet<string> section = wordEndings;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string entry = line.Trim();
                if (entry.Length == 0 || entry.StartsWith("#"))
                {
                    continue;
                }
                if (entry == "[词]")
                {
                    section = wordEndings;
                }
                else if (entry == "[停用字]")
                {
                    section = keyWords;
                }
                else if (section == keyWords)
                {
                    keyWords.Add(entry);
                }
                else
                {
                    for (int i = 0; i < entry.Length; i++)
                    {
                        wordEndings.Add(entry.Substring(i));
                    }
                }
            }
        }

        /// <summary>
        /// True when word is a word of the dictionary or the ending of one.
        /// </summary>
        public bool FindWord(string word)
        {
            return wordEndings.Contains(word);
        }

        /// <summary>
        /// True when word is a stop character, which is dropped from the split.
        /// </summary>
        public bool FindKeyWord(string word)
        {
            return keyWords.Contains(word);
        }
    }
}
