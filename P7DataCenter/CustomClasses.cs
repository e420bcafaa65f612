/*
 * Small display records for lists: CaptionVM carries a caption's code, text, family and order, and
 * CustomItem pairs a stored value with the text a combo shows.
 */
using System;

namespace P7DataCenter.CustomClasses
{
    public partial class CaptionVM
    {
        public string Code { get; set; }
        public string Display { get; set; }
        public string Family { get; set; }
        public int? Order { get; set; }
    }

    public partial class CustomItem
    {
        public CustomItem(string value, string display)
        {
            Value = value;
            Display = display;
        }

        public string Value { get; set; }
        public string Display { get; set; }
        /// <summary>
        /// The constructor does not set it, so it stays null until assigned.
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Combos that show CustomItems without a DisplayMemberPath rely on this.
        /// </summary>
        public override string ToString()
        {
            return Display;
        }
    }
}
