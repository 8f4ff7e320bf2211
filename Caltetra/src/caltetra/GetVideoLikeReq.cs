/*
 * Request struct whose only field is the int placeholder. It is written and read under JCE tag 0
 * as an optional field, and Display prints it by name. A fresh instance holds zero.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoLikeReq : JceStruct
{
	public GetVideoLikeReq()
	{
	}

	private int _placeholder;
	public int placeholder
	{
		get{ return _placeholder;}
		set { _placeholder = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(placeholder, 0);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.placeholder = _is.Read(placeholder, 0, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.placeholder, "placeholder");
	}
}
}
