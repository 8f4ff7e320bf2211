using Wup.Jce;

namespace caltetra
{
    /// <summary>
    /// Carries a post id and comment text under tags 0 and 1. ReadFrom treats the post id
    /// differently from the text.
    /// </summary>
    public sealed class WriteCommentReq : JceStruct
    {
        string _sPostId = string.Empty;

        string _sText = string.Empty;

        public string sPostId { get { return _sPostId; } set { _sPostId = value; } }
        public string sText { get { return _sText; } set { _sText = value; } }


        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sPostId, 0);
            _os.Write(sText, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // This is the one read in the document that passes true, which sets sPostId apart from
            // every other field read here.
            sPostId = _is.Read(sPostId, 0, true);
            sText = _is.Read(sText, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sPostId, "sPostId");
            _ds.Display(sText, "sText");
        }
    }
}
