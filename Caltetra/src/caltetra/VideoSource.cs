using Wup.Jce;

namespace caltetra
{
    /// <summary>
    /// Pairs a URL string with an integer update time and moves them through Jce streams under tags
    /// 0 and 1. WriteTo, ReadFrom and Display all visit the two fields in the same order.
    /// </summary>
    public sealed class VideoSource : JceStruct
    {
        int _iUpdateTime = 0;

        string _sUrl = string.Empty;

        public string sUrl { get { return _sUrl; } set { _sUrl = value; } }
        public int iUpdateTime { get { return _iUpdateTime; } set { _iUpdateTime = value; } }


        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sUrl, 0);
            _os.Write(iUpdateTime, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Both reads pass false, and each read takes the field's current value along with its
            // tag.
            sUrl = _is.Read(sUrl, 0, false);
            iUpdateTime = _is.Read(iUpdateTime, 1, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sUrl, "sUrl");
            _ds.Display(iUpdateTime, "iUpdateTime");
        }
    }
}
