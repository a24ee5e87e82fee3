/*
 * Exposes a login call and a picking-row import call over the JSON REST base. Each call has a
 * blocking form that casts the base Call result to its response type, and an async form that hands
 * the result to a callback instead.
 */
using System;

namespace TaltaDex
{
    public class AlmemexApiRestAdapter : SKJsonRestAdapter
    {
        public AlmemexApiRestAdapter(String Url, int ConnectionTimeout) : base(Url, ConnectionTimeout) { }

        public AlmemexApiLoginResponse Login(AlmemexApiLoginRequest request)
        {
            // The cast succeeds only if the request's GetResponseInterface returned this response
            // type.
            return (AlmemexApiLoginResponse)this.Call(request);
        }

        public void LoginAsync(AlmemexApiLoginRequest request, RestCallback callback)
        {
            this.CallAsync(request, callback);
        }

        public AlmemexApiImportPickingRowsResponse SendRows(AlmemexApiImportPickingRowsRequest request)
        {
            return (AlmemexApiImportPickingRowsResponse)this.Call(request);
        }

        public void SendRowsAsync(AlmemexApiImportPickingRowsRequest request, RestCallback callback)
        {
            this.CallAsync(request, callback);
        }
    }
}
