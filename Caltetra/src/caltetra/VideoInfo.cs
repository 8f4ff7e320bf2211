/*
 * Holds a shorter summary of a video and serializes it at Jce tags 0 to 11, with tag 2 unused. Its
 * fields are a subset of VideoDetail's, but the tags differ between the two classes: sBrief is at
 * 6 in both, while iPlayed is at 7 here and at 4 there. ReadFrom reads every tag as optional, and
 * Display appends all eleven properties by name.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VideoInfo : JceStruct
    {
        private int _iId;

        /// <summary>
        /// String fields default to string.Empty and ints to 0, and a new instance keeps these
        /// values for tags absent from the stream.
        /// </summary>
        private string _sName = string.Empty;

        private string _sPreviewPicUrl = string.Empty;

        private int _iDuration;

        private string _sBrief = string.Empty;

        private int _iPlayed;

        private int _eVideoType;

        private string _sEpisodes = string.Empty;

        private int _eAccessAuthType;

        private int _iVer;
        public VideoInfo()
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

        /// <summary>
        /// vLabel is the only reference-typed property without an initializer, so it stays null
        /// until set or read.
        /// </summary>
        public List<LabelInfo> vLabel
        {
            get;
            set;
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
            // Tag 2 is not used: sPreviewPicUrl comes right after sName at tag 3, and ReadFrom
            // also reads it from 3.
            _os.Write(this.sPreviewPicUrl, 3);
            _os.Write(this.iDuration, 4);
            // The object overload encodes vLabel by its runtime list type at tag 5.
            _os.Write((object)this.vLabel, 5);
            _os.Write(this.sBrief, 6);
            _os.Write(this.iPlayed, 7);
            _os.Write(this.eVideoType, 8);
            _os.Write(this.sEpisodes, 9);
            _os.Write(this.eAccessAuthType, 10);
            _os.Write(this.iVer, 11);
        }

        /// <summary>
        /// Reads mirror WriteTo tag for tag and are all optional, so a reused instance keeps its
        /// earlier values for any tag that is absent.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = _is.Read(this.iId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.sPreviewPicUrl = _is.Read(this.sPreviewPicUrl, 3, false);
            this.iDuration = _is.Read(this.iDuration, 4, false);
            // The current list is passed in as the template, and the result is cast back to
            // List<LabelInfo>.
            this.vLabel = (List<LabelInfo>)_is.Read(this.vLabel, 5, false);
            this.sBrief = _is.Read(this.sBrief, 6, false);
            this.iPlayed = _is.Read(this.iPlayed, 7, false);
            this.eVideoType = _is.Read(this.eVideoType, 8, false);
            this.sEpisodes = _is.Read(this.sEpisodes, 9, false);
            this.eAccessAuthType = _is.Read(this.eAccessAuthType, 10, false);
            this.iVer = _is.Read(this.iVer, 11, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iId, "iId");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.sPreviewPicUrl, "sPreviewPicUrl");
            displayer.Display(this.iDuration, "iDuration");
            displayer.Display(this.vLabel, "vLabel");
            displayer.Display(this.sBrief, "sBrief");
            displayer.Display(this.iPlayed, "iPlayed");
            displayer.Display(this.eVideoType, "eVideoType");
            displayer.Display(this.sEpisodes, "sEpisodes");
            displayer.Display(this.eAccessAuthType, "eAccessAuthType");
            displayer.Display(this.iVer, "iVer");
        }
    }
}
