/*
 * Entry point whose only action is constructing a Docgenerator; any work happens in its
 * constructor.
 */
using System;

namespace DocGeneApp1 {
    class Program {
        [STAThread]
        static void Main(string[] args) {
            new DocGeneClassLib1.Docgenerator();
        }
    }
}
