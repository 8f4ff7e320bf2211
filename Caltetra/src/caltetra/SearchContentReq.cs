/*
 * Search request carrying the keyword text under tag 0. The string starts empty rather than null,
 * and ReadFrom treats the tag as optional, passing in the current text as the fallback.
 */
using Wup.Jce;

namespace caltetra {
// struct SearchContentReq
	public sealed class SearchContentReq : JceStruct {
		private string _sKeyword = string.Empty;

		public SearchContentReq() {}

		/// <summary>
		/// Functional Description: 查询框中输入的内容
		/// Default:
		/// </summary>
		public string sKeyword
		{
			get { return _sKeyword; }
			set { _sKeyword = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(sKeyword, 0); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			sKeyword = _is.Read(sKeyword, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sKeyword, "sKeyword"); 
		}
	}
}
