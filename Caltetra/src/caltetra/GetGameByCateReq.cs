/*
 * Describes a paged request for games in one category as a JCE struct. WriteTo puts iPageSize,
 * vContextData and iCateId on the stream under tags 0, 1 and 2. ReadFrom reads them back by the
 * same tags, and Display prints them as text.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameByCateReq : JceStruct 
	{
		/// <summary>
		/// A short field: the page size can only range over -32768..32767.
		/// </summary>
		private short _iPageSize = 0;
		private int _iCateId = 0;
		public GetGameByCateReq() 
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
		/// No initializer, so it starts as null.
		/// </summary>
		public List<byte> vContextData { get; set; }

		public int iCateId
		{
			get 
			{
				return _iCateId; 
			}
			set 
			{
				_iCateId = value; 
			}
		}
		public override void WriteTo(JceOutputStream _os)
		{
			_os.Write(this.iPageSize , 0);
			_os.Write(this.vContextData , 1);
			_os.Write(this.iCateId , 2);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Only iPageSize is read as required (last argument true); the other two tags are
			// optional.
			this.iPageSize = (short) _is.Read(this.iPageSize , 0 , true);
			this.vContextData = (List<byte>) _is.Read<List<byte>>(this.vContextData , 1 , false);
			this.iCateId = _is.Read(this.iCateId , 2 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.iPageSize, "iPageSize");
			_jd.Display(this.vContextData, "vContextData");
			_jd.Display(this.iCateId, "iCateId");
		}
	}
}
