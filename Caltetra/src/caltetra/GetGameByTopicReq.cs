/*
 * Describes a paged request for games under one topic as a JCE struct. WriteTo writes iPageSize,
 * vContextData and iTopicId under tags 0, 1 and 2. ReadFrom reads those tags back in order, and
 * Display prints them.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameByTopicReq : JceStruct 
	{
		/// <summary>
		/// Stored as a short, so the page size fits only in -32768..32767.
		/// </summary>
		private short _iPageSize = 0;
		private int _iTopicId = 0;
		public GetGameByTopicReq() 
		{
		}

		public short iPageSize
		{
			get 
			{
				return _iPageSize; 
			}
			set 
			{
				_iPageSize = value; 
			}
		}
		/// <summary>
		/// Starts null; it has no initializer.
		/// </summary>
		public List<byte> vContextData { get; set; }

		public int iTopicId
		{
			get 
			{
				return _iTopicId; 
			}
			set 
			{
				_iTopicId = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iPageSize , 0);
			_os.Write(this.vContextData , 1);
			_os.Write(this.iTopicId , 2);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// iPageSize is the one required tag here (last argument true); tags 1 and 2 are
			// optional.
			this.iPageSize = (short) _is.Read(this.iPageSize , 0 , true);
			this.vContextData = (List<byte>) _is.Read<List<byte>>(this.vContextData , 1 , false);
			this.iTopicId = _is.Read(this.iTopicId , 2 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.iPageSize, "iPageSize");
			_jd.Display(this.vContextData, "vContextData");
			_jd.Display(this.iTopicId, "iTopicId");
		}
	}
}
