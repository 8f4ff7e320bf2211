/*
 * Response carrying only a result code, eRet, under tag 0. The three Jce overrides write it, read
 * it back as optional and print it.
 */
using Wup.Jce;

namespace caltetra {
// struct ReportVideoPlayRsp
	public sealed class ReportVideoPlayRsp : JceStruct {
		public ReportVideoPlayRsp() {}

		public int eRet
		{
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(eRet, 0); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eRet = _is.Read(eRet, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet"); 
		}
	}
}
