/*
 * Pairs a display keyword with a RenameKeyID code. Both are fixed at construction and exposed
 * read-only.
 */
using System;

namespace EOSUtility
{
    public class RenameComboItem
    {
        String keyword;
        RenameKeyID idCode;

        public RenameComboItem(String name, RenameKeyID id)
        {
            keyword = name;
            idCode = id;
        }

        public String Keyword
        {
            get { return keyword; }
        }

        public RenameKeyID Code
        {
            get { return idCode; }
        }   

        public override string ToString()
        {
            // Code is formatted by its own ToString, so the text reads as keyword, " - ", then
            // code.
            return Keyword + " - " + Code;
        }
    }
}
