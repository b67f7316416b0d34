/*
 * Turns tabular field definitions and tab-separated tag dumps into in-memory structures.
 * RecordSpec filters the first table of a DataSet by record type. It indexes each row's FieldSpec
 * under its zero-padded start byte. XML_TagList is a tree node whose static factory reads lines of
 * level and tag name, links each node under the latest node one level up, and returns the level-0
 * node as the root.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs
{
    public class RecordSpec
    {
        /// <summary>
        /// Keyed by ElementStartByte padded to six digits, so ordinal key order matches byte order,
        /// e.g. 12 becomes "000012" and sorts before "000100".
        /// </summary>
        private Dictionary<string, FieldSpec> m_FieldSpecs;
        public Dictionary<string, FieldSpec> FieldSpecs
        {
            get { return m_FieldSpecs; }
            set { m_FieldSpecs = value; }
        }

        public RecordSpec()
        {
            this.FieldSpecs = new Dictionary<string, FieldSpec>();
        }

        public RecordSpec(DataSet dsSpec, string type)
        {
            this.FieldSpecs = this.loadRecordSpec(dsSpec, type);
        }

        /// <summary>
        /// Each row of the first table whose RecordTypeID equals type yields one FieldSpec built
        /// from ElementID, XMLTag, DataTypeName and MaxLength parsed by
        /// cCommonMethods.ParseInteger.
        /// </summary>
        private Dictionary<string, FieldSpec> loadRecordSpec(DataSet dsSpec, string type)
        {
            Dictionary<string, FieldSpec> dFieldSpecs = new Dictionary<string, FieldSpec>();
            DataRow[] drSpecs = dsSpec.Tables[0].Select("RecordTypeID = '" + type + "'");
            for (int i = 0; i < drSpecs.Length; i++)
            {
                // Two rows with the same start byte give the same key and Dictionary.Add throws,
                // so start bytes must be unique within a record type.
                dFieldSpecs.Add(drSpecs[i]["ElementStartByte"].ToString().PadLeft(6, '0'), new FieldSpec(drSpecs[i]["ElementID"].ToString(),
                                drSpecs[i]["XMLTag"].ToString(), drSpecs[i]["DataTypeName"].ToString(), Common.cCommonMethods.ParseInteger(drSpecs[i]["MaxLength"].ToString())));
            }
            return dFieldSpecs;
        }


    }

    /// <summary>
    /// This class provides a mechanism to reconstruct an XML tag list
    /// </summary>
    public class XML_TagList
    {
        #region Constants
        // A local cache of the max supported
        // XML tag depth;must allow for record 
        // tag (#0) plus e.g. DI/diag/text
        private const int MAX_XML_TAG_DEPTH = 10;
        #endregion

        #region Memembers
        private string m_TagName;
        private ArrayList m_Children;
        #endregion
        #region Accessors :
        public string TagName
        {
            get { return m_TagName; }
            set { m_TagName = value; }
        }
        public XML_TagList[] Children
        {
            // Builds a new array on every read, so changing the returned array does not change
            // this node's children.
            get { return m_Children.Cast<XML_TagList>().ToArray(); }
            set
            {
                // Replaces the whole child list; the child nodes themselves are shared, not
                // copied.
                m_Children = new ArrayList();
                foreach (XML_TagList child in value)
                    m_Children.Add(child);
            }
        }
        #endregion

        #region Constructor :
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
        #endregion

        #region Public Functions :

        public void Add(XML_TagList oTagList)
        {
            this.m_Children.Add(oTagList);
        }

        public static XML_TagList CreateXML_TagList(string strPathname)
        {
            return createXML_TagList(strPathname);
        }

        public override string ToString()
        {
            return string.Format("{0} ({1} children)", this.TagName, this.Children.Length);
        }
        #endregion

        #region Private Functions :

        /// <summary>
        /// Reconstructs a tag list from a saved file
        /// </summary>
        /// <param name="strPathname">Pathname of the saved file.</param>
        /// <returns>An XML_TagList constructed from the saved file.</returns>
        private static XML_TagList createXML_TagList(string strPathname)
        {
            XML_TagList hrootTagList = null;
            XML_TagList hCurrent = null;
            // Last node seen at each level; a line at level n attaches to the entry at n-1, and
            // only levels 1 to 9 are stored.
            XML_TagList[] arPrevsByLevel = new XML_TagList[MAX_XML_TAG_DEPTH];

            try
            {
                string strLineIn;
                char[] stiChars = { '\t' };
                int nLevel = 0;
                System.IO.TextReader tr = new System.IO.StreamReader(strPathname);

                // Reading stops at end of file or at the first empty line, so lines after a blank
                // line are ignored.
                while (!string.IsNullOrEmpty(strLineIn = tr.ReadLine()))
                {
                    string[] arTemp;
                    arTemp = strLineIn.Split(stiChars);
                    // A level that does not parse leaves nLevel at 0, so the line is handled like
                    // a root line; a line without a tab makes arTemp[1] throw, which the catch
                    // below absorbs.
                    int.TryParse(arTemp[0], out nLevel);
                    hCurrent = new XML_TagList(arTemp[1]);
                    // Trace: tab-separated lines "0 Rec", "1 DI", "2 diag" give Rec with child DI
                    // and DI with child diag; negative levels match neither branch and are
                    // dropped.
                    if (nLevel > 0)
                    {
                        // Only save prevs at levels above 0
                        if (nLevel < MAX_XML_TAG_DEPTH)
                        {
                            // Save this tag for later re-use
                            arPrevsByLevel[nLevel] = hCurrent;

                            // Add this to the preceding item at the level above it
                            if (arPrevsByLevel[nLevel - 1] != null)
                                arPrevsByLevel[nLevel - 1].Add(hCurrent);

                        }
                    }
                    else if (nLevel == 0 && hrootTagList == null)
                    {
                        // Save hCurent as the root at level 0
                        hrootTagList = hCurrent;
                        // Later level-0 lines fail the null check, so level-1 lines after them
                        // still attach under this first root.
                        arPrevsByLevel[0] = hrootTagList;
                    }

                }
                tr.Close();
            }
            catch { }

            // Any exception ends reading but keeps a root already built; with no root a node named
            // NO_XML_TAG_LIST is returned, so the result is never null.
            if (hrootTagList == null)
                hrootTagList = new XML_TagList("NO_XML_TAG_LIST");

            return hrootTagList;
        }

        #endregion
    }

}
