/*
 * Static helpers for mail protocol text. They read a header field together with its folded
 * continuation lines, decode RFC 2047 encoded-words in header values, turn quoted-printable text
 * into bytes, and compute an HMAC-MD5 digest in hex for CRAM-MD5. ConvertEncodedText uses
 * GetByteFromQuotedPrintedText for Q-encoded words, and MBCMIMEObject uses GetHeaderFieldValue and
 * GetByteFromQuotedPrintedText to parse MIME parts. The methods keep no state between calls.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Security.Cryptography;

using SELRIVAN.Commons.ElreVel;
using SELRIVAN.Commons.ElreVel.Settings;
using SELRIVAN.Commons.ElreVel.Commons;

namespace SELRIVAN.Commons.BrateLix.Commons
{
    /// <summary>
    /// プロトコル共通クラス
    /// </summary>
    public class SELRIVANProtocolCommon
    {
        #region Public Const
        /// <summary>
        /// base64エンコードの形式
        /// </summary>
        /// <remarks>
        /// {0}に文字コード、{1}に文字列
        /// </remarks>
        public const string BASE64FORMAT_VALUE = @"=?{0}?B?{1}?=";
        /// <summary>
        /// 添付ファイル名のデフォルト書式
        /// </summary>
        public const string ATTACHMENTFILEFORMAT_DEFAULT = "FILE{0:0000}";
        /// <summary>
        /// 重複ファイル名のデフォルト書式
        /// </summary>
        public const string DUPLICATEFILEFORMAT_DEFAULT = "{0}_{1}";
        #endregion

        #region Public Property
        /// <summary>
        /// 実行モデル固有設定
        /// </summary>
        public static IBrateLixettings Settings
        {
            // Builds a new settings object on every read; returns null when the created object
            // does not implement IBrateLixettings.
            get
            {
                IBrateLixettings ret = null;

                SELRIVANSettings settings = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
                // The cast above throws InvalidCastException for an object that is not a
                // SELRIVANSettings; this check covers only null and the interface.
                if (settings != null && settings is IBrateLixettings)
                {
                    ret = (IBrateLixettings)settings;
                }

                return ret;
            }
        }
        #endregion

        /// <summary>
        /// 項目値を取得する
        /// </summary>
        /// <param name="headers">ヘッダー</param>
        /// <param name="headerField">項目名</param>
        /// <param name="trimFieldName">項目名を省くかどうか</param>
        /// <returns>項目値</returns>
        public static string GetHeaderFieldValue(string[] headers, string headerField, bool trimFieldName)
        {
            // Same lookup, with folded lines joined directly and no line break between them.
            return GetHeaderFieldValue(headers, headerField, trimFieldName, false);
        }

        /// <summary>
        /// 項目値を取得する
        /// </summary>
        /// <param name="headers">ヘッダー</param>
        /// <param name="headerField">項目名</param>
        /// <param name="trimFieldName">項目名を省くかどうか</param>
        /// <param name="withLF">改行を含む</param>
        /// <returns>項目値</returns>
        public static string GetHeaderFieldValue(string[] headers, string headerField, bool trimFieldName, bool withLF)
        {
            // Returns the first header row whose start matches the field name plus colon, ignoring
            // case, with indented continuation rows appended; null when no row matches. For
            // example, rows "Content-Type: multipart/mixed;" and "\tboundary=x" with trimFieldName
            // give "multipart/mixed;boundary=x", or the same with "\n" between the two parts when
            // withLF is set.
            string ret = null;

            // The colon is part of the match, so a field whose name merely begins with the same
            // text does not match.
            string fieldName = string.Format("{0}:", headerField);

            // すべてのヘッダー項目を探索する
            for (int i = 0; i < headers.Length; i++)
            {
                string row = headers[i];

                // 項目が存在する場合
                if (headers[i].StartsWith(fieldName, StringComparison.CurrentCultureIgnoreCase))
                {
                    // 項目名を除く
                    if (trimFieldName)
                    {
                        // With trimFieldName false the name is kept, giving for example
                        // "Content-Type: text/plain".
                        row = row.Substring(fieldName.Length, row.Length - fieldName.Length);
                    }
                    // 項目値の冒頭の空白を除く
                    row = row.TrimStart();

                    StringBuilder sb = new StringBuilder();
                    // 項目値の取得
                    sb.Append(row);

                    // 項目名が複数の行に渡る場合への対応
                    for (i = i + 1; i < headers.Length; i++)
                    {
                        // A row starting with a space or tab continues the value; the first row
                        // that does not ends it. Trailing whitespace on each row is kept.
                        if (!headers[i].StartsWith("\t") && !headers[i].StartsWith(" "))
                        {
                            break;
                        }
                        else
                        {
                            if (withLF)
                            {
                                sb.Append("\n");
                            }
                            sb.Append(headers[i].TrimStart(' ', '\t'));
                        }
                    }

                    ret = sb.ToString();
                    // Only the first occurrence is returned; later rows with the same field name
                    // are ignored.
                    break;
                }
            } // for

            return ret;
        } // public static string GetHeaderFieldValue(string[] headers, string headerField, bool trimFieldName, bool withLF)

        /// <summary>
        /// メールヘッダーのエンコードを解く
        /// </summary>
        /// <param name="text">エンコーディングテキスト</param>
        /// <returns>結果</returns>
        public static string ConvertEncodedText(string text)
        {
            // Decodes each =?charset?B?text?= or =?charset?Q?text?= word in turn and keeps the
            // plain text between them; text without "=?" is returned unchanged. For example, "Re:
            // =?UTF-8?B?QUJD?=" becomes "Re: ABC".
            string ret = null;

            try
            {
                StringBuilder sb = new StringBuilder();

                if (!string.IsNullOrEmpty(text) && text.Contains("=?"))
                {
                    string temp = text;
                    while (!string.IsNullOrEmpty(temp))
                    {
                        int pos = 0;
                        pos = temp.IndexOf("=?");

                        // Plain text before the next encoded word is copied as is, including any
                        // whitespace between two adjacent encoded words.
                        if (pos > 0)
                        {
                            sb.Append(temp.Substring(0, pos));
                            temp = temp.Substring(pos);
                        }

                        if (temp.StartsWith("=?"))
                        {
                            string encoding = null;
                            string type = null;
                            string encText = null;

                            temp = temp.Substring("=?".Length);
                            if (temp.IndexOf("?") != -1)
                            {
                                encoding = temp.Substring(0, temp.IndexOf("?"));
                                temp = temp.Substring(encoding.Length + "?".Length);

                                // Only the uppercase B and Q markers are recognised.
                                if (temp.StartsWith("B?"))
                                {
                                    type = "B";
                                    temp = temp.Substring(type.Length + "?".Length);
                                }
                                else if (temp.StartsWith("Q?"))
                                {
                                    type = "Q";
                                    temp = temp.Substring(type.Length + "?".Length);
                                }

                                if (temp.IndexOf("?=") != -1)
                                {
                                    encText = temp.Substring(0, temp.IndexOf("?="));
                                    temp = temp.Substring(encText.Length + "?=".Length);
                                }
                            }

                            // If the charset, type or text is missing, whatever remains of the
                            // input after the part already consumed is appended unchanged and
                            // decoding stops.
                            if (!string.IsNullOrEmpty(encoding) && !string.IsNullOrEmpty(type) && !string.IsNullOrEmpty(encText))
                            {
                                // B形式
                                if (type.Equals("B", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Malformed base64 throws here outside the inner try; the
                                    // outer catch then returns the text as given.
                                    byte[] b64Byte = Convert.FromBase64String(encText);
                                    try
                                    {
                                        // The declared charset is used when GetEncoding knows it;
                                        // otherwise SELRIVANCommon.GetCode picks an Encoding from
                                        // the decoded bytes.
                                        Encoding msword = Encoding.GetEncoding(encoding);
                                        encText = msword.GetString(b64Byte);
                                    }
                                    catch
                                    {
                                        Encoding anothorword = SELRIVANCommon.GetCode(b64Byte);
                                        encText = anothorword.GetString(b64Byte);
                                    }
                                }
                                // Q形式
                                else
                                {
                                    // Q text is decoded with the quoted-printable decoder;
                                    // underscores are turned into spaces first.
                                    byte[] qpByte = GetByteFromQuotedPrintedText(encText.Replace("_", " "));
                                    try
                                    {
                                        Encoding msword = Encoding.GetEncoding(encoding);
                                        encText = msword.GetString(qpByte);
                                    }
                                    catch
                                    {
                                        Encoding anothorword = SELRIVANCommon.GetCode(qpByte);
                                        encText = anothorword.GetString(qpByte);
                                    }
                                }
                                sb.Append(encText);
                            }
                            else
                            {
                                sb.Append(temp);
                                break;
                            }
                        }
                        else
                        {
                            sb.Append(temp);
                            break;
                        }
                    }
                }

                // sb stays empty when no "=?" was present, so text is returned as given.
                if (sb.Length > 0)
                {
                    text = sb.ToString();
                }
            }
            catch (FormatException)
            {
                // Leave text as it was given.
            }
            finally
            {
                // Set in finally, so the result is either the decoded text or, after a
                // FormatException, the input untouched.
                ret = text;
            }

            return ret;
        }

        /// <summary>
        /// quoted-printable形式のバイナリデータを取得する
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>バイト配列</returns>
        public static byte[] GetByteFromQuotedPrintedText(string text)
        {
            // Copies characters through as bytes and turns each =XX into the byte with hex value
            // XX, after first removing soft line breaks (= followed by CRLF). For example, "a=3Db"
            // gives bytes 0x61, 0x3D, 0x62.
            byte[] ret = null;

            MemoryStream workMS = new MemoryStream();
            try
            {
                // ソフト改行を除く
                text = text.Replace("=\r\n", "");

                while (text.Length > 0)
                {
                    if (text.StartsWith("="))
                    {
                        try
                        {
                            // Extra '=' signs in a row are skipped, so "==41" yields the single
                            // byte 0x41.
                            int i = 1;
                            while (text.Length > i && text.Substring(i, 1) == "=")
                            {
                                i++;
                            }

                            string ascStr = text.Substring(i, 2);

                            workMS.WriteByte(Convert.ToByte(ascStr, 16));

                            text = text.Substring(i + 2);
                        }
                        catch
                        {
                            // An '=' not followed by two hex digits, including one at the very
                            // end, is written as a literal '=' byte, and scanning resumes after
                            // it.
                            workMS.WriteByte(Convert.ToByte(text[0]));
                            if (text.Length > 0)
                            {
                                text = text.Substring(1);
                            }
                        }
                    }
                    else
                    {
                        int i = 0;
                        while (text.Length > i && text[i] != '=')
                        {
                            // Convert.ToByte(char) throws OverflowException for characters above
                            // 255; the outer catch then logs a warning, and the bytes gathered so
                            // far are returned.
                            workMS.WriteByte(Convert.ToByte(text[i]));
                            i++;
                        }
                        text = text.Substring(i);
                    }
                }
            }
            catch (Exception ex)
            {
                SELRIVANProtocolCommon common = new SELRIVANProtocolCommon();
                SELRIVANCommon.LogWriteMessage(common, TraceEventType.Warning, ex.Message);
            }

            // The bytes collected so far are returned even after an error, so the result is never
            // null.
            ret = workMS.ToArray();

            return ret;
        }

        /// <summary>
        /// CramMD5計算
        /// </summary>
        /// <param name="challenge">challenge</param>
        /// <param name="text">文字列</param>
        /// <returns>結果</returns>
        public static string GetCramMD5String(string challenge, string text)
        {
            // HMAC-MD5 keyed with the ASCII bytes of text over the ASCII bytes of challenge,
            // written as 32 lowercase hex digits, which is the digest part of a CRAM-MD5 reply.
            // Non-ASCII characters in either string become '?' before hashing.
            string ret = null;

            byte[] key = Encoding.ASCII.GetBytes(text);
            HMACMD5 md5 = new HMACMD5(key);
            byte[] md5bs = md5.ComputeHash(Encoding.ASCII.GetBytes(challenge));

            StringBuilder sb = new StringBuilder();
            foreach (byte b in md5bs)
            {
                sb.Append(b.ToString("x2"));
            }

            ret = sb.ToString();

            return ret;
        }
    }
}
