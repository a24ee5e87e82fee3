/*
 * A class with no members besides a default constructor.
 */
using System.Xml.Serialization;

namespace TaltaDex
{
	public class SKCrypto
	{
		public SKCrypto()
		{
		}
	}
}
