/*
 * Holds one comment record (id, posting user, an integer time and text) and converts it to and
 * from the Jce tagged stream format, and can also print it as readable text. WriteTo and ReadFrom
 * pair each field with the same tag, 0 to 3, so changing a tag on one side alone breaks round
 * trips.
 */
using System.Text;


namespace caltetra
{
    public sealed class CommentInfo : Wup.Jce.JceStruct
    {
        public CommentInfo()
        {
        }
        private string _sCommentId = string.Empty;
        public string sCommentId
        {
            get
            {
                return this._sCommentId;
            }
            set
            {
                this._sCommentId = value;
            }
        }

        /// <summary>
        /// Unlike the other fields it has no initial value, so it stays null until it is set or
        /// read.
        /// </summary>
        public CommentUserInfo stPostUser { get; set; }

        private int _iTime = 0;
        public int iTime
        {
            get
            {
                return this._iTime;
            }
            set
            {
                this._iTime = value;
            }
        }

        private string _sText = string.Empty;
        public string sText
        {
            get
            {
                return this._sText;
            }
            set
            {
                this._sText = value;
            }
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.sCommentId, 0);
            _os.Write(this.stPostUser, 1);
            _os.Write(this.iTime, 2);
            _os.Write(this.sText, 3);
        }
        /// <summary>
        /// Tags 0 to 2 are read as required, and only sText at tag 3 is passed false, marking it
        /// optional.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.sCommentId = _is.Read(this.sCommentId, 0, true);
            this.stPostUser = (CommentUserInfo)_is.Read<CommentUserInfo> (this.stPostUser, 1, true);
            this.iTime = _is.Read(this.iTime, 2, true);
            this.sText = _is.Read(this.sText, 3, false);
        }
        /// <summary>
        /// Lists the fields in tag order under their property names, indented by _level.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.sCommentId, "sCommentId");
            _ds.Display<CommentUserInfo>(this.stPostUser, "stPostUser");
            _ds.Display(this.iTime, "iTime");
            _ds.Display(this.sText, "sText");
        }

    }
}
