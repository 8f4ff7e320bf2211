/*
 * Sends a single integer video id under tag 0, and WriteTo, ReadFrom and Display each handle only
 * that field. ReadFrom treats the tag as optional and passes the current value in, which is 0 on a
 * new object.
 */
using Wup.Jce;

namespace caltetra {
// struct ReportVideoPlayReq
	public sealed class ReportVideoPlayReq : JceStruct {
		private int _iVideoId = 0;

		public ReportVideoPlayReq() {}

		/// <summary>
		/// Functional Description: 仅QQhi有效
		/// Default:
		/// </summary>
		public int iVideoId
		{
			get { return _iVideoId; }
			set { _iVideoId = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(iVideoId, 0); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			iVideoId = _is.Read(iVideoId, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iVideoId, "iVideoId"); 
		}
	}
}
