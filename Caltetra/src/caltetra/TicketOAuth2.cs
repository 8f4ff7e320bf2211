/*
 * Holds an OAuth2 token set under tags 0 to 3: an openId string, access and refresh tokens as byte
 * lists, and an integer espiresTime. All tags are optional on read, and WriteTo, ReadFrom and
 * Display follow the same tag order.
 */
using Wup.Jce;

namespace caltetra {
// struct TicketOAuth2
	public sealed class TicketOAuth2 : JceStruct {
		private string _openId = string.Empty;
		/// <summary>
		/// This is an int with a 0 default; the code gives no unit for it, and nothing here
		/// compares it against a clock.
		/// </summary>
		private int _espiresTime = 0;

		public TicketOAuth2() {}

		/// <summary>
		/// Functional Description: OpenId
		/// Default:
		/// </summary>
		public string openId
		{
			get { return _openId; }
			set { _openId = value; }
		}

		/// <summary>
		/// Functional Description: AccessToken
		/// Default:
		/// </summary>
		public System.Collections.Generic.List<byte> accessToken
		{
			// Tokens are kept as byte lists rather than strings, and they stay null until set or
			// read.
			get;
			set;
		}

		/// <summary>
		/// Functional Description: RefreshToken
		/// Default:
		/// </summary>
		public System.Collections.Generic.List<byte> refreshToken
		{
			get;
			set;
		}

		/// <summary>
		/// Functional Description: access token过期时间
		/// Default:
		/// </summary>
		public int espiresTime
		{
			get { return _espiresTime; }
			set { _espiresTime = value; }
		}

		public override void WriteTo(JceOutputStream _os)
		{ 
			_os.Write(openId, 0);
			_os.Write(accessToken, 1);
			_os.Write(refreshToken, 2);
			_os.Write(espiresTime, 3); 
		}

		public override void ReadFrom(JceInputStream _is)
		{
			openId = _is.Read(openId, 0, false);
			// Each byte-list read passes the current list in and casts the returned object back to
			// List<byte>.
			accessToken = (System.Collections.Generic.List<byte>)_is.Read(accessToken, 1, false);
			refreshToken = (System.Collections.Generic.List<byte>)_is.Read(refreshToken, 2, false);
			espiresTime = _is.Read(espiresTime, 3, false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{ 
			JceDisplayer _ds = new JceDisplayer(_os, _level);
			_ds.Display(openId, "openId");
			_ds.Display(accessToken, "accessToken");
			_ds.Display(refreshToken, "refreshToken");
			_ds.Display(espiresTime, "espiresTime"); 
		}
	}
}
