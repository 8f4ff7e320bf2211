/*
 * Envelope pairing an RspHead under tag 0 with a byte-list body under tag 1. Unlike Request,
 * ReadFrom marks both tags as required, so an incoming response must carry a body.
 */
using Wup.Jce;

namespace caltetra {
// struct Response
	public sealed class Response : JceStruct {
		public Response() {}

		public RspHead head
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
			head = (RspHead)_is.Read(head, 0, true);
			body = (System.Collections.Generic.List<byte>)_is.Read(body, 1, true);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(head, "head");
			_ds.Display(body, "body"); 
		}
	}
}
