/*
 * Sends a list of int video ids at tag 0, the same layout as CommitVideoLikeReq.
 */
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

    public sealed class DeleteVideoLikeReq : JceStruct
	{
		public DeleteVideoLikeReq()
		{
		}
		public List<int> vVideoId { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(vVideoId, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// The returned value is cast back to List<int>; the property starts as null until set.
			vVideoId = (List<int>)_is.Read(vVideoId, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(vVideoId, "vVideoId");
		}
	}
}
