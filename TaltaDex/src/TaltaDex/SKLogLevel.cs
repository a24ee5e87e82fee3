/*
 * Severity levels for log messages.
 */
namespace TaltaDex
{
    public enum SKLOGLEVEL{
		SKLOGLEVEL_INFO,
		SKLOGLEVEL_DEBUG,
		SKLOGLEVEL_WARNING,
		SKLOGLEVEL_ERROR
    }
}
