/*
 * Request struct carrying a short iPageSize, a byte list vContextData and an int iBrandId under
 * JCE tags 0, 1 and 2. WriteTo and ReadFrom must keep these tags in step.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoByBrandReq : JceStruct
{
	public GetVideoByBrandReq()
	{
	}

	private short _iPageSize;
	public short iPageSize
	{
		get{ return _iPageSize;}
		set { _iPageSize = value;}
	}
	public List<byte> vContextData { get; set; }
	private int _iBrandId;
	public int iBrandId
	{
		get{ return _iBrandId;}
		set { _iBrandId = value;}
	}

	/// <summary>
	/// vContextData has no initializer, so on a fresh instance it is null when written here.
	/// </summary>
	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iPageSize, 0);
		_os.Write(vContextData, 1);
		_os.Write(iBrandId, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		// This is the only required read in the struct. Because the field is a short, it holds
		// values up to 32767.
		this.iPageSize = _is.Read(iPageSize, 0, true);
		this.vContextData = (List<byte>)_is.Read(vContextData, 1, false);
		this.iBrandId = _is.Read(iBrandId, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iPageSize, "iPageSize");
		_ds.Display(this.vContextData, "vContextData");
		_ds.Display(this.iBrandId, "iBrandId");
	}
}
}
