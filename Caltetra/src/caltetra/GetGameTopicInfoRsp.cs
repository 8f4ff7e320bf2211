/*
 * Returns eRet and a nested GameTopicInfo struct as a JCE struct under tags 0 and 1. ReadFrom
 * decodes both tags, and Display prints them.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameTopicInfoRsp : JceStruct 
	{
		public GetGameTopicInfoRsp() 
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Null until assigned or decoded.
		/// </summary>
		public GameTopicInfo stTopicInfo { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.eRet , 0);
			_os.Write(this.stTopicInfo , 1);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are read as optional.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.stTopicInfo = (GameTopicInfo) _is.Read<GameTopicInfo>(this.stTopicInfo , 1 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.stTopicInfo, "stTopicInfo");
		}
	}
}
