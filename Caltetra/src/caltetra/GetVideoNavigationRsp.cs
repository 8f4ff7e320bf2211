/*
 * Reply struct carrying the int eRet and a list of CategoryInfo vVideoCate, both read as optional.
 * Display prints both by name.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoNavigationRsp : JceStruct
{
	public int eRet { get; set; }
	public GetVideoNavigationRsp()
	{
	}

	public List<CategoryInfo> vVideoCate { get; set; }

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		// vVideoCate goes under tag 2 and tag 1 is left unused. ReadFrom reads tag 2 as well, so
		// the two methods agree, and both must change together.
		_os.Write(vVideoCate, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.vVideoCate = (List<CategoryInfo>)_is.Read(vVideoCate, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.vVideoCate, "vVideoCate");
	}
}
}
