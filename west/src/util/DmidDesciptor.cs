/*
 * Parses a colon-separated path such as a:b[2] into an ordered list of name/index pairs and keeps
 * the original text. The first entry is exposed as Context and the last as Property.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace west.util
{
	public class DmidDesciptor
	{
		private static NLog.Logger mLogger = NLog.LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Each segment must be an optional $, then word characters, then optionally one bracketed
		/// index that contains no closing bracket.
		/// </summary>
		private static Regex mPropPattern = new Regex(@"^(?:(?<name>\$?\w+)(?:\[(?<index>[^\]]+)\])?)$");
		private string mDescriptor = "";
		private List<DmidInfo> mDmidInfoPath = new List<DmidInfo>();

		public class DmidInfo
		{
			private string mName = "";
			private string mIndex;
			public DmidInfo(string name, string index)
			{
				this.mName = name;
				this.mIndex = index;
			}
			public DmidInfo(string name)
			{
				this.mName = name;
				this.mIndex = null;
			}
			public string Name
			{
				get
				{
					return this.mName;
				}
				set
				{
					this.mName = value;
				}
			}
			public string Index
			{
				get
				{
					return this.mIndex;
				}
				set
				{
					this.mIndex = value;
				}
			}
		}

		public DmidDesciptor()
		{
		}

		public static DmidDesciptor Parse(string dmid)
		{
			// Split always yields at least one part and an empty part fails the pattern, so Parse
			// either returns a non-empty path or throws; a null dmid throws from Split.
			string[] parts = dmid.Split(new char[] { ':' });
			DmidDesciptor desc = new DmidDesciptor();
			desc.mDescriptor = dmid;
			foreach (string part in parts)
			{
				Match m = mPropPattern.Match(part);
				if (m.Success)
				{
					// A segment without brackets gets an empty-string Index from the unmatched
					// group, not the null that the one-argument constructor sets.
					desc.DmidInfoPath.Add(new DmidInfo(m.Groups["name"].Value, m.Groups["index"].Value));
				}
				else
				{
					throw new Exception(string.Format("Cannot parse {0} from {1}", part, dmid));
				}
			}
			return desc;
		}

		public List<DmidInfo> DmidInfoPath
		{
			get
			{
				return this.mDmidInfoPath;
			}
		}

		public DmidInfo Property
		{
			get
			{
				// Throws on an empty path, which only a descriptor made with the public
				// constructor can have.
				return this.mDmidInfoPath[this.mDmidInfoPath.Count - 1];
			}
		}

		public DmidInfo Context
		{
			get
			{
				return this.mDmidInfoPath[0];
			}
		}

		public string Descriptor
		{
			get
			{
				return this.mDescriptor;
			}
		}
	}
}
