/*
 * Reply struct pairing the int eRet at tag 0 with a nested VideoTopicInfo struct at tag 1.
 * ReadFrom reads both as optional and casts the nested value back. stTopicInfo starts out null.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoTopicInfoRsp : JceStruct
{
	public int eRet { get; set; }
	public VideoTopicInfo stTopicInfo { get; set; }
	public GetVideoTopicInfoRsp()
	{
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(stTopicInfo, 1);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.stTopicInfo = (VideoTopicInfo)_is.Read(stTopicInfo, 1, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.stTopicInfo, "stTopicInfo");
	}
}
}
