/*
 * Holds a user-info reply as a JCE struct. WriteTo emits eRet, sPortraitUrl, sNickName, lBitmap
 * and sUnionId under tags 0 to 4, ReadFrom assigns them back by the same tags, and Display prints
 * each one under its name.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetUserInfoRsp : JceStruct
{
	public int eRet { get; set; }
	public GetUserInfoRsp()
	{
	}

	private string _sPortraitUrl = string.Empty;
	public string sPortraitUrl
	{
		get{ return _sPortraitUrl;}
		set { _sPortraitUrl = value;}
	}
	private string _sNickName = string.Empty;
	public string sNickName
	{
		get{ return _sNickName;}
		set { _sNickName = value;}
	}
	private long _lBitmap;
	public long lBitmap
	{
		get{ return _lBitmap;}
		set { _lBitmap = value;}
	}
	private string _sUnionId = string.Empty;
	public string sUnionId
	{
		get{ return _sUnionId;}
		set { _sUnionId = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(sPortraitUrl, 1);
		_os.Write(sNickName, 2);
		_os.Write(lBitmap, 3);
		_os.Write(sUnionId, 4);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		// Tags 1 and 2 are the only reads passed true, so the reader requires both strings. The
		// other three fields are read as optional, with the current value passed in.
		this.sPortraitUrl = _is.Read(sPortraitUrl, 1, true);
		this.sNickName = _is.Read(sNickName, 2, true);
		this.lBitmap = _is.Read(lBitmap, 3, false);
		this.sUnionId = _is.Read(sUnionId, 4, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.sPortraitUrl, "sPortraitUrl");
		_ds.Display(this.sNickName, "sNickName");
		_ds.Display(this.lBitmap, "lBitmap");
		_ds.Display(this.sUnionId, "sUnionId");
	}
}
}
