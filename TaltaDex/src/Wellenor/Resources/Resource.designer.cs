// Resource ids of the app, in the form Xamarin.Android generates for Resources/.

namespace Wellenor.Droid
{
	public partial class Resource
	{
		public partial class Boolean
		{
			public const int is_idiom_phone = 0x7f050001;
		}

		public partial class Drawable
		{
			public const int basin_onda = 0x7f020001;
			public const int chair_lume = 0x7f020002;
			public const int chapter_icon_all = 0x7f020003;
			public const int ChapterListCloseRed = 0x7f020004;
			public const int download_not_in_download = 0x7f020005;
			public const int download_ok = 0x7f020006;
			public const int ic_arrow_left = 0x7f020007;
			public const int ic_info_circle = 0x7f020008;
			public const int ic_ribbon_right = 0x7f020009;
			public const int ic_ribbon_right_blu = 0x7f02000a;
			public const int ic_ribbon_up = 0x7f02000b;
			public const int ic_ribbon_up_blu = 0x7f02000c;
			public const int kitchen_linea = 0x7f02000d;
			public const int kitchen_linea_oak = 0x7f02000e;
			public const int kitchen_linea_white = 0x7f02000f;
			public const int lamp_faro = 0x7f020010;
			public const int mirror_riva = 0x7f020011;
			public const int shower_vela = 0x7f020012;
			public const int sofa_aria = 0x7f020013;
			public const int sofa_aria_phone = 0x7f020014;
			public const int stool_pino = 0x7f020015;
			public const int table_nodo = 0x7f020016;
			public const int tap_goccia = 0x7f020017;
			public const int thumb_basin_onda = 0x7f020018;
			public const int thumb_chair_lume = 0x7f020019;
			public const int thumb_chapter_bathroom = 0x7f02001a;
			public const int thumb_chapter_kitchen = 0x7f02001b;
			public const int thumb_chapter_living = 0x7f02001c;
			public const int thumb_chapter_outdoor = 0x7f02001d;
			public const int thumb_kitchen_linea = 0x7f02001e;
			public const int thumb_kitchen_linea_oak = 0x7f02001f;
			public const int thumb_kitchen_linea_white = 0x7f020020;
			public const int thumb_lamp_faro = 0x7f020021;
			public const int thumb_mirror_riva = 0x7f020022;
			public const int thumb_pdf_page_001 = 0x7f020023;
			public const int thumb_pdf_page_002 = 0x7f020024;
			public const int thumb_pdf_page_003 = 0x7f020025;
			public const int thumb_pdf_page_004 = 0x7f020026;
			public const int thumb_pdf_page_005 = 0x7f020027;
			public const int thumb_pdf_page_006 = 0x7f020028;
			public const int thumb_pdf_page_007 = 0x7f020029;
			public const int thumb_pdf_page_008 = 0x7f02002a;
			public const int thumb_pdf_page_009 = 0x7f02002b;
			public const int thumb_pdf_page_010 = 0x7f02002c;
			public const int thumb_pdf_page_011 = 0x7f02002d;
			public const int thumb_pdf_page_012 = 0x7f02002e;
			public const int thumb_pdf_page_013 = 0x7f02002f;
			public const int thumb_pdf_page_014 = 0x7f020030;
			public const int thumb_shower_vela = 0x7f020031;
			public const int thumb_sofa_aria = 0x7f020032;
			public const int thumb_stool_pino = 0x7f020033;
			public const int thumb_table_nodo = 0x7f020034;
			public const int thumb_tap_goccia = 0x7f020035;
			public const int thumb_towel_fila = 0x7f020036;
			public const int towel_fila = 0x7f020037;
		}

