/*
 * Builds and parses the pieces of internet mail around System.Net.Mail: an address holder that
 * renders its label as a base64 encoded-word, an attachment holder that reads a received MIME part
 * and writes its own header and wrapped base64 body, and static helpers that fill a MailMessage's
 * sender, recipients, subject and plain-text body. Text is encoded into the pattern
 * =?charset?B?base64?=, with the charset either passed in or taken from the MailEncoding of a
 * settings object created by name. The overloads without an encoding only look that setting up and
 * forward to the overload that takes one. An attachment needs FileName and Data set before
 * GetMIMEHeader and GetEncodingString are called, and both use DefaultAttachmentLineCharacterCount
 * as their line limit.
 */
#region using

using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using System.Text.RegularExpressions;
using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.ElreVel.Settings;
using SELRIVAN.Commons.BrateLix.Properties;

#endregion

namespace SELRIVAN.Commons.BrateLix.Commons {
    #region class SELRIVANMailAddress

    /// <summary>
    /// Holds one mail address and an optional display label, and renders them either encoded for
    /// headers or plain for display.
    /// </summary>
    public class SELRIVANMailAddress {
        #region Define

        /// <summary>
        /// Composite format for an RFC 2047 encoded-word: {0} is the encoding's WebName, {1} the
        /// base64 of the text's bytes in that encoding.
        /// </summary>
        private const string ADDRESSFORMAT_VALUE = "=?{0}?B?{1}?=";

        #endregion

        #region Define

        private string _Address;
        #endregion

        #region privates Define

        private string _DisplayName;

        #endregion

        #region public Properties

        public string Address {
            get { return _Address; }
            set { _Address = value; }
        }

        public string DisplayName {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Splits a combined address string through SELRIVANCommon.GetEmailAddressData and stores
        /// only the non-empty parts, so a missing part stays null. Any exception is logged and
        /// swallowed, so the object can exist with both fields null.
        /// </summary>
        public SELRIVANMailAddress(string address) {
            try {
                String tmpAddress;
                String tmpDisplayName;
                SELRIVANCommon.GetEmailAddressData(address, out tmpAddress, out tmpDisplayName);
                if (!String.IsNullOrEmpty(tmpAddress)) {
                    _Address = tmpAddress;
                }
                if (!String.IsNullOrEmpty(tmpDisplayName)) {
                    _DisplayName = tmpDisplayName;
                }
            } catch (Exception ex) {
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
            }
        }

        /// <summary>
        /// Stores both values as given, with no parsing; an address that still holds angle brackets
        /// is handled later by GetEncodingAddress.
        /// </summary>
        public SELRIVANMailAddress(string address, string displayName) {
            _Address = address;
            _DisplayName = displayName;
        }

        /// <summary>
        /// With a DisplayName the result is "label &lt;address&gt;". Example: DisplayName "Taro",
        /// Address "t@x" and UTF-8 give "=?utf-8?B?VGFybw==?= &lt;t@x&gt;". Without a DisplayName
        /// the Address is returned, with any label text around its angle brackets re-encoded.
        /// </summary>
        public string GetEncodingAddress(Encoding encoding) {
            var returnValue =
                Address;
            if (!String.IsNullOrEmpty(DisplayName)) {
                var tmpString = DisplayName;
                // A label under plain ASCII is written as is; any other encoding, UTF-8 included,
                // gets the encoded-word wrapping.
                if (!Encoding.ASCII.Equals(encoding)) {
                    Byte[] tmpByte = encoding.GetBytes(tmpString);
                    tmpString =
                        String.Format(ADDRESSFORMAT_VALUE, encoding.WebName, Convert.ToBase64String(tmpByte));
                }
                returnValue =
                    String.Format("{0} <{1}>", tmpString, Address);
            }
            else {
                var address =
                    Address;
                // Only an Address with '<' before '>' is rewritten; a bare address like "t@x" is
                // returned unchanged.
                if (address.IndexOf("<") != -1
                    && address.IndexOf(">") != -1
                    && address.IndexOf("<") < address.IndexOf(">")) {
                    var email =
                        address.Substring(address.IndexOf("<") + 1, (address.IndexOf(">") - address.IndexOf("<") - 1)).Trim();

                    var labelBefore = string.Empty;
                    // Text before '<' exists only when '<' is not the first character; it is
                    // encoded even under ASCII, unlike the DisplayName branch.
                    if (address.IndexOf("<") > 0) {
                        labelBefore =
                            address.Substring(0, address.IndexOf("<")).Trim();
                        Byte[] tmpByte = encoding.GetBytes(labelBefore);
                        labelBefore = string.Format(ADDRESSFORMAT_VALUE, encoding.WebName, Convert.ToBase64String(tmpByte));
                    }
                    var labelAfter = string.Empty;
                    // Text after '>' exists only when '>' is not the last character.
                    if (address.IndexOf(">") < (address.Length - 1)) {
                        labelAfter =
                            address.Substring(address.IndexOf(">") + 1, (address.Length - address.IndexOf(">") - 1)).Trim();
                        Byte[] tmpByte =
                            encoding.GetBytes(labelAfter);
                        labelAfter =
                            String.Format(ADDRESSFORMAT_VALUE, encoding.WebName, Convert.ToBase64String(tmpByte));
                    }
                    // Labels are trimmed and joined with no space, so "Taro <t@x>" becomes
                    // "=?utf-8?B?VGFybw==?=<t@x>".
                    returnValue = labelBefore + "<" + email + ">" + labelAfter;
                }
            }
            return (returnValue);
        }

        /// <summary>
        /// Returns DisplayName when non-empty, else Address, both unencoded, for showing to a user.
        /// </summary>
        public string GetDisplayAddress() {
            string returnValue = null;
            if (!String.IsNullOrEmpty(DisplayName)) {
                returnValue = DisplayName;
            }
            else {
                returnValue = Address;
            }
            return (returnValue);
        }

        /// <summary>
        /// Unencoded header-style form: "Taro &lt;t@x&gt;" with a label, "&lt;t@x&gt;" without one.
        /// </summary>
        public override string ToString() {
            string returnvalue = null;
            if (!String.IsNullOrEmpty(DisplayName)) {
                returnvalue = String.Format("{0} <{1}>", DisplayName, Address);
            }
            else {
                returnvalue = String.Format("<{0}>", Address);
            }
            return (returnvalue);
        }

        #endregion
    }

