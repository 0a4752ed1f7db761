using System.IO;
using SELRIVAN.Commons.ElreVel.Commons;

namespace SELRIVAN.Commons.ElreVel.Interfaces
{
	/// <summary>
	/// SELRIVANFileCommon が使うファイル操作の実装（"FileCommon" として登録する）
	/// </summary>
	public interface IFileCommon
	{
		string[] FindFileNames(string path, string filterString);
		string[] FindDirectoryNames(string path, string filterString);
		bool CreateDirectory(string directoryName);
		bool ExistDirectory(string directoryName);
		bool ExistFile(string fileName);
		bool DeleteFile(string fileName);
		bool DeleteDirectory(string path, bool withSubDirectory);
		string GetFileName(string path);
		string GetDirectoryName(string path);
		bool CopyFile(string sourcePath, string destPath, bool failIfExists);
		bool MoveFile(string fileName, string newFileName);
		bool MoveDirectory(string directoryName, string newDirectoryName);
		SELRIVANFileDetailData GetFileDetailInfo(string path);
		string GetLongPathName(string path);
		FileStream GetFileStream(string path, FileAccess fileAccess, FileShare fileShare, FileMode fileMode);
	}
}
