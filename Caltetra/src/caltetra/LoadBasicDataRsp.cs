/*
 * Carries a result code and a list of hotword strings. WriteTo emits tag 0 then tag 1, ReadFrom
 * reads both tags back as optional, and Display prints both by name.
 */
using Wup.Jce;

namespace caltetra {
// struct LoadBasicDataRsp
	public sealed class LoadBasicDataRsp : JceStruct {
		public LoadBasicDataRsp() {}

		public int eRet
		{
			get;
			set;
		}

		public System.Collections.Generic.List<string> vHotword
		{
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(eRet, 0);
			_os.Write(vHotword, 1); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eRet = _is.Read(eRet, 0, false);
			vHotword = (System.Collections.Generic.List<string>)_is.Read(vHotword, 1, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet");
			_ds.Display(vHotword, "vHotword"); 
		}
	}
}
