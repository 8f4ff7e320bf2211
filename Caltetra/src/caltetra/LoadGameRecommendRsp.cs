/*
 * Carries a result code under tag 0 and a list of GameRecommendBlock under tag 1. WriteTo,
 * ReadFrom and Display walk the two fields in that order, and both reads are optional.
 */
using Wup.Jce;

namespace caltetra {
// struct LoadGameRecommendRsp
	public sealed class LoadGameRecommendRsp : JceStruct {
		public LoadGameRecommendRsp() {}

		public int eRet
		{
			get;
			set;
		}

		public System.Collections.Generic.List<GameRecommendBlock> vBlock
		{
			get;
			set;
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(eRet, 0);
			_os.Write(vBlock, 1); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			eRet = _is.Read(eRet, 0, false);
			// vBlock is an auto-property, so it is still null here on a new object; the read
			// result is cast back to the concrete list type.
			vBlock = (System.Collections.Generic.List<GameRecommendBlock>)_is.Read(vBlock, 1, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet");
			_ds.Display(vBlock, "vBlock"); 
		}
	}
}
