/*
 * Request struct whose only field is the int iCVersion. It is written and read under JCE tag 0 as
 * an optional field, and Display prints it by name. A fresh instance holds zero.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVRDevSourceKeyCodeReq : JceStruct
{
	public GetVRDevSourceKeyCodeReq()
	{
	}

	private int _iCVersion;
	public int iCVersion
	{
		get{ return _iCVersion;}
		set { _iCVersion = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iCVersion, 0);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.iCVersion = _is.Read(iCVersion, 0, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iCVersion, "iCVersion");
	}
}
}
