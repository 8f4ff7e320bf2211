/*
 * Returns a result code and a category list as a JCE struct. eRet goes under tag 0 and vGameCate
 * under tag 3, in both WriteTo and ReadFrom. Display prints both fields.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameNavigationRsp : JceStruct 
	{
		public GetGameNavigationRsp() 
		{
		}
		public int eRet { get; set; }

		public List< global::caltetra.CategoryInfo >  vGameCate { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.eRet , 0);
			// vGameCate is tagged 3, not 1; ReadFrom reads tag 3 too, and the two must change
			// together.
			_os.Write(this.vGameCate , 3);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.vGameCate = (List< global::caltetra.CategoryInfo > ) _is.Read<List< global::caltetra.CategoryInfo > >(this.vGameCate , 3 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.vGameCate, "vGameCate");
		}
	}
}
