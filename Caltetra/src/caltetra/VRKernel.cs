/*
 * Defines the wire messages for a video listing and device service: banner and category records, a
 * gamepad key mapping, a device record, and request and response types for video pages by category
 * or topic, navigation, single videos, topic details, topic lists and recommendations. Every class
 * derives from JceStruct and overrides the same three methods. WriteTo emits each field under a
 * fixed integer tag, ReadFrom pulls those same tags back into the properties, and Display appends
 * each field with its property name to a StringBuilder through JceDisplayer. Responses nest the
 * record classes as single values or lists. The tag numbers in a class's WriteTo and ReadFrom must
 * agree with each other and with whatever peer decodes the bytes, because the properties
 * themselves hold no logic beyond storing values.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
    /// <summary>
    /// 视频推荐内容结构
    /// </summary>
    public sealed class VRBannerInfo : JceStruct
    {
        /// <summary>
        /// Backing fields start at 0 and empty strings, so a new banner serializes with defined
        /// values and ReadFrom always has a non-null current value to pass as its fallback.
        /// </summary>
        private int _iId = 0;
        private string _sTitle = string.Empty;
        private string _sSubtitle = string.Empty;
        private string _sPicUrl = string.Empty;

        /// <summary>
        /// 视频id
        /// </summary>
        public int iId
        {
            get { return _iId; }
            set { this._iId = value; }
        }

        /// <summary>
        /// 主标题
        /// </summary>
        public string sTitle
        {
            get { return _sTitle; }
            set { this._sTitle = value; }
        }

        /// <summary>
        /// 副标题
        /// </summary>
        public string sSubtitle
        {
            get { return _sSubtitle; }
            set { this._sSubtitle = value; }
        }

        /// <summary>
        /// 图片url
        /// </summary>
        public string sPicUrl
        {
            get { return _sPicUrl; }
            set { this._sPicUrl = value; }
        }

        /// <summary>
        /// 动作
        /// </summary>
        public int eAction
        { get; set; }

        /// <summary>
        /// eAction above has no backing field and defaults to 0. These two target fields follow the
        /// same 0 and empty-string defaults as the ones before them.
        /// </summary>
        private int _iTargetId = 0;
        private string _sTargetUrl = string.Empty;

        /// <summary>
        /// 视频id/VR专属节目id
        /// </summary>
        public int iTargetId
        {
            get { return _iTargetId; }
            set { this._iTargetId = value; }
        }

        /// <summary>
        /// 视频url地址
        /// </summary>
        public string sTargetUrl
        {
            get { return _sTargetUrl; }
            set { this._sTargetUrl = value; }
        }

        /// <summary>
        /// Writes the seven fields under tags 0 through 6 in property order. A decoder matches
        /// fields by tag number, not by position, so a tag must keep the same field and type once
        /// other code depends on it, and any new field needs an unused tag such as 7.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iId, 0);
            _os.Write(this.sTitle, 1);
            _os.Write(this.sSubtitle, 2);
            _os.Write(this.sPicUrl, 3);
            _os.Write(this.eAction, 4);
            _os.Write(this.iTargetId, 5);
            _os.Write(this.sTargetUrl, 6);
        }

        /// <summary>
        /// Reads tags 0 to 6 back with the same numbers WriteTo uses. Each call passes the
        /// property's current value together with false, so an absent tag is not treated as an
        /// error and the property keeps its value. On a new instance that value is the default
        /// above.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = (int)_is.Read(this.iId, 0, false);
            this.sTitle = _is.Read(this.sTitle, 1, false);
            this.sSubtitle = _is.Read(this.sSubtitle, 2, false);
            this.sPicUrl = _is.Read(this.sPicUrl, 3, false);
            // eAction and iTargetId come back through the same int cast as iId, so all three int
            // tags must hold int-compatible values.
            this.eAction = (int)_is.Read(this.eAction, 4, false);
            this.iTargetId = (int)_is.Read(this.iTargetId, 5, false);
            this.sTargetUrl = _is.Read(this.sTargetUrl, 6, false);
        }

        /// <summary>
        /// Appends each field, labeled with its property name, to the caller's StringBuilder at the
        /// given nesting level. It only builds text for inspection and leaves the serialized form
        /// untouched.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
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
    /// 视频分类结构
    /// </summary>
    public sealed class VRCategoryInfo : JceStruct
    {
        /// <summary>
        /// The category id starts at 0 and the name starts empty until a value is set or decoded
        /// from tag 0 or 1.
        /// </summary>
        private int _iId = 0;
        private string _sName = string.Empty;

        /// <summary>
        /// 视频分类id
        /// </summary>
        public int iId
        {
            get { return _iId; }
            set { this._iId = value; }
        }

        /// <summary>
        /// 视频分类名称
        /// </summary>
        public string sName
        {
            get { return _sName; }
            set { this._sName = value; }
        }

        /// <summary>
        /// A category record has just two tags: 0 for iId and 1 for sName. VRGetVideoNavigationRsp
        /// serializes a list of these records.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iId, 0);
            _os.Write(this.sName, 1);
        }

        /// <summary>
        /// Both tags are optional (false). A category that arrives with only an id therefore
        /// decodes with sName left as the empty string.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = (int)_is.Read(this.iId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
        }

        /// <summary>
        /// Prints the id and the name in tag order, labeled with their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iId, "iId");
            _ds.Display(this.sName, "sName");
        }

    }


    /// <summary>
    /// Holds one integer code for each gamepad button and axis, plus a list of source names, as a
    /// single serializable record. Every int field starts at -1, so any code that is neither set
    /// nor present in decoded data stays -1 rather than 0.
    /// </summary>
    public sealed class VRDevSourceKeyCode : JceStruct
    {
        /// <summary>
        /// 按键a
        /// </summary>
        private int _iKeyCodeA = -1;
        /// <summary>
        /// 按键b
        /// </summary>
        private int _iKeyCodeB = -1;
        /// <summary>
        /// 按键x
        /// </summary>
        private int _iKeyCodeX = -1;
        /// <summary>
        /// 按键y
        /// </summary>
        private int _iKeyCodeY = -1;
        /// <summary>
        /// 方向键上
        /// </summary>
        private int _iKeyCodeDpadUp = -1;
        /// <summary>
        /// 方向键下
        /// </summary>
        private int _iKeyCodeDpadDown = -1;
        /// <summary>
        /// 方向键左
        /// </summary>
        private int _iKeyCodeDpadLeft = -1;
        /// <summary>
        /// 方向键右
        /// </summary>
        private int _iKeyCodeDpadRight = -1;
        /// <summary>
        /// 按键Start
        /// </summary>
        private int _iKeyCodeStart = -1;
        /// <summary>
        /// 按键back
        /// </summary>
        private int _iKeyCodeBack = -1;
        /// <summary>
        /// 按键menu
        /// </summary>
        private int _iKeyCodeMenu = -1;
        /// <summary>
        /// 按键Home
        /// </summary>
        private int _iKeyCodeHome = -1;
        /// <summary>
        /// 按键L摇杆中键
        /// </summary>
        private int _iKeyCodeLStick = -1;
        /// <summary>
        /// 按键R摇杆中键
        /// </summary>
        private int _iKeyCodeRStick = -1;
        /// <summary>
        /// 按键L扳机键
        /// </summary>
        private int _iKeyCodeLTrigger = -1;
        /// <summary>
        /// 按键R扳机键
        /// </summary>
        private int _iKeyCodeRTrigger = -1;
        /// <summary>
        /// 按键L肩部键
        /// </summary>
        private int _iKeyCodeLShoulder = -1;
        /// <summary>
        /// 按键R肩部键
        /// </summary>
        private int _iKeyCodeRShoulder = -1;
        /// <summary>
        /// L摇杆坐标轴x轴
        /// </summary>
        private int _iAxisLStick_X = -1;
        /// <summary>
        /// L摇杆坐标轴y轴。
        /// </summary>
        private int _iAxisLStick_Y = -1;
        /// <summary>
        /// R摇杆坐标轴x轴。
        /// </summary>
        private int _iAxisRStick_X = -1;
        /// <summary>
        /// R摇杆坐标轴y轴。
        /// </summary>
        private int _iAxisRStick_Y = -1;
        /// <summary>
        /// The two trigger axes also start at -1, matching every key and axis field above.
        /// </summary>
        private int _iAxisLTrigger = -1;
        private int _iAxisRTrigger = -1;

        /// <summary>
        /// Each property below is a plain pass-through to its -1-initialized field with no
        /// validation, so any int is stored exactly as given.
        /// </summary>
        public int iKeyCodeA
        {
            get
            {
                return _iKeyCodeA;
            }

            set
            {
                _iKeyCodeA = value;
            }
        }

        public int iKeyCodeB
        {
            get
            {
                return _iKeyCodeB;
            }

            set
            {
                _iKeyCodeB = value;
            }
        }

        public int iKeyCodeX
        {
            get
            {
                return _iKeyCodeX;
            }

            set
            {
                _iKeyCodeX = value;
            }
        }

        public int iKeyCodeY
        {
            get
            {
                return _iKeyCodeY;
            }

            set
            {
                _iKeyCodeY = value;
            }
        }

        public int iKeyCodeDpadUp
        {
            get
            {
                return _iKeyCodeDpadUp;
            }

            set
            {
                _iKeyCodeDpadUp = value;
            }
        }

        public int iKeyCodeDpadDown
        {
            get
            {
                return _iKeyCodeDpadDown;
            }

            set
            {
                _iKeyCodeDpadDown = value;
            }
        }

        public int iKeyCodeDpadLeft
        {
            get
            {
                return _iKeyCodeDpadLeft;
            }

            set
            {
                _iKeyCodeDpadLeft = value;
            }
        }

        public int iKeyCodeDpadRight
        {
            get
            {
                return _iKeyCodeDpadRight;
            }

            set
            {
                _iKeyCodeDpadRight = value;
            }
        }

        public int iKeyCodeStart
        {
            get
            {
                return _iKeyCodeStart;
            }

            set
            {
                _iKeyCodeStart = value;
            }
        }

        public int iKeyCodeBack
        {
            get
            {
                return _iKeyCodeBack;
            }

            set
            {
                _iKeyCodeBack = value;
            }
        }

        public int iKeyCodeMenu
        {
            get
            {
                return _iKeyCodeMenu;
            }

            set
            {
                _iKeyCodeMenu = value;
            }
        }

        public int iKeyCodeHome
        {
            get
            {
                return _iKeyCodeHome;
            }

            set
            {
                _iKeyCodeHome = value;
            }
        }

        public int iKeyCodeLStick
        {
            get
            {
                return _iKeyCodeLStick;
            }

            set
            {
                _iKeyCodeLStick = value;
            }
        }

        public int iKeyCodeRStick
        {
            get
            {
                return _iKeyCodeRStick;
            }

            set
            {
                _iKeyCodeRStick = value;
            }
        }

        public int iKeyCodeLTrigger
        {
            get
            {
                return _iKeyCodeLTrigger;
            }

            set
            {
                _iKeyCodeLTrigger = value;
            }
        }

        public int iKeyCodeRTrigger
        {
            get
            {
                return _iKeyCodeRTrigger;
            }

            set
            {
                _iKeyCodeRTrigger = value;
            }
        }

        public int iKeyCodeLShoulder
        {
            get
            {
                return _iKeyCodeLShoulder;
            }

            set
            {
                _iKeyCodeLShoulder = value;
            }
        }

        public int iKeyCodeRShoulder
        {
            get
            {
                return _iKeyCodeRShoulder;
            }

            set
            {
                _iKeyCodeRShoulder = value;
            }
        }

        public int iAxisLStick_X
        {
            get
            {
                return _iAxisLStick_X;
            }

            set
            {
                _iAxisLStick_X = value;
            }
        }

        public int iAxisLStick_Y
        {
            get
            {
                return _iAxisLStick_Y;
            }

            set
            {
                _iAxisLStick_Y = value;
            }
        }

        public int iAxisRStick_X
        {
            get
            {
                return _iAxisRStick_X;
            }

            set
            {
                _iAxisRStick_X = value;
            }
        }

        public int iAxisRStick_Y
        {
            get
            {
                return _iAxisRStick_Y;
            }

            set
            {
                _iAxisRStick_Y = value;
            }
        }

        public int iAxisLTrigger
        {
            get
            {
                return _iAxisLTrigger;
            }

            set
            {
                _iAxisLTrigger = value;
            }
        }

        public int iAxisRTrigger
        {
            get
            {
                return _iAxisRTrigger;
            }

            set
            {
                _iAxisRTrigger = value;
            }
        }

        /// <summary>
        /// Unlike the int fields, vSourceName has no initializer. It is null until it is assigned
        /// or decoded from tag 24.
        /// </summary>
        public List<string> vSourceName
        {
            get;
            set;
        }

        /// <summary>
        /// Writes the 18 key codes under tags 0 to 17, the six axis values under tags 18 to 23, and
        /// the name list under tag 24. A decoder finds each value only by its tag.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iKeyCodeA, 0);
            _os.Write(iKeyCodeB, 1);
            _os.Write(iKeyCodeX, 2);
            _os.Write(iKeyCodeY, 3);
            _os.Write(iKeyCodeDpadUp, 4);
            _os.Write(iKeyCodeDpadDown, 5);
            _os.Write(iKeyCodeDpadLeft, 6);
            _os.Write(iKeyCodeDpadRight, 7);
            _os.Write(iKeyCodeStart, 8);
            _os.Write(iKeyCodeBack, 9);
            _os.Write(iKeyCodeMenu, 10);
            _os.Write(iKeyCodeHome, 11);
            _os.Write(iKeyCodeLStick, 12);
            _os.Write(iKeyCodeRStick, 13);
            _os.Write(iKeyCodeLTrigger, 14);
            _os.Write(iKeyCodeRTrigger, 15);
            _os.Write(iKeyCodeLShoulder, 16);
            _os.Write(iKeyCodeRShoulder, 17);
            // Axis values begin at tag 18. Renumbering any earlier tag would shift how existing
            // encoded records map onto these properties.
            _os.Write(iAxisLStick_X, 18);
            _os.Write(iAxisLStick_Y, 19);
            _os.Write(iAxisRStick_X, 20);
            _os.Write(iAxisRStick_Y, 21);
            _os.Write(iAxisLTrigger, 22);
            _os.Write(iAxisRTrigger, 23);
            _os.Write(vSourceName, 24);
        }

        /// <summary>
        /// Every tag is read as optional, with the current value passed in as the fallback. For
        /// example, decoding data that lacks tag 7 into a new instance leaves iKeyCodeDpadRight at
        /// -1.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iKeyCodeA = (int)_is.Read(this.iKeyCodeA, 0, false);
            this.iKeyCodeB = (int)_is.Read(this.iKeyCodeB, 1, false);
            this.iKeyCodeX = (int)_is.Read(this.iKeyCodeX, 2, false);
            this.iKeyCodeY = (int)_is.Read(this.iKeyCodeY, 3, false);
            this.iKeyCodeDpadUp = (int)_is.Read(this.iKeyCodeDpadUp, 4, false);
            this.iKeyCodeDpadDown = (int)_is.Read(this.iKeyCodeDpadDown, 5, false);
            this.iKeyCodeDpadLeft = (int)_is.Read(this.iKeyCodeDpadLeft, 6, false);
            this.iKeyCodeDpadRight = (int)_is.Read(this.iKeyCodeDpadRight, 7, false);
            this.iKeyCodeStart = (int)_is.Read(this.iKeyCodeStart, 8, false);
            this.iKeyCodeBack = (int)_is.Read(this.iKeyCodeBack, 9, false);
            this.iKeyCodeMenu = (int)_is.Read(this.iKeyCodeMenu, 10, false);
            this.iKeyCodeHome = (int)_is.Read(this.iKeyCodeHome, 11, false);
            this.iKeyCodeLStick = (int)_is.Read(this.iKeyCodeLStick, 12, false);
            this.iKeyCodeRStick = (int)_is.Read(this.iKeyCodeRStick, 13, false);
            this.iKeyCodeLTrigger = (int)_is.Read(this.iKeyCodeLTrigger, 14, false);
            this.iKeyCodeRTrigger = (int)_is.Read(this.iKeyCodeRTrigger, 15, false);
            this.iKeyCodeLShoulder = (int)_is.Read(this.iKeyCodeLShoulder, 16, false);
            this.iKeyCodeRShoulder = (int)_is.Read(this.iKeyCodeRShoulder, 17, false);
            this.iAxisLStick_X = (int)_is.Read(this.iAxisLStick_X, 18, false);
            this.iAxisLStick_Y = (int)_is.Read(this.iAxisLStick_Y, 19, false);
            this.iAxisRStick_X = (int)_is.Read(this.iAxisRStick_X, 20, false);
            this.iAxisRStick_Y = (int)_is.Read(this.iAxisRStick_Y, 21, false);
            this.iAxisLTrigger = (int)_is.Read(this.iAxisLTrigger, 22, false);
            this.iAxisRTrigger = (int)_is.Read(this.iAxisRTrigger, 23, false);
            // The list is cast back to List<string>. The value passed in is the current
            // vSourceName, which is null on a new instance.
            this.vSourceName = (List<string>)_is.Read(this.vSourceName, 24, false);
        }

        /// <summary>
        /// Labels each of the 25 values with its property name in the same order as the tags, which
        /// makes a dump line up with the wire layout.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iKeyCodeA, "iKeyCodeA");
            _ds.Display(this.iKeyCodeB, "iKeyCodeB");
            _ds.Display(this.iKeyCodeX, "iKeyCodeX");
            _ds.Display(this.iKeyCodeY, "iKeyCodeY");
            _ds.Display(this.iKeyCodeDpadUp, "iKeyCodeDpadUp");
            _ds.Display(this.iKeyCodeDpadDown, "iKeyCodeDpadDown");
            _ds.Display(this.iKeyCodeDpadLeft, "iKeyCodeDpadLeft");
            _ds.Display(this.iKeyCodeDpadRight, "iKeyCodeDpadRight");
            _ds.Display(this.iKeyCodeStart, "iKeyCodeStart");
            _ds.Display(this.iKeyCodeBack, "iKeyCodeBack");
            _ds.Display(this.iKeyCodeMenu, "iKeyCodeMenu");
            _ds.Display(this.iKeyCodeHome, "iKeyCodeHome");
            _ds.Display(this.iKeyCodeLStick, "iKeyCodeLStick");
            _ds.Display(this.iKeyCodeRStick, "iKeyCodeRStick");
            _ds.Display(this.iKeyCodeLTrigger, "iKeyCodeLTrigger");
            _ds.Display(this.iKeyCodeRTrigger, "iKeyCodeRTrigger");
            _ds.Display(this.iKeyCodeLShoulder, "iKeyCodeLShoulder");
            _ds.Display(this.iKeyCodeRShoulder, "iKeyCodeRShoulder");
            _ds.Display(this.iAxisLStick_X, "iAxisLStick_X");
            _ds.Display(this.iAxisLStick_Y, "iAxisLStick_Y");
            _ds.Display(this.iAxisRStick_X, "iAxisRStick_X");
            _ds.Display(this.iAxisRStick_Y, "iAxisRStick_Y");
            _ds.Display(this.iAxisLTrigger, "iAxisLTrigger");
            _ds.Display(this.iAxisRTrigger, "iAxisRTrigger");
            _ds.Display(this.vSourceName, "vSourceName");
        }
    }


    /// <summary>
    /// Describes a device by name and an id, with a nested VRProfile. Unlike most messages here,
    /// all three of its tags are required when decoding.
    /// </summary>
    public sealed class VRDevice : JceStruct
    {
        /// <summary>
        /// _iManuId has no initializer, so it starts at 0. The stProfile auto-property starts as
        /// null.
        /// </summary>
        private int _iManuId;
        private string _sDevName = string.Empty;

        public string sDevName
        {
            get
            {
                return _sDevName;

            }
            set
            {
                _sDevName = value;
            }
        }

        public int iManuId
        {
            get
            {
                return _iManuId;
            }
            set
            {
                _iManuId = value;
            }
        }

        public VRProfile stProfile
        {
            get;
            set;
        }

        /// <summary>
        /// Tags are sDevName 0, iManuId 1 and stProfile 2. This follows the property order rather
        /// than the field declaration order, in which _iManuId comes first.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sDevName, 0);
            _os.Write(this.iManuId, 1);
            _os.Write(this.stProfile, 2);
        }

        /// <summary>
        /// Passes true for every tag, which makes these fields required. If the data lacks any of
        /// tags 0 to 2, the stream treats it as an error instead of falling back to the current
        /// value.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.sDevName = _is.Read(this.sDevName, 0, true);
            this.iManuId = (int)_is.Read(this.iManuId, 1, true);
            // The current stProfile is passed in and the result is cast back to VRProfile.
            this.stProfile = (VRProfile)_is.Read(this.stProfile, 2, true);
        }

        /// <summary>
        /// Shows the name, the id and then the nested profile, labeled with their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.sDevName, "sDevName");
            _ds.Display(this.iManuId, "iManuId");
            _ds.Display(this.stProfile, "stProfile");
        }

    }

    /// <summary>
    /// Requests one page of videos within a category. It carries a page size, opaque context bytes
    /// and the category id.
    /// </summary>
    public sealed class VRGetVideoByCateReq : JceStruct
    {
        /// <summary>
        /// The page size and the category id both default to 0. vContextData starts as null.
        /// </summary>
        private short _iPageSize = 0;
        private int _iCateId = 0;

        /// <summary>
        /// 每页的视频数量
        /// </summary>
        public short iPageSize
        {
            // The page size is a short, so values run from -32768 to 32767. Storing 40000 requires
            // an explicit cast, and (short)40000 becomes -25536 under unchecked conversion.
            get { return _iPageSize; }
            set { this._iPageSize = value; }
        }

        /// <summary>
        /// 前端上下文信息
        /// </summary>
        public List<byte> vContextData
        { get; set; }

        /// <summary>
        /// 视频分类id
        /// </summary>
        public int iCateId
        {
            get { return _iCateId; }
            set { this._iCateId = value; }
        }

        /// <summary>
        /// Tags are 0 for the page size, 1 for the context bytes and 2 for the category id. The
        /// context sits at tag 1 in this request but at tag 2 in the matching response.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPageSize, 0);
            _os.Write(this.vContextData, 1);
            _os.Write(this.iCateId, 2);
        }

        /// <summary>
        /// Only the page size is required (true). The context and the category id are optional, so
        /// a request that carries just tag 0 decodes with iCateId left at 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            // The result is cast to short to match the property type. The page size is the one tag
            // here whose absence counts as an error.
            this.iPageSize = (short)_is.Read(this.iPageSize, 0, true);
            this.vContextData = (List<byte>)_is.Read(this.vContextData, 1, false);
            this.iCateId = (int)_is.Read(this.iCateId, 2, false);
        }

        /// <summary>
        /// Prints the page size, context bytes and category id in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iPageSize, "iPageSize");
            _ds.Display(this.vContextData, "vContextData");
            _ds.Display(this.iCateId, "iCateId");
        }

    }

    /// <summary>
    /// Carries the result of a page request by category: an error code, the VRVideo items, context
    /// bytes, a version and two paging counters.
    /// </summary>
    public sealed class VRGetVideoByCateRsp : JceStruct
    {
        /// <summary>
        /// iHasNext is an int flag, 0 for no further page and 1 for another, as its comment states.
        /// iTotalNum counts all records rather than just this page. All three fields default to 0.
        /// </summary>
        private int _iVer = 0;
        private int _iHasNext = 0;
        private int _iTotalNum = 0;

        /// <summary>
        /// 错误码
        /// </summary>
        public int eRet
        { get; set; }

        /// <summary>
        /// 视频内容
        /// </summary>
        public List<VRVideo> vVideoInfo
        { get; set; }

        /// <summary>
        /// 后端上下文信息
        /// </summary>
        public List<byte> vContextData
        { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public int iVer
        {
            get { return _iVer; }
            set { this._iVer = value; }
        }

        /// <summary>
        /// 是否有下一页资源 0:没有 1:有
        /// </summary>
        public int iHasNext
        {
            get { return _iHasNext; }
            set { this._iHasNext = value; }
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int iTotalNum
        {
            get { return _iTotalNum; }
            set { this._iTotalNum = value; }
        }

        /// <summary>
        /// Tags are 0 for eRet, 1 for the video list, 2 for the context bytes, 3 for the version, 4
        /// for the has-next flag and 5 for the total. Code that copies context from a response into
        /// a request has to go through the properties, because the context tag differs between the
        /// two.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eRet, 0);
            _os.Write(this.vVideoInfo, 1);
            _os.Write(this.vContextData, 2);
            _os.Write(this.iVer, 3);
            _os.Write(this.iHasNext, 4);
            _os.Write(this.iTotalNum, 5);
        }

        /// <summary>
        /// All six tags are optional. A reply that carries only eRet decodes with the list and the
        /// context left at their current values, and with the counters at 0 on a new instance.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.eRet = (int)_is.Read(this.eRet, 0, false);
            this.vVideoInfo = (List<VRVideo>)_is.Read(this.vVideoInfo, 1, false);
            this.vContextData = (List<byte>)_is.Read(this.vContextData, 2, false);
            this.iVer = (int)_is.Read(this.iVer, 3, false);
            this.iHasNext = (int)_is.Read(this.iHasNext, 4, false);
            this.iTotalNum = (int)_is.Read(this.iTotalNum, 5, false);
        }

        /// <summary>
        /// Dumps the six fields in tag order. The video list is passed to JceDisplayer as a whole.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.eRet, "eRet");
            _ds.Display(this.vVideoInfo, "vVideoInfo");
            _ds.Display(this.vContextData, "vContextData");
            _ds.Display(this.iVer, "iVer");
            _ds.Display(this.iHasNext, "iHasNext");
            _ds.Display(this.iTotalNum, "iTotalNum");
        }

    }

    /// <summary>
    /// Has the same layout as the category request, with a topic id in tag 2 instead of a category
    /// id.
    /// </summary>
    public sealed class VRGetVideoByTopicReq : JceStruct
    {
        /// <summary>
        /// Page size and topic id both default to 0. The context list starts as null.
        /// </summary>
        private short _iPageSize = 0;
        private int _iTopicId = 0;

        /// <summary>
        /// 每页的视频数量
        /// </summary>
        public short iPageSize
        {
            get { return _iPageSize; }
            set { this._iPageSize = value; }
        }

        /// <summary>
        /// 前端上下文信息
        /// </summary>
        public List<byte> vContextData
        { get; set; }

        /// <summary>
        /// 专题id
        /// </summary>
        public int iTopicId
        {
            get { return _iTopicId; }
            set { this._iTopicId = value; }
        }

        /// <summary>
        /// Tags are 0 for the page size, 1 for the context bytes and 2 for the topic id.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPageSize, 0);
            _os.Write(this.vContextData, 1);
            _os.Write(this.iTopicId, 2);
        }

        /// <summary>
        /// The page size in tag 0 is required, while the context and the topic id are optional. A
        /// request without tag 2 decodes with iTopicId left at 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iPageSize = (short)_is.Read(this.iPageSize, 0, true);
            this.vContextData = (List<byte>)_is.Read(this.vContextData, 1, false);
            this.iTopicId = (int)_is.Read(this.iTopicId, 2, false);
        }

        /// <summary>
        /// Prints the page size, context and topic id in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iPageSize, "iPageSize");
            _ds.Display(this.vContextData, "vContextData");
            _ds.Display(this.iTopicId, "iTopicId");
        }

    }

    /// <summary>
    /// Mirrors VRGetVideoByCateRsp field for field and tag for tag, so code that handles one
    /// response can map the other the same way.
    /// </summary>
    public sealed class VRGetVideoByTopicRsp : JceStruct
    {
        /// <summary>
        /// The version, has-next flag and total all start at 0. The flag again uses 0 for no
        /// further page and 1 for another.
        /// </summary>
        private int _iVer = 0;
        private int _iHasNext = 0;
        private int _iTotalNum = 0;

        /// <summary>
        /// 错误码
        /// </summary>
        public int eRet
        { get; set; }

        /// <summary>
        /// 视频内容
        /// </summary>
        public List<VRVideo> vVideoInfo
        { get; set; }

        /// <summary>
        /// 后端上下文信息
        /// </summary>
        public List<byte> vContextData
        { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public int iVer
        {
            get { return _iVer; }
            set { this._iVer = value; }
        }

        /// <summary>
        /// 是否有下一页资源 0:没有 1:有
        /// </summary>
        public int iHasNext
        {
            get { return _iHasNext; }
            set { this._iHasNext = value; }
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int iTotalNum
        {
            get { return _iTotalNum; }
            set { this._iTotalNum = value; }
        }

        /// <summary>
        /// Uses the same 0 to 5 tag layout as the category response: error code, videos, context,
        /// version, has-next flag and total.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eRet, 0);
            _os.Write(this.vVideoInfo, 1);
            _os.Write(this.vContextData, 2);
            _os.Write(this.iVer, 3);
            _os.Write(this.iHasNext, 4);
            _os.Write(this.iTotalNum, 5);
        }

        /// <summary>
        /// Every tag is optional and is read in the same order it is written. Each absent tag keeps
        /// the property's current value.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.eRet = (int)_is.Read(this.eRet, 0, false);
            this.vVideoInfo = (List<VRVideo>)_is.Read(this.vVideoInfo, 1, false);
            this.vContextData = (List<byte>)_is.Read(this.vContextData, 2, false);
            this.iVer = (int)_is.Read(this.iVer, 3, false);
            this.iHasNext = (int)_is.Read(this.iHasNext, 4, false);
            this.iTotalNum = (int)_is.Read(this.iTotalNum, 5, false);
        }

        /// <summary>
        /// Prints the six fields in tag order with their property names.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.eRet, "eRet");
            _ds.Display(this.vVideoInfo, "vVideoInfo");
            _ds.Display(this.vContextData, "vContextData");
            _ds.Display(this.iVer, "iVer");
            _ds.Display(this.iHasNext, "iHasNext");
            _ds.Display(this.iTotalNum, "iTotalNum");
        }

    }

    /// <summary>
    /// 获取视频导航请求
    /// </summary>
    public sealed class VRGetVideoNavigationReq : JceStruct
    {
        /// <summary>
        /// Gives the navigation request a single int field under tag 0. Its value defaults to 0,
        /// and nothing in these classes assigns it a meaning.
        /// </summary>
        private int _iPlaceholder = 0;

        /// <summary>
        /// 占位
        /// </summary>
        public int iPlaceholder
        {
            get { return _iPlaceholder; }
            set { this._iPlaceholder = value; }
        }

        /// <summary>
        /// Writes only the placeholder, under tag 0.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPlaceholder, 0);
        }

        /// <summary>
        /// Reads tag 0 as optional, so a body without it leaves iPlaceholder at its current value.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iPlaceholder = (int)_is.Read(this.iPlaceholder, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iPlaceholder, "iPlaceholder");
        }

    }


    /// <summary>
    /// 获取视频导航响应
    /// </summary>
    public sealed class VRGetVideoNavigationRsp : JceStruct
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int eRet
        { get; set; }

        /// <summary>
        /// 视频分类
        /// </summary>
        public List<VRCategoryInfo> vVideoCate
        { get; set; }

        /// <summary>
        /// Tags are 0 for the error code and 1 for the list of VRCategoryInfo. Each element carries
        /// its own tags 0 and 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eRet, 0);
            _os.Write(this.vVideoCate, 1);
        }

        /// <summary>
        /// Both tags are optional. The category list is cast back to List&lt;VRCategoryInfo&gt;.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.eRet = (int)_is.Read(this.eRet, 0, false);
            this.vVideoCate = (List<VRCategoryInfo>)_is.Read(this.vVideoCate, 1, false);
        }

        /// <summary>
        /// Prints the error code and then the category list.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.eRet, "eRet");
            _ds.Display(this.vVideoCate, "vVideoCate");
        }

    }

    /// <summary>
    /// 获取视频信息请求
    /// </summary>
    public sealed class VRGetVideoReq : JceStruct
    {
        /// <summary>
        /// The video id defaults to 0, which is also what a decode without tag 0 leaves on a new
        /// instance.
        /// </summary>
        private int _iVideoId = 0;

        /// <summary>
        /// 视频id
        /// </summary>
        public int iVideoId
        {
            get { return _iVideoId; }
            set { this._iVideoId = value; }
        }

        /// <summary>
        /// This single-field request writes the video id under tag 0.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iVideoId, 0);
        }

        /// <summary>
        /// Tag 0 is optional here, unlike the page size in the paged requests.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iVideoId = (int)_is.Read(this.iVideoId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iVideoId, "iVideoId");
        }

    }

    /// <summary>
    /// 获取视频信息响应
    /// </summary>
    public sealed class VRGetVideoRsp : JceStruct
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int eRet
        { get; set; }

        /// <summary>
        /// 视频信息
        /// </summary>
        public VRVideo stVideo
        { get; set; }

        /// <summary>
        /// Tags are 0 for the error code and 1 for the nested VRVideo.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eRet, 0);
            _os.Write(this.stVideo, 1);
        }

        /// <summary>
        /// Both tags are optional. The current stVideo is passed in as the fallback, and the result
        /// is cast back to VRVideo.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.eRet = (int)_is.Read(this.eRet, 0, false);
            this.stVideo = (VRVideo)_is.Read(this.stVideo, 1, false);
        }

        /// <summary>
        /// Prints the error code and the nested video.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.eRet, "eRet");
            _ds.Display(this.stVideo, "stVideo");
        }

    }


    /// <summary>
    /// 获取专题信息请求
    /// </summary>
    public sealed class VRGetVideoTopicInfoReq : JceStruct
    {
        /// <summary>
        /// The topic id defaults to 0 and travels under tag 0.
        /// </summary>
        private int _iTopicId = 0;

        /// <summary>
        /// 专题id
        /// </summary>
        public int iTopicId
        {
            get { return _iTopicId; }
            set { this._iTopicId = value; }
        }

        /// <summary>
        /// Writes only the topic id, under tag 0.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iTopicId, 0);
        }

        /// <summary>
        /// Reads the topic id as optional, so a request without tag 0 keeps the current id.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iTopicId = (int)_is.Read(this.iTopicId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iTopicId, "iTopicId");
        }

    }

    /// <summary>
    /// 获取专题信息响应
    /// </summary>
    public sealed class VRGetVideoTopicInfoRsp : JceStruct
    {
        /// <summary>
        /// 错误码
        /// </summary>
        public int eRet
        { get; set; }

        /// <summary>
        /// 专题信息
        /// </summary>
        public VRVideoTopicInfo stTopicInfo
        { get; set; }

        /// <summary>
        /// Tags are 0 for the error code and 1 for the nested VRVideoTopicInfo.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eRet, 0);
            _os.Write(this.stTopicInfo, 1);
        }

        /// <summary>
        /// Both tags are optional. stTopicInfo is cast back to VRVideoTopicInfo.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.eRet = (int)_is.Read(this.eRet, 0, false);
            this.stTopicInfo = (VRVideoTopicInfo)_is.Read(this.stTopicInfo, 1, false);
        }

        /// <summary>
        /// Prints the error code and the nested topic details.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.eRet, "eRet");
            _ds.Display(this.stTopicInfo, "stTopicInfo");
        }

    }

    /// <summary>
    /// 获取专题列表请求
    /// </summary>
    public sealed class VRGetVideoTopicListReq : JceStruct
    {
        /// <summary>
        /// The page size defaults to 0. Unlike the category and topic page requests, this request
        /// carries no id, so it has only two tags.
        /// </summary>
        private short _iPageSize = 0;

        /// <summary>
        /// 每页的视频数量
        /// </summary>
        public short iPageSize
        {
            get { return _iPageSize; }
            set { this._iPageSize = value; }
        }

        /// <summary>
        /// 前端上下文信息
        /// </summary>
        public List<byte> vContextData
        { get; set; }

        /// <summary>
        /// Tags are 0 for the page size and 1 for the context bytes.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPageSize, 0);
            _os.Write(this.vContextData, 1);
        }

        /// <summary>
        /// The page size is required and the context is optional, matching the other paged
        /// requests.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iPageSize = (short)_is.Read(this.iPageSize, 0, true);
            this.vContextData = (List<byte>)_is.Read(this.vContextData, 1, false);
        }

        /// <summary>
        /// Prints the page size and the context bytes.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iPageSize, "iPageSize");
            _ds.Display(this.vContextData, "vContextData");
        }

    }

    /// <summary>
    /// 获取专题列表响应
    /// </summary>
    public sealed class VRGetVideoTopicListRsp : JceStruct
    {
        /// <summary>
        /// The paging counters default to 0. iHasNext uses 0 for no further page and 1 for another,
        /// as its comment states.
        /// </summary>
        private int _iVer = 0;
        private int _iHasNext = 0;
        private int _iTotalNum = 0;

        /// <summary>
        /// 错误码
        /// </summary>
        public int eRet
        { get; set; }

        /// <summary>
        /// 视频内容
        /// </summary>
        public List<VRVideoTopicInfo> vTopicInfo
        { get; set; }

        /// <summary>
        /// 后端上下文信息
        /// </summary>
        public List<byte> vContextData
        { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public int iVer
        {
            get { return _iVer; }
            set { this._iVer = value; }
        }

        /// <summary>
        /// 是否有下一页资源 0:没有 1:有
        /// </summary>
        public int iHasNext
        {
            get { return _iHasNext; }
            set { this._iHasNext = value; }
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int iTotalNum
        {
            get { return _iTotalNum; }
            set { this._iTotalNum = value; }
        }

        /// <summary>
        /// Uses the same 0 to 5 tag layout as the video page responses, but tag 1 holds
        /// VRVideoTopicInfo items instead of VRVideo. Decoding this response as one of the video
        /// page responses would therefore misread tag 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eRet, 0);
            _os.Write(this.vTopicInfo, 1);
            _os.Write(this.vContextData, 2);
            _os.Write(this.iVer, 3);
            _os.Write(this.iHasNext, 4);
            _os.Write(this.iTotalNum, 5);
        }

        /// <summary>
        /// All tags are optional. The topic list is cast back to List&lt;VRVideoTopicInfo&gt;.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.eRet = (int)_is.Read(this.eRet, 0, false);
            this.vTopicInfo = (List<VRVideoTopicInfo>)_is.Read(this.vTopicInfo, 1, false);
            this.vContextData = (List<byte>)_is.Read(this.vContextData, 2, false);
            this.iVer = (int)_is.Read(this.iVer, 3, false);
            this.iHasNext = (int)_is.Read(this.iHasNext, 4, false);
            this.iTotalNum = (int)_is.Read(this.iTotalNum, 5, false);
        }

        /// <summary>
        /// Prints the error code, the topic list, the context and the three counters in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.eRet, "eRet");
            _ds.Display(this.vTopicInfo, "vTopicInfo");
            _ds.Display(this.vContextData, "vContextData");
            _ds.Display(this.iVer, "iVer");
            _ds.Display(this.iHasNext, "iHasNext");
            _ds.Display(this.iTotalNum, "iTotalNum");
        }

    }

    /// <summary>
    /// 获取推荐视频请求
    /// </summary>
    public sealed class VRLoadVideoRecommendReq : JceStruct
    {
        /// <summary>
        /// Another one-field placeholder request, whose value in tag 0 defaults to 0.
        /// </summary>
        private int _iPlaceholder = 0;

        /// <summary>
        /// 占位
        /// </summary>
        public int iPlaceholder
        {
            get { return _iPlaceholder; }
            set { this._iPlaceholder = value; }
        }

        /// <summary>
        /// Writes the placeholder under tag 0.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iPlaceholder, 0);
        }

        /// <summary>
        /// Reads tag 0 as optional, so an empty body leaves iPlaceholder at its current value.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iPlaceholder = (int)_is.Read(this.iPlaceholder, 0, false);
        }

        /// <summary>
        /// Prints the single placeholder value with its name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(this.iPlaceholder, "iPlaceholder");
        }

    }


}
