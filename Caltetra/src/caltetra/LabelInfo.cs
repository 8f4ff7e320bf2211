/*
 * Struct of two strings, sText and sColor, and the int eLayout, written and read under JCE tags 0,
 * 1 and 2. All three reads are optional, and Display prints them in tag order.
 */
using System;
using System.Text;
using Wup.Jce;

namespace caltetra
{
[Serializable]
public sealed class LabelInfo : JceStruct
{
	public int eLayout { get; set; }
	public LabelInfo()
	{
	}

	private string _sText = string.Empty;
	public string sText
	{
		get{ return _sText;}
		set { _sText = value;}
	}
	private string _sColor = string.Empty;
	public string sColor
	{
		get{ return _sColor;}
		set { _sColor = value;}
	}

	public override void WriteTo(JceOutputStream _os)
	{
		// eLayout is declared first but goes last, at tag 2. The tag numbers, not the declaration
		// order, fix where each field lives in the stream.
		_os.Write(sText, 0);
		_os.Write(sColor, 1);
		_os.Write(eLayout, 2);
	}
	public override void ReadFrom(JceInputStream _is)
	{
		this.sText = _is.Read(sText, 0, false);
		this.sColor = _is.Read(sColor, 1, false);
		this.eLayout = _is.Read(eLayout, 2, false);
	}
	public override void Display(StringBuilder _os, int _level)
	{
		JceDisplayer _ds = new JceDisplayer(_os, _level);
		_ds.Display(this.sText, "sText");
		_ds.Display(this.sColor, "sColor");
		_ds.Display(this.eLayout, "eLayout");
	}
}
}
