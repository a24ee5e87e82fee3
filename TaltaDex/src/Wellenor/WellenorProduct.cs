/*
 * A catalog product with optional subproducts. Its page list merges its own pages with those of
 * every subproduct, recursively.
 */
using System;
using System.Collections.Generic;
using TaltaDex;

namespace Wellenor {
	public class WellenorProduct {

		public string Title { get; set; }
		public string Category { get; set; }
		public string Img { get; set; }
		public string ImgPhone { get; set; }
		public string Url { get; set; }
		public string Color { get; set; }
		public List<int> Pages { get; set; }
		public List<WellenorProduct> SubProducts { get; set; }
		public List<WellenorPage> WellenorPages {
			get {
				var res = new List<WellenorPage>(this.Pages == null ? 0 : this.Pages.Count);
				if (this.Pages != null) {
					foreach (var n in this.Pages) {
						res.Add (new WellenorPage (n, this.Color));
					}
				}
				if (this.SubProducts != null) {
					foreach (var sp in this.SubProducts) {
						res.AddRange (sp.WellenorPages);
					}
				}
				// Sorts using the default comparer for WellenorPage.
				res.Sort ();
				return res;
			}
		}

		public override bool Equals (object obj)
		{
			var o = obj as WellenorProduct;
			// Equality ignores pages, images and subproducts. List.Contains in WellenorDataSource
			// relies on it to drop duplicates.
			return o != null && SKUtils.NullEquals (this.Title, o.Title) && SKUtils.NullOrEquals (this.Category, o.Category);
		}
	}
}
