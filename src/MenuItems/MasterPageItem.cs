/*
 * Plain mutable holder of two strings and a Type, each a settable auto-property without checks.
 */
using System;

namespace TestApp.MenuItems
{
    public class MasterPageItem
    {
        public string Title
        {
            get; set;
        }

        public string Icon
        {
            get; set;
        }

        public Type TargetType
        {
            get; set;
        }
    }
}
