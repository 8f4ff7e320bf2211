/*
 * Carries the full description of one video and serializes it in the Jce tagged format. It has
 * every field of VideoInfo plus others, among them a VideoSource, a nested VideoBrandInfo, a post
 * id, a brand flag and a list of EpisodeInfo, but the two classes give shared fields different tag
 * numbers. WriteTo emits nineteen fields at tags 0 to 19 with tag 8 unused. ReadFrom reads the
 * same tags as optional in the same order, and Display appends every property by name.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VideoDetail : JceStruct
    {
        private int _iId;

        private string _sName = string.Empty;

        private string _sPreviewPicUrl = string.Empty;

        private int _iPlayed;

        private int _iDuration;

        private string _sBrief = string.Empty;

        private string _sIntroduce = string.Empty;

        private int _iLike;

        private string _sPostId = string.Empty;

        /// <summary>
        /// bBrandNone starts true, so a new instance read from data without tag 13 reports true;
        /// nothing here derives it from whether stBrandInfo is null.
        /// </summary>
        private bool _bBrandNone = true;

        private int _eVideoType;

        private string _sEpisodes = string.Empty;

        private int _eAccessAuthType;

        private int _iVer;
        public VideoDetail()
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
        /// The nested structs and the lists are auto-properties with no initializer, and they stay
        /// null until assigned or read.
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

        public VideoBrandInfo stBrandInfo
        {
            get;
            set;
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

        public string sPostId
        {
            get
            {
                return this._sPostId;
            }
            set
            {
                this._sPostId = value;
            }
        }

        public bool bBrandNone
        {
            get
            {
                return this._bBrandNone;
            }
            set
            {
                this._bBrandNone = value;
            }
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

        public List<EpisodeInfo> vEpisodes
        {
            get;
            set;
        }

        /// <summary>
        /// sEpisodes is a plain string stored separately from the vEpisodes list, and the class
        /// does not keep the two in step.
        /// </summary>
        public string sEpisodes
        {
            get
            {
                return this._sEpisodes;
            }
            set
            {
                this._sEpisodes = value;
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
            // The JceStruct cast sends the nested VideoSource through the struct overload at tag
            // 2.
            _os.Write((JceStruct)this.stVideoSource, 2);
            _os.Write(this.sPreviewPicUrl, 3);
            _os.Write(this.iPlayed, 4);
            _os.Write(this.iDuration, 5);
            _os.Write(this.sBrief, 6);
            _os.Write(this.sIntroduce, 7);
            // Tag 8 is skipped on both sides: stBrandInfo goes out at 9 and ReadFrom reads it from
            // 9, so a change here must be made there too.
            _os.Write((JceStruct)this.stBrandInfo, 9);
            _os.Write(this.iLike, 10);
            _os.Write((object)this.vLabel, 11);
            _os.Write(this.sPostId, 12);
            _os.Write(this.bBrandNone, 13);
            _os.Write(this.eVideoType, 14);
            // The object overload encodes the episode list by its runtime type at tag 15.
            _os.Write((object)this.vEpisodes, 15);
            _os.Write(this.sEpisodes, 16);
            _os.Write(this.eAccessAuthType, 17);
            _os.Write((object)this.vVideoQuality, 18);
            _os.Write(this.iVer, 19);
        }

        /// <summary>
        /// Reads run in ascending tag order, matching WriteTo, and all are optional. Missing tags
        /// leave current values, which on a new instance means 0 for ints, empty strings, null for
        /// structs and lists, and true for bBrandNone.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = _is.Read(this.iId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.stVideoSource = (VideoSource)_is.Read(this.stVideoSource, 2, false);
            this.sPreviewPicUrl = _is.Read(this.sPreviewPicUrl, 3, false);
            this.iPlayed = _is.Read(this.iPlayed, 4, false);
            this.iDuration = _is.Read(this.iDuration, 5, false);
            this.sBrief = _is.Read(this.sBrief, 6, false);
            this.sIntroduce = _is.Read(this.sIntroduce, 7, false);
            // The current stBrandInfo is handed in as the template and the result is cast to
            // VideoBrandInfo; the lists at tags 11, 15 and 18 follow the same cast pattern.
            this.stBrandInfo = (VideoBrandInfo)_is.Read(this.stBrandInfo, 9, false);
            this.iLike = _is.Read(this.iLike, 10, false);
            this.vLabel = (List<LabelInfo>)_is.Read(this.vLabel, 11, false);
            this.sPostId = _is.Read(this.sPostId, 12, false);
            this.bBrandNone = _is.Read(this.bBrandNone, 13, false);
            this.eVideoType = _is.Read(this.eVideoType, 14, false);
            this.vEpisodes = (List<EpisodeInfo>)_is.Read(this.vEpisodes, 15, false);
            this.sEpisodes = _is.Read(this.sEpisodes, 16, false);
            this.eAccessAuthType = _is.Read(this.eAccessAuthType, 17, false);
            this.vVideoQuality = (List<int>)_is.Read(this.vVideoQuality, 18, false);
            this.iVer = _is.Read(this.iVer, 19, false);
        }

        /// <summary>
        /// Display follows write order and includes every serialized property.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iId, "iId");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.stVideoSource, "stVideoSource");
            displayer.Display(this.sPreviewPicUrl, "sPreviewPicUrl");
            displayer.Display(this.iPlayed, "iPlayed");
            displayer.Display(this.iDuration, "iDuration");
            displayer.Display(this.sBrief, "sBrief");
            displayer.Display(this.sIntroduce, "sIntroduce");
            displayer.Display(this.stBrandInfo, "stBrandInfo");
            displayer.Display(this.iLike, "iLike");
            displayer.Display(this.vLabel, "vLabel");
            displayer.Display(this.sPostId, "sPostId");
            displayer.Display(this.bBrandNone, "bBrandNone");
            displayer.Display(this.eVideoType, "eVideoType");
            displayer.Display(this.vEpisodes, "vEpisodes");
            displayer.Display(this.sEpisodes, "sEpisodes");
            displayer.Display(this.eAccessAuthType, "eAccessAuthType");
            displayer.Display(this.vVideoQuality, "vVideoQuality");
            displayer.Display(this.iVer, "iVer");
        }
    }
}
