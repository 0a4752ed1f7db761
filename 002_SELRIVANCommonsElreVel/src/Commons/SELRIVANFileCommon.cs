/*
 * Wraps file and directory operations so each call first asks SELRIVANCommon.CreateInstance for an
 * IFileCommon implementation and otherwise uses System.IO directly; no state is kept between
 * calls. Combine and RemovePath are plain string work, and Combine also rebuilds full paths from
 * the names an implementation returns for listings. Reading runs GetAllText to GetAllBytes to
 * GetFileStream and the private BinaryRead; writing runs WriteAllText to WriteAllBytes to
 * GetFileStream. GetFileDetailInfo tests ExistFile before ExistDirectory and fills a
 * SELRIVANFileDetailData from whichever matches.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using SELRIVAN.Commons.ElreVel.Interfaces;

namespace SELRIVAN.Commons.ElreVel.Commons
{
    /// <summary>
    /// Static file helpers. Each call asks SELRIVANCommon.CreateInstance for a "FileCommon"
    /// implementation and falls back to System.IO when it returns null, so every method has two
    /// paths that callers expect to behave alike.
    /// </summary>
    public class SELRIVANFileCommon
    {

        /// <summary>
        /// カレントのパスを基に、引数で受け取ったパスの
        /// 存在するファイル名の一覧を取得する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string[] FindFileNames(string path, string filterString)
        {
            string[] result = null;

            // A new implementation is requested on every call, and a null result selects the
            // System.IO branch, so both branches are expected to yield paths in the same form.
            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if(fileCommon == null)
            {
                // Directory.GetFiles returns entries already prefixed with path, so this branch
                // needs no Combine; a null or empty filter lists all files.
                if(!String.IsNullOrEmpty(filterString))
                    result = Directory.GetFiles(path, filterString);
                else
                    result = Directory.GetFiles(path);
            }
            else
            {
                // Each name from the implementation is joined to path through Combine so the
                // result has the same full-path form as the System.IO branch; a name starting with
                // one separator loses it first.
                string[] results = fileCommon.FindFileNames(path, filterString);
                
                ArrayList list = new ArrayList();
                foreach (string fileName in results)
                {
                    string combinedFileName = Combine(path, fileName);
                    list.Add(combinedFileName);
                }


                // ArrayList.ToArray(typeof(string)) yields a typed string[]; an empty listing
                // gives an empty array, not null.
                result = (string[])list.ToArray(typeof(string));
            }

            return (result);
        }


        /// <summary>
        /// カレントのパスを基に、引数で受け取ったパスの
        /// 存在するディレクトリ名の一覧を取得する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string[] FindDirectoryNames(string path, string filterString)
        {
            string[] result = null;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // Same shape as FindFileNames: GetDirectories already prefixes path, while names
                // from the implementation go through Combine.
                if (!String.IsNullOrEmpty(filterString))
                    result = Directory.GetDirectories(path, filterString);
                else
                    result = Directory.GetDirectories(path);
            }
            else
            {
                string[] results = fileCommon.FindDirectoryNames(path, filterString);

                ArrayList list = new ArrayList();
                foreach (string fileName in results)
                {
                    string combinedFileName = Combine(path, fileName);
                    list.Add(combinedFileName);
                }


                result = (string[])list.ToArray(typeof(string));
            }

            return (result);
        }

        /// <summary>
        /// 引数で受け取ったディレクトリの作成を行う。
        /// 作成でエラーが発生した場合はFalseを返す。
        /// </summary>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        public static bool CreateDirectory(string directoryName)
        {
            bool result = false;

            // 路線最後の区切り文字を除く
            if (directoryName.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                // One trailing separator is removed, e.g. with / as separator "data/out/" becomes
                // "data/out"; a doubled separator keeps one.
                directoryName = directoryName.Substring(0, directoryName.Length - 1);
            }

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // Directory.CreateDirectory also creates missing parents and succeeds when the
                // directory already exists; true is returned only when the returned info reports
                // Exists, and other failures surface as exceptions.
                DirectoryInfo dInfo = Directory.CreateDirectory(directoryName);
                if (dInfo != null)
                {
                    if (dInfo.Exists)
                        result = true;
                }
            }
            else
            {
                // The implementation decides success itself and receives the name already stripped
                // of its trailing separator.
                result = fileCommon.CreateDirectory(directoryName);
            }

            return (result);
        }

        /// <summary>
        /// 引数で受け取ったディレクトリの存在を確認する。
        /// 存在していればTrueを返し、存在していなければ
        /// Falseを返す。
        /// </summary>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        public static bool ExistDirectory(string directoryName)
        {
            bool result = false;

            // 路線最後の区切り文字を除く
            if (directoryName.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                // Stripped the same way as in CreateDirectory, so both branches see the same name.
                directoryName = directoryName.Substring(0, directoryName.Length - 1);
            }

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // Directory.Exists returns false rather than throwing for a missing, empty or
                // inaccessible path.
                result = Directory.Exists(directoryName);
            }
            else
            {
                result = fileCommon.ExistDirectory(directoryName);
            }

            return (result);
        }

        /// <summary>
        /// 引数で受け取ったファイルの存在を確認する。
        /// 存在していればTrueを返し、存在していなければ
        /// Falseを返す。
        /// </summary>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        public static bool ExistFile(string fileName)
        {
            bool result = false;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // File.Exists is false for directories, which is what lets GetFileDetailInfo test
                // files first and directories second.
                result = File.Exists(fileName);
            }
            else
            {
                result = fileCommon.ExistFile(fileName);
            }

            return (result);
        }

        /// <summary>
        /// ファイル名&パスを受け取りファイルの削除を行う。
        /// 成功した場合はTrueを返し、失敗した場合はFalseを返す。
        /// </summary>
        /// <param name="nPFileName"></param>
        /// <returns></returns>
        public static bool DeleteFile(string fileName)
        {
            bool result = false;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // On this branch true follows once File.Delete returns; File.Delete does not throw
                // for a missing file, and other failures propagate as exceptions instead of
                // becoming false.
                File.Delete(fileName);
                result = true;
            }
            else
            {
                result = fileCommon.DeleteFile(fileName);
            }

            return (result);
        }

        /// <summary>
        /// フォルダ名&パスを受け取りフォルダの削除を行う。
        /// 成功した場合はTrueを返し、失敗した場合はFalseを返す。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool DeleteDirectory(string path, bool withSubDirectory)
        {
            bool result = false;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // withSubDirectory is Directory.Delete's recursive flag; deleting a non-empty
                // directory with it false raises IOException, which propagates.
                Directory.Delete(path, withSubDirectory);
                result = true;
            }
            else
            {
                result = fileCommon.DeleteDirectory(path, withSubDirectory);
            }

            return (result);
        }


        /// <summary>
        /// ファイルの存在するパスを受け取り、ディレクトリの部分だけ削除した状態のパスを返す。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileName(string path)
        {
            string result = null;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // Path.GetFileName returns the part after the last separator, e.g. with / as
                // separator "a/b/c.txt" gives "c.txt".
                result = System.IO.Path.GetFileName(path);
            }
            else
            {
                result = fileCommon.GetFileName(path);
            }

            return (result);
        }



        /// <summary>
        /// パスから一番後の部分を取得します
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string RemovePath(string path)
        {
            string result = path;
            // No IFileCommon lookup here and only DirectorySeparatorChar is checked: with / as
            // separator "a/b/c" gives "c", "a/b/" gives an empty string, and a path without
            // separator comes back unchanged.
            if(path.Contains(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                result = path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar.ToString()) + 1);
            }

            return(result);
        }

        /// <summary>
        /// ファイルの存在するパスを受け取り、ファイル名の部分だけ削除した状態のパスを返す。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetDirectoryName(string path)
        {
            string result = null;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // Path.GetDirectoryName drops the last segment, e.g. "a/b/c.txt" gives "a/b", and
                // returns null for a root path.
                result = System.IO.Path.GetDirectoryName(path);
            }
            else
            {
                result = fileCommon.GetDirectoryName(path);
            }

            return (result);
        }


        /// <summary>
        /// ファイルのコピーを行う。
        /// 成功した場合はTrueを返し、失敗した場合はFalseを返す。
        /// </summary>
        /// <param name="nPFileName"></param>
        /// <param name="nPTargetDir"></param>
        /// <returns></returns>
        public static bool CopyFile(string sourcePath, string destPath, bool failIfExists)
        {
            bool result = false;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // File.Copy takes an overwrite flag, the inverse of failIfExists: failIfExists
                // true makes an existing destination raise IOException, false overwrites it.
                File.Copy(sourcePath, destPath, !failIfExists);
                result = true;
            }
            else
            {
                // The implementation receives failIfExists unchanged, not inverted.
                result = fileCommon.CopyFile(sourcePath, destPath, failIfExists);
            }

            return (result);
        }


        /// <summary>
        /// ファイルの移動を行う。
        /// 成功した場合はTrueを返し、失敗した場合はFalseを返す。
        /// </summary>
        /// <param name="nPFileName"></param>
        /// <param name="nPTargetDir"></param>
        /// <returns></returns>
        public static bool MoveFile(string fileName, string newFileName)
        {
            bool result = false;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // File.Move raises on failure, such as an existing destination, so true here means
                // only that no exception occurred.
                File.Move(fileName, newFileName);
                result = true;
            }
            else
            {
                result = fileCommon.MoveFile(fileName, newFileName);
            }

            return (result);
        }

        /// <summary>
        /// ディレクトリの移動を行う。
        /// 成功した場合はTrueを返し、失敗した場合はFalseを返す。
        /// </summary>
        /// <param name="directoryName"></param>
        /// <param name="newDirectoryName"></param>
        /// <returns></returns>
        public static bool MoveDirectory(string directoryName, string newDirectoryName)
        {
            bool result = false;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon == null)
            {
                // Directory.Move likewise signals failure by exception, so this branch returns
                // true whenever it returns.
                Directory.Move(directoryName, newDirectoryName);
                result = true;
            }
            else
            {
                result = fileCommon.MoveDirectory(directoryName, newDirectoryName);
            }

            return (result);
        }

        /// <summary>
        /// 指定されたパスのファイルの詳細情報を取得する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static SELRIVANFileDetailData GetFileDetailInfo(string path)
        {
            // A fresh default-valued object is returned when the path is neither file nor
            // directory, so a missing path is not signalled by null.
            SELRIVANFileDetailData result = new SELRIVANFileDetailData();

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            // Files are tested first because File.Exists is false for directories; each Exist call
            // makes its own CreateInstance request.
            if (ExistFile(path))
            {
                if (fileCommon == null)
                {
                    FileInfo fInfo = new FileInfo(path);
                    if (fInfo != null)
                    {
                        result.Attributes = fInfo.Attributes;
                        result.CreationTime = fInfo.CreationTime;
                        result.LastAccessTime = fInfo.LastAccessTime;
                        result.LastWriteTime = fInfo.LastWriteTime;

                        // FileInfo.Length is a non-negative long, so converting it to UInt64 keeps
                        // the value.
                        result.Size = Convert.ToUInt64(fInfo.Length);
                    }
                }
                else
                {
                    result = fileCommon.GetFileDetailInfo(path);
                }
            }
            else if (ExistDirectory(path))
            {
                // Directories get no Size on this branch, so it stays 0.
                if (fileCommon == null)
                {
                    DirectoryInfo dInfo = new DirectoryInfo(path);
                    if (dInfo != null)
                    {
                        result.Attributes = dInfo.Attributes;
                        result.CreationTime = dInfo.CreationTime;
                        result.LastAccessTime = dInfo.LastAccessTime;
                        result.LastWriteTime = dInfo.LastWriteTime;
                    }
                }
                else
                {
                    // Files and directories both go to the same implementation method, whose
                    // result replaces the default object.
                    result = fileCommon.GetFileDetailInfo(path);
                }
            }

            return (result);
        }


        /// <summary>
        /// 引数で受け取った2致のパスの合成を行う。
        /// 1つ目のパスの最後のDelimiter要素を確認し、２番目のパスとの間の
        /// 区切りの存在を確認し足りないようなら区切りを追加する。
        /// パスの書式：path1/path2
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static string Combine(string path1, string path2)
        {
            // Traced with / as separator: Combine("a/", "/b") strips path2 to "b", keeps "a/" and
            // gives "a/b"; Combine("a", "b/") gives "a/b/" then trims to "a/b"; Combine("a/", "/")
            // sets path2 to null and gives "a".
            string result = path1;

            if (!string.IsNullOrEmpty(path2))
            {
                if (path2.StartsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    if (path2 != System.IO.Path.DirectorySeparatorChar.ToString())
                    {
                        // Only one leading separator is removed, so "//b" becomes "/b".
                        path2 = path2.Substring(1, path2.Length - 1);
                    }
                    else
                    {
                        path2 = null;
                    }
                }
            }

            if (!string.IsNullOrEmpty(path2))
            {
                // An empty path1 gets no separator added, so Combine("", "b") gives "b".
                if (!string.IsNullOrEmpty(result))
                {
                    if (!result.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    {
                        result += System.IO.Path.DirectorySeparatorChar.ToString();
                    }
                }

                result += path2;
            }

            // The final trim runs in every case, so path1 "/" with empty path2 yields an empty
            // string; path1 must be non-null when path2 adds nothing, since EndsWith is called on
            // it.
            if (result.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                result = result.Substring(0, result.Length - 1);
            }

            return (result);
        }


        /// <summary>
        /// アプリケーションパスとして8.3形式と長い形式が混在したパスを実際の長い形式に変換する
        /// </summary>
        public static string GetLongPathName(string path)
        {
            string result = path;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            // Without an implementation the path is returned unchanged; conversion happens only
            // through IFileCommon.
            if (fileCommon != null)
            {
                result = fileCommon.GetLongPathName(path);
            }

            return (result);
        }

        /// <summary>
        /// ファイルアクセス権を指定してファイルストリームを取得する。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileAccess"></param>
        /// <param name="fileMode"></param>
        /// <returns></returns>
        public static FileStream GetFileStream(string path, FileAccess fileAccess, FileShare fileShare, FileMode fileMode)
        {
            FileStream result = null;

            IFileCommon fileCommon = (IFileCommon)SELRIVANCommon.CreateInstance("FileCommon", false, false);

            if (fileCommon != null)
            {
                result = fileCommon.GetFileStream(path, fileAccess, fileShare, fileMode);
            }
            else
            {
                // File.Open takes mode, access and share in a different order from this method's
                // parameters; the caller owns the returned stream and must dispose it.
                result = File.Open(path, fileMode, fileAccess, fileShare);
            }

            return (result);
        }

        /// <summary>
        /// 引数で受け取ったパスのファイルのすべてのバイトを取得する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static byte[] GetAllBytes(string path)
        {
            byte[] result = null;

            // Opened read-only with FileShare.Read, so other readers may share the file but
            // writers are refused while it is open.
            using (FileStream fileStream = SELRIVANFileCommon.GetFileStream(path, FileAccess.Read, FileShare.Read, FileMode.Open))
            {
                long currentAddress = 0;
                List<byte> list = new List<byte>();
                while (currentAddress < fileStream.Length)
                {
                    // Chunks are capped at Int32.MaxValue because BinaryRead takes an int count; a
                    // 10-byte file is read as one chunk of 10, and an empty file skips the loop
                    // and yields an empty array.
                    int length = (fileStream.Length - currentAddress > Int32.MaxValue) ? Int32.MaxValue : Convert.ToInt32(fileStream.Length - currentAddress);
                    BinaryRead(list, fileStream, currentAddress, length);
                    currentAddress += length;
                }

                result = list.ToArray();

                fileStream.Close();
            }

            return (result);
        }

        /// <summary>
        /// ファイルのすべてのバイトを書き込む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="text"></param>
        public static void WriteAllText(string path, string text, System.Text.Encoding encoding)
        {
            // Encoding.GetBytes emits no preamble, so no byte order mark is written.
            byte[] data = encoding.GetBytes(text);
            WriteAllBytes(path, data);
        }

        /// <summary>
        /// ファイルのすべてのバイトを書き込む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="text"></param>
        public static void WriteAllBytes(string path, byte[] data)
        {
            // FileMode.Create replaces an existing file's contents or creates a new file.
            using (FileStream fileStream = SELRIVANFileCommon.GetFileStream(path, FileAccess.Write, FileShare.Write, FileMode.Create))
            {
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fileStream);
                
                writer.Write(data);
                writer.Close();

                fileStream.Close();
            }
        }



        /// <summary>
        /// 引数で受け取ったパスのファイルのすべてのバイトをエンコード指定して文字型に変換する。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetAllText(string path, System.Text.Encoding encoding)
        {
            string result = null;

            byte[] data = GetAllBytes(path);
            result = encoding.GetString(data);

            return (result);
        }

        /// <summary>
        /// 指定されたアドレスから指定された要素数のバイトを読み込む
        /// </summary>
        /// <param name="list"></param>
        /// <param name="fileStream"></param>
        /// <param name="address"></param>
        /// <param name="length"></param>
        private static void BinaryRead(List<byte> list, FileStream fileStream, long address, int length)
        {
            // Nothing is appended for a null stream, a negative address or an address at or past
            // the end of the stream.
            if ((fileStream == null) || address < 0 || fileStream.Length - 1 < address)
            {
                return;
            }
            int readLength = length;
            // The count is clamped to what remains: with Length 10, address 8 and length 5,
            // readLength becomes 2.
            if (address + readLength > fileStream.Length)
            {
                readLength = (int)(fileStream.Length - address);
            }

            BinaryReader reader = new BinaryReader(fileStream);
            // Seeking on every call makes each read independent of where the previous chunk left
            // the position.
            fileStream.Seek(address, SeekOrigin.Begin);
            list.AddRange(reader.ReadBytes(readLength));
        }

    }
}
