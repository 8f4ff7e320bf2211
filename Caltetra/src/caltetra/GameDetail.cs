/*
 * Describes one game in full as a Jce struct of twenty-two fields: WriteTo puts them at tags 0 to
 * 21, ReadFrom reads the same tags back in the same ascending order, and Display prints each under
 * its property name in that order. Every field is read with the required flag off. Tag order comes
 * from these three methods, not from the order of the private field declarations, which group the
 * ints before the strings.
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
	/// 游戏详情结构
	/// </summary>
    public sealed class GameDetail : JceStruct
	{
		/// <summary>
		/// The int backing fields start at 0 and the string backing fields start empty; the two
		/// list properties have no backing field and start as null.
		/// </summary>
		private int _iId;
		private int _iSize;
		private int _iDownloaded;
		private int _iVersionCode;
		private int _iUpdateTime;
		private int _iRating;
		private int _eAccessAuthType;
		private int _iVer;
		private string _sName = System.String.Empty;
		private string _sIconUrl = System.String.Empty;
		private string _sBrief = System.String.Empty;
		private string _sIntroduce = System.String.Empty;
		private string _sVersionName = System.String.Empty;
		private string _sPublisherName = System.String.Empty;
		private string _sDownloadUrl = System.String.Empty;
		private string _sApkMD5 = System.String.Empty;
		private string _sSignatureMD5 = System.String.Empty;
		/// <summary>
		/// Holds a string, which is written and read as a string at tag 17.
		/// </summary>
		private string _iMinSdkVersion = System.String.Empty;
		private string _SPackageName = System.String.Empty;
		private string _sPostId = System.String.Empty;

		public GameDetail()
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

		public string sIntroduce
		{
			get
			{
				return _sIntroduce;
			}
			set
			{
				_sIntroduce = value;
			}
		}

		/// <summary>
		/// List of picture URL strings at tag 7; it starts as null until assigned or read.
		/// </summary>
		public List<string> vPreviewPicUrl { get; set; }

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

		public int iUpdateTime
		{
			get
			{
				return _iUpdateTime;
			}
			set
			{
				_iUpdateTime = value;
			}
		}

		public string sPublisherName
		{
			get
			{
				return _sPublisherName;
			}
			set
			{
				_sPublisherName = value;
			}
		}

		public int iRating
		{
			get
			{
				return _iRating;
			}
			set
			{
				_iRating = value;
			}
		}

		/// <summary>
		/// Label list at tag 13; GameInfo carries the same kind of list at tag 5, so data written
		/// by one is not laid out like the other.
		/// </summary>
		public List<LabelInfo> vLabel { get; set; }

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

		public string sPostId
		{
			get
			{
				return _sPostId;
			}
			set
			{
				_sPostId = value;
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
		/// Each Write pairs a property with a fixed tag, and changing a number or reusing one
		/// changes the wire layout that ReadFrom and any peer expect. For example, sName is at tag
		/// 1 here and in GameInfo, but sBrief is at tag 5 here and at tag 6 there.
		/// </summary>
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(iId, 0);
			_os.Write(sName, 1);
			_os.Write(sIconUrl, 2);
			_os.Write(iSize, 3);
			_os.Write(iDownloaded, 4);
			_os.Write(sBrief, 5);
			_os.Write(sIntroduce, 6);
			_os.Write(vPreviewPicUrl, 7);
			_os.Write(iVersionCode, 8);
			_os.Write(sVersionName, 9);
			_os.Write(iUpdateTime, 10);
			_os.Write(sPublisherName, 11);
			_os.Write(iRating, 12);
			_os.Write(vLabel, 13);
			_os.Write(sDownloadUrl, 14);
			_os.Write(sApkMD5, 15);
			_os.Write(sSignatureMD5, 16);
			_os.Write(iMinSdkVersion, 17);
			_os.Write(SPackageName, 18);
			_os.Write(sPostId, 19);
			// The last two tags, 20 and 21, hold eAccessAuthType and iVer, the fields GameInfo
			// keeps at tags 14 and 15.
			_os.Write(eAccessAuthType, 20);
			_os.Write(iVer, 21);
		}
		
		/// <summary>
		/// Each Read takes the current property value along with the tag and flag, and its result
		/// is assigned back, so ReadFrom overwrites this instance in place rather than building a
		/// new one.
		/// </summary>
		public override void ReadFrom(JceInputStream _is)
		{
			iId = _is.Read(iId, 0, false);
			sName = _is.Read(sName, 1, false);
			sIconUrl = _is.Read(sIconUrl, 2, false);
			iSize = _is.Read(iSize, 3, false);
			iDownloaded = _is.Read(iDownloaded, 4, false);
			sBrief = _is.Read(sBrief, 5, false);
			sIntroduce = _is.Read(sIntroduce, 6, false);
			// The two list reads cast the returned value back to their list types.
			vPreviewPicUrl = (List<string>)_is.Read(vPreviewPicUrl, 7, false);
			iVersionCode = _is.Read(iVersionCode, 8, false);
			sVersionName = _is.Read(sVersionName, 9, false);
			iUpdateTime = _is.Read(iUpdateTime, 10, false);
			sPublisherName = _is.Read(sPublisherName, 11, false);
			iRating = _is.Read(iRating, 12, false);
			vLabel = (List<LabelInfo>)_is.Read(vLabel, 13, false);
			sDownloadUrl = _is.Read(sDownloadUrl, 14, false);
			sApkMD5 = _is.Read(sApkMD5, 15, false);
			sSignatureMD5 = _is.Read(sSignatureMD5, 16, false);
			iMinSdkVersion = _is.Read(iMinSdkVersion, 17, false);
			SPackageName = _is.Read(SPackageName, 18, false);
			sPostId = _is.Read(sPostId, 19, false);
			eAccessAuthType = _is.Read(eAccessAuthType, 20, false);
			iVer = _is.Read(iVer, 21, false);
		}

		/// <summary>
		/// Display labels each value with a literal copy of its property name, so renaming a
		/// property leaves the printed label unchanged unless the string is edited too.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
            JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iId, "iId");
			_ds.Display(sName, "sName");
			_ds.Display(sIconUrl, "sIconUrl");
			_ds.Display(iSize, "iSize");
			_ds.Display(iDownloaded, "iDownloaded");
			_ds.Display(sBrief, "sBrief");
			_ds.Display(sIntroduce, "sIntroduce");
			_ds.Display(vPreviewPicUrl, "vPreviewPicUrl");
			_ds.Display(iVersionCode, "iVersionCode");
			_ds.Display(sVersionName, "sVersionName");
			_ds.Display(iUpdateTime, "iUpdateTime");
			_ds.Display(sPublisherName, "sPublisherName");
			_ds.Display(iRating, "iRating");
			_ds.Display(vLabel, "vLabel");
			_ds.Display(sDownloadUrl, "sDownloadUrl");
			_ds.Display(sApkMD5, "sApkMD5");
			_ds.Display(sSignatureMD5, "sSignatureMD5");
			_ds.Display(iMinSdkVersion, "iMinSdkVersion");
			_ds.Display(SPackageName, "SPackageName");
			_ds.Display(sPostId, "sPostId");
			_ds.Display(eAccessAuthType, "eAccessAuthType");
			_ds.Display(iVer, "iVer");
		}
	}
}
