/*
 * Describes a source path paired with an output path and a ValueTreeNode. Setting OriginalPathFile
 * classifies the path as drive, directory or file from its ending and records a file's extension.
 * OutputPathFile records its extension only when that type is FILE, so the original path must be
 * set first.
 */
using System;

namespace DocGeneClassLib1
{
    public class PathFileDataClass
    {
        private string _OutputPathFile;
        public string OutputPathFile
        {
            get { return _OutputPathFile; }
            set
            {
                _OutputPathFile = value;
                // Reads the type set by OriginalPathFile; for DRIVE or DIR, OutputExtention is
                // left unchanged.
                if (PathFileType == PathFileDataType.FILE)
                {
                    if (_OutputPathFile.Contains("."))
                    {
                        // Takes the file name's last dot on, so "a.tar.gz" gives ".gz" and
                        // "dir.v2\\f" gives "".
                        OutputExtention = System.IO.Path.GetExtension(_OutputPathFile.Replace("\\", "/"));
                    }
                    else
                    {
                        OutputExtention = "";
                    }
                }
            }
        }

        private ValueTreeNode _EndNode;
        public ValueTreeNode EndNode
        {
            get { return _EndNode; }
            set
            {
                _EndNode = value;
            }
        }

        private string _OriginalPathFile;
        public string OriginalPathFile
        {
            get { return _OriginalPathFile; }
            set
            {
                // Collapses doubled backslashes first, so "C:\\\\dir\\\\" is classified as a
                // folder like "C:\\dir\\"; the leading pair of a share path "\\\\server" is kept.
                _OriginalPathFile = (value.StartsWith("\\\\") ? "\\" : "") + value.Replace("\\\\", "\\");

                // Checked before the trailing-backslash case because C:\ also ends in a backslash;
                // C: and C:\ give DRIVE, while C:\docs\ gives DIR.
                if (_OriginalPathFile.EndsWith(":\\") || _OriginalPathFile.EndsWith(":"))
                {   //Ends with "C:\"
                    PathFileType = PathFileDataType.DRIVE;
                }
                else if (_OriginalPathFile.EndsWith("\\"))
                {
                    PathFileType = PathFileDataType.DIR;
                }
                else
                {
                    // Any other ending, such as C:\docs\a.txt, gives FILE. OriginalExtention is
                    // assigned only on this branch, so for drives and directories it stays null on
                    // a new object.
                    PathFileType = PathFileDataType.FILE;

                    if (_OriginalPathFile.Contains("."))
                    {
                        // Backslashes become slashes so GetExtension treats them as separators on
                        // any platform; C:\docs\a.txt yields .txt.
                        OriginalExtention = System.IO.Path.GetExtension(_OriginalPathFile.Replace("\\", "/"));
                    }
                    else
                    {
                        OriginalExtention = "";
                    }
                }
            }
        }
        
        private string _OriginalExtention;
        public string OriginalExtention
        {
            get { return _OriginalExtention; }
            set { _OriginalExtention = value; }
        }
        
        private string _OutputExtention;
        public string OutputExtention
        {
            get { return _OutputExtention; }
            set { _OutputExtention = value; }
        }

        private PathFileDataType _PathFileType;
        public PathFileDataType PathFileType { get { return _PathFileType; } set { _PathFileType = value; } }

        private WriteMode _WriteModeType;
        public WriteMode WriteModeType { get { return _WriteModeType; } set { _WriteModeType = value; } }


        // Constructors
        public PathFileDataClass(string originalpf, string outpf, ValueTreeNode vtnode)
        {
            // Must run before OutputPathFile, whose setter reads the PathFileType this assignment
            // sets.
            OriginalPathFile = originalpf;
            OutputPathFile = outpf;
            EndNode = vtnode;
        }
    }

    /// <summary>
    /// Chosen by OriginalPathFile's setter from how the normalised path ends.
    /// </summary>
    public enum PathFileDataType { DRIVE, DIR, FILE }

    public enum WriteMode { }
}
