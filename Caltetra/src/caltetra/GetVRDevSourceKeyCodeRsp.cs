/*
 * Reply struct carrying the int eRet, the int iSVersion and a list of VRDevSourceKeyCode entries
 * under JCE tags 0, 1 and 2. ReadFrom reads all three as optional and casts the list read back to
 * its concrete List type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVRDevSourceKeyCodeRsp : JceStruct
{
	public int eRet { get; set; }
	public GetVRDevSourceKeyCodeRsp()
	{
	}

	private int _iSVersion;
	public int iSVersion
	{
		get{ return _iSVersion;}
		set { _iSVersion = value;}
	}
	/// <summary>
	/// This list has no initializer, unlike the string fields elsewhere, so it stays null until it
	/// is set or read.
	/// </summary>
	public List<VRDevSourceKeyCode> vSourceKeyCode { get; set; }

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		_os.Write(iSVersion, 1);
		_os.Write(vSourceKeyCode, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.iSVersion = _is.Read(iSVersion, 1, false);
		this.vSourceKeyCode = (List<VRDevSourceKeyCode>)_is.Read(vSourceKeyCode, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.iSVersion, "iSVersion");
		_ds.Display(this.vSourceKeyCode, "vSourceKeyCode");
	}
}
}
