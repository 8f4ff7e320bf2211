/*
 * Sends one string, sBuildModel, as a JCE struct under tag 0. ReadFrom reads it as a required tag,
 * and Display prints it.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetScreenProfileReq : JceStruct 
	{
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		private string _sBuildModel = string.Empty;
		public GetScreenProfileReq() 
		{
		}

		public string sBuildModel
		{
			get 
			{
				return _sBuildModel; 
			}
			set 
			{
				_sBuildModel = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.sBuildModel , 0);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Required read (last argument true), unlike the optional tags in most of these
			// structs.
			this.sBuildModel = _is.Read(this.sBuildModel , 0 , true);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.sBuildModel, "sBuildModel");
		}
	}
}
