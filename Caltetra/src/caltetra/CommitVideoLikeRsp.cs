/*
 * Returns an int result code at tag 0 and a list of int video ids at tag 1, both optional on read,
 * and prints them by name in that order.
 */
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

    public sealed class CommitVideoLikeRsp : JceStruct
	{
		public CommitVideoLikeRsp()
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Starts as null until assigned or read.
		/// </summary>
		public List<int> vVideoId { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eRet, 0);
			_os.Write(vVideoId, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			eRet = _is.Read(eRet, 0, false);
			vVideoId = (List<int>)_is.Read(vVideoId, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet");
			_ds.Display(vVideoId, "vVideoId");
		}
	}
}
