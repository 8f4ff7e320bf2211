/*
 * Returns an int result code at tag 0 and a comment id string at tag 1, both optional on read.
 */
using System;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System;
	using System.Text;
	using Wup.Jce;

    public sealed class DelCommentRsp : JceStruct
	{
		/// <summary>
		/// The comment id starts empty, while eRet, as an auto-property, starts at 0.
		/// </summary>
		private string _sCommentId = System.String.Empty;
		public DelCommentRsp()
		{
		}
		public int eRet { get; set; }

		public string sCommentId
		{
			get
			{
				return _sCommentId;
			}
			set
			{
				_sCommentId = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eRet, 0);
			_os.Write(sCommentId, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Tag 1 holds the comment id here, the same tag DelCommentReq uses for its comment id.
			eRet = _is.Read(eRet, 0, false);
			sCommentId = _is.Read(sCommentId, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet");
			_ds.Display(sCommentId, "sCommentId");
		}
	}
}
