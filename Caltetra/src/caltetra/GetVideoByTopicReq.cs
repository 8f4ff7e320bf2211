/*
 * Request struct carrying a short iPageSize, a byte list vContextData and an int iTopicId under
 * JCE tags 0, 1 and 2. It has the same layout as the brand and category requests, with iTopicId at
 * tag 2.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class GetVideoByTopicReq : JceStruct
{
	public GetVideoByTopicReq()
	{
	}

	private short _iPageSize;
	public short iPageSize
	{
		get{ return _iPageSize;}
		set { _iPageSize = value;}
	}
	public List<byte> vContextData { get; set; }
	private int _iTopicId;
	public int iTopicId
	{
		get{ return _iTopicId;}
		set { _iTopicId = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		_os.Write(iPageSize, 0);
		_os.Write(vContextData, 1);
		// The tag numbers written here must equal those read in ReadFrom. Changing one side alone
		// would shift iTopicId out of reach.
		_os.Write(iTopicId, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		// iPageSize is the one required read here. The other two fields pass false, and
		// vContextData stays null on a fresh instance.
		this.iPageSize = _is.Read(iPageSize, 0, true);
		this.vContextData = (List<byte>)_is.Read(vContextData, 1, false);
		this.iTopicId = _is.Read(iTopicId, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.iPageSize, "iPageSize");
		_ds.Display(this.vContextData, "vContextData");
		_ds.Display(this.iTopicId, "iTopicId");
	}
}
}
