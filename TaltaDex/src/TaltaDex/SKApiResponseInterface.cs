/*
 * Response read from a JSON API: parseJsonResponse fills it from a JSON string, and ExceptionRes
 * errors are kept in their own list beside the base response's Exception list.
 */
using System.Collections.Generic;
using TaltaDex.Enums;

namespace TaltaDex
{
    public interface SKApiResponseInterface : SKResponseInterface
    {

        bool hasResExceptions();
        List<ExceptionRes> getResExceptions();
        ExceptionRes getFirstResException();
        void setExceptions(List<ExceptionRes> exceptions);
        void addException(ExceptionRes exception);
        void addExceptions(List<ExceptionRes> exceptions);

        void parseJsonResponse(string jsonString);
    }
}
