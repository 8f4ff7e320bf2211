/*
 * Request struct whose only field is the int iVideoId. It is written and read under JCE tag 0 as
 * an optional field, and Display prints it by name. A fresh instance holds zero.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoDetailReq : JceStruct
{
	public GetVideoDetailReq()
	{
	}

	private int _iVideoId;
	public int iVideoId
	{
		get{ return _iVideoId;}
		set { _iVideoId = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iVideoId, 0);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.iVideoId = _is.Read(iVideoId, 0, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iVideoId, "iVideoId");
	}
}
}
