/*
 * Reply struct pairing the int eRet at tag 0 with a nested VideoBrandInfo struct at tag 1.
 * ReadFrom reads both as optional and casts the nested value back to VideoBrandInfo. stBrandInfo
 * starts out null.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoBrandInfoRsp : JceStruct
{
	public int eRet { get; set; }
	public VideoBrandInfo stBrandInfo { get; set; }
	public GetVideoBrandInfoRsp()
	{
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(stBrandInfo, 1);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.stBrandInfo = (VideoBrandInfo)_is.Read(stBrandInfo, 1, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.stBrandInfo, "stBrandInfo");
	}
}
}
