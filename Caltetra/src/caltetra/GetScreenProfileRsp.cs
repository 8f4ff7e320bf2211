/*
 * Returns eRet and a nested ScreenProfile struct as a JCE struct under tags 0 and 1. ReadFrom
 * decodes both, and Display prints them.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetScreenProfileRsp : JceStruct 
	{
		public GetScreenProfileRsp() 
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Null until assigned or decoded.
		/// </summary>
		public ScreenProfile stProfile { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.eRet , 0);
			_os.Write(this.stProfile , 1);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Both tags are optional on read.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.stProfile = (ScreenProfile) _is.Read<ScreenProfile>(this.stProfile , 1 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.stProfile, "stProfile");
		}
	}
}
