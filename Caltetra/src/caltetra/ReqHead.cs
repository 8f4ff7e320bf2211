using Wup.Jce;

namespace caltetra {
// struct ReqHead
	public sealed class ReqHead : JceStruct {
		/// <summary>
		/// Header for every request. net, terminal and ticket are auto-properties with no
		/// initializer, so they start as null until the caller assigns them.
		/// </summary>
		private int _requestId = 0;
		private int _cmdId = 0;
		private string _phoneGuid = string.Empty;
		private string _qua = string.Empty;
		private long _svrTimestamp = 0;
		private long _clientTimestamp = 0;

		public ReqHead() {}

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
		/// Functional Description: 命令ID，发送什么包就带什么包的命令ID
		/// Default:
		/// </summary>
		public int cmdId
		{
			get { return _cmdId; }
			set { _cmdId = value; }
		}

		/// <summary>
		/// Functional Description: 手机GUID
		/// Default:
		/// </summary>
		public string phoneGuid
		{
			get { return _phoneGuid; }
			set { _phoneGuid = value; }
		}

		/// <summary>
		/// Functional Description: QUA
		/// Default:
		/// </summary>
		public string qua
		{
			get { return _qua; }
			set { _qua = value; }
		}

		/// <summary>
		/// Functional Description: 网络状态
		/// Default:
		/// </summary>
		public Net net
		{
			get;
			set;
		}

		/// <summary>
		/// Functional Description: 终端信息
		/// Default:
		/// </summary>
		public Terminal terminal
		{
			get;
			set;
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
		/// Functional Description: 客户端tiemstamp
		/// Default:
		/// </summary>
		public long clientTimestamp
		{
			get { return _clientTimestamp; }
			set { _clientTimestamp = value; }
		}

		/// <summary>
		/// Functional Description: 票据信息
		/// Default:
		/// </summary>
		public Ticket ticket
		{
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			// Tags 3 and 6 are skipped. The remaining numbers must stay fixed, because the server
			// decodes fields by tag.
			_os.Write(requestId, 0);
			_os.Write(cmdId, 1);
			_os.Write(phoneGuid, 2);
			_os.Write(qua, 4);
			_os.Write(net, 5);
			_os.Write(terminal, 7);
			_os.Write(svrTimestamp, 8);
			_os.Write(clientTimestamp, 9);
			_os.Write(ticket, 10); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// requestId, cmdId, phoneGuid, qua and net are read as required. A header missing any
			// of them fails to decode.
			requestId = _is.Read(requestId, 0, true);
			cmdId = _is.Read(cmdId, 1, true);
			phoneGuid = _is.Read(phoneGuid, 2, true);
			qua = _is.Read(qua, 4, true);
			net = (Net)_is.Read(net, 5, true);
			// terminal, the timestamps and ticket are optional. Absent tags keep the current
			// values.
			terminal = (Terminal)_is.Read(terminal, 7, false);
			svrTimestamp = _is.Read(svrTimestamp, 8, false);
			clientTimestamp = _is.Read(clientTimestamp, 9, false);
			ticket = (Ticket)_is.Read(ticket, 10, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(requestId, "requestId");
			_ds.Display(cmdId, "cmdId");
			_ds.Display(phoneGuid, "phoneGuid");
			_ds.Display(qua, "qua");
			_ds.Display(net, "net");
			_ds.Display(terminal, "terminal");
			_ds.Display(svrTimestamp, "svrTimestamp");
			_ds.Display(clientTimestamp, "clientTimestamp");
			_ds.Display(ticket, "ticket"); 
		}
	}
}
