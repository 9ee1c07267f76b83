/*
 * ObjId gives an object a Guid identity that serializes as a string. Message holds immutable text
 * with an optional context and severity, and constructors that omit them leave those fields at
 * their default values.
 */
using System;

namespace west
{
	[Serializable]
	public class ObjId
	{
		/// <summary>
		/// The initializer runs before every constructor, so the id-taking constructors replace a
		/// freshly generated Guid.
		/// </summary>
		protected Guid mId = Guid.NewGuid();

		public ObjId() { }
		/// <summary>
		/// A malformed string throws FormatException from new Guid, both here and in the Id setter.
		/// </summary>
		public ObjId(string id) { mId = new Guid(id); }
		public ObjId(Guid id) { mId = id; }

		[DMSerialization]
		public string Id
		{
			get { return mId.ToString(); }
			set { mId = new Guid(value); }
		}
	}

	
	[Serializable]
	public class Message
	{
		private MsgContext mContext;
		private MsgSeverity mSeverity;
		private string mText;

		public Message(string msg)
		{
			mText = msg;
		}

		public Message(MsgContext ctx, string msg)
		{
			mText = msg;
			mContext = ctx;
		}

		public Message(MsgContext ctx, MsgSeverity svr, string msg)
		{
			mText = msg;
			mContext = ctx;
			mSeverity = svr;
		}

		public MsgContext Context
		{
			get
			{
				return mContext;
			}
		}

		public MsgSeverity Severity
		{
			get
			{
				return mSeverity;
			}
		}

		public string Text
		{
			get
			{
				return mText;
			}
		}
	}
}
