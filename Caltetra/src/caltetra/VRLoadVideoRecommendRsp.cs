/*
 * Carries a numeric result code and a list of recommendation items through Jce serialization.
 * WriteTo puts eRet at tag 0 and vItem at tag 1. ReadFrom reads the same two tags back as optional
 * fields, and Display appends both values by name.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VRLoadVideoRecommendRsp : JceStruct
    {
        public VRLoadVideoRecommendRsp()
        {
        }

        public int eRet
        {
            get;
            set;
        }

        public List<VRVideoRecommendItem> vItem
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eRet, 0);
            _os.Write((object)this.vItem, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.eRet = _is.Read(this.eRet, 0, false);
            // The current list is passed in as the template and the result is cast back, so a
            // reused instance keeps its old items when tag 1 is absent.
            this.vItem = (List<VRVideoRecommendItem>)_is.Read(this.vItem, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.eRet, "eRet");
            displayer.Display(this.vItem, "vItem");
        }
    }

}
