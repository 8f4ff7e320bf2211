/*
 * Returns eRet and a list of VideoPlayRecord structs as a JCE struct under tags 0 and 1. ReadFrom
 * decodes them by the same tags, and Display prints both.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetPlayRecordRsp : JceStruct 
	{
		public GetPlayRecordRsp() 
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Null until assigned or decoded; entries are nested structs.
		/// </summary>
		public List< global::caltetra.VideoPlayRecord >  vVideoPlayRecord { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.eRet , 0);
			_os.Write(this.vVideoPlayRecord , 1);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are read as optional, with the current member values passed in.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.vVideoPlayRecord = (List< global::caltetra.VideoPlayRecord > ) _is.Read<List< global::caltetra.VideoPlayRecord > >(this.vVideoPlayRecord , 1 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.vVideoPlayRecord, "vVideoPlayRecord");
		}
	}
}
