/*
 * Reply struct carrying the int eRet, the int iVideoId, the string sPlayUrl and a map mPlayUrl
 * from int keys to string values under JCE tags 0 to 3. ReadFrom reads all four as optional and
 * casts the map back to its concrete Dictionary type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoPlayUrlRsp : JceStruct
{
	public int eRet { get; set; }
	public GetVideoPlayUrlRsp()
	{
	}

	private int _iVideoId;
	public int iVideoId
	{
		get{ return _iVideoId;}
		set { _iVideoId = value;}
	}
	/// <summary>
	/// sPlayUrl starts as an empty string rather than null, unlike mPlayUrl, which has no
	/// initializer.
	/// </summary>
	private string _sPlayUrl = string.Empty;
	public string sPlayUrl
	{
		get{ return _sPlayUrl;}
		set { _sPlayUrl = value;}
	}
	public Dictionary<int, string> mPlayUrl { get; set; }

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(iVideoId, 1);
		_os.Write(sPlayUrl, 2);
		_os.Write(mPlayUrl, 3);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.iVideoId = _is.Read(iVideoId, 1, false);
		this.sPlayUrl = _is.Read(sPlayUrl, 2, false);
		this.mPlayUrl = (Dictionary<int, string>)_is.Read(mPlayUrl, 3, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.iVideoId, "iVideoId");
		_ds.Display(this.sPlayUrl, "sPlayUrl");
		_ds.Display(this.mPlayUrl, "mPlayUrl");
	}
}
}
