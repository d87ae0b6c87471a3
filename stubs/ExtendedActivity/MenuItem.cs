// Replacement of the maker's UI library (Bk.Android.Ui): an entry of the slide menu.
using System;

namespace Bk.Android.Ui
{
    public class MenuItem
    {
        public int Icon { get; set; }

        public int ActiveIcon { get; set; }

        public Type Type { get; set; }

        public string Caption { get; set; }
    }
}
