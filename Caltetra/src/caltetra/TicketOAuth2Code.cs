/*
 * Wraps a single OAuth2 code as a byte list under tag 0, read as optional. The list is an
 * auto-property and stays null until it is set or read.
 */
using Wup.Jce;

namespace caltetra {
// struct TicketOAuth2Code
	public sealed class TicketOAuth2Code : JceStruct {
		public TicketOAuth2Code() {}

		/// <summary>
		/// Functional Description: code
		/// Default:
		/// </summary>
		public System.Collections.Generic.List<byte> code
		{
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(code, 0); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			code = (System.Collections.Generic.List<byte>)_is.Read(code, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(code, "code"); 
		}
	}
}
