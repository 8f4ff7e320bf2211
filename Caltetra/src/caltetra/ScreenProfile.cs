/*
 * Describes the device screen with a build-model string under tag 0 and three floats, fWidth,
 * fHeight and fBorder, under tags 1 to 3. Only sBuildModel is required on read. The floats are
 * optional and start at 0.0f.
 */
using Wup.Jce;

namespace caltetra {
// struct ScreenProfile
	public sealed class ScreenProfile : JceStruct {
		private string _sBuildModel = string.Empty;
		/// <summary>
		/// The descriptions below allow negative values, so 0.0f is only the unset default and not
		/// a lower bound; nothing here checks the range.
		/// </summary>
		private float _fWidth = 0.0f;
		private float _fHeight = 0.0f;
		private float _fBorder = 0.0f;

		public ScreenProfile() {}

		/// <summary>
		/// Functional Description: build.model字段
		/// Default:
		/// </summary>
		public string sBuildModel
		{
			get { return _sBuildModel; }
			set { _sBuildModel = value; }
		}

		/// <summary>
		/// Functional Description: 屏幕宽度，可小于0，小于0使用其他网络
		/// Default:
		/// </summary>
		public float fWidth
		{
			get { return _fWidth; }
			set { _fWidth = value; }
		}

		/// <summary>
		/// Functional Description: 屏幕高度，可小于0，小于0使用其他网络
		/// Default:
		/// </summary>
		public float fHeight
		{
			get { return _fHeight; }
			set { _fHeight = value; }
		}

		/// <summary>
		/// Functional Description: 手机刘海高度，可小于0，小于0使用其他网络
		/// Default:
		/// </summary>
		public float fBorder
		{
			get { return _fBorder; }
			set { _fBorder = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(sBuildModel, 0);
			_os.Write(fWidth, 1);
			_os.Write(fHeight, 2);
			_os.Write(fBorder, 3); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			// This is the one required tag: a profile needs its build model, while missing floats
			// fall back to their current values.
			sBuildModel = _is.Read(sBuildModel, 0, true);
			fWidth = _is.Read(fWidth, 1, false);
			fHeight = _is.Read(fHeight, 2, false);
			fBorder = _is.Read(fBorder, 3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(sBuildModel, "sBuildModel");
			_ds.Display(fWidth, "fWidth");
			_ds.Display(fHeight, "fHeight");
			_ds.Display(fBorder, "fBorder"); 
		}
	}
}
