/*
 * Carries one page of games for a category as a JCE struct. WriteTo emits eRet, vGameInfo,
 * vContextData, iVer and iHasNext under tags 0 to 4. ReadFrom reads the same five tags, and
 * Display lists them in that order.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameByCateRsp : JceStruct 
	{
		public GetGameByCateRsp() 
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Null until set or decoded; each entry is a nested GameInfo struct.
		/// </summary>
		public List< global::caltetra.GameInfo >  vGameInfo { get; set; }

		public List<byte> vContextData { get; set; }

		private int _iVer = 0;
		private int _iHasNext = 0;
		public int iVer
		{
			get 
			{
				return _iVer; 
			}
			set 
			{
				_iVer = value; 
			}
		}

		public int iHasNext
		{
			get 
			{
				return _iHasNext; 
			}
			set 
			{
				_iHasNext = value; 
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			// Tag numbers are the wire contract with ReadFrom and the peer; keep each one paired
			// with the same member on both sides.
			_os.Write(this.eRet , 0);
			_os.Write(this.vGameInfo , 1);
			_os.Write(this.vContextData , 2);
			_os.Write(this.iVer , 3);
			_os.Write(this.iHasNext , 4);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Every tag is read as optional, with the member's current value given alongside it;
			// the eRet cast is to int.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.vGameInfo = (List< global::caltetra.GameInfo > ) _is.Read<List< global::caltetra.GameInfo > >(this.vGameInfo , 1 , false);
			this.vContextData = (List<byte>) _is.Read<List<byte>>(this.vContextData , 2 , false);
			this.iVer = _is.Read(this.iVer , 3 , false);
			this.iHasNext = _is.Read(this.iHasNext , 4 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.vGameInfo, "vGameInfo");
			_jd.Display(this.vContextData, "vContextData");
			_jd.Display(this.iVer, "iVer");
			_jd.Display(this.iHasNext, "iHasNext");
		}
	}
}
