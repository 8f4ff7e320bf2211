/*
 * Request struct whose only field is the int iPlaceholder. It is written and read under JCE tag 0
 * as an optional field, and Display prints it by name. A fresh instance holds zero.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoTopicListReq : JceStruct
{
	public GetVideoTopicListReq()
	{
	}

	private int _iPlaceholder;
	public int iPlaceholder
	{
		get{ return _iPlaceholder;}
		set { _iPlaceholder = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iPlaceholder, 0);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.iPlaceholder = _is.Read(iPlaceholder, 0, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iPlaceholder, "iPlaceholder");
	}
}
}
