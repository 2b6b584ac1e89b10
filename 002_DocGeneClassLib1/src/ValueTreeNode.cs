/*
 * Extends TreeNode with a data type, three path-like strings and a per-node history of text values
 * with a movable cursor for back and forward steps. The string setters, and the history push
 * through set_TextHistory, collapse each doubled backslash to a single one. Writes go through the
 * NodeTextHistory setter, which truncates at the cursor and then appends. get_BackTextHistory and
 * get_NextTextHistory move the cursor within bounds and read through the NodeTextHistory getter.
 * Clone copies the extra fields along with the base node.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DocGeneClassLib1
{
  public  class ValueTreeNode : System.Windows.Forms.TreeNode
    {
        // ツリーノードにデータ型・参照パス・テキスト履歴を持たせるツリーノードクラスの拡張

        private PathFileDataType _DataType; // データ型
        public PathFileDataType DataType
        {
            set { _DataType = value; }
            get { return _DataType; }
        }

        private string _ReferencePath;
        public string ReferencePath
        {
            get { return _ReferencePath; }
            // Each \\ pair becomes one \, so C:\\dir\\f becomes C:\dir\f. Assigning null throws
            // from Replace. OriginalName and NameBeforeChenge follow the same rule.
            set { _ReferencePath = value.Replace(@"\\", @"\"); }  
        }

        private string _OriginalName;
        public string OriginalName
        {
            get { return _OriginalName; }
            set { _OriginalName = value.Replace(@"\\", @"\"); } 
        }

        private string _NameBeforeChenge;
        public string NameBeforeChenge
        {
            get { return _NameBeforeChenge; }
            set { _NameBeforeChenge = value.Replace(@"\\", @"\"); } 
        }



        //----------------------------------------------------------------------------
        //// テキスト戻し・進め用
        List<string> _NodeTextHistory = new List<string>();

        /// <summary>
        /// Cursor into _NodeTextHistory. Values outside 0 to Count-1 are allowed and make the
        /// NodeTextHistory getter return an empty string.
        /// </summary>
        public int NodeTextHistoryIndex = 0;

        public string[] get_NodeTextHistoryArray()
        {
            return _NodeTextHistory.ToArray();
        }

        public int get_NodeTextHistoryCount()
        {
            return _NodeTextHistory.Count;
        }

        public void set_NodeTextHistoryIndex(int index)
        {
            NodeTextHistoryIndex = index;
        }

        public int get_NodeTextHistoryIndex()
        {
            return NodeTextHistoryIndex;
        }

        public void set_TextHistory(string setText, int setIndex)
        {
            NodeTextHistoryIndex = setIndex;
            // Moves the cursor first and then pushes through the setter. When setIndex is inside
            // the list, the entry at setIndex and all later ones are dropped before setText is
            // appended.
            NodeTextHistory = setText.Replace(@"\\", @"\");
        }

        /// <summary>
        /// Moves the cursor as well as reading, so a later back or next step starts from setIndex.
        /// An index outside the list returns an empty string.
        /// </summary>
        public string get_TextHistory(int setIndex)
        {
            NodeTextHistoryIndex = setIndex;
            return NodeTextHistory;
        }

        public string get_BackTextHistory()
        {
            // Steps back one, and clamps to 0 when the history has fewer than two entries or the
            // cursor went negative. With three entries, cursor 0 becomes -1, is clamped to 0, and
            // the first text is returned again.
            NodeTextHistoryIndex--;
            if (_NodeTextHistory.Count < 2 || NodeTextHistoryIndex < 0) NodeTextHistoryIndex = 0;
            else if (NodeTextHistoryIndex > _NodeTextHistory.Count - 1) NodeTextHistoryIndex = _NodeTextHistory.Count - 1;
            return NodeTextHistory;
        }

        public string get_NextTextHistory()
        {
            // Steps forward one and clamps to the last entry: with three entries, cursor 2 becomes
            // 3 and is clamped to 2. On an empty history the upper clamp sets the cursor to -1,
            // and an empty string is returned.
            NodeTextHistoryIndex++;
            if (NodeTextHistoryIndex < 0) NodeTextHistoryIndex = 0;
            else if (NodeTextHistoryIndex > _NodeTextHistory.Count - 1) NodeTextHistoryIndex = _NodeTextHistory.Count - 1;
            return NodeTextHistory;
        }

        public void tailCutTextHistory(int index)
        {
            // Removes the entry at index and all later ones, and does nothing when the list is
            // empty or index is past the end. A negative index makes RemoveRange throw. The cursor
            // is not moved, so it may point past the new end.
            if (_NodeTextHistory == null) return;
            if (_NodeTextHistory.Count < 1) return;
            if (_NodeTextHistory.Count - 1 < index) return;
            _NodeTextHistory.RemoveRange(index, _NodeTextHistory.Count - index);
        }

        public string NodeTextHistory
        {
            get
            {
                if (_NodeTextHistory == null || _NodeTextHistory.Count < 1) return "";
                if (NodeTextHistoryIndex > -1 && NodeTextHistoryIndex < _NodeTextHistory.Count)
                {
                    return _NodeTextHistory[NodeTextHistoryIndex];
                }
                return "";
            }
            set
            {
                // When the cursor is inside the list, the current entry and everything after it
                // are removed before the value is added, so the new text takes the current entry's
                // place. Example: [a, b, c] with cursor 1 and value d gives [a, d] with cursor 1.
                // With the cursor outside the list, the value is simply appended.
                if (_NodeTextHistory != null && NodeTextHistoryIndex > -1 && NodeTextHistoryIndex < _NodeTextHistory.Count)
                {// 真ん中テキストだったら以降の履歴削除
                    _NodeTextHistory.RemoveRange(NodeTextHistoryIndex, _NodeTextHistory.Count - NodeTextHistoryIndex); // 後ろを抹殺
                }
                else if (_NodeTextHistory == null)
                {
                    _NodeTextHistory = new List<string>();
                }

                _NodeTextHistory.Add(value);
                NodeTextHistoryIndex = _NodeTextHistory.Count - 1; // ノードのテキスト位置を改定
            }

        }

        // コンストラクタ
        public ValueTreeNode()
            : base()
        {
        }

        public ValueTreeNode(string str)
            : base(str)
        {
        }

        /// <summary>
        /// Copies only the text of tnd. Its children and other properties are not taken over.
        /// </summary>
        public ValueTreeNode(System.Windows.Forms.TreeNode tnd)
            : base(tnd.Text)
        {
        }

        // クローン　ノードの複製
        public override object Clone()
        {
            // The base clone is cast to ValueTreeNode, and the history list is copied so the two
            // nodes do not share it.
            ValueTreeNode Node = (ValueTreeNode)base.Clone();
            Node._DataType = _DataType;
            Node._ReferencePath = _ReferencePath;
            Node._OriginalName = _OriginalName;
            Node._NameBeforeChenge = _NameBeforeChenge;
            Node.NodeTextHistoryIndex = NodeTextHistoryIndex;
            Node._NodeTextHistory = new List<string>(_NodeTextHistory.ToArray());
            // Pushing the current text through the setter truncates the copy at the cursor, so
            // entries after the cursor are not carried over. Example: [a, b, c] with cursor 1
            // becomes [a, b] in the clone, still at cursor 1.
            Node.NodeTextHistory = NodeTextHistory;

            return Node;
        }

        // ベースノードのデータを引き継ぐ
        public void setBaseNode(System.Windows.Forms.TreeNode trn)
        {

            // Replaces this node's children with clones of trn's children. The text and extra
            // fields of this node stay as they are.
            this.Nodes.Clear();
            for (int i = 0; i < trn.Nodes.Count; i++)
            {
                Nodes.Add((System.Windows.Forms.TreeNode)trn.Nodes[i].Clone());
            }

        }

    }
}
