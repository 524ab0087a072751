/*
 * Plain data holders for per-item counts. Each value sits in a private field behind a property
 * with no logic, so setters accept any number, including negatives. Nothing here keeps TotalCnt,
 * Resulted, DownLoadable and DownLoadCnt consistent with one another.
 */
namespace PRIRORA.School.Tools.EntityFramework.Model
{
    /// <summary>
    /// 可下载包的状态统计(只有下载状态)
    /// </summary>
    public class DownLoadableItemModel
    {
        decimal itemID;
        public decimal ItemID
        {
            get { return itemID; }
            set { itemID = value; }
        }

        string itemCaption;

        public string ItemCaption
        {
            get { return itemCaption; }
            set { itemCaption = value; }
        }

        int totalCnt;

        public int TotalCnt
        {
            get { return totalCnt; }
            set { totalCnt = value; }
        }

        int resulted;

        public int Resulted
        {
            get { return resulted; }
            set { resulted = value; }
        }

        int downLoadable;

        public int DownLoadable
        {
            get { return downLoadable; }
            set { downLoadable = value; }
        }


        int downLoadCnt;

        public int DownLoadCnt
        {
            get { return downLoadCnt; }
            set { downLoadCnt = value; }
        }
    }

    /// <summary>
    /// 扩展，增加已上传未阅数
    /// </summary>
    public class DownLoadableItemModelEX : DownLoadableItemModel
    {

        /// <summary>
        /// 已上传未完数量，服务器端返回的
        /// </summary>
        int unUploadCount;

        /// <summary>
        /// Added by the derived class; together with the inherited members, one object carries
        /// seven values.
        /// </summary>
        public int UnUploadCount
        {
            get { return unUploadCount; }
            set { unUploadCount = value; }
        }
    }
}
