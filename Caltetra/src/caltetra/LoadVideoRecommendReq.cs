/*
 * Request body with one integer under tag 0. WriteTo writes it, ReadFrom reads it back as an
 * optional tag, and Display prints it.
 */
using Wup.Jce;

namespace caltetra {
// struct LoadVideoRecommendReq
	public sealed class LoadVideoRecommendReq : JceStruct {
		/// <summary>
		/// Starts at 0, and ReadFrom passes this current value in as the fallback when tag 0 is
		/// absent.
		/// </summary>
		private int _iPlaceholder = 0;

		public LoadVideoRecommendReq() {}

		/// <summary>
		/// Functional Description: 占位变量
		/// Default:
		/// </summary>
		public int iPlaceholder
		{
			get { return _iPlaceholder; }
			set { _iPlaceholder = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(iPlaceholder, 0); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			iPlaceholder = _is.Read(iPlaceholder, 0, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(iPlaceholder, "iPlaceholder"); 
		}
	}
}
