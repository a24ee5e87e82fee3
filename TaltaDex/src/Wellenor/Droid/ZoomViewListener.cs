/*
 * Callbacks for the start, progress and end of a zoom, each passing the zoom value and its x and
 * y.
 */
namespace Wellenor.Droid
{
	public interface ZoomViewListener {
		void onZoomStarted (float zoom, float zoomx, float zoomy);
		void onZooming (float zoom, float zoomx, float zoomy);
		void onZoomEnded (float zoom, float zoomx, float zoomy);
	}

}
