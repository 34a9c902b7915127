using System;

namespace Md.Plugin
{
    internal class Notebook
    {
        internal void OpenNoteBook(string strText)
        {
            throw new NotImplementedException("Notebook");
        }
    }
}
