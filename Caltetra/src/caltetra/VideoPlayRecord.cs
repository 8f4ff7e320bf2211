/*
 * Holds a play record at Jce tags 0 to 10: the account, the video id and name, a preview URL, the
 * duration, labels, progress, quality, a 64-bit time, a history value and an EpisodeInfo. WriteTo
 * emits them in that order. ReadFrom treats sAccount and iId as required and the other nine as
 * optional, so input lacking either of the first two tags fails, while gaps in the rest leave the
 * current values.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
  public sealed class VideoPlayRecord : JceStruct
    {
        /// <summary>
        /// The string fields start as string.Empty, so they are not null on a new instance.
        /// </summary>
        private string _sAccount = string.Empty;

        private int _iId;

        private string _sName = string.Empty;

        private string _sPreviewPicUrl = string.Empty;

        private int _iDuration;

        private int _iPlayProgress;

        private int _iQquality;

        /// <summary>
        /// lPlayTime is a long, so it goes through the 64-bit overloads on write and read; the
        /// class gives it no unit.
        /// </summary>
        private long _lPlayTime;
        public VideoPlayRecord()
        {
        }

        public string sAccount
        {
            get
            {
                return this._sAccount;
            }
            set
            {
                this._sAccount = value;
            }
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

        public List<LabelInfo> vLabel
        {
            get;
            set;
        }

        public int iPlayProgress
        {
            get
            {
                return this._iPlayProgress;
            }
            set
            {
                this._iPlayProgress = value;
            }
        }

        public int iQquality
        {
            get
            {
                return this._iQquality;
            }
            set
            {
                this._iQquality = value;
            }
        }

        public long lPlayTime
        {
            get
            {
                return this._lPlayTime;
            }
            set
            {
                this._lPlayTime = value;
            }
        }

        /// <summary>
        /// ePlayHistory and stEpisodeInfo are auto-properties; the int defaults to 0 and the
        /// EpisodeInfo to null.
        /// </summary>
        public int ePlayHistory
        {
            get;
            set;
        }

        public EpisodeInfo stEpisodeInfo
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.sAccount, 0);
            _os.Write(this.iId, 1);
            _os.Write(this.sName, 2);
            _os.Write(this.sPreviewPicUrl, 3);
            _os.Write(this.iDuration, 4);
            _os.Write((object)this.vLabel, 5);
            _os.Write(this.iPlayProgress, 6);
            _os.Write(this.iQquality, 7);
            _os.Write(this.lPlayTime, 8);
            _os.Write(this.ePlayHistory, 9);
            // The cast sends stEpisodeInfo through the struct overload as a nested struct at tag
            // 10.
            _os.Write((JceStruct)this.stEpisodeInfo, 10);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // The first two reads pass true for the required flag, so the account and the video id
            // must be present, and the Jce reader raises an error if either tag is missing.
            this.sAccount = _is.Read(this.sAccount, 0, true);
            this.iId = _is.Read(this.iId, 1, true);
            // From tag 2 on, every read is optional and returns the current value when the tag is
            // absent.
            this.sName = _is.Read(this.sName, 2, false);
            this.sPreviewPicUrl = _is.Read(this.sPreviewPicUrl, 3, false);
            this.iDuration = _is.Read(this.iDuration, 4, false);
            this.vLabel = (List<LabelInfo>)_is.Read(this.vLabel, 5, false);
            this.iPlayProgress = _is.Read(this.iPlayProgress, 6, false);
            this.iQquality = _is.Read(this.iQquality, 7, false);
            this.lPlayTime = _is.Read(this.lPlayTime, 8, false);
            this.ePlayHistory = _is.Read(this.ePlayHistory, 9, false);
            // The current stEpisodeInfo is used as the template, and the result is cast back to
            // EpisodeInfo.
            this.stEpisodeInfo = (EpisodeInfo)_is.Read(this.stEpisodeInfo, 10, false);
        }

        /// <summary>
        /// Display follows write order and includes every serialized property.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.sAccount, "sAccount");
            displayer.Display(this.iId, "iId");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.sPreviewPicUrl, "sPreviewPicUrl");
            displayer.Display(this.iDuration, "iDuration");
            displayer.Display(this.vLabel, "vLabel");
            displayer.Display(this.iPlayProgress, "iPlayProgress");
            displayer.Display(this.iQquality, "iQquality");
            displayer.Display(this.lPlayTime, "lPlayTime");
            displayer.Display(this.ePlayHistory, "ePlayHistory");
            displayer.Display(this.stEpisodeInfo, "stEpisodeInfo");
        }
    }

}
