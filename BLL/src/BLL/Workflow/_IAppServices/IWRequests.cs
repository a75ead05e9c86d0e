/*
 * GetInitiatorProps yields three strings or null for a request id; the other two interfaces are
 * empty markers.
 */
using System;

namespace BLL.Workflow._IAppServices
{
    public interface IWRequests<T>
    {
        Tuple<string, string, string>? GetInitiatorProps(decimal id);
    }

    public interface ILogData { }

    public interface ISendMailData { }
}
