/*
 * Checks the first screen of a fresh install on the Italian device. The tablet starts in landscape
 * on the index, with the chapter grid and the drawer closed. The phone starts in portrait with the
 * same first chapter title.
 */
using Xunit;

namespace Wellenor.Tests
{
	public class AppStartTests
	{
		[Fact]
		public void StartsOnTheIndexWithTheChapterGrid ()
		{
			using (var app = AppRunner.Start ()) {
				string s = app.Screen;
				Assert.StartsWith ("MainActivity (tablet landscape", s);
				Assert.Contains ("NoScrollViewPager #viewPager page 0/3", s);
				Assert.Contains ("ImageView #imageBackground [drawable/thumb_chapter_living]", s);
				Assert.Contains ("TextView #textTitle \"Soggiorno\"", s);
				Assert.Contains ("TextView #textTitle \"Esterni\"", s);
				Assert.Contains ("ImageView #logoImage [mipmap/indexLogo]", s);
				Assert.Contains ("TextView \"Capitoli\"", s);
				Assert.Contains ("TextView #menuButtonText \"Menu\"", s);
				// The drawer is closed: its tabs are not on screen.
				Assert.DoesNotContain ("ndTab1", s);
			}
			// A second session in its own application domain, this time with the phone layout.
			using (var app = AppRunner.Start (phone: true)) {
				Assert.StartsWith ("MainActivity (phone portrait", app.Screen);
				Assert.Contains ("TextView #textTitle \"Soggiorno\"", app.Screen);
			}
		}
	}
}
