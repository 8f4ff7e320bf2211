/*
 * Holds three integers, eType, iWidth and iHeight, which VRVideoRecommendItem uses as its head,
 * and serializes them at tags 0, 1 and 2. Every read is optional, and all three are 0 on a new
 * instance.
 */
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VRVideoRecommendItemHead : JceStruct
    {
        private int _iWidth;

        private int _iHeight;
        public VRVideoRecommendItemHead()
        {
        }

        /// <summary>
        /// eType is an auto-property while the other two have explicit backing fields; both forms
        /// behave the same on read and write.
        /// </summary>
        public int eType
        {
            get;
            set;
        }

        public int iWidth
        {
            get
            {
                return this._iWidth;
            }
            set
            {
                this._iWidth = value;
            }
        }

        public int iHeight
        {
            get
            {
                return this._iHeight;
            }
            set
            {
                this._iHeight = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.eType, 0);
            _os.Write(this.iWidth, 1);
            _os.Write(this.iHeight, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // A missing tag leaves the property at its current value. For example, a new head read
            // from data that carries only tag 0 reports a width and height of 0.
            this.eType = _is.Read(this.eType, 0, false);
            this.iWidth = _is.Read(this.iWidth, 1, false);
            this.iHeight = _is.Read(this.iHeight, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.eType, "eType");
            displayer.Display(this.iWidth, "iWidth");
            displayer.Display(this.iHeight, "iHeight");
        }
    }

}
