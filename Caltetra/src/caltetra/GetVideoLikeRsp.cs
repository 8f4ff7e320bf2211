/*
 * Reply struct carrying the int eRet at tag 0 and a list of int vVideoId at tag 1. Both are read
 * as optional, and the list is cast back to List of int.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoLikeRsp : JceStruct
{
	public int eRet { get; set; }
	/// <summary>
	/// vVideoId has no initializer and stays null until it is set or read.
	/// </summary>
	public List<int> vVideoId { get; set; }
	public GetVideoLikeRsp()
	{
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(vVideoId, 1);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.vVideoId = (List<int>)_is.Read(vVideoId, 1, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.vVideoId, "vVideoId");
	}
}
}
