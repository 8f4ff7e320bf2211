/*
 * Returns a game's details as a JCE struct. eRet, the nested stGameDetail struct and the
 * vGameRecommend list travel under tags 0, 1 and 2. ReadFrom decodes the same tags, and Display
 * prints them.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameDetailRsp : JceStruct 
	{
		public GetGameDetailRsp() 
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// A nested struct; it stays null unless assigned or filled by ReadFrom.
		/// </summary>
		public GameDetail stGameDetail { get; set; }

		public List< global::caltetra.GameInfo >  vGameRecommend { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.eRet , 0);
			_os.Write(this.stGameDetail , 1);
			_os.Write(this.vGameRecommend , 2);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// All three tags are optional, and each Read receives the member's current value.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.stGameDetail = (GameDetail) _is.Read<GameDetail>(this.stGameDetail , 1 , false);
			this.vGameRecommend = (List< global::caltetra.GameInfo > ) _is.Read<List< global::caltetra.GameInfo > >(this.vGameRecommend , 2 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.stGameDetail, "stGameDetail");
			_jd.Display(this.vGameRecommend, "vGameRecommend");
		}
	}
}
