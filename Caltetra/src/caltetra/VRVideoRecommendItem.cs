/*
 * Pairs a VRVideoRecommendItemHead with a raw byte list and serializes them at tags 0 and 1, both
 * optional on read. WriteTo sends head as a nested struct and body through the object overload.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace caltetra
{
    public sealed class VRVideoRecommendItem : JceStruct
    {
        public VRVideoRecommendItem()
        {
        }

        public VRVideoRecommendItemHead head
        {
            get;
            set;
        }

        /// <summary>
        /// body is held as List&lt;byte&gt;, not a byte array, and nothing in this class interprets
        /// its contents.
        /// </summary>
        public List<byte> body
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write((JceStruct)this.head, 0);
            _os.Write((object)this.body, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Both reads pass the current values as templates, so a reused item keeps its old head
            // and body when a tag is absent.
            this.head = (VRVideoRecommendItemHead)_is.Read(this.head, 0, false);
            this.body = (List<byte>)_is.Read(this.body, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.head, "head");
            displayer.Display(this.body, "body");
        }
    }

}
