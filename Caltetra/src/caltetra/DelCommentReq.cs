/*
 * Identifies a comment by post id and comment id, written and read as optional Jce strings at tags
 * 0 and 1 and printed by name.
 */
using System;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System;
	using System.Text;
	using Wup.Jce;

    public sealed class DelCommentReq : JceStruct
	{
		/// <summary>
		/// Both ids start as empty strings, so an unset request writes empty text for them.
		/// </summary>
		private string _sPostId = System.String.Empty;
		private string _sCommentId = System.String.Empty;
		public DelCommentReq()
		{
		}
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
			// The post id comes before the comment id in tag order, and ReadFrom uses the same two
			// numbers.
			_os.Write(sPostId, 0);
			_os.Write(sCommentId, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			sPostId = _is.Read(sPostId, 0, false);
			sCommentId = _is.Read(sCommentId, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sPostId, "sPostId");
			_ds.Display(sCommentId, "sCommentId");
		}
	}
}
