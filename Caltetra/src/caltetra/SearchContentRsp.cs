/*
 * Search result with four optional tags: a result code, the keyword string, a list of VideoInfo
 * and a list of GameInfo. WriteTo, ReadFrom and Display handle them in tag order, 0 to 3.
 */
using Wup.Jce;

namespace caltetra {
// struct SearchContentRsp
	public sealed class SearchContentRsp : JceStruct {
		/// <summary>
		/// Only sKeyword has an explicit backing field with an empty default; the two result lists
		/// are auto-properties and stay null until they are set or read.
		/// </summary>
		private string _sKeyword = string.Empty;

		public SearchContentRsp() {}

		public int eRet
		{
			get;
			set;
		}

		public string sKeyword
		{
			get { return _sKeyword; }
			set { _sKeyword = value; }
		}

		public System.Collections.Generic.List<VideoInfo> vVideoInfo
		{
			get;
			set;
		}

		public System.Collections.Generic.List<GameInfo> vGameInfo
		{
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(eRet, 0);
			_os.Write(sKeyword, 1);
			_os.Write(vVideoInfo, 2);
			_os.Write(vGameInfo, 3); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eRet = _is.Read(eRet, 0, false);
			sKeyword = _is.Read(sKeyword, 1, false);
			vVideoInfo = (System.Collections.Generic.List<VideoInfo>)_is.Read(vVideoInfo, 2, false);
			vGameInfo = (System.Collections.Generic.List<GameInfo>)_is.Read(vGameInfo, 3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet");
			_ds.Display(sKeyword, "sKeyword");
			_ds.Display(vVideoInfo, "vVideoInfo");
			_ds.Display(vGameInfo, "vGameInfo"); 
		}
	}
}
