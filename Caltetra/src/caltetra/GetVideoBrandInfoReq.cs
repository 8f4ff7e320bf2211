/*
 * Request struct whose only field is the int iBrandId. It is written and read under JCE tag 0 as
 * an optional field, and Display prints it by name. A fresh instance holds zero.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoBrandInfoReq : JceStruct
{
	public GetVideoBrandInfoReq()
	{
	}

	private int _iBrandId;
	public int iBrandId
	{
		get{ return _iBrandId;}
		set { _iBrandId = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iBrandId, 0);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.iBrandId = _is.Read(iBrandId, 0, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iBrandId, "iBrandId");
	}
}
}
