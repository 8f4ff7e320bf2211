using Wup.Jce;

namespace caltetra
{
    /// <summary>
    /// Describes one video topic: an id, a name, two poster URLs, an introduction, two counters, a
    /// poster display mode and a text show flag. WriteTo and ReadFrom map these nine properties to
    /// tags 0 through 8, in the same order, and that mapping must stay stable for encoded data to
    /// round-trip. Display lists them by name in that order.
    /// </summary>
    public sealed class VideoTopicInfo : JceStruct
    {
        int _iId = 0;

        string _sName = string.Empty;

        string _sPosterUrl = string.Empty;

        string _sIntroduce = string.Empty;

        int _iNum = 0;

        int _iPlayed = 0;

        string _sPosterSmUrl = string.Empty;

        /// <summary>
        /// Defaults to true, so a new topic shows its text until it is set or a decoded tag 8
        /// replaces it.
        /// </summary>
        bool _bTextShow = true;

        public int iId { get { return _iId; } set { _iId = value; } }
        public string sName { get { return _sName; } set { _sName = value; } }
        public string sPosterUrl { get { return _sPosterUrl; } set { _sPosterUrl = value; } }
        public string sIntroduce { get { return _sIntroduce; } set { _sIntroduce = value; } }
        public int iNum { get { return _iNum; } set { _iNum = value; } }
        public int iPlayed { get { return _iPlayed; } set { _iPlayed = value; } }
        public string sPosterSmUrl { get { return _sPosterSmUrl; } set { _sPosterSmUrl = value; } }
        /// <summary>
        /// An auto-property with no backing field, so it starts at 0 and is written under tag 7.
        /// </summary>
        public int ePosterShow { get; set; }
        public bool bTextShow { get { return _bTextShow; } set { _bTextShow = value; } }


        /// <summary>
        /// The tag order here matches ReadFrom exactly, from iId at 0 to bTextShow at 8.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iId, 0);
            _os.Write(sName, 1);
            _os.Write(sPosterUrl, 2);
            _os.Write(sIntroduce, 3);
            _os.Write(iNum, 4);
            _os.Write(iPlayed, 5);
            _os.Write(sPosterSmUrl, 6);
            _os.Write(ePosterShow, 7);
            _os.Write(bTextShow, 8);
        }

        /// <summary>
        /// Each read passes false and the current value, so a field that a stream does not change
        /// keeps its prior content.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iId = _is.Read(iId, 0, false);
            sName = _is.Read(sName, 1, false);
            sPosterUrl = _is.Read(sPosterUrl, 2, false);
            sIntroduce = _is.Read(sIntroduce, 3, false);
            iNum = _is.Read(iNum, 4, false);
            iPlayed = _is.Read(iPlayed, 5, false);
            sPosterSmUrl = _is.Read(sPosterSmUrl, 6, false);
            ePosterShow = _is.Read(ePosterShow, 7, false);
            bTextShow = _is.Read(bTextShow, 8, false);
        }

        /// <summary>
        /// Builds one JceDisplayer over the given builder and level and passes every property with
        /// its own name.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iId, "iId");
            _ds.Display(sName, "sName");
            _ds.Display(sPosterUrl, "sPosterUrl");
            _ds.Display(sIntroduce, "sIntroduce");
            _ds.Display(iNum, "iNum");
            _ds.Display(iPlayed, "iPlayed");
            _ds.Display(sPosterSmUrl, "sPosterSmUrl");
            _ds.Display(ePosterShow, "ePosterShow");
            _ds.Display(bTextShow, "bTextShow");
        }
    }
}
