/*
 * Describes one video item and converts it to and from the Jce tagged format. WriteTo emits
 * fifteen fields at tags 0 to 15, with tag 11 unused. ReadFrom reads exactly those tags back as
 * optional, so each property keeps its current value when its tag is absent. The nested
 * VideoSource goes through the struct overload and the two lists through the object overload.
 * Display appends every field under its name in the same order.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VRVideo : JceStruct
    {
        private int _iId;

        /// <summary>
        /// String fields start as string.Empty, so on a new instance an absent string tag leaves an
        /// empty string rather than null.
        /// </summary>
        private string _sName = string.Empty;

        private string _sPreviewPicUrl = string.Empty;

        private string _sPreviewPicSmUrl = string.Empty;

        private int _iPlayed;

        private int _iDuration;

        private string _sBrief = string.Empty;

        private string _sIntroduce = string.Empty;

        private int _iLike;

        /// <summary>
        /// eVideoType and eAccessAuthType are plain ints; this class maps no meaning onto their
        /// values and accepts any number from the stream.
        /// </summary>
        private int _eVideoType;

        private int _eAccessAuthType;

        private int _iVer;
        public VRVideo()
        {
        }

        public int iId
        {
            get
            {
                return this._iId;
            }
            set
            {
                this._iId = value;
            }
        }

        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        /// <summary>
        /// The nested struct and the two list properties are auto-properties with no initializer,
        /// so they stay null until assigned or read.
        /// </summary>
        public VideoSource stVideoSource
        {
            get;
            set;
        }

        public string sPreviewPicUrl
        {
            get
            {
                return this._sPreviewPicUrl;
            }
            set
            {
                this._sPreviewPicUrl = value;
            }
        }

        public string sPreviewPicSmUrl
        {
            get
            {
                return this._sPreviewPicSmUrl;
            }
            set
            {
                this._sPreviewPicSmUrl = value;
            }
        }

        public int iPlayed
        {
            get
            {
                return this._iPlayed;
            }
            set
            {
                this._iPlayed = value;
            }
        }

        public int iDuration
        {
            get
            {
                return this._iDuration;
            }
            set
            {
                this._iDuration = value;
            }
        }

        public string sBrief
        {
            get
            {
                return this._sBrief;
            }
            set
            {
                this._sBrief = value;
            }
        }

        public string sIntroduce
        {
            get
            {
                return this._sIntroduce;
            }
            set
            {
                this._sIntroduce = value;
            }
        }

        public int iLike
        {
            get
            {
                return this._iLike;
            }
            set
            {
                this._iLike = value;
            }
        }

        public List<LabelInfo> vLabel
        {
            get;
            set;
        }

        public int eVideoType
        {
            get
            {
                return this._eVideoType;
            }
            set
            {
                this._eVideoType = value;
            }
        }

        public int eAccessAuthType
        {
            get
            {
                return this._eAccessAuthType;
            }
            set
            {
                this._eAccessAuthType = value;
            }
        }

        public List<int> vVideoQuality
        {
            get;
            set;
        }

        public int iVer
        {
            get
            {
                return this._iVer;
            }
            set
            {
                this._iVer = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iId, 0);
            _os.Write(this.sName, 1);
            // The cast selects the JceStruct overload, which writes stVideoSource as a nested
            // struct at tag 2.
            _os.Write((JceStruct)this.stVideoSource, 2);
            _os.Write(this.sPreviewPicUrl, 3);
            _os.Write(this.sPreviewPicSmUrl, 4);
            _os.Write(this.iPlayed, 5);
            _os.Write(this.iDuration, 6);
            _os.Write(this.sBrief, 7);
            _os.Write(this.sIntroduce, 8);
            _os.Write(this.iLike, 9);
            // Lists go through the object overload, which chooses the encoding from the value's
            // runtime type.
            _os.Write((object)this.vLabel, 10);
            // Tag 11 is skipped in both WriteTo and ReadFrom, so eVideoType goes out at 12 and the
            // two methods stay aligned.
            _os.Write(this.eVideoType, 12);
            _os.Write(this.eAccessAuthType, 13);
            _os.Write((object)this.vVideoQuality, 14);
            _os.Write(this.iVer, 15);
        }

        /// <summary>
        /// Reads run in ascending tag order, matching the order WriteTo emits them.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = _is.Read(this.iId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            // The current stVideoSource is handed to Read and the returned object is cast back;
            // the lists at tags 10 and 14 follow the same pattern.
            this.stVideoSource = (VideoSource)_is.Read(this.stVideoSource, 2, false);
            this.sPreviewPicUrl = _is.Read(this.sPreviewPicUrl, 3, false);
            this.sPreviewPicSmUrl = _is.Read(this.sPreviewPicSmUrl, 4, false);
            this.iPlayed = _is.Read(this.iPlayed, 5, false);
            this.iDuration = _is.Read(this.iDuration, 6, false);
            this.sBrief = _is.Read(this.sBrief, 7, false);
            this.sIntroduce = _is.Read(this.sIntroduce, 8, false);
            this.iLike = _is.Read(this.iLike, 9, false);
            this.vLabel = (List<LabelInfo>)_is.Read(this.vLabel, 10, false);
            this.eVideoType = _is.Read(this.eVideoType, 12, false);
            this.eAccessAuthType = _is.Read(this.eAccessAuthType, 13, false);
            this.vVideoQuality = (List<int>)_is.Read(this.vVideoQuality, 14, false);
            this.iVer = _is.Read(this.iVer, 15, false);
        }

        /// <summary>
        /// Display follows write order and covers every property that goes on the wire.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iId, "iId");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.stVideoSource, "stVideoSource");
            displayer.Display(this.sPreviewPicUrl, "sPreviewPicUrl");
            displayer.Display(this.sPreviewPicSmUrl, "sPreviewPicSmUrl");
            displayer.Display(this.iPlayed, "iPlayed");
            displayer.Display(this.iDuration, "iDuration");
            displayer.Display(this.sBrief, "sBrief");
            displayer.Display(this.sIntroduce, "sIntroduce");
            displayer.Display(this.iLike, "iLike");
            displayer.Display(this.vLabel, "vLabel");
            displayer.Display(this.eVideoType, "eVideoType");
            displayer.Display(this.eAccessAuthType, "eAccessAuthType");
            displayer.Display(this.vVideoQuality, "vVideoQuality");
            displayer.Display(this.iVer, "iVer");
        }
    }
}
