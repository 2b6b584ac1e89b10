/*
 * Holds two settings objects that XmlSerializer writes to a file: a list of file extensions and a
 * set of tree nodes. The extension list is copied on both get and set, so a caller never shares
 * the backing array with the object. The node settings keep their nodes as children of a private
 * TreeNode. Assigning the collection appends clones of the incoming nodes to the children already
 * there; it does not replace them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace DocGeneClassLib1
{
    //Setting for file extension to search 
    [System.SerializableAttribute()]
    public class DocGeneSettings
    {
        private string[] _FileExtentionList;
        public string[] FileExtentionList
        {
            get
            {
                // The getter needs the setter to have run first, because the backing field starts
                // null and reading Length on it would throw.
                string[] strArray = new string[_FileExtentionList.Length];
                _FileExtentionList.CopyTo(strArray, 0);
                return (strArray);
            }
            set
            {
                // Copying the array means that later writes to the caller's array do not change
                // the stored settings.
                _FileExtentionList = new string[value.Length];
                value.CopyTo(_FileExtentionList, 0);
            }
        }

        public void SerializeSettings(string myFileName)
        {
            //Serilized Class setting
            XmlSerializer mySerializer = new XmlSerializer(typeof(DocGeneSettings));

            // StreamWriter creates the file or overwrites an existing one, and the using block
            // closes it even when Serialize throws.
            using (StreamWriter mySW = new StreamWriter(myFileName))
            {
                mySerializer.Serialize(mySW, this);
            }
        }
    }

    //Setting for tree structure
    [SerializableAttribute()]
    public class DocGeneNodeSettings
    {
        //Class for tree node setting
        private TreeNode _MyNodesProperty = new TreeNode();
        public TreeNodeCollection MyNodesProperty
        {
            get
            {
                return _MyNodesProperty.Nodes;
            }
            set
            {
                // Each item is cast to ValueTreeNode, so a plain TreeNode in the collection throws
                // InvalidCastException. Adding clones leaves the source nodes in their own tree,
                // since a TreeNode can belong to only one collection.
                foreach (ValueTreeNode node in value)
                {
                    _MyNodesProperty.Nodes.Add((ValueTreeNode)node.Clone());
                }
            }
        }

        public void SerializeSettings(string myFileName)
        {
            //Serilized Class setting
            XmlSerializer mySerializer = new XmlSerializer(typeof(DocGeneNodeSettings));
            using (StreamWriter writer = new StreamWriter(myFileName))
            {
                mySerializer.Serialize(writer, this);
            }
        }
    }
}
