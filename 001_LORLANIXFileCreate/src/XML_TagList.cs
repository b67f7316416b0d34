/*
 * Builds a tree of XML tag names from a tab-delimited text file in which each line gives a nesting
 * level and a tag name. The loader keeps the latest tag seen at each level in a fixed array and
 * attaches each new tag to the latest tag one level up, so parents must be listed before their
 * children. Read and parse failures are swallowed, and a placeholder root is returned when no root
 * line was found.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace LORLANIX.FileCreate
{
	public class XML_TagList
	{
		private const int MAX_XML_TAG_DEPTH = 10;   //increase this value if the report XML may exceed 10 levels

		private string m_TagName;
		public string TagName
		{
			get { return this.m_TagName; }
			set { this.m_TagName = value; }
		}

		private ArrayList m_Children;
		public XML_TagList[] Children
		{
			// Returns a new array on each call, so edits to it leave the internal list alone; the
			// setter replaces the list rather than merging.
			get { return this.m_Children.Cast<XML_TagList>().ToArray(); }
			set
			{
				this.m_Children = new ArrayList();
				foreach (XML_TagList tag in value)
				{
					this.m_Children.Add(tag);
				}
			}
		}


		public XML_TagList()
		{
			this.initialize(string.Empty);
		}


		public XML_TagList(string strTagName)
		{
			this.initialize(strTagName);
		}


		private void initialize(string strTagName)
		{
			this.TagName = strTagName;
			this.m_Children = new ArrayList();
		}


		public void Add(XML_TagList oTagList)
		{
			this.m_Children.Add(oTagList);
		}


		public static XML_TagList CreateXML_TagList(string strPathname)
		{
			return XML_TagList.createXML_TagList(strPathname);
		}


		public override string ToString()
		{
			return string.Format("{0} ({1} children)", this.TagName, this.Children.Length);
		}

		#region private static methods

		private static XML_TagList createXML_TagList(string strPathname)
		{
			//load tmp file into XML_TagList

			XML_TagList oRootTag = null;
			XML_TagList oCurrentTag = null;

			try
			{
				string strLine;
				char[] oDelimiters = new char[] { '\t' };
				int intLevel = 0;
				string[] arrTemp;
				XML_TagList[] arrTags = new XML_TagList[MAX_XML_TAG_DEPTH];

				//Open the file and read it
				TextReader oTR = new StreamReader(strPathname);

				// Reading stops at the first empty line as well as at end of file.
				while (string.IsNullOrEmpty(strLine = oTR.ReadLine()) == false)
				{
					arrTemp = strLine.Split(oDelimiters);

					//first, determine if the tag is root or child tag
					int.TryParse(arrTemp[0], out intLevel);

					oCurrentTag = new XML_TagList(arrTemp[1]);

					// Negative levels match neither branch and are skipped. Only the first level-0
					// line becomes the root, and later level-0 lines attach nowhere.
					if (intLevel > 0)
					{
						//this tag is a child tag
						if (intLevel < XML_TagList.MAX_XML_TAG_DEPTH)
						{
							arrTags[intLevel] = oCurrentTag;

							// A tag whose parent slot is still empty, such as a level-1 line
							// before the root, is stored but attached to nothing.
							if (arrTags[intLevel - 1] != null)
							{
								arrTags[intLevel - 1].Add(arrTags[intLevel]);
							}
						}
					}
					else if (intLevel == 0 && oRootTag == null)
					{
						//this tag is the root tag
						oRootTag = oCurrentTag;
						arrTags[0] = oRootTag;
					}
				}

				oTR.Close();
			}
			catch { }

			if (oRootTag == null)
			{
				oRootTag = new XML_TagList("NO_XML_TAG_LIST");
			}

			return oRootTag;
		}

		#endregion private static methods
	}
}
