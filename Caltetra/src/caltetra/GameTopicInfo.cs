/*
 * Holds one entry of GameRecommendBlock's vTopic list and moves it through the Jce tagged binary
 * format. WriteTo writes the nine properties under tags 0 through 8, ReadFrom reads them back
 * under the same tags, and Display prints each one with its name. A tag that changes on one side
 * must change on the other side too, and in any peer that reads the same stream.
 */
using Wup.Jce;
using System.Text;

namespace caltetra
{
    public sealed class GameTopicInfo : JceStruct
    {
        /// <summary>
        /// The counters default to zero, the text fields to empty strings and bTextShow to true.
        /// These values also serve as ReadFrom's fallbacks on a new instance.
        /// </summary>
        private int _iId = 0;
        private int _iNum = 0;
        private int _iDownloaded = 0;
        private string _sName = string.Empty;
        private string _sPosterUrl = string.Empty;
        private string _sIntroduce = string.Empty;
        private string _sPosterSmUrl = string.Empty;
        private bool _bTextShow = true;

        public GameTopicInfo()
        {
        }

        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }

        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }

        public string sPosterUrl
        {
            get { return _sPosterUrl; }
            set { _sPosterUrl = value; }
        }

        public string sIntroduce
        {
            get { return _sIntroduce; }
            set { _sIntroduce = value; }
        }

        public int iNum
        {
            get { return _iNum; }
            set { _iNum = value; }
        }

        public int iDownloaded
        {
            get { return _iDownloaded; }
            set { _iDownloaded = value; }
        }

        public string sPosterSmUrl
        {
            get { return _sPosterSmUrl; }
            set { _sPosterSmUrl = value; }
        }

        /// <summary>
        /// ePosterShow has no backing field and starts at zero.
        /// </summary>
        public int ePosterShow { get; set; }

        public bool bTextShow
        {
            get { return _bTextShow; }
            set { _bTextShow = value; }
        }

        /// <summary>
        /// The tag order does not follow the order of the field declarations: the counters take
        /// tags 4 and 5, and sPosterSmUrl, ePosterShow and bTextShow take tags 6 to 8.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iId, 0);
            _os.Write(sName, 1);
            _os.Write(sPosterUrl, 2);
            _os.Write(sIntroduce, 3);
            _os.Write(iNum, 4);
            _os.Write(iDownloaded, 5);
            _os.Write(sPosterSmUrl, 6);
            _os.Write(ePosterShow, 7);
            _os.Write(bTextShow, 8);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Every tag is optional on read, and the current property value is passed in as the
            // fallback. A newly built instance therefore keeps the initial values set above.
            iId = _is.Read(iId, 0, false);
            sName = _is.Read(sName, 1, false);
            sPosterUrl = _is.Read(sPosterUrl, 2, false);
            sIntroduce = _is.Read(sIntroduce, 3, false);
            iNum = _is.Read(iNum, 4, false);
            iDownloaded = _is.Read(iDownloaded, 5, false);
            sPosterSmUrl = _is.Read(sPosterSmUrl, 6, false);
            ePosterShow = _is.Read(ePosterShow, 7, false);
            bTextShow = _is.Read(bTextShow, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Output follows tag order, and each value is labelled with its property name.
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iId, "iId");
            _ds.Display(sName, "sName");
            _ds.Display(sPosterUrl, "sPosterUrl");
            _ds.Display(sIntroduce, "sIntroduce");
            _ds.Display(iNum, "iNum");
            _ds.Display(iDownloaded, "iDownloaded");
            _ds.Display(sPosterSmUrl, "sPosterSmUrl");
            _ds.Display(ePosterShow, "ePosterShow");
            _ds.Display(bTextShow, "bTextShow");
        }
    }
}
