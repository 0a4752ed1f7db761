/*
 * Permission checks at admin, CD admin, manager, read and write levels, each taking a Hashtable of
 * codes, plus Dispose.
 */
using System.Collections;

namespace SELRIVAN.Commons.BraveLix.Interfaces.Forms
{
    //权限设置接口
    public interface IMBCFormPermission
    {
        bool HasAdminPermission(Hashtable codes);
        bool HasCDAdminPermission(Hashtable codes);
        bool HasManagerPermission(Hashtable codes);
        bool HasReadPermission(Hashtable codes);
        bool HasWritePermission(Hashtable codes);
        void Dispose();
    }
}
