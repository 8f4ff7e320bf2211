using Wup.Jce;

namespace caltetra
{
    /// <summary>
    /// Carries an integer eRet and the comment id string, under tags 0 and 1. All three methods use
    /// that same field order.
    /// </summary>
    public sealed class WriteCommentRsp : JceStruct
    {
        string _sCommentId = string.Empty;

        /// <summary>
        /// An auto-property without an initializer, so eRet is 0 until it is set or read from tag
        /// 0.
        /// </summary>
        public int eRet { get; set; }
        public string sCommentId { get { return _sCommentId; } set { _sCommentId = value; } }


        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(eRet, 0);
            _os.Write(sCommentId, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            eRet = _is.Read(eRet, 0, false);
            sCommentId = _is.Read(sCommentId, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(eRet, "eRet");
            _ds.Display(sCommentId, "sCommentId");
        }
    }
}
