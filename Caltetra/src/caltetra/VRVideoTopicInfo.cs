/*
 * Describes a topic with an id, a name, two poster URLs, an introduction, two counters and a
 * display flag, and moves them through Jce tags 0 to 7. WriteTo and ReadFrom use the same tag for
 * each property, and every read is optional. Display appends each value by name in tag order.
 * Strings start empty and the flag starts true, and a new instance reports those values for any
 * tag the stream leaves out.
 */
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VRVideoTopicInfo : JceStruct
    {
        private int _iId;

        /// <summary>
        /// Initialized to string.Empty, like the other string fields, so none of the string
        /// properties is null on a new instance.
        /// </summary>
        private string _sName = string.Empty;

        private string _sPosterUrl = string.Empty;

        private string _sIntroduce = string.Empty;

        private int _iNum;

        private int _iPlayed;

        private string _sPosterSmUrl = string.Empty;

        /// <summary>
        /// The numeric fields default to 0, but bTextShow starts as true, so a new instance read
        /// from a stream without tag 7 keeps true.
        /// </summary>
        private bool _bTextShow = true;
        public VRVideoTopicInfo()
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

        public int iNum
        {
            get
            {
                return this._iNum;
            }
            set
            {
                this._iNum = value;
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

        public string sPosterSmUrl
        {
            get
            {
                return this._sPosterSmUrl;
            }
            set
            {
                this._sPosterSmUrl = value;
            }
        }

        public bool bTextShow
        {
            get
            {
                return this._bTextShow;
            }
            set
            {
                this._bTextShow = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iId, 0);
            _os.Write(this.sName, 1);
            _os.Write(this.sPosterUrl, 2);
            _os.Write(this.sIntroduce, 3);
            _os.Write(this.iNum, 4);
            _os.Write(this.iPlayed, 5);
            _os.Write(this.sPosterSmUrl, 6);
            // The bool goes through its own overload at tag 7, the last tag in this struct.
            _os.Write(this.bTextShow, 7);
        }

        /// <summary>
        /// Each read passes the current value, so ReadFrom on an instance that is already filled
        /// overwrites only the properties whose tags appear in the stream.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.iId = _is.Read(this.iId, 0, false);
            this.sName = _is.Read(this.sName, 1, false);
            this.sPosterUrl = _is.Read(this.sPosterUrl, 2, false);
            this.sIntroduce = _is.Read(this.sIntroduce, 3, false);
            this.iNum = _is.Read(this.iNum, 4, false);
            this.iPlayed = _is.Read(this.iPlayed, 5, false);
            this.sPosterSmUrl = _is.Read(this.sPosterSmUrl, 6, false);
            this.bTextShow = _is.Read(this.bTextShow, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iId, "iId");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.sPosterUrl, "sPosterUrl");
            displayer.Display(this.sIntroduce, "sIntroduce");
            displayer.Display(this.iNum, "iNum");
            displayer.Display(this.iPlayed, "iPlayed");
            displayer.Display(this.sPosterSmUrl, "sPosterSmUrl");
            displayer.Display(this.bTextShow, "bTextShow");
        }
    }

}