		public partial class Id
		{
			public const int backgroundImage = 0x7f0a0001;
			public const int button1 = 0x7f0a0003;
			public const int button1Text1 = 0x7f0a0004;
			public const int button1Text2 = 0x7f0a0005;
			public const int button2 = 0x7f0a0006;
			public const int button2Text = 0x7f0a0007;
			public const int closeButton = 0x7f0a0008;
			public const int downloadContainer = 0x7f0a0009;
			public const int drawer_layout = 0x7f0a000a;
			public const int fragmentContainer = 0x7f0a000b;
			public const int frameLayoutIndex = 0x7f0a000c;
			public const int frameLayoutNavigator = 0x7f0a000d;
			public const int frame_layout = 0x7f0a000e;
			public const int framelayoutIndexLine = 0x7f0a000f;
			public const int imageBackground = 0x7f0a0010;
			public const int imageDownload = 0x7f0a0011;
			public const int imageViewInfoSingleProduct = 0x7f0a0012;
			public const int imageViewPageLandscapeFirstPage = 0x7f0a0013;
			public const int imageViewPageLandscapeSecondPage = 0x7f0a0014;
			public const int imageViewPortraitPage = 0x7f0a0015;
			public const int imageViewSingleProductBackground = 0x7f0a0016;
			public const int leftButton = 0x7f0a0019;
			public const int lhs_relative = 0x7f0a001a;
			public const int line1 = 0x7f0a001b;
			public const int line2 = 0x7f0a001c;
			public const int line3 = 0x7f0a001d;
			public const int line3Text = 0x7f0a001e;
			public const int linearLayoutBackgroundSingleProduct = 0x7f0a001f;
			public const int linearLayoutContainerRibbonProducts = 0x7f0a0020;
			public const int linearLayoutIndex = 0x7f0a0021;
			public const int linearLayoutIndexContainer = 0x7f0a0022;
			public const int linearLayoutInfoSingleProduct = 0x7f0a0023;
			public const int linearLayoutNavigator = 0x7f0a0024;
			public const int linearLayoutNavigatorContainer = 0x7f0a0025;
			public const int linearLayoutNavigatorLine = 0x7f0a0026;
			public const int linearLayoutNavigatorText = 0x7f0a0027;
			public const int linearLayoutRibboncontainerSingleProduct = 0x7f0a0028;
			public const int linearLayoutSliderImageContainer = 0x7f0a0029;
			public const int linearLayoutSliderTextContainer = 0x7f0a002a;
			public const int linear_layout = 0x7f0a002b;
			public const int logoContainer = 0x7f0a002c;
			public const int logoImage = 0x7f0a002d;
			public const int magazineViewPager = 0x7f0a002e;
			public const int mainBottomContainer = 0x7f0a002f;
			public const int mainContainer = 0x7f0a0030;
			public const int mainLayer = 0x7f0a0031;
			public const int menuButton = 0x7f0a0032;
			public const int menuButtonContainer = 0x7f0a0033;
			public const int menuButtonImage = 0x7f0a0034;
			public const int menuButtonText = 0x7f0a0035;
			public const int menuFragmentLeftBottomSpacer = 0x7f0a0036;
			public const int menuFragmentLeftRecyclerView = 0x7f0a0037;
			public const int menuFragmentLeftTextTitle = 0x7f0a0038;
			public const int menuFragmentLeftTextTitleContainer = 0x7f0a0039;
			public const int menuFragmentRightBottomImageView = 0x7f0a003a;
			public const int menuFragmentRightBottomText = 0x7f0a003b;
			public const int menuFragmentRightBottomTextContainer = 0x7f0a003c;
			public const int menuFragmentRightRecyclerView = 0x7f0a003d;
			public const int menuFragmentRightTextTitle = 0x7f0a003e;
			public const int menuFragmentRightTextTitleContainer = 0x7f0a003f;
			public const int navigatorContainer = 0x7f0a0040;
			public const int ndCloseButtonContainer = 0x7f0a0041;
			public const int ndCloseButtonImage = 0x7f0a0042;
			public const int ndContainer = 0x7f0a0043;
			public const int ndFragmentContainer = 0x7f0a0044;
			public const int ndTab1 = 0x7f0a0045;
			public const int ndTab2 = 0x7f0a0046;
			public const int ndTabLayoutContainer = 0x7f0a0047;
			public const int ndTextTab1 = 0x7f0a0048;
			public const int ndTextTab2 = 0x7f0a0049;
			public const int previewFrameLayout = 0x7f0a004a;
			public const int previewLayer = 0x7f0a004b;
			public const int productsTabContainer = 0x7f0a004c;
			public const int productsViewPager = 0x7f0a004d;
			public const int progressWheel = 0x7f0a004e;
			public const int recyclerView = 0x7f0a004f;
			public const int recycler_view = 0x7f0a0050;
			public const int relative_layout = 0x7f0a0051;
			public const int rhs_relative = 0x7f0a0052;
			public const int ribbonLayer = 0x7f0a0053;
			public const int rightButton = 0x7f0a0054;
			public const int scuba = 0x7f0a0055;
			public const int scula = 0x7f0a0056;
			public const int singleTextElementText = 0x7f0a0057;
			public const int store_products_recycler = 0x7f0a0058;
			public const int textNumberPage = 0x7f0a0059;
			public const int textTitle = 0x7f0a005a;
			public const int textViewSliderNavigator = 0x7f0a005c;
			public const int textViewSliderPreview = 0x7f0a005d;
			public const int textViewTitleSingleProduct = 0x7f0a005e;
			public const int touchView = 0x7f0a0060;
			public const int viewPager = 0x7f0a0061;
		}

		public partial class Layout
		{
			public const int MainLayout = 0x7f030001;
			public const int ScAlertDialogPhone = 0x7f030002;
			public const int ScMagazinePageViewItem = 0x7f030003;
			public const int StoreMainFragment = 0x7f030004;
			public const int arrowElementLayout = 0x7f030005;
			public const int element_chapter_item_big = 0x7f030006;
			public const int fragment_magazine_indices_grid = 0x7f030007;
			public const int indexFragment = 0x7f030008;
			public const int magazineFragment = 0x7f030009;
			public const int menu_fragment_left = 0x7f03000a;
			public const int menu_fragment_right = 0x7f03000b;
			public const int productsFragment = 0x7f03000c;
			public const int products_not_in_magazine_container_fragment = 0x7f03000d;
			public const int single_text_element = 0x7f03000e;
			public const int viewBackgroundIndex = 0x7f03000f;
			public const int viewNavigator = 0x7f030010;
			public const int viewPageLandscape = 0x7f030011;
			public const int viewPagePortrait = 0x7f030012;
			public const int viewPreview = 0x7f030013;
			public const int viewRibbon = 0x7f030014;
			public const int viewSingleProductBig = 0x7f030015;
			public const int viewSingleProductCell = 0x7f030016;
		}

		public partial class Mipmap
		{
			public const int ic_launcher = 0x7f040001;
			public const int indexLogo = 0x7f040002;
			public const int indexMenu = 0x7f040003;
			public const int ndMenuClose = 0x7f040004;
		}

		public partial class String
		{
			public const int app_name = 0x7f060001;
		}
	}
}
