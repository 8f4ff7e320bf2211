/*
 * Sends two strings, sPortraitUrl and sNickName, as a JCE struct under tags 0 and 1. ReadFrom
 * reads both as required tags, and Display prints them.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetUserInfoReq : JceStruct 
	{
		/// <summary>
		/// Both strings start as string.Empty, not null.
		/// </summary>
		private string _sPortraitUrl = string.Empty;
		private string _sNickName = string.Empty;
		public GetUserInfoReq() 
		{
		}

		public string sPortraitUrl
		{
			get 
			{
				return _sPortraitUrl; 
			}
			set 
			{
				_sPortraitUrl = value; 
			}
		}

		public string sNickName
		{
			get 
			{
				return _sNickName; 
			}
			set 
			{
				_sNickName = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.sPortraitUrl , 0);
			_os.Write(this.sNickName , 1);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Both reads pass true as the last argument, marking the tags required. Each Read is
			// also given the member's current value.
			this.sPortraitUrl = _is.Read(this.sPortraitUrl , 0 , true);
			this.sNickName = _is.Read(this.sNickName , 1 , true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.sPortraitUrl, "sPortraitUrl");
			_jd.Display(this.sNickName, "sNickName");
		}
	}
}
