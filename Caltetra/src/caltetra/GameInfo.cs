/*
 * Summarizes one game as a Jce struct of sixteen fields at tags 0 to 15, a subset of the
 * GameDetail fields under a different tag layout. WriteTo and ReadFrom walk the tags in the same
 * ascending order, and Display prints each value by name in that order; every field is read with
 * the required flag off.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Wup.Jce;
namespace caltetra
{
	using System;
	using System.Text;
	using System.Collections.Generic;
	using Wup.Jce;

	/// <summary>
	/// 游戏简介结构
	/// </summary>
    public sealed class GameInfo : JceStruct
	{
		/// <summary>
		/// Ints start at 0 and strings start empty; vLabel has no backing field and starts as null.
		/// </summary>
		private int _iId;
		private int _iSize;
		private int _iDownloaded;
		private int _iVersionCode;
		private int _eAccessAuthType;
		private int _iVer;
		private string _sName = System.String.Empty;
		private string _sIconUrl = System.String.Empty;
		private string _sBrief = System.String.Empty;
		private string _sDownloadUrl = System.String.Empty;
		private string _sApkMD5 = System.String.Empty;
		private string _sSignatureMD5 = System.String.Empty;
		/// <summary>
		/// Holds a string and is written and read as one at tag 10.
		/// </summary>
		private string _iMinSdkVersion = System.String.Empty;
		private string _SPackageName = System.String.Empty;
		private string _sVersionName = System.String.Empty;

		public GameInfo()
		{
		}
		public int iId
		{
			get
			{
				return _iId;
			}
			set
			{
				_iId = value;
			}
		}

		public string sName
		{
			get
			{
				return _sName;
			}
			set
			{
				_sName = value;
			}
		}

		public string sIconUrl
		{
			get
			{
				return _sIconUrl;
			}
			set
			{
				_sIconUrl = value;
			}
		}

		public int iSize
		{
			get
			{
				return _iSize;
			}
			set
			{
				_iSize = value;
			}
		}

		public int iDownloaded
		{
			get
			{
				return _iDownloaded;
			}
			set
			{
				_iDownloaded = value;
			}
		}

		/// <summary>
		/// Label list at tag 5, where GameDetail uses tag 13 for its labels.
		/// </summary>
		public List<LabelInfo> vLabel { get; set; }

		public string sBrief
		{
			get
			{
				return _sBrief;
			}
			set
			{
				_sBrief = value;
			}
		}

		public string sDownloadUrl
		{
			get
			{
				return _sDownloadUrl;
			}
			set
			{
				_sDownloadUrl = value;
			}
		}

		public string sApkMD5
		{
			get
			{
				return _sApkMD5;
			}
			set
			{
				_sApkMD5 = value;
			}
		}

		public string sSignatureMD5
		{
			get
			{
				return _sSignatureMD5;
			}
			set
			{
				_sSignatureMD5 = value;
			}
		}

		public string iMinSdkVersion
		{
			get
			{
				return _iMinSdkVersion;
			}
			set
			{
				_iMinSdkVersion = value;
			}
		}

		public string SPackageName
		{
			get
			{
				return _SPackageName;
			}
			set
			{
				_SPackageName = value;
			}
		}

		public int iVersionCode
		{
			get
			{
				return _iVersionCode;
			}
			set
			{
				_iVersionCode = value;
			}
		}

		public string sVersionName
		{
			get
			{
				return _sVersionName;
			}
			set
			{
				_sVersionName = value;
			}
		}

		public int eAccessAuthType
		{
			get
			{
				return _eAccessAuthType;
			}
			set
			{
				_eAccessAuthType = value;
			}
		}

		public int iVer
		{
			get
			{
				return _iVer;
			}
			set
			{
				_iVer = value;
			}
		}

		/// <summary>
		/// Tags here match GameDetail only for the first five fields. For example, sDownloadUrl is
		/// tag 7 here and tag 14 there, and iVersionCode is tag 12 here and tag 8 there, so bytes
		/// written by one struct do not line up with the other's ReadFrom.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iId, 0);
			_os.Write(sName, 1);
			_os.Write(sIconUrl, 2);
			_os.Write(iSize, 3);
			_os.Write(iDownloaded, 4);
			_os.Write(vLabel, 5);
			_os.Write(sBrief, 6);
			_os.Write(sDownloadUrl, 7);
			_os.Write(sApkMD5, 8);
			_os.Write(sSignatureMD5, 9);
			_os.Write(iMinSdkVersion, 10);
			_os.Write(SPackageName, 11);
			_os.Write(iVersionCode, 12);
			_os.Write(sVersionName, 13);
			_os.Write(eAccessAuthType, 14);
			_os.Write(iVer, 15);
		}
		
		/// <summary>
		/// Each Read is passed the current value alongside the tag, and the decoded result is
		/// assigned back onto this instance.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			iId = _is.Read(iId, 0, false);
			sName = _is.Read(sName, 1, false);
			sIconUrl = _is.Read(sIconUrl, 2, false);
			iSize = _is.Read(iSize, 3, false);
			iDownloaded = _is.Read(iDownloaded, 4, false);
			// The decoded label list is cast back to List<LabelInfo>.
			vLabel = (List<LabelInfo>)_is.Read(vLabel, 5, false);
			sBrief = _is.Read(sBrief, 6, false);
			sDownloadUrl = _is.Read(sDownloadUrl, 7, false);
			sApkMD5 = _is.Read(sApkMD5, 8, false);
			sSignatureMD5 = _is.Read(sSignatureMD5, 9, false);
			iMinSdkVersion = _is.Read(iMinSdkVersion, 10, false);
			SPackageName = _is.Read(SPackageName, 11, false);
			iVersionCode = _is.Read(iVersionCode, 12, false);
			sVersionName = _is.Read(sVersionName, 13, false);
			eAccessAuthType = _is.Read(eAccessAuthType, 14, false);
			// iVer holds the last tag, 15, so a new field would need a tag not already used here.
			iVer = _is.Read(iVer, 15, false);
		}

		/// <summary>
		/// Display follows the tag order, not the order in which the backing fields are declared.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iId, "iId");
			_ds.Display(sName, "sName");
			_ds.Display(sIconUrl, "sIconUrl");
			_ds.Display(iSize, "iSize");
			_ds.Display(iDownloaded, "iDownloaded");
			_ds.Display(vLabel, "vLabel");
			_ds.Display(sBrief, "sBrief");
			_ds.Display(sDownloadUrl, "sDownloadUrl");
			_ds.Display(sApkMD5, "sApkMD5");
			_ds.Display(sSignatureMD5, "sSignatureMD5");
			_ds.Display(iMinSdkVersion, "iMinSdkVersion");
			_ds.Display(SPackageName, "SPackageName");
			_ds.Display(iVersionCode, "iVersionCode");
			_ds.Display(sVersionName, "sVersionName");
			_ds.Display(eAccessAuthType, "eAccessAuthType");
			_ds.Display(iVer, "iVer");
		}
	}
}
