/*
 * Sends one int, iCVersion, as a JCE struct under tag 0. ReadFrom reads it back as optional, and
 * Display prints it.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetSniffDomainReq : JceStruct 
	{
		private int _iCVersion = 0;
		public GetSniffDomainReq() 
		{
		}

		public int iCVersion
		{
			get 
			{
				return _iCVersion; 
			}
			set 
			{
				_iCVersion = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iCVersion , 0);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Optional read, passed the current iCVersion.
			this.iCVersion = _is.Read(this.iCVersion , 0 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.iCVersion, "iCVersion");
		}
	}
}
