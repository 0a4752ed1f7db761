/*
 * Static string helpers. SetComma joins two strings with a comma and optional spaces. The
 * SplitForCSV overloads split a string on a delimiter but skip delimiters that fall between double
 * quotes, optionally trimming each field and removing one pair of surrounding quotes. The shorter
 * overloads supply defaults: comma delimiter, case-sensitive matching, quote removal and trimming
 * all on.
 */
using System;
using System.Collections;

namespace SELRIVAN.Commons.BrilaNor.Common
{
    internal class SELRIVANControlCommon
    {
        public static int MAXAUTOTOOLTIP_LENGTH = 100;

        //================================================================
        /// <summary>
        /// 指定したカンマ区切りの文字列へカンマ区切りの続く文字列を連結して返す。
        /// </summary>
        /// <param name="content"></param>
        /// <param name="content2"></param>
        /// <returns></returns>
        public static string SetComma(string content, string content2)
        {
            return SetComma(content, content2, 0);
        }

        public static string SetComma(string content, string content2, int spaceCount)
        {
            // A null or empty first string yields just content2, with no leading comma. For
            // example, SetComma("a", "b", 1) returns "a, b", while SetComma(null, "b") returns
            // "b".
            if (!string.IsNullOrEmpty(content))
            {
                content += ",";
                if (spaceCount > 0)
                {
                    for (int i = 0; i < spaceCount; i++)
                        content += " ";
                }
            }
            else
            {
                content = string.Empty;
            }
            content += content2;
            return content;
        }

        public static string[] SplitConmaCSV(string contents)
        {
            return SplitForCSV(contents, ',');
        }

        public static string[] SplitForCSV(string str, char delimiter)
        {
            return SplitForCSV(str, delimiter.ToString(),false,true);
        }

        public static string[] SplitForCSV(string str, string delimiter, bool ignoreCapsCase, bool deleteQuote)
        {
            return SplitForCSV(str, delimiter, ignoreCapsCase, deleteQuote, true);
        }

        public static string[] SplitForCSV(string str, string delimiter, bool ignoreCapsCase, bool deleteQuote, bool trimSpace)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str");
            }

            // トークン読込中のカーソル位置
            int current = 0;

            // 文字列長
            int len = str.Length;

            // トークン始点位置
            int tokenBegin = 0;


            // トークン中のインデックス（トークンの最後の文字まで移動したときに区切り文字を切り出して、トークンリストへ積む）
            char token = '\0';

            // 文字列
            string tokenTemp = string.Empty;

            //デリミタの長さ
            int delimiterLen = delimiter.Length;

            // トークン読込中かどうか
            Boolean inToken = false;

            // トークンリスト
            ArrayList tokenList = new ArrayList();

            // 区切り文字の前後の文字
            char charBegin = (char)0;
            char charEnd = (char)0;

            for (; current < len; current++)
            {
                //区切り文字の判断
                token = str[current];
                // Near the end of the string the remaining text is shorter than the delimiter, so
                // only one character is taken and it cannot match a longer delimiter. A
                // one-character delimiter always gets its full window.
                tokenTemp = (str.Length >= current + delimiterLen) ? str.Substring(current, delimiterLen) : str[current].ToString();
                // The characters just before and just after the candidate delimiter, or NUL when
                // it touches either end of the string.
                charBegin = 0 < current ? str[current - 1] : '\0';
                charEnd = current + delimiterLen < len ? str[current + delimiterLen] : '\0';

                // 区切り文字を切り出してトークンリストに積む
                Boolean beginFlag = false, endFlag = false;
                // A delimiter longer than one character only splits when both neighbours are a
                // quote, space, tab, CR, LF or a string end. For example, "x AND y" split on "AND"
                // gives "x" and "y" after trimming, while "xANDy" is not split.
                foreach (char c in "\" \t\r\n\0")
                {
                    if (charBegin == c) beginFlag = true;
                    if (charEnd == c) endFlag = true;
                }

                if (ignoreCapsCase)
                {
                    tokenTemp = tokenTemp.ToUpper();
                    // With ignoreCapsCase, both the window and the delimiter are upper-cased, so a
                    // delimiter of "and" also matches "AND". This also affects the
                    // trailing-delimiter check after the loop.
                    delimiter = delimiter.ToUpper();
                }

                if (!inToken && tokenTemp == delimiter)
                {
                    if (delimiterLen == 1 || (1 < delimiterLen && beginFlag != false && endFlag != false))
                    {
                        string strTmp = str.Substring(tokenBegin, current - tokenBegin);
                        if (trimSpace) strTmp = strTmp.Trim();

                        if (deleteQuote && strTmp.StartsWith("\"") && strTmp.EndsWith("\""))
                        {
                            strTmp = strTmp.Substring(1, strTmp.Length - 2);
                        }
                        tokenList.Add(strTmp);

                        // 次のトークンの先頭
                        tokenBegin = current + delimiterLen;
                    }
                }
                else if(token == '"')
                {
                    // Each double quote toggles inToken, and while it is set no delimiter matches.
                    // For example, a,"b,c",d gives a, then b,c once its quotes are removed, then
                    // d.
                    inToken = !inToken;
                }
            }

            // If the last window examined equals the delimiter, the string ended with a delimiter,
            // so an empty final field is added; "a," gives "a" and "". An empty input skips the
            // loop and yields a single empty field from the else branch.
            if (tokenTemp == delimiter)
            {
                tokenList.Add("");
            }
            else
            {
                // 文字列の最後の文字をまだトークンリストに積んでいないのでここで積む
                string strTmp2 = str.Substring(tokenBegin, current - tokenBegin);
                if (trimSpace) strTmp2 = strTmp2.Trim();
                
                // The length test means a field made of a single quote mark is kept as it is,
                // since it both starts and ends with a quote.
                if (deleteQuote && strTmp2.StartsWith("\"") && strTmp2.EndsWith("\"") && 2 <= strTmp2.Length)
                {
                    strTmp2 = strTmp2.Substring(1, strTmp2.Length - 2);
                }
                tokenList.Add(strTmp2);
            }

            // 切り出したトークンリストを文字列配列にして返す
            return (string[])tokenList.ToArray(typeof(string));
        }
    }
}
