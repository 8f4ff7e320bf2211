/*
 * Reply struct carrying the int eRet at tag 0, a nested VideoDetail at tag 1 and a list of
 * VideoInfo vVideoRecommend at tag 2. ReadFrom reads all three as optional and casts the two
 * reference values back to their types.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoDetailRsp : JceStruct
{
	public int eRet { get; set; }
	/// <summary>
	/// Both stVideoDetail and vVideoRecommend lack initializers, so they start null.
	/// </summary>
	public VideoDetail stVideoDetail { get; set; }
	public List<VideoInfo> vVideoRecommend { get; set; }
	public GetVideoDetailRsp()
	{
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(stVideoDetail, 1);
		_os.Write(vVideoRecommend, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.stVideoDetail = (VideoDetail)_is.Read(stVideoDetail, 1, false);
		this.vVideoRecommend = (List<VideoInfo>)_is.Read(vVideoRecommend, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.stVideoDetail, "stVideoDetail");
		_ds.Display(this.vVideoRecommend, "vVideoRecommend");
	}
}
}
