/*
 * Describes the client's network state as eight tagged fields, 0 to 7, which ReqHead nests under
 * its own tag 5. WriteTo emits them in tag order, ReadFrom reads them back in the same order, and
 * Display prints them by name. Only netType and nacMode are read as required; the other six are
 * optional and fall back to the value passed in.
 */
using Wup.Jce;

namespace caltetra {
// struct Net
	public sealed class Net : JceStruct {
		private byte _netType = 0;
		private int _nacMode = 0;
		/// <summary>
		/// This is the only non-zero default, so a freshly built Net sends 2 for ipType unless the
		/// caller sets it.
		/// </summary>
		private byte _ipType = 2;
		/// <summary>
		/// Strings start empty rather than null, so a new object already has text for each of tags
		/// 3, 6 and 7.
		/// </summary>
		private string _extNetworkOperator = string.Empty;
		private int _extNetworkType = 0;
		private byte _isWap = 0;
		private string _wifiSsid = string.Empty;
		private string _wifiBssid = string.Empty;

		public Net() {}

		public byte netType
		{
			get { return _netType; }
			set { _netType = value; }
		}

		public int nacMode
		{
			get { return _nacMode; }
			set { _nacMode = value; }
		}

		public byte ipType
		{
			get { return _ipType; }
			set { _ipType = value; }
		}

		public string extNetworkOperator
		{
			get { return _extNetworkOperator; }
			set { _extNetworkOperator = value; }
		}

		public int extNetworkType
		{
			get { return _extNetworkType; }
			set { _extNetworkType = value; }
		}

		public byte isWap
		{
			get { return _isWap; }
			set { _isWap = value; }
		}

		public string wifiSsid
		{
			get { return _wifiSsid; }
			set { _wifiSsid = value; }
		}

		public string wifiBssid
		{
			get { return _wifiBssid; }
			set { _wifiBssid = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(netType, 0);
			_os.Write(nacMode, 1);
			_os.Write(ipType, 2);
			_os.Write(extNetworkOperator, 3);
			_os.Write(extNetworkType, 4);
			_os.Write(isWap, 5);
			_os.Write(wifiSsid, 6);
			_os.Write(wifiBssid, 7); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// Tags 0 and 1 are read with the required flag set, so an incoming Net must carry
			// both.
			netType = _is.Read(netType, 0, true);
			nacMode = _is.Read(nacMode, 1, true);
			// Passing the current value in means an absent tag 2 leaves ipType at what it held,
			// which is 2 on a new object.
			ipType = _is.Read(ipType, 2, false);
			extNetworkOperator = _is.Read(extNetworkOperator, 3, false);
			extNetworkType = _is.Read(extNetworkType, 4, false);
			isWap = _is.Read(isWap, 5, false);
			wifiSsid = _is.Read(wifiSsid, 6, false);
			wifiBssid = _is.Read(wifiBssid, 7, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(netType, "netType");
			_ds.Display(nacMode, "nacMode");
			_ds.Display(ipType, "ipType");
			_ds.Display(extNetworkOperator, "extNetworkOperator");
			_ds.Display(extNetworkType, "extNetworkType");
			_ds.Display(isWap, "isWap");
			_ds.Display(wifiSsid, "wifiSsid");
			_ds.Display(wifiBssid, "wifiBssid"); 
		}
	}
}
