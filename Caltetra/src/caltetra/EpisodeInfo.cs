/*
 * Holds an episode's id, number, label list and brief text as a Jce struct, all optional on read
 * and printed by name in tag order.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System;
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

	/// <summary>
	/// 剧集信息
	/// </summary>
    public sealed class EpisodeInfo : JceStruct
	{
		private int _iId;
		private int _iNum;
		private string _sBrief = System.String.Empty;

		public EpisodeInfo()
		{
		}
		public int iId
		{
			get
			{
				return _iId;
			}
			set
			{
				_iId = value;
			}
		}

		public int iNum
		{
			get
			{
				return _iNum;
			}
			set
			{
				_iNum = value;
			}
		}

		/// <summary>
		/// Starts as null until assigned or read, unlike sBrief, which starts empty.
		/// </summary>
		public List<LabelInfo> vLabel { get; set; }

		public string sBrief
		{
			get
			{
				return _sBrief;
			}
			set
			{
				_sBrief = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iId, 0);
			_os.Write(iNum, 1);
			// Tags jump from 1 to 5: the label list uses tag 5 and the brief tag 6, and ReadFrom
			// uses the same numbers; tags 2 to 4 are left free.
			_os.Write(vLabel, 5);
			_os.Write(sBrief, 6);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			iId = _is.Read(iId, 0, false);
			iNum = _is.Read(iNum, 1, false);
			vLabel = (List<LabelInfo>)_is.Read(vLabel, 5, false);
			sBrief = _is.Read(sBrief, 6, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iId, "iId");
			_ds.Display(iNum, "iNum");
			_ds.Display(vLabel, "vLabel");
			_ds.Display(sBrief, "sBrief");
		}
	}
}
