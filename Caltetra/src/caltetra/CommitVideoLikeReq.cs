/*
 * Sends a list of int video ids as a Jce struct with one optional field at tag 0.
 */
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

    public sealed class CommitVideoLikeReq : JceStruct
	{
		public CommitVideoLikeReq()
		{
		}
		public List<int> vVideoId { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(vVideoId, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The list is at tag 0 here but at tag 1 in CommitVideoLikeRsp, so the two structs are
			// not laid out the same.
			vVideoId = (List<int>)_is.Read(vVideoId, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(vVideoId, "vVideoId");
		}
	}
}
