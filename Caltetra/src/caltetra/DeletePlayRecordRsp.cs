/*
 * Returns an int result code at tag 0 and a list of VideoPlayRecord entries at tag 1, laid out
 * like CommitPlayRecordRsp.
 */
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

    public sealed class DeletePlayRecordRsp : JceStruct
	{
		public DeletePlayRecordRsp()
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Holds VideoPlayRecord entries, not the int ids the request sends at the same tag.
		/// </summary>
		public List<VideoPlayRecord> vVideoPlayRecord { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eRet, 0);
			_os.Write(vVideoPlayRecord, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			eRet = _is.Read(eRet, 0, false);
			// Both tags are read with the required flag off.
			vVideoPlayRecord = (List<VideoPlayRecord>)_is.Read(vVideoPlayRecord, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet");
			_ds.Display(vVideoPlayRecord, "vVideoPlayRecord");
		}
	}
}
