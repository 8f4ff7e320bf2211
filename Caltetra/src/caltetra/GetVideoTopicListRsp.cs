/*
 * Reply struct carrying the int eRet at tag 0 and a list of VideoTopicInfo vTopicInfo at tag 1.
 * Both are read as optional, and the list is cast back to its concrete List type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoTopicListRsp : JceStruct
{
	public int eRet { get; set; }
	/// <summary>
	/// vTopicInfo has no initializer and stays null until it is set or read.
	/// </summary>
	public List<VideoTopicInfo> vTopicInfo { get; set; }
	public GetVideoTopicListRsp()
	{
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(vTopicInfo, 1);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.vTopicInfo = (List<VideoTopicInfo>)_is.Read(vTopicInfo, 1, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.vTopicInfo, "vTopicInfo");
	}
}
}
