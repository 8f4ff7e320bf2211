/*
 * Wraps one int, iPlaceholder, as a JCE struct under tag 0. The same optional tag is read back in
 * ReadFrom, and Display prints it.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameNavigationReq : JceStruct 
	{
		private int _iPlaceholder = 0;
		public GetGameNavigationReq() 
		{
		}

		public int iPlaceholder
		{
			get 
			{
				return _iPlaceholder; 
			}
			set 
			{
				_iPlaceholder = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iPlaceholder , 0);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Read as optional, so a stream without tag 0 still decodes.
			this.iPlaceholder = _is.Read(this.iPlaceholder , 0 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.iPlaceholder, "iPlaceholder");
		}
	}
}
