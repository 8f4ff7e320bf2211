/*
 * Describes one host entry with its local script path, an enable flag and an order number,
 * serialized under tags 0 to 3. All four tags are optional on read. bEnable starts true, so a new
 * entry read without tag 2 stays enabled.
 */
using Wup.Jce;

namespace caltetra {
// struct SniffDomain
	public sealed class SniffDomain : JceStruct {
		/// <summary>
		/// Although declared first, iId is written last under tag 3, after sHost, sScriptPath and
		/// bEnable, because WriteTo follows tag order rather than field order.
		/// </summary>
		private int _iId = 0;
		private string _sHost = string.Empty;
		private string _sScriptPath = string.Empty;
		/// <summary>
		/// This is the only default that is neither zero nor empty, and changing it changes what
		/// every new entry sends.
		/// </summary>
		private bool _bEnable = true;

		public SniffDomain() {}

		/// <summary>
		/// Functional Description: 域名
		/// Default:
		/// </summary>
		public string sHost
		{
			get { return _sHost; }
			set { _sHost = value; }
		}

		/// <summary>
		/// Functional Description: 本地js路径
		/// Default:
		/// </summary>
		public string sScriptPath
		{
			get { return _sScriptPath; }
			set { _sScriptPath = value; }
		}

		/// <summary>
		/// Functional Description: 是否开启
		/// Default:
		/// </summary>
		public bool bEnable
		{
			get { return _bEnable; }
			set { _bEnable = value; }
		}

		/// <summary>
		/// Functional Description: 下发顺序，0，1，2 对应位置，仅供展示顺序使用
		/// Default:
		/// </summary>
		public int iId
		{
			get { return _iId; }
			set { _iId = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(sHost, 0);
			_os.Write(sScriptPath, 1);
			_os.Write(bEnable, 2);
			_os.Write(iId, 3); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			sHost = _is.Read(sHost, 0, false);
			sScriptPath = _is.Read(sScriptPath, 1, false);
			bEnable = _is.Read(bEnable, 2, false);
			iId = _is.Read(iId, 3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sHost, "sHost");
			_ds.Display(sScriptPath, "sScriptPath");
			_ds.Display(bEnable, "bEnable");
			_ds.Display(iId, "iId"); 
		}
	}
}
