/*
 * Defines four message types that the Jce library serializes by numbered tags. Each type keeps its
 * values in properties, writes them in WriteTo as tag-value pairs, reads the same tags back in
 * ReadFrom and prints them with labels in Display, so the three methods must list the same fields
 * with the same tags. Tags are numbered per type from 0 in declaration order. Every read is
 * optional, so a field whose tag is absent keeps the value it had before the read.
 */
using System.Text;
using Wup.Jce;

namespace caltetra {
    /// <summary>
    /// 自定义banner结构体
    /// </summary>
    public sealed class BannerInfo : JceStruct
    {
        /// <summary>
        /// Backing fields start at 0 or string.Empty, so a newly built struct holds no null strings
        /// unless a caller assigns one.
        /// </summary>
        private int _iId = 0;
        /// <summary>
        /// banner的ID
        /// </summary>
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }

        private string _sTitle = string.Empty;

        public string sTitle
        {
            get { return _sTitle; }
            set { _sTitle = value; }
        }

        private string _sSubtitle = string.Empty;

        public string sSubtitle
        {
            get { return _sSubtitle; }
            set { _sSubtitle = value; }
        }

        private string _sPicUrl = string.Empty;

        public string sPicUrl
        {
            get { return _sPicUrl; }
            set { _sPicUrl = value; }
        }

        /// <summary>
        /// banner跳转的类型
        /// </summary>
        public int eAction
        {
            // eAction is an auto-property with no initializer, so it starts at int's default of 0,
            // the same as the backed int fields.
            get;
            set;
        }

        private int _iTargetId = 0;
        /// <summary>
        /// banner跳转的目标ID
        /// </summary>
        public int iTargetId
        {
            get { return _iTargetId; }
            set { _iTargetId = value; }
        }

        private string _sTargetUrl = string.Empty;
        /// <summary>
        /// banner跳转的目标URL，类型为url时
        /// </summary>
        public string sTargetUrl
        {
            get { return _sTargetUrl; }
            set { _sTargetUrl = value; }
        }


        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="_os"></param>

