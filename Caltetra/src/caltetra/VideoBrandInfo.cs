/*
 * Holds a brand's id, name, logo URL, poster URL and introduction, and serializes them at tags 0
 * to 4 in declaration order. VideoDetail embeds it as a nested struct. ReadFrom reads every tag as
 * optional, and Display appends the five values by name.
 */
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VideoBrandInfo : JceStruct
    {
        private int _iId;

        /// <summary>
        /// The four string fields start as string.Empty, so an instance that is built or read
        /// without them holds empty strings, not null.
        /// </summary>
        private string _sName = string.Empty;

        private string _sLogoUrl = string.Empty;

        private string _sPosterUrl = string.Empty;

        private string _sIntroduce = string.Empty;
        public VideoBrandInfo()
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

        public string sLogoUrl
        {
            get
            {
                return this._sLogoUrl;
            }
            set
            {
                this._sLogoUrl = value;
            }
        }

        public string sPosterUrl
        {
            get
            {
                return this._sPosterUrl;
            }
            set
            {
                this._sPosterUrl = value;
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

        /// <summary>
        /// The write order and tag numbers here must stay identical to those in ReadFrom for a
        /// value to round-trip.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iId, 0);
            _os.Write(this.sName, 1);
            _os.Write(this.sLogoUrl, 2);
            _os.Write(this.sPosterUrl, 3);
            _os.Write(this.sIntroduce, 4);
        }

        /// <summary>
        /// Since every tag is optional, a new instance read from an empty nested struct yields iId
        /// 0 and four empty strings.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = _is.Read(this.iId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.sLogoUrl = _is.Read(this.sLogoUrl, 2, false);
            this.sPosterUrl = _is.Read(this.sPosterUrl, 3, false);
            this.sIntroduce = _is.Read(this.sIntroduce, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iId, "iId");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.sLogoUrl, "sLogoUrl");
            displayer.Display(this.sPosterUrl, "sPosterUrl");
            displayer.Display(this.sIntroduce, "sIntroduce");
        }
    }
}
