/*
 * Holds eleven numeric parameters, ten floats and one int, and moves them through Jce
 * serialization. WriteTo emits each property at a fixed tag from 0 to 10 in declaration order.
 * ReadFrom reads the same tags back, all as optional, so an absent tag leaves that property at its
 * current value. Display appends every value with its name in the same order. The class does no
 * calculation with the values and enforces no range on them.
 */
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VRProfile : JceStruct
    {
        /// <summary>
        /// Backing fields start at the language default of 0f (0 for the int), which is also what a
        /// new instance keeps when ReadFrom finds a tag absent.
        /// </summary>
        private float _fOuter;

        private float _fUpper;

        private float _fInner;

        private float _fLower;

        private float _fSeparation;

        private float _fOffset;

        private float _fScreenDistance;

        /// <summary>
        /// The only integer in the profile; it sits at tag 7 between float fields and goes through
        /// the int overloads, so its wire type differs from its neighbours.
        /// </summary>
        private int _iAlignment;

        private float _fCoef0;

        private float _fCoef1;

        private float _fDistortRadius;

        public VRProfile()
        {
        }

        public float fOuter
        {
            get
            {
                return this._fOuter;
            }
            set
            {
                this._fOuter = value;
            }
        }

        public float fUpper
        {
            get
            {
                return this._fUpper;
            }
            set
            {
                this._fUpper = value;
            }
        }

        public float fInner
        {
            get
            {
                return this._fInner;
            }
            set
            {
                this._fInner = value;
            }
        }

        public float fLower
        {
            get
            {
                return this._fLower;
            }
            set
            {
                this._fLower = value;
            }
        }

        public float fSeparation
        {
            get
            {
                return this._fSeparation;
            }
            set
            {
                this._fSeparation = value;
            }
        }

        public float fOffset
        {
            get
            {
                return this._fOffset;
            }
            set
            {
                this._fOffset = value;
            }
        }

        public float fScreenDistance
        {
            get
            {
                return this._fScreenDistance;
            }
            set
            {
                this._fScreenDistance = value;
            }
        }

        public int iAlignment
        {
            get
            {
                return this._iAlignment;
            }
            set
            {
                this._iAlignment = value;
            }
        }

        public float fCoef0
        {
            get
            {
                return this._fCoef0;
            }
            set
            {
                this._fCoef0 = value;
            }
        }

        public float fCoef1
        {
            get
            {
                return this._fCoef1;
            }
            set
            {
                this._fCoef1 = value;
            }
        }

        public float fDistortRadius
        {
            get
            {
                return this._fDistortRadius;
            }
            set
            {
                this._fDistortRadius = value;
            }
        }

        /// <summary>
        /// Tags here must match ReadFrom one for one, because the tag number identifies each value
        /// on the wire; if a number changed on one side only, the reader would look for the old tag
        /// and keep its current value.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.fOuter, 0);
            _os.Write(this.fUpper, 1);
            _os.Write(this.fInner, 2);
            _os.Write(this.fLower, 3);
            _os.Write(this.fSeparation, 4);
            _os.Write(this.fOffset, 5);
            _os.Write(this.fScreenDistance, 6);
            _os.Write(this.iAlignment, 7);
            _os.Write(this.fCoef0, 8);
            _os.Write(this.fCoef1, 9);
            _os.Write(this.fDistortRadius, 10);
        }

        /// <summary>
        /// Every read passes the property's current value and marks the tag optional. For example,
        /// if the stream carries only tags 0 to 6, then iAlignment, fCoef0, fCoef1 and
        /// fDistortRadius keep whatever they held before the call.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.fOuter = _is.Read(this.fOuter, 0, false);
            this.fUpper = _is.Read(this.fUpper, 1, false);
            this.fInner = _is.Read(this.fInner, 2, false);
            this.fLower = _is.Read(this.fLower, 3, false);
            this.fSeparation = _is.Read(this.fSeparation, 4, false);
            this.fOffset = _is.Read(this.fOffset, 5, false);
            this.fScreenDistance = _is.Read(this.fScreenDistance, 6, false);
            this.iAlignment = _is.Read(this.iAlignment, 7, false);
            this.fCoef0 = _is.Read(this.fCoef0, 8, false);
            this.fCoef1 = _is.Read(this.fCoef1, 9, false);
            this.fDistortRadius = _is.Read(this.fDistortRadius, 10, false);
        }

        /// <summary>
        /// JceDisplayer is created at the caller's indentation level and appends each value under
        /// its property name, in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.fOuter, "fOuter");
            displayer.Display(this.fUpper, "fUpper");
            displayer.Display(this.fInner, "fInner");
            displayer.Display(this.fLower, "fLower");
            displayer.Display(this.fSeparation, "fSeparation");
            displayer.Display(this.fOffset, "fOffset");
            displayer.Display(this.fScreenDistance, "fScreenDistance");
            displayer.Display(this.iAlignment, "iAlignment");
            displayer.Display(this.fCoef0, "fCoef0");
            displayer.Display(this.fCoef1, "fCoef1");
            displayer.Display(this.fDistortRadius, "fDistortRadius");
        }
    }
}
