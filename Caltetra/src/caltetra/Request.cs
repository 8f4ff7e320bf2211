/*
 * Envelope pairing a ReqHead under tag 0 with a byte-list body under tag 1. ReadFrom requires the
 * head but not the body, so a stream holding only a head is still accepted.
 */
using Wup.Jce;

namespace caltetra {
// struct Request
	public sealed class Request : JceStruct {
		public Request() {}

		public ReqHead head
		{
			get;
			set;
		}

		public System.Collections.Generic.List<byte> body
		{
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(head, 0);
			_os.Write(body, 1); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			head = (ReqHead)_is.Read(head, 0, true);
			body = (System.Collections.Generic.List<byte>)_is.Read(body, 1, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(head, "head");
			_ds.Display(body, "body"); 
		}
	}
}