    #endregion

    #region class SELRIVANMailAttachment

    /// <summary>
    /// One mail attachment: file name, optional content type, raw bytes and, after parsing, the
    /// header text it came from. SetMimeData fills it from a received MIME part; GetMIMEHeader and
    /// GetEncodingString write it back out.
    /// </summary>
    public class SELRIVANMailAttachment {
        #region Define

        private String                  _FileName;
        private String                  _MimeHeaders;
        private String                  _ContentType;
        private Byte[]                  _Data;

        #endregion

        #region Public Porperties

        public String FileName {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// 使用していたmimeHeader
        /// </summary>
        public String MimeHeaders {
            // Set only by SetMimeData; null for an attachment built by hand.
            get { return _MimeHeaders; }
        }

        /// <summary>
        /// 設定されていないときはFileNameから拡張子より生成する
        /// </summary>
        public String ContentType {
            // An explicitly set type wins; a null or empty one falls back to
            // MBCMSCommon.GetContentType(FileName) on every read, so changing FileName later
            // changes the result.
            get {
                var returnValue =
                    _ContentType;
                if (String.IsNullOrEmpty(returnValue)) {
                    returnValue = MBCMSCommon.GetContentType(FileName);
                }
                return returnValue;
            }
            set { _ContentType = value; }
        }

        public Byte[] Data {
            get { return _Data; }
            set { _Data = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// mimeDataから自身に値を設定する
        /// </summary>
        /// <param name="mimeData">base64がついている状態のmimeData</param>
        /// <returns>成功したらtrue, 失敗したらfalse</returns>
        public Boolean SetMimeData(String mimeData) {
            // Returns true only when Data ends up non-null; any exception is logged and rethrown
            // rather than turned into false.
            var returnValue = false;
            try {
                const String SPLITCHAR = "\r\n\r\n";
                // The first blank line (CRLF CRLF) separates header from body; without one IndexOf
                // gives -1, Substring throws and the catch rethrows.
                var mimeHeader =
                    mimeData.Substring(0, mimeData.IndexOf(SPLITCHAR));
                // The body keeps the leading CRLF CRLF; the base64 path drops those empty lines
                // when it splits.
                var mimeBody =
                    mimeData.Substring(mimeData.IndexOf(SPLITCHAR),
                                       mimeData.Length - mimeData.IndexOf(SPLITCHAR));
                var values = mimeHeader.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                _MimeHeaders = mimeHeader;

                // The file name is rebuilt from the filename parameters of Content-Disposition, in
                // their order; without that header FileName is not assigned.
                var disposition = SELRIVANProtocolCommon.GetHeaderFieldValue(values, "Content-Disposition", true);
                if (!String.IsNullOrEmpty(disposition)) {
                    // Parameters are split on ';' and trimmed of CR, LF, space and tab, so folded
                    // header continuations still start with "filename".
                    var dispositionInfomations = disposition.Split(';');
                    // Charset taken from the first RFC 2231 segment
                    // (filename*0*=charset'lang'value) and used for all percent-decoded bytes.
                    String enscode = null;
                    // Collects pieces in order: strings for finished text, MemoryStreams for raw
                    // bytes still waiting for a charset.
                    var readingBuffer = new ArrayList();
                    foreach (string dispositionInfomation in dispositionInfomations) {
                        String info = dispositionInfomation.Trim("\r\n \t".ToCharArray());
                        int position;
                        if (info.StartsWith("filename", StringComparison.CurrentCultureIgnoreCase)) {
                            var rfc2231Regex = new Regex(@"^filename\*\d+\*=");
                            // Encoded-word form such as filename="=?utf-8?B?...?=": decoded by
                            // ConvertEncodedText first, then the value after '=' is taken with
                            // quotes, '=' and spaces trimmed.
                            if (info.Contains("=?") && info.Contains("?=")) {
                                var filename = SELRIVANProtocolCommon.ConvertEncodedText(info);
                                filename = filename.Substring(filename.IndexOf("=", StringComparison.CurrentCultureIgnoreCase));
                                filename = filename.Trim("\"= ".ToCharArray());
                                readingBuffer.Add(filename);
                            }
                            else if (rfc2231Regex.IsMatch(info)) {
                                var filename = info;
                                var decodedBytes = new MemoryStream();
                                var enscodeRegex = new Regex(@"filename\*0\*=(?<rfc2231Encode>\S+)'.*'(?<fileName>\S*)");
                                // Only segment 0 carries charset'language'; the regex pulls out
                                // the charset and the value after the second quote.
                                if (enscodeRegex.IsMatch(info)) {
                                    enscode = enscodeRegex.Match(info).Result("${rfc2231Encode}");
                                    filename = enscodeRegex.Match(info).Result("${fileName}");
                                }
                                else {
                                    filename = filename.Substring(filename.IndexOf("=", StringComparison.CurrentCultureIgnoreCase));
                                    filename = filename.Trim("\"= ".ToCharArray());
                                }
                                // A run starting with '%' yields one byte from the two hex digits
                                // after it, then literal characters up to the next '=' or '%' are
                                // copied as their char codes. Example: "%41%42c" gives bytes 0x41
                                // 0x42 0x63, read as "ABc" under ASCII.
                                while (filename.Length > 0) {
                                    if (filename.StartsWith("%")) {
                                        try {
                                            // Skips repeated '%' signs, so "%%41" is read as the
                                            // byte 0x41.
                                            for (position = 1; filename.Length > position && filename.Substring(position, 1) == "%";) position++;
                                            var tmpString = filename.Substring(position, 2);
                                            decodedBytes.WriteByte(Convert.ToByte(tmpString, 16));
                                            filename = filename.Substring(position + 2);
                                        }
                                        catch {
                                            decodedBytes.WriteByte(Convert.ToByte(filename[0]));
                                            if (filename.Length > 0) {
                                                filename = filename.Substring(1);
                                            }
                                        }
                                    }
                                    position = 0;
                                    while (filename.Length > position && filename[position] != '=' && filename[position] != '%') {
                                        decodedBytes.WriteByte(Convert.ToByte(filename[position]));
                                        position++;
                                    }
                                    filename = filename.Substring(position);
                                }
                                // Bytes stay undecoded here because one multi-byte character may
                                // be spread over two segments.
                                readingBuffer.Add(decodedBytes);
                            }
                            else {
                                // Plain form such as filename="name.txt" or an unstarred segment:
                                // the value after the first '=' with quotes, '=' and spaces
                                // trimmed.
                                var filename = info.Substring(info.IndexOf("=", System.StringComparison.CurrentCultureIgnoreCase));
                                filename = filename.Trim("\"= ".ToCharArray());
                                readingBuffer.Add(filename);
                            }
                        }
                    }
                    var workStr = new StringBuilder();
                    for (int i = 0; i < readingBuffer.Count; i++) {
                        var part = readingBuffer[i];
                        if (part is System.IO.MemoryStream) {
                            var stream = (System.IO.MemoryStream)part;
                            // Adjacent byte segments are joined before decoding, so characters
                            // split across segment boundaries come back whole.
                            while (readingBuffer.Count > (i + 1) && readingBuffer[i + 1] is System.IO.MemoryStream) {
                                i++;
                                var tempStream = (System.IO.MemoryStream)readingBuffer[i];
                                stream.Write(tempStream.ToArray(), 0, tempStream.ToArray().Length);
                            }
                            // Falls back to ASCII with a logged warning when the charset is
                            // missing or unknown, since Encoding.GetEncoding throws for a null or
                            // unknown name.
                            var encoding = Encoding.ASCII;
                            try {
                                encoding = Encoding.GetEncoding(enscode);
                            }
                            catch (Exception ex) {
                                SELRIVANCommon.LogWriteMessage(this, TraceEventType.Warning, ex.Message);
                            }
                            workStr.Append(encoding.GetString(stream.ToArray()));
                        }
                        else if (part is String) {
                            workStr.Append((string)part);
                        }
                    }
                    // Example: filename*0*=utf-8''%41 and filename*1*=%42 join into bytes 0x41
                    // 0x42 and give "AB".
                    FileName = workStr.ToString();
                }

                // The transfer encoding is matched by substring, ignoring case; base64 is chosen
                // first if both words appear.
                var contentTranceferType = SELRIVANProtocolCommon.GetHeaderFieldValue(values, "Content-Transfer-Encoding", true);
                var base64 = false;
                var quotedPrintable = false;
                if (contentTranceferType.IndexOf("base64", StringComparison.CurrentCultureIgnoreCase) != -1) {
                    base64 = true;
                }
                if (contentTranceferType.IndexOf("quoted-printable", StringComparison.CurrentCultureIgnoreCase) != -1) {
                    quotedPrintable = true;
                }
                if (base64) {
                    var builder = new StringBuilder();
                    // Lines are trimmed and joined into one string; a malformed body makes
                    // FromBase64String throw, which is logged and rethrown.
                    var mimeDatas = mimeBody.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string line in mimeDatas) {
                        builder.Append(line.Trim());
                    }
                    string base64Text = builder.ToString();

                    Data = Convert.FromBase64String(base64Text);
                }
                else if (quotedPrintable) {
                    Data = SELRIVANProtocolCommon.GetByteFromQuotedPrintedText(mimeBody);
                }
                else {
                    // Any other transfer encoding: encoded-words in the body are decoded, then the
                    // text becomes bytes through Encoding.Default.
                    var tmpMime = SELRIVANProtocolCommon.ConvertEncodedText(mimeBody);
                    Data = Encoding.Default.GetBytes(tmpMime);
                }
                if (Data != null) {
                    returnValue = true;
                }
            }
            catch (Exception ex) {
                SELRIVANCommon.LogWriteErrorMessage(this, ex);
                throw ex;
            }
            return returnValue;
        }

        /// <summary>
        /// Writes Content-Type with name as one encoded-word, base64 transfer encoding and
        /// attachment disposition, then the file name again as RFC 2231 filename*N* segments, one
        /// per line. FileName must not be null.
        /// </summary>
        public String GetMIMEHeader(Encoding encoding) {
            String returnValue = null;
            var mimeBuild = new StringBuilder();
            mimeBuild.Append(String.Format("Content-Type: {0};{1}", ContentType, SELRIVANMailCommon.CRLF_VALUE));
            mimeBuild.Append(String.Format("\tname=\"=?{0}?B?{1}?=\"{2}", encoding.WebName, Convert.ToBase64String(encoding.GetBytes(FileName)), SELRIVANMailCommon.CRLF_VALUE));
            mimeBuild.Append(String.Format("Content-Transfer-Encoding: {0}{1}", "base64", SELRIVANMailCommon.CRLF_VALUE));
            mimeBuild.Append(String.Format("Content-Disposition: {0};{1}", "attachment", SELRIVANMailCommon.CRLF_VALUE));
            // Limit for each filename segment line, counted in output characters including its "
            // filename*N*=" prefix.
            int maxFileNameLength = Settings.Default.DefaultAttachmentLineCharacterCount;
            // Language part of charset'language'value; left empty, giving for example utf-8''.
            string addInfo = "";
            var fileNameList = new ArrayList();
            var readingBuffer = string.Empty;
            var filename = @" filename*{0}*={1}'{2}'";
            var filenameConnectionFormat = @" filename*{0}*=";
            var writingBuffer = String.Format(filename, 0, encoding.WebName, addInfo);
            var asciiRegex = new Regex(@"[a-zA-Z0-9]");
            // The count starts one below the first prefix's length: " filename*0*=utf-8''" is 20
            // characters, so it starts at 19.
            int byteCount = writingBuffer.Length - 1;
            var tmpFileName = encoding.GetBytes(FileName);
            // Maps each byte of the encoded name to one char through ISO-8859-1, so the loop walks
            // bytes, and the same mapping later turns the chars back into the original bytes.
            var tmpFileNameString = Encoding.GetEncoding("iso-8859-1").GetString(tmpFileName);
            for (int i = 0; i < tmpFileNameString.Length; i++) {
                var c = tmpFileNameString[i];
                var tmpString = string.Empty;
                // Only ASCII letters and digits are written literally; every other byte, '.', '-'
                // and space included, is percent-encoded. Example: "a.txt" in UTF-8 gives
                // "a%2etxt".
                if (!asciiRegex.IsMatch(c.ToString())) {
                    var s = c.ToString();
                    var endByte = byteCount + encoding.GetBytes(s).Length * 3;
                    // Pulls following non-alphanumeric bytes into the same run while an estimate
                    // of the line length stays within the limit, keeping a multi-byte character's
                    // bytes together.
                    while (i + 1 < tmpFileNameString.Length) {
                        int nextByte = endByte + encoding.GetBytes(s + tmpFileNameString[i + 1]).Length;
                        if (!asciiRegex.IsMatch(tmpFileNameString[i + 1].ToString()) && nextByte <= maxFileNameLength) {
                            i++;
                            s = s + tmpFileNameString[i];
                        }
                        else {
                            break;
                        }
                    }
                    Byte[] tmpByte = Encoding.GetEncoding("iso-8859-1").GetBytes(s);
                    foreach (Byte bt in tmpByte) {
                        // Each byte becomes '%' plus its lower-case hex form, for example 0xE3
                        // gives "%e3".
                        tmpString += String.Format("%{0:x}", bt);
                    }
                }
                else {
                    tmpString = c.ToString();
                }

                // When the next piece would pass the limit, the current segment is closed with ';'
                // and a new one starts, counted from the " filename*N*=" prefix length; a run is
                // never split between segments.
                if ((byteCount + tmpString.Length) > maxFileNameLength) {
                    fileNameList.Add(readingBuffer + ";");
                    readingBuffer = tmpString;
                    writingBuffer = String.Format(filenameConnectionFormat, fileNameList.Count, encoding.WebName, addInfo);
                    byteCount = writingBuffer.Length;
                    byteCount += tmpString.Length;
                }
                else {
                    byteCount += tmpString.Length;
                    readingBuffer += tmpString;
                }
            }
            // The last segment gets no ';', which ends the parameter list.
            fileNameList.Add(readingBuffer);

            for (int i = 0; i < fileNameList.Count; i++) {
                if (i == 0) {
                    // Only segment 0 carries charset'language'; later ones use the bare prefix. A
                    // single-segment result looks like " filename*0*=utf-8''a%2etxt".
                    mimeBuild.Append(String.Format(filename, i, encoding.WebName, addInfo) + fileNameList[i] + "\r\n");
                }
                else {
                    mimeBuild.Append(String.Format(filenameConnectionFormat, i, encoding.WebName, addInfo) + fileNameList[i] + "\r\n");
                }
            }
            returnValue = mimeBuild.ToString();
            return (returnValue);
        }

        /// <summary>
        /// Base64 of Data with CRLF inserted after every DefaultAttachmentLineCharacterCount
        /// characters; empty Data gives an empty string. Example with width 4 and "QUJDREVG":
        /// "QUJD\r\nREVG\r\n", with a trailing CRLF whenever the length is a multiple of the width.
        /// </summary>
        public String GetEncodingString() {
            var returnValue =
                String.Empty;
            int encodingColumn = Settings.Default.DefaultAttachmentLineCharacterCount;
            if (Data.Length > 0) {
                String tmpValue = Convert.ToBase64String(Data, 0, Data.Length);
                int index = 0;
                var tmpBuilder = new StringBuilder();
                while (index < tmpValue.Length) {
                    tmpBuilder.Append(tmpValue[index]);
                    index++;
                    if ((index % encodingColumn) == 0) {
                        tmpBuilder.Append("\r\n");
                    }
                }
                returnValue = tmpBuilder.ToString();
            }
            return returnValue;
        }
        #endregion
    }

    #endregion

    #region class SELRIVANMailCommon

    /// <summary>
    /// Static helpers that encode header text and put addresses, subject and body into a
    /// MailMessage.
    /// </summary>
    public class SELRIVANMailCommon {
        #region constant Define

        public const String CR_VALUE   = "\r";
        public const String LF_VALUE   = "\n";
        public const String CRLF_VALUE = "\r\n";
        public const String TAB_VALUE  = "\t";

        #endregion

        #region const define

        /// <summary>
        /// Both formats are the same encoded-word pattern; the helpers below write the charset in
        /// upper case.
        /// </summary>
        private const String FROMFORMAT_VALUE    = "=?{0}?B?{1}?=";
        private const String SUBJECTFORMAT_VALUE = "=?{0}?B?{1}?=";

        #endregion

        #region methods

        /// <summary>
        /// Uses the MailEncoding of a settings object created by name through
        /// SELRIVANCommon.CreateInstance; every overload without an encoding repeats this lookup on
        /// each call.
        /// </summary>
        public static String GetAddressText(String addressText) {
            var settings = (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            return GetAddressText(addressText, settings.MailEncoding);
        }

        /// <summary>
        /// Splits on ',' then ';'; in each piece with '&lt;' before '&gt;', the text before and
        /// after the brackets is encoded and joined directly to "&lt;email&gt;", while other pieces
        /// pass through untrimmed. Pieces are gathered with SetComma. Example: "Taro &lt;t@x&gt;"
        /// with "UTF-8" gives "=?UTF-8?B?VGFybw==?=&lt;t@x&gt;".
        /// </summary>
        public static String GetAddressText(String addressText, String encodingText) {
            String returnValue = String.Empty;
            // GetEncoding receives the lower-cased name; the encoded-word gets the upper-cased
            // one.
            encodingText = encodingText.ToLower();
            var encoding = Encoding.GetEncoding(encodingText);
            var mailAddress = addressText.Split(',');
            foreach (var commaList in mailAddress) {
                var list = commaList.Split(';');
                foreach (string address in list) {
                    if (address.IndexOf("<") != -1
                        && address.IndexOf(">") != -1
                        && address.IndexOf("<") < address.IndexOf(">")) {
                        var email =
                            address.Substring(address.IndexOf("<") + 1, (address.IndexOf(">") - address.IndexOf("<") - 1)).Trim();

                        var labelBefore = string.Empty;
                        if (address.IndexOf("<") > 0) {
                            labelBefore =
                                address.Substring(0, address.IndexOf("<")).Trim();
                            Byte[] tmpByte =
                                encoding.GetBytes(labelBefore);
                            labelBefore =
                                String.Format(FROMFORMAT_VALUE, encodingText.ToUpper(),
                                              Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
                        }
                        var labelAfter = string.Empty;
                        if (address.IndexOf(">") < (address.Length - 1)) {
                            labelAfter =
                                address.Substring(address.IndexOf(">") + 1, (address.Length - address.IndexOf(">") - 1)).Trim();
                            Byte[] tmpByte =
                                encoding.GetBytes(labelAfter);
                            labelAfter =
                                String.Format(FROMFORMAT_VALUE, encodingText.ToUpper(),
                                              Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
                        }
                        email = labelBefore + "<" + email + ">" + labelAfter;
                        returnValue =
                            SELRIVANCommon.SetComma(returnValue, email);
                    }
                    else {
                        returnValue =
                            SELRIVANCommon.SetComma(returnValue, address);
                    }
                }
            }

            return returnValue;
        }

        public static void SetMailReplyTo(String mailReplyTo, String displayName, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailReplyTo(mailReplyTo, displayName, settings.MailEncoding, message);
        }

        /// <summary>
        /// Does nothing when mailReplyTo is null or empty; otherwise displayName must not be null,
        /// since Encoding.GetBytes throws on null. An empty displayName still yields the
        /// encoded-word "=?UTF-8?B??=".
        /// </summary>
        public static void SetMailReplyTo(string mailReplyTo, string displayName, string encodingText, MailMessage message) {
            if (!String.IsNullOrEmpty(mailReplyTo)) {
                encodingText = encodingText.ToLower();
                var encoding = Encoding.GetEncoding(encodingText);
                Byte[] tmpByte = encoding.GetBytes(displayName);
                String tmpString =
                    String.Format(FROMFORMAT_VALUE, encodingText.ToUpper(), Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
                // The encoded-word becomes MailAddress's display name; ReplyTo is replaced, not
                // added to.
                message.ReplyTo = new MailAddress(mailReplyTo, tmpString);
            }
        }

        public static void SetMailReplyToText(String mailReplyTo, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailReplyToText(mailReplyTo, settings.MailEncoding, message);
        }

        /// <summary>
        /// Each non-empty entry replaces ReplyTo in turn, so only the last entry of the list stays
        /// set.
        /// </summary>
        public static void SetMailReplyToText(string mailReplyTo, string encodingText, MailMessage message) {
            var address = GetAddressText(mailReplyTo, encodingText);
            foreach (var commaList in address.Split(',')) {
                var list = commaList.Split(';');
                foreach (string mail in list) {
                    if (!string.IsNullOrEmpty(mail)) {
                        message.ReplyTo = new MailAddress(mail);
                    }
                }
            }
        }

        public static void SetMailFrom(String mailFrom, String displayName, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailFrom(mailFrom, displayName, settings.MailEncoding, message);
        }

        /// <summary>
        /// Same encoding as SetMailReplyTo; message.From is replaced on each call.
        /// </summary>
        public static void SetMailFrom(string mailFrom, string displayName, string encodingText, MailMessage message) {
            if (!String.IsNullOrEmpty(mailFrom)) {
                encodingText = encodingText.ToLower();
                var encoding = Encoding.GetEncoding(encodingText);
                Byte[] tmpByte = encoding.GetBytes(displayName);
                String tmpString =
                    String.Format(FROMFORMAT_VALUE, encodingText.ToUpper(), Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
                message.From = new MailAddress(mailFrom, tmpString);
            }
        }

        public static void SetMailFromText(String mailFrom, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailFromText(mailFrom, settings.MailEncoding, message);
        }

        /// <summary>
        /// As with ReplyTo, only the last non-empty entry is left in From.
        /// </summary>
        public static void SetMailFromText(string mailFrom, string encodingText, MailMessage message) {
            var address = GetAddressText(mailFrom, encodingText);
            var commaAddress = address.Split(',');
            foreach (var commaList in commaAddress) {
                var listAddress = commaList.Split(';');
                foreach (string mail in listAddress) {
                    if (!string.IsNullOrEmpty(mail)) {
                        message.From = new MailAddress(mail);
                    }
                }
            }
        }

        public static void SetMailTo(String mailTo, String displayName, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailTo(mailTo, displayName, settings.MailEncoding, message);
        }

        /// <summary>
        /// Each call appends one more recipient to To, with the display name as an encoded-word.
        /// </summary>
        public static void SetMailTo(string mailTo, string displayName, string encodingText, MailMessage message) {
            if (!String.IsNullOrEmpty(mailTo)) {
                encodingText = encodingText.ToLower();
                var encoding = Encoding.GetEncoding(encodingText);
                Byte[] tmpByte = encoding.GetBytes(displayName);
                String tmpString =
                    String.Format(FROMFORMAT_VALUE, encodingText.ToUpper(), Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
                message.To.Add(new MailAddress(mailTo, tmpString));
            }
        }

        public static void SetMailToText(String mailTo, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailToText(mailTo, settings.MailEncoding, message);
        }

        /// <summary>
        /// Every non-empty entry is added to To; an entry MailAddress cannot parse throws
        /// FormatException, leaving the entries before it added.
        /// </summary>
        public static void SetMailToText(String mailTo, String encodingText, MailMessage message) {
            var address = GetAddressText(mailTo, encodingText);
            var commaList = address.Split(',');
            foreach (var spaceList in commaList) {
                var listAddress = spaceList.Split(';');
                foreach (string mail in listAddress) {
                    if (!String.IsNullOrEmpty(mail)) {
                        message.To.Add(new MailAddress(mail));
                    }
                }
            }
        }

        public static void SetMailCC(String mailCC, String displayName, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailCC(mailCC, displayName, settings.MailEncoding, message);
        }

        /// <summary>
        /// Each call appends one more CC recipient, encoded as in SetMailTo.
        /// </summary>
        public static void SetMailCC(string mailCC, string displayName, string encodingText, MailMessage message) {
            if (!String.IsNullOrEmpty(mailCC)) {
                encodingText = encodingText.ToLower();
                var encoding = Encoding.GetEncoding(encodingText);
                Byte[] tmpByte = encoding.GetBytes(displayName);
                String tmpString =
                    String.Format(FROMFORMAT_VALUE, encodingText.ToUpper(), Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
                message.CC.Add(new MailAddress(mailCC, tmpString));
            }
        }

        public static void SetMailCCText(String mailCC, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailCCText(mailCC, settings.MailEncoding, message);
        }

        /// <summary>
        /// Every non-empty entry is added to CC, with the same failure behaviour as SetMailToText.
        /// </summary>
        public static void SetMailCCText(String mailCC, String encodingText, MailMessage message) {
            var address = GetAddressText(mailCC, encodingText);
            var commaList = address.Split(',');
            foreach (var spaceList in commaList) {
                var listAddress = spaceList.Split(';');
                foreach (string mail in listAddress) {
                    if (!String.IsNullOrEmpty(mail)) {
                        message.CC.Add(new MailAddress(mail));
                    }
                }
            }
        }

        public static void SetMailBcc(String mailBCC, String displayName, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailBcc(mailBCC, displayName, settings.MailEncoding, message);
        }

        /// <summary>
        /// Each call appends one more Bcc recipient, encoded as in SetMailTo.
        /// </summary>
        public static void SetMailBcc(string mailBCC, string displayName, string encodingText, MailMessage message) {
            if (!String.IsNullOrEmpty(mailBCC)) {
                encodingText = encodingText.ToLower();
                var encoding = Encoding.GetEncoding(encodingText);
                Byte[] tmpByte = encoding.GetBytes(displayName);
                String tmpString =
                    String.Format(FROMFORMAT_VALUE, encodingText.ToUpper(), Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
                message.Bcc.Add(new MailAddress(mailBCC, tmpString));
            }
        }

        public static void SetMailBccText(String mailBCC, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailBccText(mailBCC, settings.MailEncoding, message);
        }

        /// <summary>
        /// Every non-empty entry is added to Bcc, with the same failure behaviour as SetMailToText.
        /// </summary>
        public static void SetMailBccText(String mailBCC, String encodingText, MailMessage message) {
            var address = GetAddressText(mailBCC, encodingText);
            var commaList = address.Split(',');
            foreach (var spaceList in commaList) {
                var listAddress = spaceList.Split(';');
                foreach (String mail in listAddress) {
                    if (!String.IsNullOrEmpty(mail)) {
                        message.Bcc.Add(new MailAddress(mail));
                    }
                }
            }
        }

        public static void SetMailSubject(String subject, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetMailSubject(subject, message, settings.MailEncoding);
        }

        /// <summary>
        /// The whole subject becomes a single encoded-word with no splitting for length. Example:
        /// "Hi" in UTF-8 gives "=?UTF-8?B?SGk=?=".
        /// </summary>
        public static void SetMailSubject(String subject, MailMessage message, String encodingText) {
            encodingText = encodingText.ToLower();
            var encoding = Encoding.GetEncoding(encodingText);
            Byte[] tmpByte = encoding.GetBytes(subject);
            String tmpString =
                String.Format(SUBJECTFORMAT_VALUE, encodingText.ToUpper(), Convert.ToBase64String(tmpByte, Base64FormattingOptions.None));
            message.Subject = tmpString;
        }

        public static void SetPlainTextMailBody(String body, MailMessage message) {
            var settings =
                (SELRIVANSettings)SELRIVANCommon.CreateInstance("SELRIVANSettings");
            SetPlainTextMailBody(body, message, settings.MailEncoding);
        }

        /// <summary>
        /// Body bytes in the chosen encoding go into a text/plain AlternateView with the
        /// lower-cased charset and seven-bit transfer encoding, and Body itself is cleared; each
        /// call adds another view.
        /// </summary>
        public static void SetPlainTextMailBody(String body, MailMessage message, String encodingText) {
            encodingText = encodingText.ToLower();
            var encoding = Encoding.GetEncoding(encodingText);
            Byte[] tmpByte = encoding.GetBytes(body);
            var mem = new MemoryStream(tmpByte);
            AlternateView view = null;
            view = new AlternateView(mem, new ContentType(String.Format("text/plain;charset={0}",
                                                                        encodingText)));
            view.TransferEncoding = TransferEncoding.SevenBit;
            message.AlternateViews.Add(view);
            message.Body = String.Empty;
        }
        #endregion
    }

    #endregion
}
