/*
 * Splits text into words against a WordDictionary by backward maximum matching, keeping text
 * between 《 and 》 as a single word. GetWords produces the raw tokens, and DeleteKeyWord then drops
 * single-character keywords and joins runs of the remaining single characters.
 */
using System;
using System.Collections;

namespace ZENROVIA.Audit.DataCompare.Dictionary
{
    /// <summary>
    /// 按词典切分词
    /// </summary>
    public static class SplitByWord
    {

        /// <summary>
        /// 删除无用关键字，整合无用单字
        /// </summary>
        private static void DeleteKeyWord(ArrayList arrayList, WordDictionary _dictionary)
        {
            // Walks every entry, so a trailing stop-character is removed too; the last entry has
            // nothing after it to merge.
            int i = 0;
            while (i < arrayList.Count)
            {
                string currString = (string)arrayList[i];
                if (currString.Length == 1) //单字，查词典
                {
                    bool isAddSelf = false;
                    #region 如果是关键字，删除
                    if (_dictionary.FindKeyWord(currString))
                    {
                        arrayList.RemoveAt(i);
                        // continue skips i++, so the token that moved into position i is examined
                        // next.
                        continue;
                    }
                    #endregion

                    //向下找出相连的单字，结合成整条字符，即若出现中华，分割成 中 华，要组合成 中华
                    int j = i + 1;
                    // Example without keywords: ['A','B','CD','E'] becomes ['AB','CD','E']. The
                    // run stops at the first multi-character token.
                    while (j < arrayList.Count)
                    {
                        string nextCharString = (string)arrayList[j];
                        if (nextCharString.Length == 1)
                        {
                            #region 如果是关键字
                            if (_dictionary.FindKeyWord(nextCharString))
                            {
                                // A keyword inside a run is dropped and ends the run, so the
                                // character after it is not joined to this one. For instance,
                                // ['A','k','B'] with k a keyword becomes ['A','B'].
                                arrayList.RemoveAt(j);
                                break;
                            }
                            #endregion
                            isAddSelf = true;
                            currString = currString + nextCharString;
                            arrayList.RemoveAt(j);
                        }
                        else break;
                    }

                    if (isAddSelf) arrayList[i] = currString;
                }
                i++;
            }
        }

        public static string[] GetWords(string _input, WordDictionary _dictionary)
        {
            char[] chars = _input.ToCharArray();
            ArrayList arrayList = new ArrayList();
            int index = chars.Length - 1;
            // Scans from the end of the text. Tokens are inserted at the front of the list so they
            // end up in text order.
            while (index >= 0)
            {
                string tempString = "";
                bool isTitle = false;
                //组右括号
                if (chars[index] == '》')
                {
                    tempString += chars[index];
                    // If another 》 or the start of the text comes before a 《, no title is found,
                    // and the 》 falls through to dictionary matching as an ordinary character.
                    // Example: x《ab》 gives the token 《ab》, and scanning continues at x.
                    for (int i = index - 1; i >= 0; i--)
                    {
                        if (chars[i] == '》') break;
                        else tempString = chars[i] + tempString;

                        if (chars[i] == '《')
                        {
                            isTitle = true;
                            index = i - 1;
                            break;
                        }
                    }
                }

                if (isTitle)       //如果找到对应的左右括号
                {
                    arrayList.Insert(0, tempString);          //那整个括号内的就是一个词
                    isTitle = false;
                }
                else
                {

                    tempString = chars[index].ToString();
                    // Grows the candidate leftwards while the dictionary knows it, so a word is
                    // found only if each of its shorter suffixes is also a word. Example: with C
                    // and BC in the dictionary but not ABC, the text ABC yields A and BC.
                    while (index >= 0)      //逐次匹配
                    {
                        if (_dictionary.FindWord(tempString))
                        {
                            index--;
                            if (index >= 0) tempString = chars[index] + tempString;
                        }
                        else
                        {
                            // Dropping the leftmost, last-added character leaves index on that
                            // character, so it starts the next token.
                            if (tempString.Length > 1) tempString = tempString.Substring(1, tempString.Length - 1);
                            else index--;
                            //如果匹配总长为1，则作为单字加入List即可，同时索引指向下一个字
                            break;
                        }
                    } //end while
                    arrayList.Insert(0, tempString);
                }
            } //end while

            //去掉无用字符
            DeleteKeyWord(arrayList, _dictionary);

            string[] returnString = new String[arrayList.Count];
            arrayList.CopyTo(returnString);
            return returnString;
        }
    }

}
