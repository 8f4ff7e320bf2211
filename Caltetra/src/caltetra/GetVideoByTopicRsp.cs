/*
 * Reply struct carrying the int eRet, a list of VideoInfo, a byte list vContextData, and the ints
 * iVer and iHasNext under JCE tags 0 to 4. Its layout matches GetVideoByBrandRsp and
 * GetVideoByCateRsp.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoByTopicRsp : JceStruct
{
	public int eRet { get; set; }
	public List<VideoInfo> vVideoInfo { get; set; }
	public List<byte> vContextData { get; set; }
	public GetVideoByTopicRsp()
	{
	}

	private int _iVer;
	public int iVer
	{
		get{ return _iVer;}
		set { _iVer = value;}
	}
	private int _iHasNext;
	public int iHasNext
	{
		get{ return _iHasNext;}
		set { _iHasNext = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(vVideoInfo, 1);
		_os.Write(vContextData, 2);
		_os.Write(iVer, 3);
		_os.Write(iHasNext, 4);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		// Every read passes false, so any of the five tags may be absent from the stream.
		this.eRet = _is.Read(eRet, 0, false);
		// The two lists have no initializer, so they start null before this read.
		this.vVideoInfo = (List<VideoInfo>)_is.Read(vVideoInfo, 1, false);
		this.vContextData = (List<byte>)_is.Read(vContextData, 2, false);
		this.iVer = _is.Read(iVer, 3, false);
		this.iHasNext = _is.Read(iHasNext, 4, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.vVideoInfo, "vVideoInfo");
		_ds.Display(this.vContextData, "vContextData");
		_ds.Display(this.iVer, "iVer");
		_ds.Display(this.iHasNext, "iHasNext");
	}
}
}
