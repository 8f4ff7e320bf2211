/*
 * Wraps one optional text field at tag 0 as a Jce struct, printed by name.
 */
using System;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System;
	using System.Text;
	using Wup.Jce;

    public sealed class EmptyReq : JceStruct
	{
		/// <summary>
		/// Starts as an empty string, so an unset request writes empty text.
		/// </summary>
		private string _sText = System.String.Empty;
		public EmptyReq()
		{
		}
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
			_os.Write(sText, 0);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			sText = _is.Read(sText, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sText, "sText");
		}
	}
}
