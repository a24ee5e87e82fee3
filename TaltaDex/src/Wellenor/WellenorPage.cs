/*
 * Represents a page identified by its number, with an optional color string. Equality and sort
 * order both look only at the page number, so two pages with different colors still compare as
 * equal.
 */
using System;
namespace Wellenor
{
    public class WellenorPage : IComparable
    {
        public int PageNumber;
        public string Color;

        public bool IsAltColor
        {
            get
            {
                // Any non-null color counts as an alternate color, including an empty string.
                return Color != null;
            }
        }

        public WellenorPage()
        {
        }

        public WellenorPage(int pageNumber, string color = null)
        {
            PageNumber = pageNumber;
            Color = color;
        }

        #region IComparable
        public override bool Equals(Object obj)
        {
            WellenorPage page = obj as WellenorPage;
            // Color is ignored here, so for example page 5 in red equals page 5 with no color.
            return (page != null && PageNumber.Equals(page.PageNumber));
        }

        public int CompareTo(Object obj)
        {
            WellenorPage page = obj as WellenorPage;
            if (page != null)
            {
                // Pages sort in ascending page number, so page 3 comes before page 12.
                return (PageNumber.CompareTo(page.PageNumber));
            }
            // Anything that is not a WellenorPage, including null, sorts before this page.
            return (1);
        }
        #endregion
    }
}
