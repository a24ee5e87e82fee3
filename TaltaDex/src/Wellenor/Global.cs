/*
 * Shared constants for resource paths, locales, product category keys, layout sizes, colors and
 * font sizes. Where a Phone variant exists, it gives the value for phone layouts.
 */
namespace Wellenor
{
	public static class Global
	{
		/// <summary>
		/// {0} takes a locale code, so "en" gives "Lang/en.json".
		/// </summary>
		public const string LangResourcePathFormat = "Lang/{0}.json";
		public const string DataSourceResourcePath = "Config/elements.json";

		public const string DefaultLocale = "it-IT";

		public static readonly string[] AvailableLocales = new [] { "en", "it", "de", "es", "fr", "gr", "ru", "tu", "zh" };

		/// <summary>
		/// Takes three placeholders, and the third is zero-padded to three digits, so page 7 is
		/// written as 007.
		/// </summary>
		public const string MagazinePathFormat = "http://magazine.example/issues/{0}/{1}/pdf_page_{2:000}.jpg";

		/// <summary>
		/// WellenorDataSource.ProductCategories leaves out the magazine and none keys.
		/// </summary>
		public const string ProductCategoryMagazine = "magazine";
		public const string ProductCategoryAlternative = "cat.bathroom";
		public const string ProductCategoryNone = "none";

		public const string ImagesThumbPath = "thumbs/";
		public const string ImagesBasePath = "Images";
		public const string ImagesThumbPrefix = "thumb_";
		public const string PdfThumbPrefix = "pdf_page_";
		/// <summary>
		/// Added to a magazine page number before chapter ranges are matched, so page 12 is looked
		/// up as 10.
		/// </summary>
		public const int PdfPageOffset = -2;

		// UI constants
		public const int MenuWidth = 400;
		public const int MenuTabHeight = 70;
		public const int MenuTabHeightPhone = 40;
		public const int MenuCloseButtonHeight = 65;
		public const int ContentMargin = 15;
		public const int ContentMarginPhone = 5;
		/// <summary>
		/// These two are static fields rather than constants, so their heights can change at run
		/// time.
		/// </summary>
		public static int BottomBarHeight = 75;
		public static int BottomBarHeightPhone = 70;
		public const int CellPadding = 15;
		public const float CellTextAlpha = 0.8F;

		// Ribbon
		public const int RibbonWidth = 25;
		public const int RibbonWidthPhone = 18;
		public const int RibbonSpacing = 10;
		public const int RibbonSpacingPhone = 12;
		public const int RibbonHeight = 35;
		public const int RibbonHeightPhone = 25;
		public const int CategoryTitlesHeight = 80;
		public const int CategoryTitlesHeightPhone = 50;
		public const float CategoryTitlesUnselectedSize = 0.7f;
		public const int PageChangeTouchArea = 50;

		// Default Colors
		public const string BackgroundColor = "FFFFFF";
		public const string RedColor = "C52127";
		public const string BlueColor = "0e2068";
		public const string LightGrayColor = "E8E8E8";
		public const string GrayColor = "B2B2B2";
		public const string DarkGrayColor = "80848D";
		public const string TextColor = "000000";
		public const string LightTextColor = "FFFFFF";

		// Fonts
		public const int FontSizeNormal = 16;
		public const int FontSizeBig = 20;
		public const int FontSizeSmall = 14;
		public const int FontSizeSmaller = 10;
		public const int FontSizeTitle = 30;
		public const int FontSizeBigger = 52;
		public const int FontSizeSmallerPlus = 11;
		public const int FontSizeSmallMinus = 12;
		public const int FontSizeSmallPlus = 15;
		public const int FontSizeMedium = 18;
		public const int FontSizeBigPlus = 24;
		public const int FontSizeSmallerMinus = 7;

	}
}
