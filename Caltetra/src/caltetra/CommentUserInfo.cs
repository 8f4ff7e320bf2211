/*
 * Holds a comment author's account type, user id, nickname and face icon as a Jce struct, written
 * and read at tags 0 to 3 and printed by name in the same order.
 */
using System;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System;
	using System.Text;
	using Wup.Jce;

    public sealed class CommentUserInfo : JceStruct
	{
		private int _eAccountType;
        /// <summary>
        /// The string fields start as empty strings, so a new instance writes empty text rather
        /// than null.
        /// </summary>
        private string _sUserId = System.String.Empty;
		private string _sNickname = System.String.Empty;
		private string _sFaceIcon = System.String.Empty;

		public CommentUserInfo()
		{
		}
		public int eAccountType
		{
			get
			{
				return _eAccountType;
			}
			set
			{
				_eAccountType = value;
			}
		}

		public string sUserId
		{
			get
			{
				return _sUserId;
			}
			set
			{
				_sUserId = value;
			}
		}

		public string sNickname
		{
			get
			{
				return _sNickname;
			}
			set
			{
				_sNickname = value;
			}
		}

		public string sFaceIcon
		{
			get
			{
				return _sFaceIcon;
			}
			set
			{
				_sFaceIcon = value;
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(eAccountType, 0);
			_os.Write(sUserId, 1);
			_os.Write(sNickname, 2);
			_os.Write(sFaceIcon, 3);
		}
		
		public override void ReadFrom(JceInputStream _is)
		{
			// Only tags 0 and 1 are read with the required flag set; tags 2 and 3 pass false, so
			// they are treated as optional.
			eAccountType = _is.Read(eAccountType, 0, true);
			sUserId = _is.Read(sUserId, 1, true);
			sNickname = _is.Read(sNickname, 2, false);
			sFaceIcon = _is.Read(sFaceIcon, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(eAccountType, "eAccountType");
			_ds.Display(sUserId, "sUserId");
			_ds.Display(sNickname, "sNickname");
			_ds.Display(sFaceIcon, "sFaceIcon");
		}
	}
}
