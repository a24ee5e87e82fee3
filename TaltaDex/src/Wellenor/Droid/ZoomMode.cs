/*
 * Touch state of a zoom view: none, dragging or zooming, with explicit values 0 to 2.
 */
namespace Wellenor.Droid
{
	public enum ZoomMode {
		NONE = 0,
		DRAG = 1,
		ZOOM = 2
	};
}
