/*
 * Carries device identifiers and ROM details as nine string fields under tags 0 to 8, which
 * ReqHead nests under its own tag 7. Every field starts as an empty string and every tag is
 * optional on read. WriteTo, ReadFrom and Display all walk the fields in the same tag order.
 */
using Wup.Jce;

namespace caltetra {
// struct Terminal
	public sealed class Terminal : JceStruct {
		/// <summary>
		/// Empty-string defaults mean WriteTo has a string to emit for each of the nine tags, even
		/// when the caller fills in none of them.
		/// </summary>
		private string _imei = string.Empty;
		private string _macAdress = string.Empty;
		private string _androidId = string.Empty;
		private string _androidIdSdCard = string.Empty;
		private string _imsi = string.Empty;
		private string _imsi2 = string.Empty;
		/// <summary>
		/// imei2 is declared after imsi2 and goes out under tag 6, after both imsi fields, so tag
		/// numbers rather than names fix each value's position.
		/// </summary>
		private string _imei2 = string.Empty;
		private string _romName = string.Empty;
		private string _romVersion = string.Empty;

		public Terminal() {}

		public string imei
		{
			get { return _imei; }
			set { _imei = value; }
		}

		public string macAdress
		{
			get { return _macAdress; }
			set { _macAdress = value; }
		}

		public string androidId
		{
			get { return _androidId; }
			set { _androidId = value; }
		}

		public string androidIdSdCard
		{
			get { return _androidIdSdCard; }
			set { _androidIdSdCard = value; }
		}

		public string imsi
		{
			get { return _imsi; }
			set { _imsi = value; }
		}

		public string imsi2
		{
			get { return _imsi2; }
			set { _imsi2 = value; }
		}

		public string imei2
		{
			get { return _imei2; }
			set { _imei2 = value; }
		}

		public string romName
		{
			get { return _romName; }
			set { _romName = value; }
		}

		public string romVersion
		{
			get { return _romVersion; }
			set { _romVersion = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(imei, 0);
			_os.Write(macAdress, 1);
			_os.Write(androidId, 2);
			_os.Write(androidIdSdCard, 3);
			_os.Write(imsi, 4);
			_os.Write(imsi2, 5);
			_os.Write(imei2, 6);
			_os.Write(romName, 7);
			_os.Write(romVersion, 8); 
		}

		/// <summary>
		/// No tag here is read as required, and ReqHead also reads the whole Terminal under tag 7
		/// as optional, so a header can arrive with none of these values.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			imei = _is.Read(imei, 0, false);
			macAdress = _is.Read(macAdress, 1, false);
			androidId = _is.Read(androidId, 2, false);
			androidIdSdCard = _is.Read(androidIdSdCard, 3, false);
			imsi = _is.Read(imsi, 4, false);
			imsi2 = _is.Read(imsi2, 5, false);
			imei2 = _is.Read(imei2, 6, false);
			romName = _is.Read(romName, 7, false);
			romVersion = _is.Read(romVersion, 8, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(imei, "imei");
			_ds.Display(macAdress, "macAdress");
			_ds.Display(androidId, "androidId");
			_ds.Display(androidIdSdCard, "androidIdSdCard");
			_ds.Display(imsi, "imsi");
			_ds.Display(imsi2, "imsi2");
			_ds.Display(imei2, "imei2");
			_ds.Display(romName, "romName");
			_ds.Display(romVersion, "romVersion"); 
		}
	}
}
