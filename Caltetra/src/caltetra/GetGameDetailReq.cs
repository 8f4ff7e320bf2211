/*
 * Sends a single iGameId as a JCE struct under tag 0. The same optional tag is read back in
 * ReadFrom, and Display shows it.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameDetailReq : JceStruct 
	{
		private int _iGameId = 0;
		public GetGameDetailReq() 
		{
		}

		public int iGameId
		{
			get 
			{
				return _iGameId; 
			}
			set 
			{
				_iGameId = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iGameId , 0);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Optional read (last argument false), passed the current iGameId.
			this.iGameId = _is.Read(this.iGameId , 0 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.iGameId, "iGameId");
		}
	}
}
