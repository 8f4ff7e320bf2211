/*
 * Carries a list of VideoPlayRecord entries as a Jce struct with a single optional field at tag 1;
 * tag 0 is not used.
 */
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

    public sealed class CommitPlayRecordReq : JceStruct
	{
		public CommitPlayRecordReq()
		{
		}
		/// <summary>
		/// The list starts as null until it is assigned or read.
		/// </summary>
		public List<VideoPlayRecord> vVideoPlayRecord { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(vVideoPlayRecord, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			vVideoPlayRecord = (List<VideoPlayRecord>)_is.Read(vVideoPlayRecord, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(vVideoPlayRecord, "vVideoPlayRecord");
		}
	}
}
