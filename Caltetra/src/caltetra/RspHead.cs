/*
 * Response header with eight tagged fields, 0 to 7, which Response places under its own tag 0. It
 * carries requestId, cmdId and a result code in ret, and it can hand back a Ticket together with
 * ticketTTL. ReadFrom requires tags 0 to 2 and treats the rest as optional. WriteTo and Display
 * follow the same tag order.
 */
using Wup.Jce;

namespace caltetra {
// struct RspHead
	public sealed class RspHead : JceStruct {
		private int _requestId = 0;
		private int _cmdId = 0;
		private int _ret = 0;
		private string _phoneGuid = string.Empty;
		private string _clientIp = string.Empty;
		private long _svrTimestamp = 0;
		/// <summary>
		/// A header built without setting ticketTTL sends 0, which the ticketTTL description below
		/// treats as a request to refresh at once.
		/// </summary>
		private int _ticketTTL = 0;

		public RspHead() {}

		/// <summary>
		/// Functional Description: 由一组客户端设备标示并生成，用于调试，生命周期为一次程序运行，可直接使用1
		/// Default:
		/// </summary>
		public int requestId
		{
			get { return _requestId; }
			set { _requestId = value; }
		}

		/// <summary>
		/// Functional Description: 命令ID，发送什么包就带什么包的命令ID，包括未知最新命令也返回该命令ID，QQ侧用于丢包率统计
		/// Default:
		/// </summary>
		public int cmdId
		{
			get { return _cmdId; }
			set { _cmdId = value; }
		}

		/// <summary>
		/// Functional Description: 返回码	0：成功	＜0：服务器侧失败	＞0：用户自定义
		/// Default:
		/// </summary>
		public int ret
		{
			get { return _ret; }
			set { _ret = value; }
		}

		/// <summary>
		/// Functional Description: 手机guid
		/// Default:
		/// </summary>
		public string phoneGuid
		{
			get { return _phoneGuid; }
			set { _phoneGuid = value; }
		}

		/// <summary>
		/// Functional Description: 客户端ip
		/// Default:
		/// </summary>
		public string clientIp
		{
			get { return _clientIp; }
			set { _clientIp = value; }
		}

		/// <summary>
		/// Functional Description: 服务器timestamp
		/// Default:
		/// </summary>
		public long svrTimestamp
		{
			get { return _svrTimestamp; }
			set { _svrTimestamp = value; }
		}

		/// <summary>
		/// Functional Description: 更新后的票据，客户端不用改变
		/// Default:
		/// </summary>
		public Ticket ticket
		{
			// Stays null on a new header; ReadFrom passes that current value in when tag 6 is
			// absent.
			get;
			set;
		}

		/// <summary>
		/// Functional Description: 票据TTL，单位毫秒，-1：无限有效；0：客户端立即刷新；＞0：TTL时间
		/// Default:
		/// </summary>
		public int ticketTTL
		{
			get { return _ticketTTL; }
			set { _ticketTTL = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(requestId, 0);
			_os.Write(cmdId, 1);
			_os.Write(ret, 2);
			_os.Write(phoneGuid, 3);
			_os.Write(clientIp, 4);
			_os.Write(svrTimestamp, 5);
			// Tag 6 holds a nested Ticket struct rather than a scalar, so it is written with that
			// struct's own type and value tags.
			_os.Write(ticket, 6);
			_os.Write(ticketTTL, 7); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			requestId = _is.Read(requestId, 0, true);
			cmdId = _is.Read(cmdId, 1, true);
			// ret is read as required, along with tags 0 and 1, rather than left at its 0 default,
			// which would read as success under the ret description.
			ret = _is.Read(ret, 2, true);
			phoneGuid = _is.Read(phoneGuid, 3, false);
			clientIp = _is.Read(clientIp, 4, false);
			svrTimestamp = _is.Read(svrTimestamp, 5, false);
			ticket = (Ticket)_is.Read(ticket, 6, false);
			ticketTTL = _is.Read(ticketTTL, 7, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(requestId, "requestId");
			_ds.Display(cmdId, "cmdId");
			_ds.Display(ret, "ret");
			_ds.Display(phoneGuid, "phoneGuid");
			_ds.Display(clientIp, "clientIp");
			_ds.Display(svrTimestamp, "svrTimestamp");
			_ds.Display(ticket, "ticket");
			_ds.Display(ticketTTL, "ticketTTL"); 
		}
	}
}
