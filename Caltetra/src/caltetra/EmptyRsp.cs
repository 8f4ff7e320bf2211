/*
 * Returns an int result code at tag 0 and a text field at tag 1, both optional on read.
 */
using System;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System;
	using System.Text;
	using Wup.Jce;

    public sealed class EmptyRsp : JceStruct
	{
		private string _sText = System.String.Empty;
		public EmptyRsp()
		{
		}
		public int eRet { get; set; }

		public string sText
		{
			get
			{
				return _sText;
			}
			set
			{
				_sText = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eRet, 0);
			// The text sits at tag 1 here but at tag 0 in EmptyReq, since eRet takes tag 0.
			_os.Write(sText, 1);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			eRet = _is.Read(eRet, 0, false);
			sText = _is.Read(sText, 1, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eRet, "eRet");
			_ds.Display(sText, "sText");
		}
	}
}
