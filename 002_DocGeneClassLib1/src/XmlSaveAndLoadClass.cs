/*
 * Writes WinForms tree views and lists of ValueTreeNode trees to XML with XmlTextWriter, and reads
 * them back with XmlTextReader, nesting one element per node the way the tree nests. A single-tree
 * file holds an output directory, an optional macro-change flag and the tree. A list file holds
 * one ListItemNodes element per item, each with its own directory, optional flag and subtree.
 * SaveNodes writes every level recursively. The readers rebuild the hierarchy by tracking a
 * current parent, which they set on a non-empty node start tag and move back to its Parent on the
 * end tag. A missing file or malformed XML is swallowed, keeping whatever was read so far.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace DocGeneClassLib1
{
    //Class for Serialize(XML output) and desirialize(XmlInput)
    //Tree structure and OutPutDir
    internal static class XmlSaveAndLoadClass
    {
        #region definition of Constants
        /// <summary>
        /// The writers and readers share these names. Renaming one means a file already written
        /// with the old name no longer yields that value on load.
        /// </summary>
        private const string XmlSettingFormInitialTag = "SettingFormInitial";
        private const string XmlOutputDirectryPathTag = "OutputDirectryPath";
        private const string XmlOutputDirAtt = "OutputDir";
        private const string XmlFileMacroChangeCheckTag = "FileMacroChangeCheck";
        private const string XmlMacroChangeCheckAtt = "MacroChange";

        /// <summary>
        /// Node elements nest to mirror tree depth. TextHistory elements sit inside their node
        /// ahead of any child node elements.
        /// </summary>
        private const string XmlNodeTag = "node";
        private const string XmlTextHistoryTag = "TextHistory";
        private const string XmlNodeTextHistoryIndexAtt = "TextHistoryIndex";
        private const string XmlNodeTextAtt = "Text";
        private const string XmlNodeOriginalNameAtt = "OriginalName";
        private const string XmlNodeReferencePathNameAtt = "ReferencePath";
        private const string XmlNodeImageIndexAtt = "Imageindex";
        private const string XmlNodeSelectImageIndexAtt = "SelectImageindex";
        private const string XmlNodeDataTypeAtt = "DataType";
        private const string XmlNodeNameBeforeChengeAtt = "NameBeforeChenge";
        private const string XmlNodeToolTipTextAtt = "ToolTipText";

        private const string XmlListSettingInitialTag = "ListSettingInitial";
        private const string XmlNodesListTag = "NodesList";
        private const string XmlListItemNameAtt = "ListItemName";
        private const string XmlListItemNodesTag = "ListItemNodes";

        #endregion

        #region Serialize

        /// <summary>
        /// The file is laid out as SettingFormInitial, then OutputDirectryPath with an OutputDir
        /// attribute, then an element named after the TreeView that holds the node elements. No
        /// macro-change flag is written, so a reader taking a flag leaves it unchanged.
        /// </summary>
        public static void SerializeTreeView(string outputDirPath, TreeView treeView, string fileName)
        {

            // Constructing the writer with a file name creates or overwrites the file in UTF-8. No
            // Formatting is set, so the whole document is written on a single line.
            XmlTextWriter tWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            tWriter.WriteStartDocument();
            //root tag
            tWriter.WriteStartElement(XmlSettingFormInitialTag);
            //Dir setting
            tWriter.WriteStartElement(XmlOutputDirectryPathTag);
            tWriter.WriteAttributeString(XmlOutputDirAtt, outputDirPath);
            tWriter.WriteEndElement(); // end outputDir            
            // The TreeView's Name becomes an element name, so it must be a valid XML name; an
            // empty Name makes WriteStartElement throw ArgumentException. The readers never match
            // this element, so the name does not have to agree on load.
            tWriter.WriteStartElement(treeView.Name);
            SaveNodes(treeView.Nodes, tWriter);//treeNode loop
            //closing tag
            tWriter.WriteEndElement(); // end treeView.Name
            tWriter.WriteEndElement(); // end root Tag

            // Close flushes the buffered text and releases the file; until it runs, the file on
            // disk can be incomplete.
            tWriter.Close();
        }

        /// <summary>
        /// This overload matches the one above, but adds a FileMacroChangeCheck element after the
        /// directory so that the flag-taking readers can restore the bool.
        /// </summary>
        public static void SerializeTreeView(bool fileChangeCheck, string outputDirPath, TreeView treeView, string fileName)
        {

            XmlTextWriter tWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            tWriter.WriteStartDocument();
            //root tag
            tWriter.WriteStartElement(XmlSettingFormInitialTag);
            //Dir setting
            tWriter.WriteStartElement(XmlOutputDirectryPathTag);
            tWriter.WriteAttributeString(XmlOutputDirAtt, outputDirPath);
            tWriter.WriteEndElement(); // end outputDir    
            tWriter.WriteStartElement(XmlFileMacroChangeCheckTag);
            // bool.ToString writes "True" or "False", which Convert.ToBoolean in the readers turns
            // back into the same value.
            tWriter.WriteAttributeString(XmlMacroChangeCheckAtt, fileChangeCheck.ToString());
            tWriter.WriteEndElement(); // end macro change check  
            tWriter.WriteStartElement(treeView.Name);
            SaveNodes(treeView.Nodes, tWriter);//treeNode loop
            //closing tag
            tWriter.WriteEndElement(); // end treeView.Name
            tWriter.WriteEndElement(); // end root Tag

            tWriter.Close();
        }

        //TreeNode loop
        private static void SaveNodes(TreeNodeCollection nodesCollection, XmlTextWriter textWriter)
        {
            // Every item is cast to ValueTreeNode, so a collection holding a plain TreeNode throws
            // InvalidCastException. The recursion is as deep as the tree.
            foreach (ValueTreeNode node in nodesCollection)
            {
                //root tag
                textWriter.WriteStartElement(XmlNodeTag);
                // XmlTextWriter writes a null string value as an empty attribute, so a null
                // property reads back as an empty string.
                textWriter.WriteAttributeString(XmlNodeTextAtt, node.Text);
                textWriter.WriteAttributeString(XmlNodeOriginalNameAtt, node.OriginalName);
                textWriter.WriteAttributeString(XmlNodeReferencePathNameAtt, node.ReferencePath);
                // The default ImageIndex of -1 is written as "-1", which int.Parse in
                // SetAttributeValue accepts.
                textWriter.WriteAttributeString(XmlNodeImageIndexAtt, node.ImageIndex.ToString());
                textWriter.WriteAttributeString(XmlNodeSelectImageIndexAtt, node.SelectedImageIndex.ToString());
                // The enum's ToString writes the member name, which Enum.Parse in
                // SetAttributeValue turns back into the same member.
                textWriter.WriteAttributeString(XmlNodeDataTypeAtt, node.DataType.ToString());
                textWriter.WriteAttributeString(XmlNodeNameBeforeChengeAtt, node.NameBeforeChenge);
                textWriter.WriteAttributeString(XmlNodeToolTipTextAtt, node.ToolTipText);

                //Output Text History
                textWriter.WriteAttributeString(XmlNodeTextHistoryIndexAtt, node.NodeTextHistoryIndex.ToString());
                string[] textHistoryArray;
                // One TextHistory element is written per array entry, in array order, and the
                // readers append them in that same order.
                textHistoryArray = node.get_NodeTextHistoryArray();
                // History must come before the children, because the readers attach each
                // TextHistory to the most recently created node. Writing it after the child nodes
                // would give the history to the last child instead.
                foreach (string textHistory in textHistoryArray)
                {
                    textWriter.WriteStartElement(XmlTextHistoryTag);
                    textWriter.WriteAttributeString(XmlNodeTextAtt, textHistory);
                    textWriter.WriteEndElement();// end NodeTextHistoryArray
                }

                //Child Node Exists?
                if (node.Nodes.Count > 0 )
                {
                    //Enter Children                    
                    SaveNodes(node.Nodes, textWriter);
                }
                //closing tag
                textWriter.WriteEndElement();// end child node
            }
        }
        #endregion

        #region SerializeList
        //For List Output Setting Items
        public static void SerializeTreeViewList(List<bool> fileMacroChange, List<ValueTreeNode> nodeList, string fileName)
        {
            // Lays out ListSettingInitial, then NodesList, then one ListItemNodes per item. Each
            // ListItemNodes carries a ListItemName, an OutputDirectryPath, a FileMacroChangeCheck
            // and the item's child nodes. fileMacroChange is read in step with nodeList, so it
            // must have at least as many entries or the indexer throws
            // ArgumentOutOfRangeException.
            XmlTextWriter tWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            tWriter.WriteStartDocument();

            //root tag
            tWriter.WriteStartElement(XmlListSettingInitialTag);
            tWriter.WriteStartElement(XmlNodesListTag);
      
            int i = 0;

            //Loop for List Items
            foreach (ValueTreeNode FNode in nodeList)
            {
                tWriter.WriteStartElement(XmlListItemNodesTag);
                // Only the item node's Text and ReferencePath are stored; its other properties are
                // not written, and its children go out as node elements.
                tWriter.WriteAttributeString(XmlListItemNameAtt, FNode.Text);

                //Dir setting
                tWriter.WriteStartElement(XmlOutputDirectryPathTag);
                tWriter.WriteAttributeString(XmlOutputDirAtt, FNode.ReferencePath);
                tWriter.WriteEndElement(); // end outputDir  

                //File macro change Check
                tWriter.WriteStartElement(XmlFileMacroChangeCheckTag);
                // The post-increment pairs item k with fileMacroChange[k]. For example, with two
                // items and flags [true, false], the first item gets "True", i becomes 1, and the
                // second gets "False".
                tWriter.WriteAttributeString(XmlMacroChangeCheckAtt, fileMacroChange[i++].ToString());
                tWriter.WriteEndElement(); // end macro change check  

                // The item node itself is not written as a node element; its children become the
                // top level under ListItemNodes.
                SaveNodes(FNode.Nodes, tWriter);//treeNode loop
                //closing tag
                tWriter.WriteEndElement(); // end list item      
            }
            //closing tag
            tWriter.WriteEndElement(); // end nodes list
            tWriter.WriteEndElement(); // end root Tag
            tWriter.Close();
        }

        //For List Output Setting Items
        public static void SerializeTreeViewList(List<ValueTreeNode> nodeList, string fileName)
        {
            // Matches the overload above without the flag element. Loading this file through the
            // flag-taking DeSerializeTreeViewList gives false for every item.
            XmlTextWriter tWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            tWriter.WriteStartDocument();

            //root tag
            tWriter.WriteStartElement(XmlListSettingInitialTag);
            tWriter.WriteStartElement(XmlNodesListTag);

            //Loop for List Items
            foreach (ValueTreeNode FNode in nodeList)
            {
                tWriter.WriteStartElement(XmlListItemNodesTag);
                tWriter.WriteAttributeString(XmlListItemNameAtt, FNode.Text);
                //Dir setting
                tWriter.WriteStartElement(XmlOutputDirectryPathTag);
                tWriter.WriteAttributeString(XmlOutputDirAtt, FNode.ReferencePath);
                tWriter.WriteEndElement(); // end outputDir              

                SaveNodes(FNode.Nodes, tWriter);//treeNode loop
                //closing tag
                tWriter.WriteEndElement(); // end list item      
            }
            //closing tag
            tWriter.WriteEndElement(); // end nodes list
            tWriter.WriteEndElement(); // end root Tag
            tWriter.Close();
        }

        #endregion

        #region DeSerialize
        //Load Only FlieOutPutDir
        public static void DeSerializeOutputDirectryPath(ref bool fileCangeFlag, ref string dirStr, string fileName)
        {

            // The reader scans the whole file and keeps the last value it meets. In a list file,
            // where each item has its own OutputDirectryPath, dirStr therefore ends as the last
            // item's directory. If the file is missing or holds no matching element, both ref
            // arguments keep the values passed in.
            XmlTextReader tReader = null;
            try
            {
                tReader = new XmlTextReader(fileName);
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                tReader.XmlResolver = null;
                while (tReader.Read())
                {
                    //Root tag(First TAG is dir setting)
                    if (tReader.NodeType == XmlNodeType.Element)
                    {
                        if (tReader.Name == XmlOutputDirectryPathTag)
                        {
                            // If the attribute is missing, MoveToAttribute returns false and
                            // leaves the reader on the element, whose Value is empty. dirStr then
                            // becomes an empty string.
                            tReader.MoveToAttribute(XmlOutputDirAtt);
                            dirStr = tReader.Value;
                        }
                        else if (tReader.Name == XmlFileMacroChangeCheckTag)
                        {
                            tReader.MoveToAttribute(XmlMacroChangeCheckAtt);
                            // Convert.ToBoolean accepts "True" or "False" in any case. An empty or
                            // other string throws FormatException, which neither catch clause
                            // handles, so the exception reaches the caller.
                            fileCangeFlag = Convert.ToBoolean(tReader.Value);
                        }
                    }
                    else if (tReader.NodeType == XmlNodeType.None)
                    {
                        return;
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //NOP  
            }
            catch (System.Xml.XmlException)
            {
                //NOP    
            }
            finally
            {
                // The finally block closes the reader on every path, including the early return
                // and the swallowed exceptions, which releases the file.
                tReader.Close();
            }
        }

        //Load Only FlieOutPutDir
        public static void DeSerializeOutputDirectryPath(ref string dirStr, string fileName)
        {

            XmlTextReader tReader = null;
            try
            {
                tReader = new XmlTextReader(fileName);
                tReader.XmlResolver = null;
                while (tReader.Read())
                {
                    //Root tag(First TAG is dir setting)
                    if (tReader.NodeType == XmlNodeType.Element)
                    {
                        if (tReader.Name == XmlOutputDirectryPathTag)
                        {
                            tReader.MoveToAttribute(XmlOutputDirAtt);
                            dirStr = tReader.Value;
                        }
                    }
                    else if (tReader.NodeType == XmlNodeType.None)
                    {
                        return;
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //NOP  
            }
            catch (System.Xml.XmlException)
            {
                //NOP    
            }
            finally
            {
                tReader.Close();
            }
        }

        //Load FlieOutPutDir and Nodes
        public static void DeSerializeTreeView(ref bool fileMacroChange, ref string dirStr, TreeView treeView, string fileName)
        {
            //Dynamically load
            XmlTextReader tReader = null;
            try
            {
                // BeginUpdate stops repainting while nodes are added one by one. The finally block
                // calls EndUpdate, so repainting resumes even after a swallowed exception.
                treeView.BeginUpdate();
                tReader = new XmlTextReader(fileName);
                tReader.XmlResolver = null;

                ValueTreeNode TParentNode = null;
                ValueTreeNode TNode = null;

                while (tReader.Read())
                {
                    //Root tag(First TAG is dir setting)
                    if (tReader.NodeType == XmlNodeType.Element)
                    {
                        if (tReader.Name == XmlFileMacroChangeCheckTag)
                        {
                            tReader.MoveToAttribute(XmlMacroChangeCheckAtt);
                            fileMacroChange = Convert.ToBoolean(tReader.Value);
                        }
                        //Node Setting1
                        else if (tReader.Name == XmlOutputDirectryPathTag)
                        {
                            tReader.MoveToAttribute(XmlOutputDirAtt);
                            dirStr = tReader.Value;
                        }
                        else if (tReader.Name == XmlNodeTag)
                        {
                            TNode = new ValueTreeNode();
                            // IsEmptyElement has to be read before the attribute loop, because
                            // once the reader moves onto an attribute it reports false.
                            bool isEmptyElemnet = tReader.IsEmptyElement;
                            // The count is taken while the reader is on the element, since the
                            // loop below moves it onto each attribute in turn.
                            int attributeCont = tReader.AttributeCount;

                            if (attributeCont > 0)
                            {
                                for (int i = 0; i < attributeCont; i++)
                                {
                                    tReader.MoveToAttribute(i);
                                    // Each attribute is handed over by name, and SetAttributeValue
                                    // ignores names it does not know.
                                    SetAttributeValue(TNode, tReader.Name, tReader.Value);
                                }
                            }
                            // A null parent means no node element is open, so the new node goes to
                            // the TreeView's root collection.
                            if (TParentNode != null)
                            {
                                TParentNode.Nodes.Add(TNode);
                            }
                            else
                            {
                                treeView.Nodes.Add(TNode);
                            }
                            // A self-closing node such as <node .../> produces no EndElement, so
                            // it must not become the parent; otherwise the next end tag would pop
                            // the wrong level. SaveNodes writes a node with neither history nor
                            // children in this self-closing form.
                            if (isEmptyElemnet)
                            {
                                //NOP
                            }
                            else
                            {
                                TParentNode = TNode;
                            }
                        }
                        else if ((tReader.Name == XmlTextHistoryTag) && (TNode != null))
                        {
                            // TNode here is the enclosing node, because SaveNodes writes history
                            // before children. A TextHistory element seen before any node is
                            // skipped by the null check.
                            tReader.MoveToAttribute(XmlNodeTextAtt);
                            AddTextHistory(TNode, tReader.Value);
                        }
                    }
                    //Node Setting2                   
                    else if (tReader.NodeType == XmlNodeType.EndElement)
                    {
                        if (tReader.Name == XmlNodeTag)
                        {
                            // Trace for <node A><node B/><node C></node></node>. A goes to the
                            // root and becomes the parent. B is added under A and, being empty,
                            // leaves the parent as A. C is added under A and becomes the parent.
                            // The first end tag sets the parent to C.Parent, which is A. The
                            // second sets it to A.Parent, which is null for a root node, so the
                            // next node goes back to the root.
                            TParentNode = (ValueTreeNode)TParentNode.Parent;
                        }
                    }
                    else if (tReader.NodeType == XmlNodeType.XmlDeclaration)
                    {
                        //NOP
                    }
                    else if (tReader.NodeType == XmlNodeType.None)
                    {
                        return;
                    }
                    else if (tReader.NodeType == XmlNodeType.Text)
                    {
                        // Text content inside an element adds a plain TreeNode with that text
                        // under the current parent. Whitespace between tags is reported as a
                        // separate node type and does not reach this branch.
                        TParentNode.Nodes.Add(tReader.Value);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //NOP  
            }
            catch (System.Xml.XmlException)
            {
                //NOP    
            }
            finally
            {
                // ExpandAll runs after EndUpdate, so the loaded tree is shown fully expanded, even
                // when only part of the file was read.
                treeView.EndUpdate();
                treeView.ExpandAll();
                tReader.Close();
            }
        }

        //For List Output Setting Items
        public static void DeSerializeTreeViewList(List<bool> fileMacroChangList, List<ValueTreeNode> nodeList, string fileName)
        {

            // TNode is the list item currently being read, TParentNode is the open node inside it,
            // and TChildNode is the node created last. tBool holds the item's flag until the
            // item's end tag stores it.
            XmlTextReader tReader = null;
            bool tBool = false;
            try
            {
                tReader = new XmlTextReader(fileName);
                tReader.XmlResolver = null;
                ValueTreeNode TParentNode = null;
                ValueTreeNode TChildNode = null;
                ValueTreeNode TNode = null;

                while (tReader.Read())
                {
                    //Root tag(First TAG is dir setting)
                    if (tReader.NodeType == XmlNodeType.Element)
                    {
                        //Node Setting(First Element in _XmlListItemNodesTag)
                        if (tReader.Name == XmlListItemNodesTag)
                        {
                            tReader.MoveToAttribute(XmlListItemNameAtt);
                            TNode = new ValueTreeNode();
                            // Clearing the parent at each new item makes that item's first node
                            // attach to the item itself and not to a node from the previous item.
                            TParentNode = null;
                            TChildNode = null;
                            TNode.Text = tReader.Value;
                        }
                        else if (tReader.Name == XmlFileMacroChangeCheckTag)
                        {
                            tReader.MoveToAttribute(XmlMacroChangeCheckAtt);
                            // The flag is only held here; it is added to the list together with
                            // its item at the ListItemNodes end tag, which keeps both lists the
                            // same length.
                            tBool = Convert.ToBoolean(tReader.Value);
                        }
                        //Node Setting for Target Doc Setting
                        else if (tReader.Name == XmlOutputDirectryPathTag)
                        {
                            tReader.MoveToAttribute(XmlOutputDirAtt);
                            // This restores the directory that SerializeTreeViewList wrote from
                            // FNode.ReferencePath.
                            TNode.ReferencePath = tReader.Value;
                        }
                        //Node Setting for Nodes
                        else if (tReader.Name == XmlNodeTag)
                        {
                            TChildNode = new ValueTreeNode();
                            bool isEmptyElemnet = tReader.IsEmptyElement;
                            int attributeCont = tReader.AttributeCount;

                            if (attributeCont > 0)
                            {
                                for (int i = 0; i < attributeCont; i++)
                                {
                                    tReader.MoveToAttribute(i);
                                    SetAttributeValue(TChildNode, tReader.Name, tReader.Value);
                                }
                            }
                            if (TParentNode != null)
                            {
                                TParentNode.Nodes.Add(TChildNode);
                            }
                            else
                            {
                                // With no open node, the new node goes under the item node rather
                                // than a TreeView, so top-level nodes here have the item as their
                                // Parent.
                                TNode.Nodes.Add(TChildNode);
                            }
                            if (isEmptyElemnet)
                            {
                                //NOP
                            }
                            else
                            {
                                TParentNode = TChildNode;
                            }
                        }
                        else if ((tReader.Name == XmlTextHistoryTag) && (TChildNode != null))
                        {
                            tReader.MoveToAttribute(XmlNodeTextAtt);
                            // History attaches to the node created last. TChildNode is reset at
                            // each item, so a stray TextHistory before that item's first node is
                            // skipped.
                            AddTextHistory(TChildNode, tReader.Value);
                        }
                    }
                    //Node Setting2                   
                    else if (tReader.NodeType == XmlNodeType.EndElement)
                    {
                        if (tReader.Name == XmlNodeTag)
                        {
                            // Because top-level nodes are children of the item node, closing one
                            // sets the parent to the item rather than to null. The next top-level
                            // node then attaches to the item through TParentNode, which gives the
                            // same result as the null branch. The next ListItemNodes start tag
                            // resets the parent to null.
                            TParentNode = (ValueTreeNode)TParentNode.Parent;
                        }
                        else if (tReader.Name == XmlListItemNodesTag)
                        {
                            // An item is added only at its end tag, so an item cut off by
                            // malformed XML is dropped. The node and flag lists grow together, one
                            // entry each.
                            nodeList.Add(TNode);
                            fileMacroChangList.Add(tBool);
                            // Resetting the flag makes an item without a FileMacroChangeCheck
                            // element get false rather than the previous item's value.
                            tBool = false;
                        }
                    }
                    else if (tReader.NodeType == XmlNodeType.XmlDeclaration)
                    {
                        //NOP
                    }
                    else if (tReader.NodeType == XmlNodeType.None)
                    {
                        return;
                    }
                    else if (tReader.NodeType == XmlNodeType.Text)
                    {
                        // As in DeSerializeTreeView, text content becomes a plain TreeNode under
                        // the open node.
                        TParentNode.Nodes.Add(tReader.Value);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //NOP  
            }
            catch (System.Xml.XmlException)
            {
                //NOP    
            }
            finally
            {
                // The lists keep every item completed before any swallowed exception.
                tReader.Close();
            }
        }

        //Compatible
        public static void DeSerializeTreeView(ref string dirStr, TreeView treeView, string fileName)
        {
            //Dynamically load
            XmlTextReader tReader = null;
            // This mirrors the flag-taking DeSerializeTreeView, except that a FileMacroChangeCheck
            // element is skipped because no branch matches it. BeginUpdate and the finally block's
            // EndUpdate and ExpandAll work the same way.
            try
            {
                treeView.BeginUpdate();
                tReader = new XmlTextReader(fileName);
                tReader.XmlResolver = null;
                ValueTreeNode TParentNode = null;
                ValueTreeNode TNode = null;

                while (tReader.Read())
                {
                    //Root tag(First TAG is dir setting)
                    if (tReader.NodeType == XmlNodeType.Element)
                    {
                        //Node Setting
                        if (tReader.Name == XmlOutputDirectryPathTag)
                        {
                            tReader.MoveToAttribute(XmlOutputDirAtt);
                            dirStr = tReader.Value;
                        }
                        else if (tReader.Name == XmlNodeTag)
                        {
                            TNode = new ValueTreeNode();
                            bool isEmptyElemnet = tReader.IsEmptyElement;
                            int attributeCont = tReader.AttributeCount;

                            if (attributeCont > 0)
                            {
                                for (int i = 0; i < attributeCont; i++)
                                {
                                    tReader.MoveToAttribute(i);
                                    SetAttributeValue(TNode, tReader.Name, tReader.Value);
                                }
                            }
                            if (TParentNode != null)
                            {
                                TParentNode.Nodes.Add(TNode);
                            }
                            else
                            {
                                treeView.Nodes.Add(TNode);
                            }
                            // The self-closing check keeps the parent tracking aligned with end
                            // tags, as in the overload above.
                            if (isEmptyElemnet)
                            {
                                //NOP
                            }
                            else
                            {
                                TParentNode = TNode;
                            }
                        }
                        else if ((tReader.Name == XmlTextHistoryTag) && (TNode != null))
                        {
                            tReader.MoveToAttribute(XmlNodeTextAtt);
                            AddTextHistory(TNode, tReader.Value);
                        }
                    }
                    //Node Setting2                   
                    else if (tReader.NodeType == XmlNodeType.EndElement)
                    {
                        if (tReader.Name == XmlNodeTag)
                        {
                            // A root node's Parent is null, so closing it returns later nodes to
                            // the TreeView's root collection.
                            TParentNode = (ValueTreeNode)TParentNode.Parent;
                        }
                    }
                    else if (tReader.NodeType == XmlNodeType.XmlDeclaration)
                    {
                        //NOP
                    }
                    else if (tReader.NodeType == XmlNodeType.None)
                    {
                        return;
                    }
                    else if (tReader.NodeType == XmlNodeType.Text)
                    {
                        TParentNode.Nodes.Add(tReader.Value);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //NOP  
            }
            catch (System.Xml.XmlException)
            {
                //NOP    
            }
            finally
            {
                treeView.EndUpdate();
                treeView.ExpandAll();
                tReader.Close();
            }
        }

        //For List Output Setting Items
        public static void DeSerializeTreeViewList(List<ValueTreeNode> nodeList, string fileName)
        {

            // Matches the flag-taking DeSerializeTreeViewList without the flag list. Any
            // FileMacroChangeCheck element in the file is skipped.
            XmlTextReader tReader = null;
            try
            {
                tReader = new XmlTextReader(fileName);
                tReader.XmlResolver = null;
                ValueTreeNode TParentNode = null;
                ValueTreeNode TChildNode = null;
                ValueTreeNode TNode = null;

                while (tReader.Read())
                {
                    //Root tag(First TAG is dir setting)
                    if (tReader.NodeType == XmlNodeType.Element)
                    {
                        //Node Setting(First Element in _XmlListItemNodesTag)
                        if (tReader.Name == XmlListItemNodesTag)
                        {
                            tReader.MoveToAttribute(XmlListItemNameAtt);
                            TNode = new ValueTreeNode();
                            // The per-item reset makes each item's first node attach to the new
                            // item node.
                            TParentNode = null;
                            TChildNode = null;
                            TNode.Text = tReader.Value;
                        }
                        //Node Setting for Target Doc Setting
                        else if (tReader.Name == XmlOutputDirectryPathTag)
                        {
                            tReader.MoveToAttribute(XmlOutputDirAtt);
                            TNode.ReferencePath = tReader.Value;
                        }
                        //Node Setting for Nodes
                        else if (tReader.Name == XmlNodeTag)
                        {
                            TChildNode = new ValueTreeNode();
                            bool isEmptyElemnet = tReader.IsEmptyElement;
                            int attributeCont = tReader.AttributeCount;

                            if (attributeCont > 0)
                            {
                                for (int i = 0; i < attributeCont; i++)
                                {
                                    tReader.MoveToAttribute(i);
                                    SetAttributeValue(TChildNode, tReader.Name, tReader.Value);
                                }
                            }
                            if (TParentNode != null)
                            {
                                TParentNode.Nodes.Add(TChildNode);
                            }
                            else
                            {
                                // Top-level nodes go under the item node, so closing one moves the
                                // parent back to the item, not to null.
                                TNode.Nodes.Add(TChildNode);
                            }
                            if (isEmptyElemnet)
                            {
                                //NOP
                            }
                            else
                            {
                                TParentNode = TChildNode;
                            }
                        }
                        else if ((tReader.Name == XmlTextHistoryTag) && (TChildNode != null))
                        {
                            tReader.MoveToAttribute(XmlNodeTextAtt);
                            AddTextHistory(TChildNode, tReader.Value);
                        }
                    }
                    //Node Setting2                   
                    else if (tReader.NodeType == XmlNodeType.EndElement)
                    {
                        if (tReader.Name == XmlNodeTag)
                        {
                            TParentNode = (ValueTreeNode)TParentNode.Parent;
                        }
                        else if (tReader.Name == XmlListItemNodesTag)
                        {
                            // The item is added only once its end tag is read, so an item cut off
                            // by malformed XML is left out.
                            nodeList.Add(TNode);
                        }
                    }
                    else if (tReader.NodeType == XmlNodeType.XmlDeclaration)
                    {
                        //NOP
                    }
                    else if (tReader.NodeType == XmlNodeType.None)
                    {
                        return;
                    }
                    else if (tReader.NodeType == XmlNodeType.Text)
                    {
                        TParentNode.Nodes.Add(tReader.Value);
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                //NOP  
            }
            catch (System.Xml.XmlException)
            {
                //NOP    
            }
            finally
            {
                tReader.Close();
            }
        }

        //Deseriaze tree setting file
        private static void SetAttributeValue(ValueTreeNode vnode, string propertyName, string value)
        {

            // Names are matched exactly, and an unknown attribute is ignored. Attributes are
            // applied in file order. int.Parse throws FormatException and Enum.Parse throws
            // ArgumentException on a bad value; neither is caught by the loading methods, so the
            // exception reaches their caller.
            if (propertyName == XmlNodeTextAtt)
            {
                vnode.Text = value;
            }
            else if (propertyName == XmlNodeOriginalNameAtt)
            {
                vnode.OriginalName = value;
            }
            else if (propertyName == XmlNodeReferencePathNameAtt)
            {
                vnode.ReferencePath = value;
            }
            else if (propertyName == XmlNodeImageIndexAtt)
            {
                vnode.ImageIndex = int.Parse(value);
            }
            else if (propertyName == XmlNodeSelectImageIndexAtt)
            {
                vnode.SelectedImageIndex = int.Parse(value);
            }
            else if (propertyName == XmlNodeDataTypeAtt)
            {
                // Enum.Parse takes the member name that SaveNodes wrote with ToString; a name that
                // is not in PathFileDataType throws.
                vnode.DataType = (PathFileDataType)Enum.Parse(typeof(PathFileDataType), value);
            }
            else if (propertyName == XmlNodeNameBeforeChengeAtt)
            {
                vnode.NameBeforeChenge = value;
            }
            else if (propertyName == XmlNodeToolTipTextAtt)
            {
                vnode.ToolTipText = value;
            }
            else if (propertyName == XmlNodeTextHistoryIndexAtt)
            {
                // The index is set when the start tag is read, before any TextHistory child, and
                // AddTextHistory preserves it.
                vnode.NodeTextHistoryIndex = int.Parse(value);
            }
        }

        // Appends a loaded history entry; the index stays as the TextHistoryIndex attribute set it.
        private static void AddTextHistory(ValueTreeNode vnode, string text)
        {
            // Saving the index first and writing it back afterwards keeps the value from the
            // attribute whatever set_TextHistory does to the index. Passing the current count as
            // the position puts the entry at the end.
            int index = vnode.NodeTextHistoryIndex;
            vnode.set_TextHistory(text, vnode.get_NodeTextHistoryCount());
            vnode.NodeTextHistoryIndex = index;
        }
        #endregion

    }
}
