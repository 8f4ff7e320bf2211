/*
 * Carries a paged comment-list request as a JCE struct. WriteTo puts iPageSize, vContextData and
 * sPostId on the stream under tags 0, 1 and 2. ReadFrom takes the same tags back, and Display
 * renders them as text. The tag numbers, not the declaration order, pair each value with the other
 * side's copy.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetCommentListReq : JceStruct 
	{
		/// <summary>
		/// A short, so the page size is limited to -32768..32767; assigning 40000 through an int
		/// cast would wrap to -25536.
		/// </summary>
		private short _iPageSize = 0;
		private string _sPostId = string.Empty;
		public GetCommentListReq() 
		{
		}

		public short iPageSize
		{
			get 
			{
				return _iPageSize; 
			}
			set 
			{
				_iPageSize = value; 
			}
		}
		/// <summary>
		/// Has no initializer, so it is null until assigned or read.
		/// </summary>
		public List<byte> vContextData { get; set; }

		public string sPostId
		{
			get 
			{
				return _sPostId; 
			}
			set 
			{
				_sPostId = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iPageSize , 0);
			_os.Write(this.vContextData , 1);
			_os.Write(this.sPostId , 2);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Every tag here is read as optional (last argument false), and each Read is handed
			// the field's current value.
			this.iPageSize = (short) _is.Read(this.iPageSize , 0 , false);
			this.vContextData = (List<byte>) _is.Read<List<byte>>(this.vContextData , 1 , false);
			this.sPostId = _is.Read(this.sPostId , 2 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.iPageSize, "iPageSize");
			_jd.Display(this.vContextData, "vContextData");
			_jd.Display(this.sPostId, "sPostId");
		}
	}
}
