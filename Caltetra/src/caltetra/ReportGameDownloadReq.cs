/*
 * Sends a single integer game id under tag 0, and WriteTo, ReadFrom and Display each handle only
 * that field. ReadFrom treats the tag as optional and passes the current value in, which is 0 on a
 * new object.
 */
using Wup.Jce;

namespace caltetra {
// struct ReportGameDownloadReq
	public sealed class ReportGameDownloadReq : JceStruct {
		private int _iGameId = 0;

		public ReportGameDownloadReq() {}

		/// <summary>
		/// Functional Description: 仅QQhi有效
		/// Default:
		/// </summary>
		public int iGameId
		{
			get { return _iGameId; }
			set { _iGameId = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(iGameId, 0); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			iGameId = _is.Read(iGameId, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iGameId, "iGameId"); 
		}
	}
}
