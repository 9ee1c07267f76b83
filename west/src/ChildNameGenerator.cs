/*
 * Generates default child names that are not yet in use. The base class always returns "Child".
 * The numeric and alphabetic generators override only GenerateName, and the step-child generator
 * overrides only GenerateStepChildName. Each override tries candidate names in order and returns
 * the first one that no child in the list has, comparing names with case-sensitive equality.
 */
using System;

using NLog;

namespace west
{
	[Serializable()]
	public class ChildNameGeneratorBase
	{  		
		public ChildNameGeneratorBase()
		{}

		public virtual string GenerateName(System.Collections.Generic.IEnumerable<Child> childList)
		{
			return "Child";
		}

		public virtual string GenerateStepChildName(System.Collections.Generic.IEnumerable<Child> childList)
		{
			return "Child";
		}
	}

	/// <summary>
	/// Summary description for ChildNameGenerator.
	/// </summary>
	[Serializable()]
	public class ChildNameGeneratorNumeric : ChildNameGeneratorBase
	{
		public ChildNameGeneratorNumeric()
		{}

		public override string GenerateName(System.Collections.Generic.IEnumerable<Child> childList)
		{
		// Create a default name
			string name = "Child";
			// Tries "Child 1" through "Child 999". If all are taken, it still returns "Child 999".
			for (int i=1; i<1000; i++)
			{
				name = "Child "+i;
				bool found = false;
				foreach (Child k3 in childList)
				{
					if (k3.Name == name)
						found = true;
				}

				if (!found)
					break;
			}
			return name;
		}
    }
	/// <summary>
	/// Summary description for ChildNameGeneratorAlpha.
	/// </summary>
	[Serializable()]
	public class ChildNameGeneratorAlpha : ChildNameGeneratorBase
	{  		
		public ChildNameGeneratorAlpha()
		{}

		public override string GenerateName(System.Collections.Generic.IEnumerable<Child> childList)
		{
			// Create a default name
			string name = "Child";

			int counter = 0;
			string suffix = "";
			// Tries "Child A" through "Child Z" first. Each time Z is passed, the letters restart
			// with a numeric suffix that grows by one. The loop only ends when a free name is
			// found.
			for(char c='A'; c<='Z'; c++)
			{
				name = "Child "+c+suffix;
				bool found = false;
				foreach(Child k3 in childList)
				{
					if(k3.Name == name)
					{
						found = true;
					}
				}
                   
				if(!found)
				{
					break;
				}

				// Extend the names with letters if we have > 26 kids
				if(c  == 'Z')
				{
					suffix = counter.ToString();
					counter++;
					c='A';
				}

			}

			return name;
		}
	}

	[Serializable()]
	public class ChildNameGeneratorForStepChild : ChildNameGeneratorBase
	{  		
		public ChildNameGeneratorForStepChild()
		{}

		public override string GenerateStepChildName(System.Collections.Generic.IEnumerable<Child> childList)
		{
			// Create a default name
			string name = "Child";
			// Tries "Child S1" through "Child S9". If all nine are taken, it returns "Child S9"
			// even though that name is in use.
			for(int i = 1; i < 10; i++)
			{
				name = "Child S" + i;
				bool found = false;
				foreach(Child k3 in childList)
				{
					if(k3.Name == name)
						found = true;
				}

				if(!found)
				{
					break;
				}
			}
			return name;
		}
	}
}
