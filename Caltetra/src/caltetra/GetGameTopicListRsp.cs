/*
 * Returns eRet and a list of GameTopicInfo structs as a JCE struct under tags 0 and 1. ReadFrom
 * decodes the same tags, and Display prints both.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameTopicListRsp : JceStruct 
	{
		public GetGameTopicListRsp() 
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Null until set or decoded; each entry is a nested struct.
		/// </summary>
		public List< global::caltetra.GameTopicInfo >  vTopicInfo { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.eRet , 0);
			_os.Write(this.vTopicInfo , 1);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are optional on read, each given the member's present value.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.vTopicInfo = (List< global::caltetra.GameTopicInfo > ) _is.Read<List< global::caltetra.GameTopicInfo > >(this.vTopicInfo , 1 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.vTopicInfo, "vTopicInfo");
		}
	}
}
