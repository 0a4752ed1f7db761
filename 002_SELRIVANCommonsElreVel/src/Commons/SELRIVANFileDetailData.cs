/*
 * Holds one file's or directory's attributes, creation, access and write times, and size as plain
 * get-set properties with no logic; SELRIVANFileCommon.GetFileDetailInfo fills it.
 */
using System;

namespace SELRIVAN.Commons.ElreVel.Commons
{
    public class SELRIVANFileDetailData
    {
        private System.IO.FileAttributes _Attributes;
        /// <summary>
        /// 属性
        /// </summary>
        public System.IO.FileAttributes Attributes
        {
            get { return _Attributes; }
            set { _Attributes = value; }
        }

        private System.DateTime _CreationTime;
        /// <summary>
        /// 生成時刻
        /// </summary>
        public System.DateTime CreationTime
        {
            get { return _CreationTime; }
            set { _CreationTime = value; }
        }

        private System.DateTime _LastAccessTime;
        /// <summary>
        /// アクセス時刻
        /// </summary>
        public System.DateTime LastAccessTime
        {
            get { return _LastAccessTime; }
            set { _LastAccessTime = value; }
        }

        private System.DateTime _LastWriteTime;
        /// <summary>
        /// 更新時刻
        /// </summary>
        public System.DateTime LastWriteTime
        {
            get { return _LastWriteTime; }
            set { _LastWriteTime = value; }
        }

        /// <summary>
        /// The System.IO branch of GetFileDetailInfo leaves Size at 0 for directories, and every
        /// property stays default when the path does not exist.
        /// </summary>
        private UInt64 _Size;
        /// <summary>
        /// ファイルサイズ
        /// </summary>
        public UInt64 Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

    }
}
