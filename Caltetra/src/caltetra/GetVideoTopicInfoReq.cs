/*
 * Request struct whose only field is the int iTopicId. It is written and read under JCE tag 0 as
 * an optional field, and Display prints it by name. A fresh instance holds zero.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoTopicInfoReq : JceStruct
{
	public GetVideoTopicInfoReq()
	{
	}

	private int _iTopicId;
	public int iTopicId
	{
		get{ return _iTopicId;}
		set { _iTopicId = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iTopicId, 0);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.iTopicId = _is.Read(iTopicId, 0, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iTopicId, "iTopicId");
	}
}
}
