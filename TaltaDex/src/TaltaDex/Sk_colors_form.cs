/*
 * Form wrapper around one Sk_colors bean, exposed through the base getItem and setItem and the
 * typed getSk_colors.
 */
using System.Data.Common;
using TaltaDex;

namespace TaltaDex {
	public class Sk_colors_form : SKFormBase, SKFormInterface {
		protected Sk_colors sk_colors = new Sk_colors();

		public Sk_colors_form () {
		}

		public override void copyValue(SKFormInterface copy) {
			// The argument must be an Sk_colors bean, or the cast throws InvalidCastException.
			Sk_colors copy_item = (Sk_colors)copy;
			 sk_colors.copyValue(copy_item);
		}

		public override SKBeanInterface getItem() {
			return sk_colors;
		} // getItem

		public override void setItem(SKBeanInterface item) {
				sk_colors = (Sk_colors)item; 
		} // setItem

		public Sk_colors getSk_colors() {
		 	return sk_colors;
		}

	} // class
} // namespace
