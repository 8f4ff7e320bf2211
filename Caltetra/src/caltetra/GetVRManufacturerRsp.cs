/*
 * Reply struct carrying the int eRet, a list of VRManufacturer entries and the int iSVersion under
 * JCE tags 0, 1 and 2. WriteTo, ReadFrom and Display all visit the fields in that tag order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVRManufacturerRsp : JceStruct
{
	public int eRet { get; set; }
	public List<VRManufacturer> vVRManufacturer { get; set; }
	public GetVRManufacturerRsp()
	{
	}

	private int _iSVersion;
	public int iSVersion
	{
		get{ return _iSVersion;}
		set { _iSVersion = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(eRet, 0);
		// The list sits at tag 1 and iSVersion at tag 2, the reverse of GetVRDevSourceKeyCodeRsp.
		// Each struct's tags stand alone, so the two layouts need not agree.
		_os.Write(vVRManufacturer, 1);
		_os.Write(iSVersion, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.eRet = _is.Read(eRet, 0, false);
		this.vVRManufacturer = (List<VRManufacturer>)_is.Read(vVRManufacturer, 1, false);
		this.iSVersion = _is.Read(iSVersion, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.eRet, "eRet");
		_ds.Display(this.vVRManufacturer, "vVRManufacturer");
		_ds.Display(this.iSVersion, "iSVersion");
	}
}
}
