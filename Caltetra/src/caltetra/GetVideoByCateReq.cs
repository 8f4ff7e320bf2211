/*
 * Request struct carrying a short iPageSize, a byte list vContextData and an int iCateId under JCE
 * tags 0, 1 and 2. It has the same layout as GetVideoByBrandReq, with iCateId at tag 2.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoByCateReq : JceStruct
{
	public GetVideoByCateReq()
	{
	}

	private short _iPageSize;
	public short iPageSize
	{
		get{ return _iPageSize;}
		set { _iPageSize = value;}
	}
	public List<byte> vContextData { get; set; }
	private int _iCateId;
	public int iCateId
	{
		get{ return _iCateId;}
		set { _iCateId = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iPageSize, 0);
		_os.Write(vContextData, 1);
		_os.Write(iCateId, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		// iPageSize is the only field read as required. It is a short, so it holds values up to
		// 32767.
		this.iPageSize = _is.Read(iPageSize, 0, true);
		// vContextData and iCateId are optional. vContextData starts null because it has no
		// initializer.
		this.vContextData = (List<byte>)_is.Read(vContextData, 1, false);
		this.iCateId = _is.Read(iCateId, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iPageSize, "iPageSize");
		_ds.Display(this.vContextData, "vContextData");
		_ds.Display(this.iCateId, "iCateId");
	}
}
}
