/*
 * Holds one mail message, either parsed from received raw text or assembled for sending.
 * SetSourceMessage is the entry point for received mail. It splits the header block from the body
 * at the first blank line and reads single header fields through
 * SELRIVANProtocolCommon.GetHeaderFieldValue. It parses address headers with
 * GetAddressesFromSourceText and decodes the subject with SetEncodedSubject, then turns the body
 * into MBCMIMEObject parts and chooses which part becomes the body. For sending,
 * GetEncodingSubject and GetEncodingBody read Subject, Body, MailEncoding and
 * LineLimitCharactersCount, and AddAttachment relies on HasAttachmentFileName to keep attachment
 * names distinct regardless of case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Globalization;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BrateLix.Properties;

namespace SELRIVAN.Commons.BrateLix.Commons
{
    public class SELRIVANMailMessage
    {
        #region 定数

        /// <summary>
        /// Format of an RFC 2047 encoded word with Base64 ("B") encoding: {0} takes the charset
        /// name and {1} the Base64 text. For example, the subject "Hi" in UTF-8 becomes
        /// "=?utf-8?B?SGk=?=".
        /// </summary>
        private const String SUBJECTFORMAT_VALUE = @"=?{0}?B?{1}?=";

        #endregion

        #region enum

        /// <summary>
        /// Kind of body a part holds, taken from each MIME part's BodyType. A MultiPart part has
        /// its children searched one level down in SetSourceMessage, and the multipart branch there
        /// never picks an OctetStream part as the body.
        /// </summary>
        public enum MailBodyType
        {
            PlainText, HTML, RichText, MultiPart, OctetStream
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Encoding used by the parameterless GetEncodingSubject and GetEncodingBody overloads; the
        /// constructor fills it from the configured default encoding name.
        /// </summary>
        private Encoding _MailEncoding;
        public Encoding MailEncoding
        {
            get { return _MailEncoding; }
            set { _MailEncoding = value; }
        }

        /// <summary>
        /// No method in this class reads or writes AccountAddress or UIDL; only callers set them.
        /// </summary>
        private string _AccountAddress;
        public string AccountAddress
        {
            get { return _AccountAddress; }
            set { _AccountAddress = value; }
        }

        private string _UIDL;
        public string UIDL
        {
            get { return _UIDL; }
            set { _UIDL = value; }
        }

        private string _OriginalTo;
        public string OriginalTo
        {
            get { return _OriginalTo; }
            set { _OriginalTo = value; }
        }

        private string _DeliverTo;
        public string DeliverTo
        {
            get { return _DeliverTo; }
            set { _DeliverTo = value; }
        }

        private String _MessageID;
        public String MessageID
        {
            get { return _MessageID; }
            set { _MessageID = value; }
        }

        private DateTime _SentDate;
        public DateTime SentDate
        {
            get { return _SentDate; }
            set { _SentDate = value; }
        }

        private SELRIVANMailAddress _From;
        public SELRIVANMailAddress From
        {
            get { return _From; }
            set { _From = value; }
        }

        private SELRIVANMailAddress _ReplyTo;
        public SELRIVANMailAddress ReplyTo
        {
            get { return _ReplyTo; }
            set { _ReplyTo = value; }
        }

        /// <summary>
        /// SetSourceMessage replaces this list with a new one when it finds a non-empty To header,
        /// so a list reference taken before parsing can differ from the one returned afterwards.
        /// The same holds for Cc. SetTo appends to whichever list is current.
        /// </summary>
        private ArrayList _To = new ArrayList();
        public ArrayList To
        {
            get { return _To; }
        }

        private ArrayList _Cc = new ArrayList();
        public ArrayList Cc
        {
            get { return _Cc; }
        }

        private ArrayList _Bcc = new ArrayList();
        public ArrayList Bcc
        {
            get { return _Bcc; }
        }

        private String _Subject;
        public String Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }

        /// <summary>
        /// After a multipart parse this holds the plain-text part when there is one; otherwise it
        /// holds the HTML or rich-text text that also goes to Body2.
        /// </summary>
        private String _Body;
        public String Body
        {
            get { return _Body; }
            set { _Body = value; }
        }

        private MailBodyType _BodyType;
        public MailBodyType BodyType
        {
            get { return _BodyType; }
            set { _BodyType = value; }
        }

        /// <summary>
        /// Set only when an HTML or rich-text body is found. It keeps the markup even when Body
        /// holds the plain-text alternative.
        /// </summary>
        private String _Body2;
        public String Body2
        {
            get { return _Body2; }
            set { _Body2 = value; }
        }

        /// <summary>
        /// The whole received message exactly as passed to SetSourceMessage, before any splitting.
        /// </summary>
        private string _RowData;
        public string RowData
        {
            get { return _RowData; }
            set { _RowData = value; }
        }

        /// <summary>
        /// Header block up to the first blank line, kept as one unsplit string.
        /// </summary>
        private string _Headers;
        public string Headers
        {
            get { return _Headers; }
            set { _Headers = value; }
        }

        /// <summary>
        /// Header text of the MIME part that decided BodyType in the multipart case; the
        /// single-part branch leaves it unset.
        /// </summary>
        private string _BodyHeaders;
        public string BodyHeaders
        {
            get { return _BodyHeaders; }
            set { _BodyHeaders = value; }
        }

        /// <summary>
        /// Parsed parts in message order: every top-level part that SetRowData accepted, or the
        /// single object built from the whole message. Parts are only ever added, so calling
        /// SetSourceMessage a second time keeps the earlier parts.
        /// </summary>
        private ArrayList _MIMEObjects = new ArrayList();
        public ArrayList MIMEObjects
        {
            get { return _MIMEObjects; }
        }

        /// <summary>
        /// Stored lower-cased and trimmed, so callers compare it against lower-case values.
        /// </summary>
        private String _Importance;
        public String Importance
        {
            get { return _Importance; }
            set { _Importance = value; }
        }

        /// <summary>
        /// No method here reads or writes this collection or AdditionalHeaders; they are filled and
        /// used only by callers.
        /// </summary>
        private NameValueCollection _AdditionalBase64Headers = new NameValueCollection();
        public NameValueCollection AdditionalBase64Headers
        {
            get { return _AdditionalBase64Headers; }
        }

        private NameValueCollection _AdditionalHeaders = new NameValueCollection();
        public NameValueCollection AdditionalHeaders
        {
            get { return _AdditionalHeaders; }
        }

        /// <summary>
        /// Maximum bytes per line, as counted by Encoding.Default, that GetEncodingBody allows
        /// before it inserts a break; zero or a negative value turns wrapping off.
        /// </summary>
        private int _LineLimitCharactersCount;
        public int LineLimitCharactersCount
        {
            get { return _LineLimitCharactersCount; }
            set { _LineLimitCharactersCount = value; }
        }

        /// <summary>
        /// Filled from parsed parts in multipart mail and by AddAttachment. HasAttachmentFileName
        /// casts every entry to SELRIVANMailAttachment, so an entry of any other type makes that
        /// search throw.
        /// </summary>
        private ArrayList _Attachments = new ArrayList();
        public ArrayList Attachments
        {
            get { return _Attachments; }
        }

        #endregion

        #region 構築・破棄

        /// <summary>
        /// Reads its defaults from application settings; Encoding.GetEncoding throws when the
        /// configured name is not a known encoding, so construction fails in that case.
        /// </summary>
        public SELRIVANMailMessage()
        {
            this._LineLimitCharactersCount = Settings.Default.DefaultLineLimitCharactersCount;

            this._MailEncoding = System.Text.Encoding.GetEncoding(Settings.Default.DefaultMailEncodingText);

            this._BodyType = MailBodyType.PlainText;
        }
        #endregion

        #region メソッド

        #region セットアップ

        /// <summary>
        /// 受信したメールのメッセージからMailMessageオブジェクトを生成
        /// </summary>
        /// <param name="encodedMessage">デコードしたメールのメッセージ</param>
        public void SetSourceMessage(String encodedMessage)
        {
            // The same context name goes to the start and stop log calls. The stop call sits after
            // the try/catch, so it runs only when no exception escapes.
            string logContext = "SetRowMessage";
            SELRIVANCommon.LogWriteStartProcess(this, logContext);

            // Any exception is logged and rethrown, and fields assigned before the failure keep
            // their new values.
            try
            {
                //1.受信したメール全体のメッセージを保存
                this.RowData = encodedMessage;

                // State gathered from the Content-Type parameters: isMulti turns true once any
                // parameter mentions "multipart", and boundary comes from the first parameter that
                // mentions "boundary".
                bool isMulti = false; //マルチパートメール判定用
                String boundary = String.Empty; //マルチパートの境界文字列
                String charSet = null; //エンコーディングされたメッセージの文字コード

                //2.受信したメールのヘッダフィールドを抜き出して保存
                //2.1 ヘッダフィールドと本文を分離する
                string headerText = String.Empty, bodyText = String.Empty;
                // A CRLF CRLF sequence, the first empty line, ends the header block.
                string splitLinefeed = "\r\n\r\n";

                // With no blank line anywhere, the whole message counts as headers and bodyText
                // stays empty.
                int index = encodedMessage.IndexOf(splitLinefeed);
                if (index != -1)
                {
                    headerText = encodedMessage.Substring(0, index);
                    if (encodedMessage.Length - index - splitLinefeed.Length - 1 > 0)
                        bodyText = encodedMessage.Substring(index + splitLinefeed.Length,
                                                       encodedMessage.Length - index - splitLinefeed.Length - 1);
                }
                else
                {
                    headerText = encodedMessage;
                }

                //2.2 ヘッダフィールドは行を分けて配列に格納
                String[] headersAry = headerText.Split(new String[] { "\r\n" },
                                                       StringSplitOptions.RemoveEmptyEntries);


                //使用可能の日付フォーマットを抽出し列挙
                string[] dateFormats = new string[]
                                            {
                                                "r", //header format
                                                "ddd, dd MMM yyyy HH':'mm':'ss",
                                                "ddd, dd MMM yyyy HH':'mm':'ss zzz", 
                                                "ddd, dd MMM yyyy HH':'mm':'ss ",
                                                "ddd, d MMM yyyy HH':'mm':'ss",
                                                "ddd, d MMM yyyy HH':'mm':'ss zzz",
                                                "ddd, d MMM yyyy HH':'mm':'ss ",
                                                "dd MMM yyyy HH':'mm':'ss zzz", 
                                                "d MMM yyyy HH':'mm':'ss zzz", 
                                                "dd MMM yyyy HH':'mm':'ss", 
                                                "d MMM yyyy HH':'mm':'ss", 
                                            };
                
                // dateString2 receives the same value so the third attempt starts from the
                // untouched text after the second attempt has rewritten dateString.
                String dateString = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "date", true);
                String dateString2 = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "date", true);
                // Up to three parse attempts run against the same format list with the invariant
                // culture, so English day and month names parse whatever the machine's culture.
                // The first uses the raw value. The second cuts a parenthesized trailing comment
                // and swaps zone names through the GetTimeZones map. The third cuts the comment
                // and deletes those zone names. Any exception, including one raised by a null
                // value, moves on to the next attempt.
                try
                {
                    //RFC 2822形式のままに変換可能か確認する。（ここで変換できるのが理想的）
                    this.SentDate = DateTime.ParseExact(dateString, dateFormats, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                }
                catch
                {
                    try
                    {
                        //メールの日付に括弧がついている場合は削除する。
                        if (dateString.Contains("("))
                            dateString = dateString.Substring(0, dateString.IndexOf("(")).Trim();

                        //非推奨タイムゾーンが含まれるため、パースできない場合は強引に置換する。
                        IDictionary timeZones = SELRIVANCommon.GetTimeZones();
                        // Each map key found in the text is replaced by its mapped value, in the
                        // dictionary's enumeration order.
                        foreach (DictionaryEntry entry in timeZones)
                        {
                            string key = (string)entry.Key;
                            string value = (string)entry.Value;
                            dateString = dateString.Replace(key, value);
                        }
                        this.SentDate = DateTime.ParseExact(dateString, dateFormats, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                    }
                    catch
                    {
                        try
                        {
                            //メールの日付に括弧がついている場合は削除する。
                            if (dateString2.Contains("("))
                                dateString2 = dateString2.Substring(0, dateString2.IndexOf("(")).Trim();

                            //非推奨タイムゾーンが含まれるため、パースできない場合はタイムゾーンを削除する。
                            IDictionary timeZone = SELRIVANCommon.GetTimeZones();
                            // Here the same keys are removed outright rather than mapped, so the
                            // format patterns without a zone part can match.
                            foreach (DictionaryEntry entry in timeZone)
                            {
                                string key = (string)entry.Key;
                                string value = (string)entry.Value;
                                dateString2 = dateString2.Replace(key, "");
                            }
                            this.SentDate = DateTime.ParseExact(dateString2, dateFormats, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                        }
                        catch
                        {
                            // Last fallback: when every attempt fails, the sent date becomes the
                            // current local time.
                            this.SentDate = DateTime.Now;
                        }
                    }
                }
                
                //ヘッダ情報をそのまま格納
                this.Headers = headerText;

                // Each of these headers is stored only when non-empty; otherwise the property
                // keeps whatever value it already had.
                String messageID = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "Message-ID", true);
                if (!String.IsNullOrEmpty(messageID)) this.MessageID = messageID.Trim();
                String deliverTo = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "Delivered-To", true);
                String originalToText = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "X-Original-To", true);
                if (!String.IsNullOrEmpty(deliverTo)) this.DeliverTo = deliverTo;
                if (!String.IsNullOrEmpty(originalToText)) this.OriginalTo = originalToText;
                String importance = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "Importance", true);
                if (!String.IsNullOrEmpty(importance)) this.Importance = importance.ToLower().Trim();

                ArrayList ary = null;
                
                //3.メールアドレスを分解して格納

                //3.1 From解析

                String fromText = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "From", true);
                // Only the first parsed From address is kept. GetAddressesFromSourceText calls
                // Split on its argument, so a null From value throws here and the outer catch logs
                // and rethrows it.
                ary = this.GetAddressesFromSourceText(fromText);
                if (ary.Count > 0)
                    this.From = ary[0] as SELRIVANMailAddress;

                //3.2 To解析
                String toText = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "To", true);
                // To and Cc are parsed only when non-empty; otherwise the existing lists stay as
                // they are.
                if (!String.IsNullOrEmpty(toText))
                    this._To = GetAddressesFromSourceText(toText);

                //3.3 Cc解析
                String ccText = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "CC", true);
                if (!String.IsNullOrEmpty(ccText))
                    this._Cc = GetAddressesFromSourceText(ccText);

                //4.件名の格納
                String subject = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "Subject", true);
                // The subject goes through the same encoded-word decoding that display names use.
                this.SetEncodedSubject(subject);

                //5.ボディを抜き出し格納
                String content = SELRIVANProtocolCommon.GetHeaderFieldValue(headersAry, "Content-Type", true);

                String[] contentSplitAry = null;
                if (!String.IsNullOrEmpty(content))
                {
                    // Parameters are separated by ';'; each piece is checked for the multipart
                    // type and the boundary independently.
                    contentSplitAry = content.Split(';');

                    //このメールがマルチパートかどうか判定
                    foreach (String cont in contentSplitAry)
                    {
                        if (!isMulti && cont.IndexOf("multipart", StringComparison.CurrentCultureIgnoreCase) != -1)
                            isMulti = true;

                        // A quoted value is taken between the first and last double quote, and an
                        // unquoted one after the first '='. For example, both boundary="xyz" and
                        // boundary=xyz yield xyz.
                        if (String.IsNullOrEmpty(boundary) && cont.IndexOf("boundary", StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            if (cont.IndexOf("\"") != -1)
                                boundary = cont.Substring(cont.IndexOf("\"") + 1, cont.LastIndexOf("\"") - cont.IndexOf("\"") - 1);
                            else if (cont.IndexOf("=") != -1)
                                boundary = cont.Substring(cont.IndexOf("=") + 1);
                        }

                        //文字コードを抜き出す
                        String cs = "charset";
                        if (String.IsNullOrEmpty(charSet) && cont.IndexOf(cs, StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            String tmpCs = cont.Substring(cont.IndexOf(cs, StringComparison.CurrentCultureIgnoreCase) + cs.Length, cont.Length - cont.IndexOf(cs, StringComparison.CurrentCultureIgnoreCase) - cs.Length);
                            tmpCs = tmpCs.Trim().Replace("=", "").Replace("\"", "").Replace("'", "");
                        }
                    }
                }

                // Both conditions are needed: a multipart type with no boundary falls to the
                // single-part branch, which parses the whole message as one object.
                if (isMulti && !String.IsNullOrEmpty(boundary))
                {
                    String plainHeader = null, htmlHeader = null, richTextHeader = null;
                    String plainBody = null, htmlBody = null, richTextBody = null;

                    //境界文字列で分割
                    String[] parts = bodyText.Split(new String[] { "--" + boundary }, StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < parts.Length; i++)
                    {
                        MBCMIMEObject obj = new MBCMIMEObject();
                        if (obj.SetRowData(parts[i]))
                        {
                            this._MIMEObjects.Add(obj);

                            // For each type, only the first non-attachment part fills its slot. A
                            // MultiPart part has its direct children checked for the same slots,
                            // so a plain/HTML pair nested inside a mixed message is found, but
                            // deeper nesting is not searched.
                            switch (obj.BodyType)
                            {
                                case MailBodyType.HTML:
                                    if (!obj.IsAttachment && String.IsNullOrEmpty(htmlBody))
                                    {
                                        htmlHeader = obj.HeaderText;
                                        htmlBody = obj.BodyText;
                                    }
                                    break;
                                case MailBodyType.RichText:
                                    if (!obj.IsAttachment && String.IsNullOrEmpty(richTextBody))
                                    {
                                        richTextHeader = obj.HeaderText;
                                        richTextBody = obj.BodyText;
                                    }
                                    break;
                                case MailBodyType.PlainText:
                                    if (!obj.IsAttachment && String.IsNullOrEmpty(plainBody))
                                    {
                                        plainHeader = obj.HeaderText;
                                        plainBody = obj.BodyText;
                                    }
                                    break;
                                case MailBodyType.MultiPart:
                                    foreach (MBCMIMEObject obj2 in obj.MIMEObjects)
                                    {
                                        switch (obj2.BodyType)
                                        {
                                            case MailBodyType.HTML:
                                                if (!obj2.IsAttachment && String.IsNullOrEmpty(htmlBody))
                                                {
                                                    htmlHeader = obj2.HeaderText;
                                                    htmlBody = obj2.BodyText;
                                                }
                                                break;
                                            case MailBodyType.RichText:
                                                if (!obj2.IsAttachment && String.IsNullOrEmpty(richTextBody))
                                                {
                                                    richTextHeader = obj2.HeaderText;
                                                    richTextBody = obj2.BodyText;
                                                }
                                                break;
                                            case MailBodyType.PlainText:
                                                if (!obj2.IsAttachment && String.IsNullOrEmpty(plainBody))
                                                {
                                                    plainHeader = obj2.HeaderText;
                                                    plainBody = obj2.BodyText;
                                                }
                                                break;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    //まずは、プレーンテキスト形式のみ判別
                    if (!String.IsNullOrEmpty(plainBody))
                    {
                        this.BodyType = MailBodyType.PlainText;
                        this.BodyHeaders = plainHeader;
                        this.Body = plainBody;
                    }
                    //２次受け　HTML, Rich_Text
                    if (!String.IsNullOrEmpty(htmlBody))
                    {
                        this.BodyType = MailBodyType.HTML;
                        this.BodyHeaders = htmlHeader;
                        this.Body2 = htmlBody;
                        //Bodyにはプレーンテキストがない場合にのみ更新対象になる
                        if (String.IsNullOrEmpty(this.Body))
                        {
                            this.Body = htmlBody;
                        }
                    }
                    else if (!String.IsNullOrEmpty(richTextBody))
                    {
                        this.BodyType = MailBodyType.RichText;
                        this.BodyHeaders = richTextHeader;
                        this.Body2 = richTextBody;
                        //Bodyにはプレーンテキストがない場合にのみ更新対象になる
                        if (String.IsNullOrEmpty(this.Body))
                        {
                            this.Body = richTextBody;
                        }
                    }
                    //OctetStreamは保存しないようにする。不要なのでArrayListにAttachmentを格納するのみ
                    foreach (MBCMIMEObject obj in this.MIMEObjects)
                    {
                        if (obj.Attachment != null)
                        {
                            this.Attachments.Add(obj.Attachment);
                        }
                    }
                }
                else
                {
                    // The whole raw message, headers included, goes to SetRowData. If SetRowData
                    // rejects it, Body and BodyType keep their previous values.
                    MBCMIMEObject obj = new MBCMIMEObject();
                    if (obj.SetRowData(encodedMessage))
                    {
                        this._MIMEObjects.Add(obj);

                        this.BodyType = obj.BodyType;
                        this.Body = obj.BodyText;
                        // Body2 is set only for HTML or rich text, so a plain-text mail leaves it
                        // unset.
                        if (this.BodyType == MailBodyType.HTML || this.BodyType == MailBodyType.RichText)
                            this.Body2 = obj.BodyText;
                    }
                }
            }
            catch (Exception ex)
            {
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
                throw ex;
            }
            SELRIVANCommon.LogWriteStopProcess(this, logContext);
        }

        /// <summary>
        /// メールアドレスのリストを返します。
        /// </summary>
        /// <param name="sourceText">「To」や「Cc」などのメールアドレスが格納されているヘッダフィールドの内容</param>
        /// <returns>アドレスのリスト</returns>
        public ArrayList GetAddressesFromSourceText(String sourceText)
        {
            // Each comma- or semicolon-separated piece is trimmed and tested against three shapes
            // in order: "name <address>", "address (name)", and a bare address. An empty
            // sourceText gives one empty piece, which becomes a single address built from an empty
            // string.
            ArrayList retArray = new ArrayList();

            String[] adrsAry = sourceText.Split(new Char[] { ',', ';' });
            foreach (String adrs in adrsAry)
            {
                String trimAdrs = adrs.Trim();
                //ここは　"表示名" <アドレス> のパターンに対応する

                if (trimAdrs.Contains("<") && trimAdrs.Contains(">"))
                {
                    // The greedy ".*" makes the last '<' start the address, and ".+" runs to the
                    // last '>'. Text on both sides is joined into the display name. For example,
                    // "\"N\" <a@b>" gives address a@b and name "\"N\"", which then loses its
                    // quotes.
                    Regex regex = new Regex("(?<comment1>.*)[\\<](?<address1>.+)[\\>](?<comment2>.*)");
                    if (regex.IsMatch(trimAdrs))
                    {
                        // The same match is run three times, once per group, and every run returns
                        // the same match.
                        String comment1 = regex.Match(trimAdrs).Result("${comment1}");
                        String adrs1 = regex.Match(trimAdrs).Result("${address1}");
                        String comment2 = regex.Match(trimAdrs).Result("${comment2}");

                        String comment = (comment1 + comment2).Trim();
                        if (comment.StartsWith("\"") && comment.EndsWith("\""))
                        {
                            comment = comment.Substring(1, comment.Length - 2);
                        }
                        // Encoded words inside the display name are decoded only after the
                        // surrounding quotes are stripped.
                        comment = SELRIVANProtocolCommon.ConvertEncodedText(comment);
                        SELRIVANMailAddress add = new SELRIVANMailAddress(adrs1, comment);
                        retArray.Add(add);
                    }
                }
                //ここは　アドレス(表示名) のパターンに対応する
                else if (trimAdrs.Contains("(") && trimAdrs.Contains(")"))
                {
                    // The address is the text outside the parentheses, joined without trimming.
                    // For example, "a@b (N)" gives the address "a@b " with its trailing space, and
                    // the name N.
                    Regex regex = new Regex("(?<address1>.*)[\\(](?<comment1>.+)[\\)](?<address2>.*)");
                    if (regex.IsMatch(trimAdrs))
                    {
                        String adrs1 = regex.Match(trimAdrs).Result("${address1}");
                        String comment1 = regex.Match(trimAdrs).Result("${comment1}");
                        String adrs2 = regex.Match(trimAdrs).Result("${address2}");

                        String comment = comment1.Trim();
                        if (comment.StartsWith("\"") && comment.EndsWith("\""))
                        {
                            comment = comment.Substring(1, comment.Length - 2);
                        }
                        comment = SELRIVANProtocolCommon.ConvertEncodedText(comment);
                        SELRIVANMailAddress add = new SELRIVANMailAddress(adrs1 + adrs2, comment);
                        retArray.Add(add);
                    }
                }
                //ここは　アドレスのみ のパターンに対応する
                else
                {
                    // A bare address is also passed through encoded-word decoding before it is
                    // stored.
                    trimAdrs = SELRIVANProtocolCommon.ConvertEncodedText(trimAdrs);

                    SELRIVANMailAddress add = new SELRIVANMailAddress(trimAdrs);
                    retArray.Add(add);
                }
            }
            return retArray;
        }

        /// <summary>
        /// エンコードされた件名を登録します
        /// </summary>
        /// <param name="subject">件名</param>
        public void SetEncodedSubject(String subject)
        {
            // The decoded subject is logged at Verbose level before it is stored.
            subject = SELRIVANProtocolCommon.ConvertEncodedText(subject);
            SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("Subject: {0}", subject));
            this.Subject = subject;
        }

        /// <summary>
        /// このメールの件名をエンコードして、返します
        /// </summary>
        /// <returns>エンコードされた件名</returns>
        public String GetEncodingSubject()
        {
            // Uses MailEncoding, which the constructor set from the configured default.
            return GetEncodingSubject(MailEncoding);
        }

        /// <summary>
        /// このメールの件名を指定したエンコードでエンコードして、返します
        /// </summary>
        /// <param name="encoding">エンコード</param>
        /// <returns>エンコードされた件名</returns>
        public String GetEncodingSubject(Encoding encoding)
        {
            String retVal = this.Subject;
            // An empty subject and the ASCII encoding both return the subject unchanged. Otherwise
            // the whole subject becomes one encoded word, whatever its length and even if it
            // contains only ASCII characters.
            if (!String.IsNullOrEmpty(retVal) && !Encoding.ASCII.Equals(encoding))
            {
                Byte[] bytes = encoding.GetBytes(retVal);
                retVal = String.Format(SUBJECTFORMAT_VALUE, encoding.WebName, Convert.ToBase64String(bytes));
            }
            return retVal;
        }

        /// <summary>
        /// このメールの本文をエンコードして、返します
        /// </summary>
        /// <returns>エンコードされた本文</returns>
        public String GetEncodingBody()
        {
            // Uses MailEncoding and the current LineLimitCharactersCount.
            return GetEncodingBody(MailEncoding);
        }

        /// <summary>
        /// このメールの本文を指定したエンコードでエンコードして、返します
        /// </summary>
        /// <param name="encoding">エンコード</param>
        /// <returns>エンコードされた本文</returns>
        public String GetEncodingBody(Encoding encoding)
        {
            String retVal = null;
            // A limit above zero turns on wrapping; otherwise the body passes through unwrapped.
            int length = this.LineLimitCharactersCount;

            String body = this.Body;
            if (!String.IsNullOrEmpty(body))
            {
                if (length > 0)
                {
                    //ここであえて\r\nにはしない　mail以外で利用する可能性もあるため。
                    //メールで利用するならば\r\nにすること
                    if (body.Contains("\r") && body.Contains("\n"))
                    {
                        body = body.Replace("\r", "");
                    }
                    else if (body.Contains("\r") && !body.Contains("\n"))
                    {
                        body = body.Replace("\r", "\n");
                    }
                    String[] sArray = body.Split(new Char[] { '\n' });

                    StringBuilder sb = new StringBuilder();
                    foreach (String s in sArray)
                    {
                        // cnt holds the bytes already on the current output line. A CRLF goes in
                        // before any character that would push the count past the limit. For
                        // example, with limit 4 and single-byte text "abcdef", the output is
                        // "abcd", CRLF, "ef". A character wider than the limit still gets a line
                        // of its own.
                        int cnt = 0;
                        for (int i = 0; i < s.Length; i++)
                        {
                            Char c1 = s[i];
                            int byteCount = Encoding.Default.GetByteCount(c1.ToString());   //戻り値は「１」「２」の二択
                            if (cnt + byteCount > length)
                            {
                                sb.Append("\r\n");
                                cnt = 0;
                            }
                            sb.Append(s[i]);
                            cnt += byteCount;
                        }
                        // Every source line ends with CRLF in the output, so all breaks become
                        // CRLF and an empty source line stays an empty line.
                        sb.Append("\r\n");
                    }
                    retVal = sb.ToString();
                    // Only the single CRLF added after the last line is removed. A body ending in
                    // a newline, such as "ab\n", keeps one trailing CRLF and becomes "ab" plus
                    // CRLF.
                    if (retVal.EndsWith("\r\n"))
                    {
                        retVal = retVal.Substring(0, retVal.Length - "\r\n".Length);
                    }
                }
                else
                {
                    retVal = body;
                }

                // The text is encoded with the target encoding and those bytes are read back with
                // Encoding.Default. The result holds that reading of the encoded bytes, not the
                // original characters; the ASCII encoding skips this step.
                if (!String.IsNullOrEmpty(retVal) && !Encoding.ASCII.Equals(encoding))
                {
                    Byte[] bytes = encoding.GetBytes(retVal);
                    retVal = Encoding.Default.GetString(bytes, 0, bytes.Length);
                }
            }
            // Returns null when Body is null or empty.
            return retVal;
        }

        /// <summary>
        /// TOに登録する
        /// </summary>
        /// <param name="text"></param>
        public void SetTo(string text)
        {
            // Pieces are only trimmed, with no display-name parsing as GetAddressesFromSourceText
            // does. They are appended to the current list, and a trailing separator adds an
            // address built from an empty string. Null or empty text adds nothing.
            if(!string.IsNullOrEmpty(text))
            {
                String[] addresses = text.Split(new Char[] { ',', ';' });

                foreach (String adrs in addresses)
                {
                    SELRIVANMailAddress add = new SELRIVANMailAddress(adrs.Trim());
                    this.To.Add(add);
                }
            }
        }

        /// <summary>
        /// Ccに登録する
        /// </summary>
        /// <param name="text"></param>
        public void SetCc(string text)
        {
            // Same splitting and appending as SetTo, into Cc.
            if (!string.IsNullOrEmpty(text))
            {
                String[] addresses = text.Split(new Char[] { ',', ';' });

                foreach (String adrs in addresses)
                {
                    SELRIVANMailAddress add = new SELRIVANMailAddress(adrs.Trim());
                    this.Cc.Add(add);
                }
            }
        }

        /// <summary>
        /// Bccに登録する
        /// </summary>
        /// <param name="text"></param>
        public void SetBcc(string text)
        {
            // Same splitting and appending as SetTo, into Bcc.
            if (!string.IsNullOrEmpty(text))
            {
                String[] addresses = text.Split(new Char[] { ',', ';' });

                foreach (String adrs in addresses)
                {
                    SELRIVANMailAddress add = new SELRIVANMailAddress(adrs.Trim());
                    this.Bcc.Add(add);
                }
            }
        }

        /// <summary>
        /// 添付ファイルを追加
        /// </summary>
        /// <param name="fileName">添付ファイルのフルパス</param>
        public String AddAttachment(String fileName)
        {
            String retVal = null;

            // Returns null and adds nothing when the file is not found. Otherwise it reads the
            // file's bytes, names the attachment by the file name without its path, and lets the
            // other overload settle any name clash.
            if (SELRIVANFileCommon.ExistFile(fileName))
            {
                byte[] data = SELRIVANFileCommon.GetAllBytes(fileName);
                SELRIVANMailAttachment ma = new SELRIVANMailAttachment();
                ma.Data = data;
                ma.FileName = SELRIVANFileCommon.GetFileName(fileName);
                retVal = AddAttachment(ma);
            }
            return retVal;
        }

        /// <summary>
        /// 添付ファイルを追加
        /// </summary>
        /// <param name="attachment">添付ファイル</param>
        public String AddAttachment(SELRIVANMailAttachment attachment)
        {
            // A name already present, compared without regard to case, gets "_2", "_3" and so on
            // appended after the whole name, extension included. For example, if "a.txt" and
            // "a.txt_2" exist, the new name is "a.txt_3".
            String fileName = attachment.FileName;

            //同名の添付ファイルがある場合はファイル名の最後尾に連番を付ける
            if (HasAttachmentFileName(fileName))
            {
                int i = 2;
                String str = String.Format("{0}_{1}", fileName, i);
                while (HasAttachmentFileName(str))
                {
                    i++;
                    str = String.Format("{0}_{1}", fileName, i);
                }
                fileName = str;
                attachment.FileName = str;
            }

            // HasAttachmentFileName returns false for an empty name, so the clash check above
            // never renames one. Empty names instead get the first unused number in the default
            // format. For example, "FILE0001" is used if free, otherwise "FILE0002", unless the
            // settings supply another format.
            if (String.IsNullOrEmpty(fileName))
            {
                string nullFileNameFormat = "FILE{0:0000}";
                IBrateLixettings settings = SELRIVANProtocolCommon.Settings;
                if (settings != null && !String.IsNullOrEmpty(settings.AttachmentDefaultFileFormat))
                {
                    nullFileNameFormat = settings.AttachmentDefaultFileFormat;
                }

                //デフォルトのファイル名
                int baseCount = 1;
                string defaultFileName = String.Format(nullFileNameFormat, baseCount);
                while (HasAttachmentFileName(defaultFileName))
                {
                    baseCount++;
                    defaultFileName = String.Format(nullFileNameFormat, baseCount);
                }
                fileName = defaultFileName;
                attachment.FileName = defaultFileName;
            }

            // The caller's attachment object itself is added, and its FileName may have been
            // changed in place above.
            this.Attachments.Add(attachment);

            // Returns the name the attachment finally got, which can differ from the one passed
            // in.
            return fileName;
        }

        /// <summary>
        /// 指定したファイル名が添付ファイルリストにあるかどうかを比較して取得する
        /// </summary>
        /// <param name="fileName">サーチするファイル名</param>
        /// <returns>存在するかどうか</returns>
        public  bool HasAttachmentFileName(string fileName)
        {
            // Returns false for a null or empty name without looking at the list. Otherwise it
            // compares with current-culture case-insensitive rules and stops at the first match.
            bool res = false;
            if (!string.IsNullOrEmpty(fileName))
            {
                foreach (SELRIVANMailAttachment at in this.Attachments)
                {
                    if (fileName.Equals(at.FileName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        res = true;
                        break;
                    }
                }
            }
            return res;
        }

        #endregion

        #endregion
    }
}
