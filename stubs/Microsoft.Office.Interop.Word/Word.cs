// Stand-in for Microsoft.Office.Interop.Word, Word's interop assembly. Word is a host program that
// these machines lack, so this holds only the members FileWordChangeClass calls: a document is the
// file's text, Find.Execute with wdReplaceAll replaces Find.Text by Replacement.Text in it, and
// Save writes it back when it changed.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel { wdAlertsNone = 0 }
    public enum WdReplace { wdReplaceAll = 2 }
    public enum WdFindWrap { wdFindContinue = 1 }

    public class _Application
    {
        public bool Visible { get; set; }
        public WdAlertLevel DisplayAlerts { get; set; }
        public Documents Documents { get; } = new Documents();
        public Application Application { get { return (Application)this; } }

        /// <summary>
        /// Does nothing in this stub; Word's Quit ends the Word application.
        /// </summary>
        public void Quit(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }

    public class Application : _Application
    {
    }

    public class Documents
    {
        public Document Open(ref object fileName, ref object a2, ref object a3, ref object a4, ref object a5, ref object a6,
            ref object a7, ref object a8, ref object a9, ref object a10, ref object a11, ref object a12, ref object a13,
            ref object a14, ref object a15, ref object a16)
        {
            return new Document((string)fileName);
        }
    }

    public class _Document
    {
        /// <summary>
        /// Does nothing in this stub, while Word's Close closes the document.
        /// </summary>
        public void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument)
        {
        }
    }

    public class Document : _Document
    {
        private readonly string path;
        private readonly string savedText;

        internal Document(string fileName)
        {
            path = fileName;
            savedText = File.ReadAllText(fileName);
            Content = new Range { Text = savedText };
        }

        public Range Content { get; private set; }

        public void Save()
        {
            if (Content.Text != savedText) File.WriteAllText(path, Content.Text);
        }
    }

    public class Range
    {
        public Range() { Find = new Find(this); }
        public string Text { get; set; }
        public Find Find { get; private set; }
    }

    public class Find
    {
        private readonly Range range;
        internal Find(Range owner) { range = owner; }
        public bool Forward { get; set; }
        public string Text { get; set; }
        public WdFindWrap Wrap { get; set; }
        public Replacement Replacement { get; } = new Replacement();
        public void ClearFormatting() { }

        /// <summary>
        /// This stub ignores every argument but replace and matches Find.Text exactly and
        /// case-sensitively; Word also takes findText and replaceWith from the arguments and
        /// applies the match options.
        /// </summary>
        public bool Execute(ref object findText, ref object matchCase, ref object matchWholeWord, ref object matchWildcards,
            ref object matchSoundsLike, ref object matchAllWordForms, ref object forward, ref object wrap, ref object format,
            ref object replaceWith, ref object replace, ref object matchKashida, ref object matchDiacritics,
            ref object matchAlefHamza, ref object matchControl)
        {
            if (string.IsNullOrEmpty(Text) || !range.Text.Contains(Text)) return false;
            if (replace is WdReplace && (WdReplace)replace == WdReplace.wdReplaceAll)
                range.Text = range.Text.Replace(Text, Replacement.Text ?? "");
            return true;
        }
    }

    public class Replacement
    {
        public string Text { get; set; }
        public void ClearFormatting() { }
    }
}
