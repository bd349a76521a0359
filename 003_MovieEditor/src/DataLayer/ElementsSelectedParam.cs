/*
 * Wraps a list of selected IDs for view events, keeping the caller's list itself rather than a
 * copy.
 */
using System;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{

    public class ElementsSelectedParam
    {
        public List<UInt32> listSelectElements;

        public ElementsSelectedParam(List<UInt32> _listSelectElements)
        {
            listSelectElements = _listSelectElements;
        }
    }

}
