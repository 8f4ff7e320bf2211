/*
 * Models one recommendation block as a JceStruct: a head area with a title, a "more" label, an
 * action with a target id and URL, and a show flag, followed by four lists of banners, topics,
 * daily videos and section videos. WriteTo and ReadFrom pair each property with a fixed tag from 0
 * to 10, in the same order. The encoder and decoder on both ends must agree on these numbers, so
 * renumbering any field breaks exchange with existing data. Display prints the same fields, under
 * their names, through a JceDisplayer.
 */
using Wup.Jce;

namespace caltetra
{
    public sealed class VideoRecommendBlock : JceStruct
    {
        int _iTargetId = 0;

        string _sHeadTitle = string.Empty;

        string _sHeadMore = string.Empty;

        string _sTargetUrl = string.Empty;

        /// <summary>
        /// Starts as true, so a block built in code shows its head unless a caller or a decoded tag
        /// 6 says otherwise.
        /// </summary>
        bool _bHeadShow = true;

        public int eType { get; set; }
        public string sHeadTitle { get { return _sHeadTitle; } set { _sHeadTitle = value; } }
        public string sHeadMore { get { return _sHeadMore; } set { _sHeadMore = value; } }
        public int eAction { get; set; }
        public int iTargetId { get { return _iTargetId; } set { _iTargetId = value; } }
        public string sTargetUrl { get { return _sTargetUrl; } set { _sTargetUrl = value; } }
        public bool bHeadShow { get { return _bHeadShow; } set { _bHeadShow = value; } }
        /// <summary>
        /// The four list properties have no initializer and stay null on a new instance until they
        /// are set or read.
        /// </summary>
        public System.Collections.Generic.List<BannerInfo> vBanners { get; set; }
        public System.Collections.Generic.List<VideoTopicInfo> vTopic { get; set; }
        public System.Collections.Generic.List<VideoInfo> vDaily { get; set; }
        public System.Collections.Generic.List<VideoInfo> vSection { get; set; }


        /// <summary>
        /// Writes each field under its tag, in ascending order from eType at 0 to vSection at 10.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(eType, 0);
            _os.Write(sHeadTitle, 1);
            _os.Write(sHeadMore, 2);
            _os.Write(eAction, 3);
            _os.Write(iTargetId, 4);
            _os.Write(sTargetUrl, 5);
            _os.Write(bHeadShow, 6);
            _os.Write(vBanners, 7);
            _os.Write(vTopic, 8);
            _os.Write(vDaily, 9);
            _os.Write(vSection, 10);
        }

        /// <summary>
        /// Each Read call gets the property's current value along with its tag and false, and its
        /// result replaces the property.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            eType = _is.Read(eType, 0, false);
            sHeadTitle = _is.Read(sHeadTitle, 1, false);
            sHeadMore = _is.Read(sHeadMore, 2, false);
            eAction = _is.Read(eAction, 3, false);
            iTargetId = _is.Read(iTargetId, 4, false);
            sTargetUrl = _is.Read(sTargetUrl, 5, false);
            bHeadShow = _is.Read(bHeadShow, 6, false);
            // Read returns object for list fields, so each result is cast back to the list type
            // that the property declares.
            vBanners = (System.Collections.Generic.List<BannerInfo>)_is.Read(vBanners, 7, false);
            vTopic = (System.Collections.Generic.List<VideoTopicInfo>)_is.Read(vTopic, 8, false);
            vDaily = (System.Collections.Generic.List<VideoInfo>)_is.Read(vDaily, 9, false);
            vSection = (System.Collections.Generic.List<VideoInfo>)_is.Read(vSection, 10, false);
        }

        /// <summary>
        /// Builds one JceDisplayer over the caller's builder and indent level, then passes each
        /// field with its name in tag order.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(eType, "eType");
            _ds.Display(sHeadTitle, "sHeadTitle");
            _ds.Display(sHeadMore, "sHeadMore");
            _ds.Display(eAction, "eAction");
            _ds.Display(iTargetId, "iTargetId");
            _ds.Display(sTargetUrl, "sTargetUrl");
            _ds.Display(bHeadShow, "bHeadShow");
            _ds.Display(vBanners, "vBanners");
            _ds.Display(vTopic, "vTopic");
            _ds.Display(vDaily, "vDaily");
            _ds.Display(vSection, "vSection");
        }
    }
}
