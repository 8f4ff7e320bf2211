/*
 * Converts a record to and from the Jce tagged binary format and prints it as labelled text.
 * WriteTo writes each property under a fixed numeric tag, ReadFrom fills the same properties from
 * those tags, and Display lists them with their names. The three methods cover the same set of
 * properties, so a tag that is added or renumbered in one must be matched in the others and in any
 * peer that reads the same stream. Four list properties hold nested Jce records, and vTopic holds
 * GameTopicInfo entries.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;

namespace caltetra
{
    public sealed class GameRecommendBlock : JceStruct
    {
        /// <summary>
        /// The backing fields start at zero, at empty strings and at true, so a new instance never
        /// returns null for these properties until null is assigned to them. ReadFrom also passes
        /// these current values as its fallbacks.
        /// </summary>
        private int _iTargetId = 0;
        private string _sHeadTitle = string.Empty;
        private string _sHeadMore = string.Empty;
        private string _sTargetUrl = string.Empty;
        private bool _bHeadShow = true;

        public GameRecommendBlock()
        {
        }

        public int eType { get; set; }

        public string sHeadTitle
        {
            get { return _sHeadTitle; }
            set { _sHeadTitle = value; }
        }

        public string sHeadMore
        {
            get { return _sHeadMore; }
            set { _sHeadMore = value; }
        }

        public int eAction { get; set; }

        public int iTargetId
        {
            get { return _iTargetId; }
            set { _iTargetId = value; }
        }

        public string sTargetUrl
        {
            get { return _sTargetUrl; }
            set { _sTargetUrl = value; }
        }

        public bool bHeadShow
        {
            get { return _bHeadShow; }
            set { _bHeadShow = value; }
        }

        /// <summary>
        /// The list properties have no initializer and stay null until they are assigned or read.
        /// </summary>
        public List<BannerInfo> vBanners { get; set; }

        public List<GameTopicInfo> vTopic { get; set; }

        public List<GameInfo> vDaily { get; set; }

        public List<GameInfo> vSection { get; set; }

        /// <summary>
        /// Tags 0 through 10 identify each value in the stream and must stay in step with the tags
        /// used in ReadFrom.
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

        public override void ReadFrom(JceInputStream _is)
        {
            // No read is marked as required, and each one gets the property's current value as its
            // fallback.
            eType = _is.Read(eType, 0, false);
            sHeadTitle = _is.Read(sHeadTitle, 1, false);
            sHeadMore = _is.Read(sHeadMore, 2, false);
            eAction = _is.Read(eAction, 3, false);
            iTargetId = _is.Read(iTargetId, 4, false);
            sTargetUrl = _is.Read(sTargetUrl, 5, false);
            bHeadShow = _is.Read(bHeadShow, 6, false);
            vBanners = (List<BannerInfo>)_is.Read(vBanners, 7, false);
            vTopic = (List<GameTopicInfo>)_is.Read(vTopic, 8, false);
            vDaily = (List<GameInfo>)_is.Read(vDaily, 9, false);
            vSection = (List<GameInfo>)_is.Read(vSection, 10, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Each entry is labelled with its property name and printed at the given nesting
            // level.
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
