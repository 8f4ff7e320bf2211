/*
 * Pairs an skey string under tag 0 with a 64-bit uin under tag 1, and both are optional on read.
 * Because uin is a long, WriteTo resolves to the long overload, and its default is 0.
 */
using Wup.Jce;

namespace caltetra {
// struct TicketWtLogin
	public sealed class TicketWtLogin : JceStruct {
		private string _skey = string.Empty;
		private long _uin = 0;

		public TicketWtLogin() {}

		/// <summary>
		/// Functional Description: skey
		/// Default:
		/// </summary>
		public string skey
		{
			get { return _skey; }
			set { _skey = value; }
		}

		/// <summary>
		/// Functional Description: uin
		/// Default:
		/// </summary>
		public long uin
		{
			get { return _uin; }
			set { _uin = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(skey, 0);
			_os.Write(uin, 1); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			skey = _is.Read(skey, 0, false);
			uin = _is.Read(uin, 1, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(skey, "skey");
			_ds.Display(uin, "uin"); 
		}
	}
}
