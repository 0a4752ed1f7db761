/*
 * Contract for creating a new item, with or without a Hashtable of codes.
 */
using System.Collections;

namespace SELRIVAN.Commons.BraveLix.Interfaces.Forms
{
    public interface IMBCChildForm
    {
        //不需要代码逻辑权限时
        void NewItem();
        void NewItem(Hashtable codes);
    }
}
