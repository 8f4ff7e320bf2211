/*
 * Combines an int flag at tag 0 with a list of int record ids at tag 1 as a Jce struct, both
 * optional on read and printed by name in tag order.
 */
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

	/// <summary>
	/// 删除播放记录协议
	/// </summary>
    public sealed class DeletePlayRecordReq : JceStruct
	{
		private int _iClearAll;

		public DeletePlayRecordReq()
		{
		}
		public int iClearAll
		{
			get
			{
				return _iClearAll;
			}
			set
			{
				_iClearAll = value;
			}
		}

		/// <summary>
		/// Starts as null until assigned or read, while iClearAll starts at 0.
		/// </summary>
		public List<int> vVideoRecordId { get; set; }

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iClearAll, 0);
			_os.Write(vVideoRecordId, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			iClearAll = _is.Read(iClearAll, 0, false);
			vVideoRecordId = (List<int>)_is.Read(vVideoRecordId, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iClearAll, "iClearAll");
			_ds.Display(vVideoRecordId, "vVideoRecordId");
		}
	}
}
