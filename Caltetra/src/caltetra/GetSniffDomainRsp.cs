/*
 * Returns eRet, iSVersion and a list of SniffDomain structs as a JCE struct under tags 0, 1 and 2.
 * ReadFrom decodes the same tags in order, and Display prints them in tag order.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetSniffDomainRsp : JceStruct 
	{
		public GetSniffDomainRsp() 
		{
		}
		public int eRet { get; set; }

		private int _iSVersion = 0;
		public int iSVersion
		{
			get 
			{
				return _iSVersion; 
			}
			set 
			{
				_iSVersion = value; 
			}
		}

		/// <summary>
		/// Null until assigned or decoded. It is declared after iSVersion, but only its tag, 2,
		/// fixes where it sits on the wire.
		/// </summary>
		public List< global::caltetra.SniffDomain >  vSniffDomain { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			// Tags must stay the same as in ReadFrom; the member declaration order has no effect
			// on the encoding.
			_os.Write(this.eRet , 0);
			_os.Write(this.iSVersion , 1);
			_os.Write(this.vSniffDomain , 2);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// All three tags are optional on read.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.iSVersion = _is.Read(this.iSVersion , 1 , false);
			this.vSniffDomain = (List< global::caltetra.SniffDomain > ) _is.Read<List< global::caltetra.SniffDomain > >(this.vSniffDomain , 2 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.iSVersion, "iSVersion");
			_jd.Display(this.vSniffDomain, "vSniffDomain");
		}
	}
}
