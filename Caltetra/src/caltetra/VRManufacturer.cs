/*
 * Describes a manufacturer with an id, a name and a list of VRDevice entries, serialized at tags 0
 * to 2. Unlike the optional reads in the neighbouring structs, ReadFrom marks all three tags as
 * required, so input lacking any of them fails instead of keeping the current values.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VRManufacturer : JceStruct
    {
        private int _iManuId;

        /// <summary>
        /// Starts as string.Empty, so sManuName is not null on a new instance before it is set or
        /// read.
        /// </summary>
        private string _sManuName = string.Empty;
        public VRManufacturer()
        {
        }

        public int iManuId
        {
            get
            {
                return this._iManuId;
            }
            set
            {
                this._iManuId = value;
            }
        }

        public string sManuName
        {
            get
            {
                return this._sManuName;
            }
            set
            {
                this._sManuName = value;
            }
        }

        public List<VRDevice> vVRDevice
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iManuId, 0);
            _os.Write(this.sManuName, 1);
            _os.Write((object)this.vVRDevice, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iManuId = _is.Read(this.iManuId, 0, true);
            this.sManuName = _is.Read(this.sManuName, 1, true);
           // The current list is handed to Read as the template, and the result is cast back to
           // List<VRDevice>.
           this.vVRDevice = (List<VRDevice>) _is.Read(this.vVRDevice, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iManuId, "iManuId");
           displayer.Display(this.sManuName, "sManuName");
            displayer.Display(this.vVRDevice, "vVRDevice");
        }
    }
}
