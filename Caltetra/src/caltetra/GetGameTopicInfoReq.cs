/*
 * Sends one iTopicId as a JCE struct under tag 0. It is read back as an optional tag in ReadFrom
 * and shown by Display.
 */
using Wup.Jce;
using System.Text;
using caltetra;


namespace caltetra
{
	public sealed class GetGameTopicInfoReq : JceStruct 
	{
		private int _iTopicId = 0;
		public GetGameTopicInfoReq() 
		{
		}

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
			_os.Write(this.iTopicId , 0);
		}


		public override void ReadFrom(JceInputStream _is)
		{
			// Optional read, handed the current iTopicId with the tag.
			this.iTopicId = _is.Read(this.iTopicId , 0 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			JceDisplayer _jd = new JceDisplayer(_os,_level);
			_jd.Display(this.iTopicId, "iTopicId");
		}
	}
}
