/*
 * Holds the loaded catalog as products grouped by category key, plus the magazine. Setting
 * Products rebuilds ProductCategories. PostInit fills in missing product categories from their
 * keys, which matters because product equality compares Category. Lookups catch their own errors
 * and return empty results rather than null.
 */
using System;
using System.Collections.Generic;
using TaltaDex;

namespace Wellenor {
	public class WellenorDataSource {
		protected Dictionary<string, List<WellenorProduct>> mProducts;

		public WellenorMagazine Magazine {get;set;}

		public Dictionary<string, List<WellenorProduct>> Products {
			get {
				return this.mProducts;
			}
			// Keeps the dictionary's key order and leaves out the magazine and none categories.
			set {
				this.mProducts = value;
				this.ProductCategories = new List<string> ();
				foreach (var cat in this.Products.Keys) {
					if (!cat.Equals (Global.ProductCategoryMagazine) && !cat.Equals (Global.ProductCategoryNone)) {
						this.ProductCategories.Add (cat);
					}
				}
			}
		}

		public List<string> ProductCategories {get;protected set;}

		public List<WellenorProduct> MagazineProducts {
			get {
				return this.GetProductsInCategory (Global.ProductCategoryMagazine);
			}
		}

		public WellenorDataSource () {}

		public List<WellenorProduct> GetProductsInCategory (string productCategory) {
			try {
				// A missing key is caught and gives a new empty list that is not stored, so items
				// added to it are lost.
				return this.Products [productCategory];
			} catch (Exception) {
				return new List<WellenorProduct> ();
			}
		}

		public List<WellenorProduct> GetProductsForMagazinePage(int page) {
			var res = new List<WellenorProduct>();
			try {
				foreach (var cat in this.Products.Keys) {
					foreach (var p in this.Products[cat]) {
						// A product matching the page directly is added without checking its
						// subproducts; otherwise only its first matching subproduct is added.
						// Contains uses WellenorProduct.Equals, so products with the same Title
						// and Category appear only once.
						if (p.Pages != null && p.Pages.Contains (page) && !res.Contains (p)) {
							res.Add (p);
						} else if (p.SubProducts != null && p.SubProducts.Count > 0) {
							foreach (var sp in p.SubProducts) {
								if (sp.Pages != null && sp.Pages.Contains (page) && !res.Contains (sp)) {
									res.Add (sp);
									break;
								}
							}
						}
					}
				}
			} catch (Exception) {}
			return res;
		}

		public MagazineChapter GetChapterForMagazinePage(int page) {
			try {
				// Shifts the page by PdfPageOffset, then matches it against PageFrom to PageTo,
				// not FinalPage. No match, or no magazine, returns a new empty chapter, never
				// null.
				page += Global.PdfPageOffset;
				foreach (var c in this.Magazine.Chapters) {
					if (page >= c.PageFrom && page <= c.PageTo) {
						return c;
					}
				}
			} catch (Exception) {}
			return new MagazineChapter();
		}



		public void PostInit() {
			foreach (var cat in this.Products.Keys) {
				foreach (var p in this.Products[cat]) {
					// Only top-level products are filled in; subproducts keep their own Category.
					if (String.IsNullOrEmpty (p.Category) && !cat.Equals (Global.ProductCategoryMagazine)) {
						p.Category = cat;
					}
				}
			}
		}

	}
}
