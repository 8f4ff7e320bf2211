/*
 * Holds paging state as four integers, iStart, iSize, iTotal and iVer, under tags 0 to 3. All four
 * start at 0 and are optional on read. WriteTo, ReadFrom and Display walk them in the same tag
 * order.
 */
using Wup.Jce;

namespace caltetra {
// struct PageContext
	public sealed class PageContext : JceStruct {
		private int _iStart = 0;
		private int _iSize = 0;
		private int _iTotal = 0;
		private int _iVer = 0;

		public PageContext() {}

		public int iStart
		{
			get { return _iStart; }
			set { _iStart = value; }
		}

		public int iSize
		{
			get { return _iSize; }
			set { _iSize = value; }
		}

		public int iTotal
		{
			get { return _iTotal; }
			set { _iTotal = value; }
		}

		public int iVer
		{
			get { return _iVer; }
			set { _iVer = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(iStart, 0);
			_os.Write(iSize, 1);
			_os.Write(iTotal, 2);
			_os.Write(iVer, 3); 
		}

		/// <summary>
		/// Each read passes the field's current value, so a context reused across messages keeps
		/// its old numbers for any tag the stream omits.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			iStart = _is.Read(iStart, 0, false);
			iSize = _is.Read(iSize, 1, false);
			iTotal = _is.Read(iTotal, 2, false);
			iVer = _is.Read(iVer, 3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iStart, "iStart");
			_ds.Display(iSize, "iSize");
			_ds.Display(iTotal, "iTotal");
			_ds.Display(iVer, "iVer"); 
		}
	}
}
