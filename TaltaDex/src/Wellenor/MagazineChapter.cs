/*
 * Models magazine chapters as page ranges with per-chapter download progress, and sums their page
 * counts across a whole magazine.
 */
using System;
using System.Collections.Generic;
using TaltaDex;

namespace Wellenor
{
	public class MagazineChapter
	{
		public string Title { get; set; } = "";
		public string Img { get; set; } = "";
		public string Url { get; set; } = "";
		public int PageFrom { get; set; }
		public int PageTo { get; set; }
		public int PageEnd { get; set; } = -1;

		/// <summary>
		/// A negative PageEnd, including the default -1, falls back to PageTo. TotalPages then
		/// counts FinalPage - PageFrom + 1: from 10 to 19 gives 10 pages, or 12 when PageEnd is 21.
		/// </summary>
		public int FinalPage {
			get {
				if (this.PageEnd < 0) {
					return this.PageTo;
				}
				return this.PageEnd;
			}
		}

		public List<int> PageDownloaded { get; set; } = new List<int>(); 
		public bool IsInDownload {get;set; }
		public int DownloadErrors {get;set;}

		public MagazineChapter ()
		{  }

		public string OneRowLocalizedTitle { 
			get {
				return SKLocalization.Instance.localizedString(this.Title).Replace('\n',' ');
			}
		}
		public int TotalPages {
			get {
				return this.FinalPage - this.PageFrom + 1;
			}
		}

		public int TotalPagesDownloaded {
			get {
				return this.PageDownloaded.Count;
			}
		}

		public void ClearDownloadInfo() {
			this.PageDownloaded.Clear ();
			this.IsInDownload = false;
			this.DownloadErrors = 0;
		}
	}
	public class WellenorMagazine {

		public List<MagazineChapter> Chapters { get; set; }

		/// <summary>
		/// A null Chapters list counts as zero pages.
		/// </summary>
		public int TotalPages {
			get {
				var i = 0;
				if (this.Chapters != null) {
					foreach (var c in this.Chapters) {
						i += c.TotalPages;
					}
				}
				return i;
			}
		}

	}
}
