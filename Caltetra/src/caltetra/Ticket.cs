/*
 * Generic ticket made of a type byte under tag 0 and a raw byte-list value under tag 1, nested by
 * ReqHead and RspHead. Both tags are required on read, so an incoming Ticket must carry a type and
 * its bytes.
 */
using Wup.Jce;

namespace caltetra {
// struct Ticket
	public sealed class Ticket : JceStruct {
		private byte _type = 0;

		public Ticket() {}

		/// <summary>
		/// Functional Description: 类型(EnumTIcket的值)
		/// Default:
		/// </summary>
		public byte type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Functional Description: EnumTicket对应的TicketType， 每个ticket type信息对应的值格式请参考EnumTicketType
		/// Default:
		/// </summary>
		public System.Collections.Generic.List<byte> value
		{
			// Holds raw bytes only; the format that the type points to is not decoded here.
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(type, 0);
			_os.Write(value, 1); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			type = _is.Read(type, 0, true);
			value = (System.Collections.Generic.List<byte>)_is.Read(value, 1, true);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(type, "type");
			_ds.Display(value, "value"); 
		}
	}
}
