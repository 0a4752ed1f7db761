/*
 * Maps a file name to a MIME content type by its extension, falling back to
 * application/octet-stream when the name is null or empty, has no dot, or has an extension not in
 * the table. The table is a static dictionary compared with OrdinalIgnoreCase, so ".PDF" and
 * ".pdf" resolve alike.
 */
using System;
using System.Collections.Generic;

namespace SELRIVAN.Commons.BrateLix.Commons
{
    /// <summary>
    /// MIME共通クラス
    /// </summary>
    public class MBCMSCommon
    {
        /// <summary>
        /// 既定のコンテンツタイプ
        /// </summary>
        public const string DEFAULT_CONTENTTYPE_VALUE = "application/octet-stream";

        /// <summary>
        /// 拡張子とコンテンツタイプの対応表
        /// </summary>
        private static readonly Dictionary<string, string> _ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".txt",  "text/plain" },
            { ".log",  "text/plain" },
            { ".csv",  "text/csv" },
            { ".htm",  "text/html" },
            { ".html", "text/html" },
            { ".xml",  "text/xml" },
            { ".rtf",  "text/rtf" },
            { ".gif",  "image/gif" },
            { ".jpg",  "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".png",  "image/png" },
            { ".bmp",  "image/bmp" },
            { ".pdf",  "application/pdf" },
            { ".zip",  "application/zip" },
            { ".doc",  "application/msword" },
            { ".xls",  "application/vnd.ms-excel" },
            { ".rdp",  "application/x-rdp" },
        };

        /// <summary>
        /// ファイル名の拡張子からコンテンツタイプを取得する
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>コンテンツタイプ（不明な場合は application/octet-stream）</returns>
        public static string GetContentType(string fileName)
        {
            // Starting from the fallback means every path that finds no match returns
            // application/octet-stream.
            string ret = DEFAULT_CONTENTTYPE_VALUE;

            // Names with no dot are skipped because LastIndexOf returns -1 for them, which
            // Substring would reject.
            if (!string.IsNullOrEmpty(fileName) && fileName.LastIndexOf('.') != -1)
            {
                string contentType;
                // The key starts at the last dot and includes it, so "report.tar.txt" looks up
                // ".txt", and a name ending in a dot looks up "." which is not in the table.
                if (_ContentTypes.TryGetValue(fileName.Substring(fileName.LastIndexOf('.')), out contentType))
                {
                    ret = contentType;
                }
            }

            return ret;
        }
    }
}
