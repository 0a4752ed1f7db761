/*
 * Parses one raw MIME entity, given as text with CRLF line ends, into header text, body type,
 * charset, boundary, and then either decoded body text, a list of child entities or an attachment.
 * SetRowData splits header from body at the first blank line and reads Content-Type and
 * Content-Disposition through SELRIVANProtocolCommon.GetHeaderFieldValue. It then takes one of
 * three paths: text bodies go to SetEncodedBody, multipart bodies are cut at their boundary and
 * each piece is parsed by a new MBCMIMEObject through the same SetRowData, and anything else is
 * handed whole to SELRIVANMailAttachment.SetMimeData. Fields are written during parsing and never
 * cleared, so calling SetRowData twice on one object keeps values and child parts from the first
 * call.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Text;
using SELRIVAN.Commons.ElreVel;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Exceptions;
using SELRIVAN.Commons.BrateLix.Exceptions;

namespace SELRIVAN.Commons.BrateLix.Commons
{
    /// <summary>
    /// MIMEオブジェクトクラス
    /// </summary>
    public class MBCMIMEObject
    {
        #region Private Member

        /// <summary>
        /// コンテンツタイプ
        /// </summary>
        private string _ContentType = null;

        /// <summary>
        /// 本文の形式
        /// </summary>
        private SELRIVANMailMessage.MailBodyType _BodyType = SELRIVANMailMessage.MailBodyType.OctetStream;

        /// <summary>
        /// 添付ファイルかどうか
        /// </summary>
        private bool _IsAttachment = false;

        /// <summary>
        /// 区切り文字列
        /// </summary>
        private string _Boundary = null;

        /// <summary>
        /// 文字コード指定の文字列
        /// </summary>
        private string _EncodingString = null;

        /// <summary>
        /// 文字コード情報
        /// </summary>
        private Encoding _Encoding = null;

        /// <summary>
        /// MIMEオブジェクト
        /// </summary>
        private ArrayList _MIMEObjects = new ArrayList();

        /// <summary>
        /// ヘッダーテキスト
        /// </summary>
        private string _HeaderText = null;

        /// <summary>
        /// 本文テキスト
        /// </summary>
        private string _BodyText = null;

        /// <summary>
        /// 添付ファイル情報
        /// </summary>
        private SELRIVANMailAttachment _Attachment = null;

        /// <summary>
        /// Raw input as last passed to SetRowData. It is kept even when parsing returns false, and
        /// it is the same full text, headers included, that the attachment path hands to
        /// SetMimeData.
        /// </summary>
        private string _RowData = null;

        #endregion

        #region Public Property

        /// <summary>
        /// コンテンツタイプを取得する
        /// </summary>
        public string ContentType { get { return this._ContentType; } }

        /// <summary>
        /// 本文の形式を取得する
        /// </summary>
        public SELRIVANMailMessage.MailBodyType BodyType { get { return this._BodyType; } }

        /// <summary>
        /// 添付ファイルかどうかを取得する
        /// </summary>
        public bool IsAttachment { get { return this._IsAttachment; } }

        /// <summary>
        /// 区切り文字列を取得する
        /// </summary>
        public string Boundary { get { return this._Boundary; } }

        /// <summary>
        /// 文字コード設定文字列を取得する
        /// </summary>
        public string EncodingString { get { return this._EncodingString; } }

        /// <summary>
        /// 文字コード情報を取得する
        /// </summary>
        public Encoding Encoding { get { return this._Encoding; } }

        /// <summary>
        /// MIMEオブジェクトを取得する
        /// </summary>
        public ArrayList MIMEObjects { get { return this._MIMEObjects; } }

        /// <summary>
        /// ヘッダーテキストを取得する
        /// </summary>
        public string HeaderText { get { return this._HeaderText; } }

        /// <summary>
        /// 本文テキストを取得する
        /// </summary>
        public string BodyText { get { return this._BodyText; } }

        /// <summary>
        /// 添付ファイル情報を取得する
        /// </summary>
        public SELRIVANMailAttachment Attachment { get { return this._Attachment; } }

        /// <summary>
        /// 受信データを取得する
        /// </summary>
        public string RowData { get { return this._RowData; } }

        #endregion

        /// <summary>
        /// 受信データを設定する
        /// </summary>
        /// <param name="rowData">受信データ</param>
        public bool SetRowData(string rowData)
        {
            // Stays false unless the input has a blank line followed by at least one more
            // character. Once that split succeeds the result is true, because Content-Type falls
            // back to text/plain and the non-empty check further down therefore always passes.
            bool ret = false;
            string method = "SetRowData";

            SELRIVANCommon.LogWriteStartProcess(this, method);

            try
            {
                // Stored before any check, so RowData is set even when this call returns false.
                this._RowData = rowData;

                // The first CRLF CRLF ends the header block: "A: b\r\n\r\nhi" gives header "A: b"
                // and body "hi".
                string HeaderSplitter = "\r\n\r\n";
                // ヘッダルとボディを分ける
                if (rowData.IndexOf(HeaderSplitter) != -1)
                {
                    // The length test below rejects input whose blank line is its very end, that
                    // is a part with an empty body; such input returns false, and a parent
                    // multipart then drops it.
                    int headerSplitterIndex = rowData.IndexOf(HeaderSplitter);
                    // ヘッダー部取得
                    if (headerSplitterIndex >= 0 && rowData.Length > headerSplitterIndex + HeaderSplitter.Length)
                    {
                        // The verbose logs here write the whole raw entity, header and body, to
                        // the trace output.
                        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("MIMEオブジェクト生成 元データ: {0}", rowData));

                        string HeaderText = rowData.Substring(0, headerSplitterIndex);
                        string BodyText = rowData.Substring(headerSplitterIndex + HeaderSplitter.Length);

                        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("Header: {0}", HeaderText));
                        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("Body: {0}", BodyText));

                        this._HeaderText = HeaderText;

                        // 区切り文字列
                        string boundary = null;
                        // 文字コード
                        string encoding = null;

                        // RemoveEmptyEntries matters for multipart pieces: the text after a
                        // boundary starts with CRLF, so the header text begins with an empty line
                        // that would otherwise become an empty first row.
                        string[] rows = HeaderText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                        // GetHeaderFieldValue folds indented continuation lines into the value, so
                        // a boundary parameter on a second line is still seen. The field name is
                        // stripped, leaving a value such as multipart/mixed;boundary="xyz".
                        string contentTypeText = SELRIVANProtocolCommon.GetHeaderFieldValue(rows, "Content-Type", true);
                        if (string.IsNullOrEmpty(contentTypeText))
                        {
                            // A missing or empty Content-Type counts as text/plain, so a piece
                            // with no type at all, even one with no headers, is parsed as a plain
                            // text body.
                            contentTypeText = "text/plain";
                        }
                        SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("Content-Type: {0}", contentTypeText));

                        string[] contentTypeTexts = null;

                        if (!string.IsNullOrEmpty(contentTypeText))
                        {
                            // Each ';' segment is tested separately for boundary, charset and
                            // media type. A later segment that matches a media type overwrites the
                            // body type set by an earlier one, and a type matching none of the
                            // four patterns (for example application/pdf) leaves OctetStream.
                            contentTypeTexts = contentTypeText.Split(';');
                            foreach (string text in contentTypeTexts)
                            {
                                if (string.IsNullOrEmpty(boundary))
                                {
                                    if (text.IndexOf("boundary", StringComparison.CurrentCultureIgnoreCase) != -1)
                                    {
                                        if (text.IndexOf("\"") != -1)
                                        {
                                            // Quoted form: the text between the first and last
                                            // quote, so boundary="abc" gives abc.
                                            boundary = text.Substring(text.IndexOf("\"") + 1, text.LastIndexOf("\"") - text.IndexOf("\"") - 1);
                                        }
                                        else if (text.IndexOf("=") != -1)
                                        {
                                            // Unquoted form: everything after '=', so boundary=abc
                                            // gives abc. A segment with neither a quote nor '='
                                            // leaves boundary null, and later segments are still
                                            // tried.
                                            boundary = text.Substring(text.IndexOf("=") + 1);
                                        }

                                        this._Boundary = boundary;
                                    }
                                }

                                string encodingValue = "charset";
                                if (string.IsNullOrEmpty(encoding))
                                {
                                    if (text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) != -1)
                                    {
                                        // Takes everything after the word charset and strips '=',
                                        // quotes and apostrophes, so charset="ISO-8859-1" yields
                                        // ISO-8859-1. Only the string is recorded here; the
                                        // Encoding object is resolved separately in
                                        // SetEncodedBody.
                                        string tempEncoding = text.Substring(text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) + encodingValue.Length, text.Length - text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) - encodingValue.Length);
                                        tempEncoding = tempEncoding.Trim().Replace("=", "").Replace("\"", "").Replace("'", "");
                                        this._EncodingString = tempEncoding;
                                    }
                                }

                                if (text.IndexOf("text/html", StringComparison.CurrentCultureIgnoreCase) != -1 ||
                                    text.IndexOf("text/xml", StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    this._BodyType = SELRIVANMailMessage.MailBodyType.HTML;
                                }
                                else if (text.IndexOf("text/richtext", StringComparison.CurrentCultureIgnoreCase) != -1 ||
                                    text.IndexOf("text/rtf", StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    this._BodyType = SELRIVANMailMessage.MailBodyType.RichText;
                                }
                                else if (text.IndexOf("text/plain", StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    this._BodyType = SELRIVANMailMessage.MailBodyType.PlainText;
                                }
                                else if (text.IndexOf("multipart/", StringComparison.CurrentCultureIgnoreCase) != -1)
                                {
                                    this._BodyType = SELRIVANMailMessage.MailBodyType.MultiPart;
                                }
                            }

                            // A part without Content-Type is treated as text/plain above.
                            string contentDispositionText = SELRIVANProtocolCommon.GetHeaderFieldValue(rows, "Content-Disposition", true);
                            // Only the word attachment is looked for; an inline or absent
                            // disposition leaves IsAttachment false.
                            SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("Content-Disposition: {0}", contentDispositionText));
                            // 添付ファイルかどうた
                            if (!string.IsNullOrEmpty(contentDispositionText) &&
                                contentDispositionText.IndexOf("attachment", StringComparison.CurrentCultureIgnoreCase) != -1)
                            {
                                this._IsAttachment = true;
                            }

                            // 本文のコード
                            if ((!this._IsAttachment &&
                                (this._BodyType == SELRIVANMailMessage.MailBodyType.PlainText ||
                                this._BodyType == SELRIVANMailMessage.MailBodyType.HTML ||
                                this._BodyType == SELRIVANMailMessage.MailBodyType.RichText)))
                            {
                                // A text-type part marked as attachment skips this branch and
                                // lands in the attachment branch. A multipart type is still split
                                // here even when it is marked attachment.
                                this.SetEncodedBody(HeaderText, BodyText);
                            }
                            // マルチパート
                            else if (this._BodyType == SELRIVANMailMessage.MailBodyType.MultiPart)
                            {
                                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, "This is a multi-part message in MIME format.");

                                string mimeBoundary = null;

                                // Reads the same Content-Type field again, so mimeBoundary ends up
                                // equal to the value already stored in Boundary.
                                string mimeContentTypeText = SELRIVANProtocolCommon.GetHeaderFieldValue(rows, "Content-Type", true);
                                string[] mimeContentTypeTexts = null;

                                if (!string.IsNullOrEmpty(mimeContentTypeText))
                                {
                                    SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("Content-Type: {0}", mimeContentTypeText));

                                    mimeContentTypeTexts = mimeContentTypeText.Split(';');
                                    foreach (string text in mimeContentTypeTexts)
                                    {
                                        if (string.IsNullOrEmpty(mimeBoundary))
                                        {
                                            if (text.IndexOf("boundary", StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                if (text.IndexOf("\"") != -1)
                                                {
                                                    mimeBoundary = text.Substring(text.IndexOf("\"") + 1, text.LastIndexOf("\"") - text.IndexOf("\"") - 1);
                                                }
                                                else if (text.IndexOf("=") != -1)
                                                {
                                                    mimeBoundary = text.Substring(text.IndexOf("=") + 1);
                                                }
                                            }
                                        }

                                        string encodingValue = "charset";
                                        if (string.IsNullOrEmpty(encoding))
                                        {
                                            if (text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) != -1)
                                            {
                                                string tempEncoding = text.Substring(text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) + encodingValue.Length, text.Length - text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) - encodingValue.Length);
                                                tempEncoding = tempEncoding.Trim().Replace("=", "").Replace("\"", "").Replace("'", "");
                                            }
                                        }
                                    }
                                }

                                // Without a boundary the multipart body yields no children, but
                                // the call still returns true.
                                if (!string.IsNullOrEmpty(mimeBoundary))
                                {
                                    // Splitting on --boundary yields the preamble, each part
                                    // beginning with its CRLF, and the closing piece. For example,
                                    // "pre\r\n--b\r\nA: 1\r\n\r\nx\r\n--b--\r\n" splits into
                                    // "pre\r\n", "\r\nA: 1\r\n\r\nx\r\n" and "--\r\n".
                                    string[] mimeRows = BodyText.Split(new string[] { "--" + mimeBoundary }, StringSplitOptions.RemoveEmptyEntries);
                                    for (int i = 0; i < mimeRows.Length; i++)
                                    {
                                        MBCMIMEObject mimeObject = new MBCMIMEObject();
                                        // Each piece is parsed recursively, nested multiparts
                                        // included. Pieces with no blank line followed by content,
                                        // like the preamble and the closing "--\r\n" above, return
                                        // false and are not added, so MIMEObjects keeps only real
                                        // parts, in order. The CRLF before each boundary stays at
                                        // the end of the part's body.
                                        if (mimeObject.SetRowData(mimeRows[i]))
                                        {
                                            this._MIMEObjects.Add(mimeObject);
                                        }
                                    }
                                }
                            }
                            // 添付ファイル
                            else
                            {
                                // Reached for non-text, non-multipart types (body type still
                                // OctetStream) and for non-multipart attachments. The whole raw
                                // entity, headers and all, is passed on, and Attachment stays null
                                // if SetMimeData returns false.
                                SELRIVANMailAttachment attachment = new SELRIVANMailAttachment();
                                if (attachment.SetMimeData(rowData))
                                {
                                    this._Attachment = attachment;
                                }
                            }

                            ret = true;
                        }
                    }
                } // if (rowData.IndexOf(HeaderSplitter) != -1)
            } // try
            catch (Exception ex)
            {
                // Any exception is logged and rethrown, so a failing child part also aborts the
                // parent's SetRowData, and the stop log below is skipped.
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
                throw ex;
            }

            SELRIVANCommon.LogWriteStopProcess(this, method);

            return ret;
        } // public bool SetRowData(string rowData)

        /// <summary>
        /// 本文データを設定する
        /// </summary>
        /// <param name="mimeHeaderText">MIMEヘッダー</param>
        /// <param name="mimeBody">MIMEボディ</param>
        public void SetEncodedBody(string mimeHeaderText, string mimeBody)
        {
            // Decodes a text body in two steps. First, the charset from Content-Type picks
            // encodingObj, which stays ASCII when the charset is absent or unknown. Then
            // Content-Transfer-Encoding decides how the raw bytes are recovered and which Encoding
            // turns them into BodyText. SetRowData passes in the header text and body it split
            // off.
            string method = "SetRowData";

            SELRIVANCommon.LogWriteStartProcess(this, method);

            try
            {
                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("本文データ生成 MIME Header: {0}、 MIME Body: {1}", mimeHeaderText, mimeBody));

                // ASCII also serves as the not-yet-found marker: the loop below stops looking once
                // encodingObj holds anything else.
                Encoding encodingObj = Encoding.ASCII;

                #region 文字コードを探す

                string[] mimeHeaderFields = mimeHeaderText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                string mimeContentTypeText = SELRIVANProtocolCommon.GetHeaderFieldValue(mimeHeaderFields, "Content-Type", true);
                if (!string.IsNullOrEmpty(mimeContentTypeText))
                {
                    string[] mimeContentTypeTexts = mimeContentTypeText.Split(';');
                    foreach (string text in mimeContentTypeTexts)
                    {
                        // Only the first charset that GetEncoding resolves is used. A name it
                        // rejects is logged as a warning and leaves ASCII in place, so a later
                        // segment can still supply one.
                        if (encodingObj == Encoding.ASCII)
                        {
                            string encodingValue = "charset";
                            if (text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) != -1)
                            {
                                string tempEncoding = text.Substring(text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) + encodingValue.Length, text.Length - text.IndexOf(encodingValue, StringComparison.CurrentCultureIgnoreCase) - encodingValue.Length);
                                tempEncoding = tempEncoding.Trim().Replace("=", "").Replace("\"", "").Replace("'", "");
                                try
                                {
                                    encodingObj = Encoding.GetEncoding(tempEncoding);
                                }
                                catch (Exception ex)
                                {
                                    SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, ex.Message);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region エンコードを探す
                bool qpEncoding = false;
                bool b64Encoding = false;
                bool s7bitEncoding = false;
                bool s8bitEncoding = false;

                // Checked in the order quoted-printable, base64, 7bit, 8bit, each as a substring
                // match. A missing header, or any other value such as binary, sets no flag and
                // takes the final else path.
                string contentTranserEncodeText = SELRIVANProtocolCommon.GetHeaderFieldValue(mimeHeaderFields, "Content-Transfer-Encoding", true);
                if (contentTranserEncodeText != null && contentTranserEncodeText.IndexOf("quoted-printable", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    qpEncoding = true;
                }
                else if (contentTranserEncodeText != null && contentTranserEncodeText.IndexOf("base64", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    b64Encoding = true;
                }
                else if (contentTranserEncodeText != null && contentTranserEncodeText.IndexOf("7bit", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    s7bitEncoding = true;
                }
                else if (contentTranserEncodeText != null && contentTranserEncodeText.IndexOf("8bit", StringComparison.CurrentCultureIgnoreCase) != -1)
                {
                    s8bitEncoding = true;
                }
                #endregion

                #region HTMLボディ取得
                byte[] byteData = null;
                Encoding getEncoding = null;

                if (qpEncoding)
                {
                    // Quoted-printable is turned into bytes first, and the Encoding for reading
                    // them comes from SELRIVANCommon.GetCode rather than from the declared
                    // charset.
                    byteData = SELRIVANProtocolCommon.GetByteFromQuotedPrintedText(mimeBody);

                    getEncoding = SELRIVANCommon.GetCode(byteData);
                }
                else if (b64Encoding)
                {
                    // Convert.FromBase64String ignores whitespace, so line-wrapped base64 decodes
                    // as one block. Invalid base64 throws FormatException, which the outer catch
                    // logs and rethrows into SetRowData.
                    byteData = Convert.FromBase64String(mimeBody);

                    getEncoding = SELRIVANCommon.GetCode(byteData);
                }
                else if (s7bitEncoding)
                {
                    // A 7bit body is already text; it is turned back into bytes with the declared
                    // charset so that GetCode can choose how to read them.
                    byteData = encodingObj.GetBytes(mimeBody);
                    
                    getEncoding = SELRIVANCommon.GetCode(byteData);
                }
                else if (s8bitEncoding)
                {
                    // 8bit and unlabelled bodies are encoded and then decoded with the same
                    // charset, so characters the charset can represent come back unchanged and
                    // others are replaced.
                    byteData = encodingObj.GetBytes(mimeBody);

                    getEncoding = encodingObj;
                }
                else
                {
                    byteData = encodingObj.GetBytes(mimeBody);

                    getEncoding = encodingObj;
                }

                try
                {
                    try
                    {
                        mimeBody = getEncoding.GetString(byteData);
                        // Encoding records the declared charset (or ASCII) even when the text was
                        // read with the Encoding that GetCode chose.
                        this._Encoding = encodingObj;
                    }
                    catch
                    {
                        // If reading with the chosen Encoding throws, the declared charset is
                        // tried instead.
                        mimeBody = encodingObj.GetString(byteData);
                        this._Encoding = encodingObj;
                    }
                    this._BodyText = mimeBody;
                }
                catch
                {
                    // If that also throws, BodyText keeps the body exactly as passed in and
                    // Encoding falls back to ASCII.
                    this._BodyText = mimeBody;
                    this._Encoding = Encoding.ASCII;
                }
                finally
                {
                    SELRIVANCommon.LogWriteMessage(this, TraceEventType.Verbose, string.Format("Body: {0}", this._BodyText));
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Errors not caught above, such as invalid base64, are logged and rethrown.
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
                throw ex;
            }

            SELRIVANCommon.LogWriteStopProcess(this, method);
        }
    } // public class MBCMIMEObject
} // namespace SELRIVAN.Commons.BrateLix.Commons