        public override void WriteTo(JceOutputStream _os)
        {
            // The tag numbers here are the wire contract shared with whatever decodes these bytes;
            // changing or reordering one breaks decoding by a peer using the old numbers, and a
            // new field would take tag 7 to leave the existing ones intact.
            _os.Write(this.iId, 0);
            _os.Write(this.sTitle, 1);
            _os.Write(this.sSubtitle, 2);
            _os.Write(this.sPicUrl, 3);
            _os.Write(this.eAction, 4);
            _os.Write(this.iTargetId, 5);
            _os.Write(this.sTargetUrl, 6);
        }

        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(JceInputStream _is)
        {
            // Each read passes the field's current value as the fallback and marks the tag as not
            // required. A message missing, say, tag 3 leaves sPicUrl as it was, which is
            // string.Empty on a new instance.
            this.iId = _is.Read(this.iId, 0, false);
            this.sTitle = _is.Read(this.sTitle, 1, false);
            this.sSubtitle = _is.Read(this.sSubtitle, 2, false);
            this.sPicUrl = _is.Read(this.sPicUrl, 3, false);
            this.eAction = _is.Read(this.eAction, 4, false);
            this.iTargetId = _is.Read(this.iTargetId, 5, false);
            this.sTargetUrl = _is.Read(this.sTargetUrl, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // The caller's StringBuilder receives the labelled text in the same field order as
            // WriteTo; _level is passed through to JceDisplayer, and none of this affects the wire
            // format.
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iId, "iId");
            _ds.Display(this.sTitle, "sTitle");
            _ds.Display(this.sSubtitle, "sSubtitle");
            _ds.Display(this.sPicUrl, "sPicUrl");
            _ds.Display(this.eAction, "eAction");
            _ds.Display(this.iTargetId, "iTargetId");
            _ds.Display(this.sTargetUrl, "sTargetUrl");

        }
    }
    /// <summary>
    /// 分类信息
    /// </summary>
    public sealed class CategoryInfo : JceStruct
    {
        private int _iId = 0;
        /// <summary>
        /// 分类ID
        /// </summary>
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }

        private string _sName = string.Empty;
        /// <summary>
        /// 分类名称
        /// </summary>
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="_os"></param>

        public override void WriteTo(JceOutputStream _os)
        {
            // CategoryInfo carries only tags 0 and 1; its iId shares tag number 0 with
            // BannerInfo's iId, but the two are unrelated because tags are scoped to each type.
            _os.Write(this.iId, 0);
            _os.Write(this.sName, 1);
        }

        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = _is.Read(this.iId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iId, "iId");
            _ds.Display(this.sName, "sName");
        }
    }

    /// <summary>
    /// When this struct goes through PackageRequest, GetCommId strips Req from its type name and
    /// looks up CheckSelfAppUpdate in JceCmd.
    /// </summary>
    public sealed class CheckSelfAppUpdateReq : JceStruct
    {
        private string _sPackageName = string.Empty;

        public string sPackageName
        {
            get { return _sPackageName; }
            set { _sPackageName = value; }
        }

        private string _sVersionName = string.Empty;

        public string sVersionName
        {
            get { return _sVersionName; }
            set { _sVersionName = value; }
        }

        private string _sVersionCode = string.Empty;

        public string sVersionCode
        {
            get { return _sVersionCode; }
            set { _sVersionCode = value; }
        }

        private int _iChannel = 0;

        public int iChannel
        {
            get { return _iChannel; }
            set { _iChannel = value; }
        }

        private string _sReleaseType = string.Empty;

        public string sReleaseType
        {
            get { return _sReleaseType; }
            set { _sReleaseType = value; }
        }

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="_os"></param>

        public override void WriteTo(JceOutputStream _os)
        {
            // sPackageName is tag 0 here but tag 2 in CheckSelfAppUpdateRsp, because each struct
            // numbers its own tags.
            _os.Write(this.sPackageName, 0);
            _os.Write(this.sVersionName, 1);
            _os.Write(this.sVersionCode, 2);
            _os.Write(this.iChannel, 3);
            _os.Write(this.sReleaseType, 4);
        }

        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(JceInputStream _is)
        {
            this.sPackageName = _is.Read(this.sPackageName, 0, false);
            this.sVersionName = _is.Read(this.sVersionName, 1, false);
            this.sVersionCode = _is.Read(this.sVersionCode, 2, false);
            this.iChannel = _is.Read(this.iChannel, 3, false);
            this.sReleaseType = _is.Read(this.sReleaseType, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.sPackageName, "sPackageName");
            _ds.Display(this.sVersionName, "sVersionName");
            _ds.Display(this.sVersionCode, "sVersionCode");
            _ds.Display(this.iChannel, "iChannel");
            _ds.Display(this.sReleaseType, "sReleaseType");
        }
    }

    /// <summary>
    /// GetCommId on this type also yields CheckSelfAppUpdate, since Rsp and Req are both three
    /// characters, so the command ID alone does not tell the two types apart.
    /// </summary>
    public sealed class CheckSelfAppUpdateRsp : JceStruct
    {
        /// <summary>
        /// eRet is an auto-property starting at 0, and it comes first on the wire at tag 0, ahead
        /// of the update data.
        /// </summary>
        public int eRet
        {
            get;
            set;
        }

        /// <summary>
        /// bUpdate starts false, so a response decoded into a new instance with no tag 1 reads as
        /// no update.
        /// </summary>
        private bool _bUpdate = false;

        public bool bUpdate
        {
            get { return _bUpdate; }
            set { _bUpdate = value; }
        }

        private string _sPackageName = string.Empty;

        public string sPackageName
        {
            get { return _sPackageName; }
            set { _sPackageName = value; }
        }

        private string _sVersionName = string.Empty;

        public string sVersionName
        {
            get { return _sVersionName; }
            set { _sVersionName = value; }
        }

        private string _sVersionCode = string.Empty;

        public string sVersionCode
        {
            get { return _sVersionCode; }
            set { _sVersionCode = value; }
        }

        private int _iChannel = 0;

        public int iChannel
        {
            get { return _iChannel; }
            set { _iChannel = value; }
        }

        private string _sDescriptionUrl = string.Empty;

        public string sDescriptionUrl
        {
            get { return _sDescriptionUrl; }
            set { _sDescriptionUrl = value; }
        }

        private string _sDownloadUrl = string.Empty;

        public string sDownloadUrl
        {
            get { return _sDownloadUrl; }
            set { _sDownloadUrl = value; }
        }

        private string _sMD5 = string.Empty;

        public string sMD5
        {
            get { return _sMD5; }
            set { _sMD5 = value; }
        }

        /// <summary>
        /// iSize is an int, so the value it carries is limited to int's range, up to 2,147,483,647.
        /// </summary>
        private int _iSize = 0;

        public int iSize
        {
            get { return _iSize; }
            set { _iSize = value; }
        }

        private string _sUpdateTime = string.Empty;

        public string sUpdateTime
        {
            get { return _sUpdateTime; }
            set { _sUpdateTime = value; }
        }

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="_os"></param>

        public override void WriteTo(JceOutputStream _os)
        {
            // Writes tags 0 to 10 in order. WriteTo and ReadFrom must change together, because a
            // tag that is written but not read leaves that field at its fallback value.
            _os.Write(this.eRet, 0);
            _os.Write(this.bUpdate, 1);
            _os.Write(this.sPackageName, 2);
            _os.Write(this.sVersionName, 3);
            _os.Write(this.sVersionCode, 4);
            _os.Write(this.iChannel, 5);
            _os.Write(this.sDescriptionUrl, 6);
            _os.Write(this.sDownloadUrl, 7);
            _os.Write(this.sMD5, 8);
            _os.Write(this.iSize, 9);
            _os.Write(this.sUpdateTime, 10);
        }

        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(JceInputStream _is)
        {
            // On a reused instance the fallbacks are the previous message's values, so fields
            // absent from a new response keep the old data; decoding into a new instance gives the
            // defaults instead.
            this.eRet = _is.Read(this.eRet, 0, false);
            this.bUpdate = _is.Read(this.bUpdate, 1, false);
            this.sPackageName = _is.Read(this.sPackageName, 2, false);
            this.sVersionName = _is.Read(this.sVersionName, 3, false);
            this.sVersionCode = _is.Read(this.sVersionCode, 4, false);
            this.iChannel = _is.Read(this.iChannel, 5, false);
            this.sDescriptionUrl = _is.Read(this.sDescriptionUrl, 6, false);
            this.sDownloadUrl = _is.Read(this.sDownloadUrl, 7, false);
            this.sMD5 = _is.Read(this.sMD5, 8, false);
            this.iSize = _is.Read(this.iSize, 9, false);
            this.sUpdateTime = _is.Read(this.sUpdateTime, 10, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.eRet, "eRet");
            _ds.Display(this.bUpdate, "bUpdate");
            _ds.Display(this.sPackageName, "sPackageName");
            _ds.Display(this.sVersionName, "sVersionName");
            _ds.Display(this.sVersionCode, "sVersionCode");
            _ds.Display(this.iChannel, "iChannel");
            _ds.Display(this.sDescriptionUrl, "sDescriptionUrl");
            _ds.Display(this.sDownloadUrl, "sDownloadUrl");
            _ds.Display(this.sMD5, "sMD5");
            _ds.Display(this.iSize, "iSize");
            _ds.Display(this.sUpdateTime, "sUpdateTime");
        }
    }
}
