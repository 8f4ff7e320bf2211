/*
 * Holds one page of comments as a JCE struct. WriteTo puts eRet, vComment, vContextData, iVer and
 * iHasNext on the stream under tags 0 to 4. ReadFrom decodes the same tags in the same order, and
 * Display prints all five in tag order.
 */
using Wup.Jce;
using System.Collections.Generic;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetCommentListRsp : JceStruct 
	{
		public GetCommentListRsp() 
		{
		}
		public int eRet { get; set; }

		/// <summary>
		/// Null until assigned or decoded; each element is a nested CommentInfo struct.
		/// </summary>
		public List< global::caltetra.CommentInfo >  vComment { get; set; }

		public List<byte> vContextData { get; set; }

		private int _iVer = 0;
		private int _iHasNext = 0;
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

		public int iHasNext
		{
			get 
			{
				return _iHasNext; 
			}
			set 
			{
				_iHasNext = value; 
			}
		}

		public override void WriteTo(JceOutputStream _os)
		{
			// Tags here must stay identical to those in ReadFrom; renumbering one side alone makes
			// the peer decode a field into the wrong member or miss it.
			_os.Write(this.eRet , 0);
			_os.Write(this.vComment , 1);
			_os.Write(this.vContextData , 2);
			_os.Write(this.iVer , 3);
			_os.Write(this.iHasNext , 4);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// All five tags are optional on read, so a stream lacking one still decodes; the
			// current value is passed in with each tag.
			this.eRet = (int) _is.Read(this.eRet , 0 , false);
			this.vComment = (List< global::caltetra.CommentInfo > ) _is.Read<List< global::caltetra.CommentInfo > >(this.vComment , 1 , false);
			this.vContextData = (List<byte>) _is.Read<List<byte>>(this.vContextData , 2 , false);
			this.iVer = _is.Read(this.iVer , 3 , false);
			this.iHasNext = _is.Read(this.iHasNext , 4 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.eRet, "eRet");
			_jd.Display(this.vComment, "vComment");
			_jd.Display(this.vContextData, "vContextData");
			_jd.Display(this.iVer, "iVer");
			_jd.Display(this.iHasNext, "iHasNext");
		}
	}
}
