// Stand-in for the code-protection runtime: a protected method's body is held by the runtime under two
// ids and runs only under a licence. No licence and no body can be had here, so every call is refused.
using System;

namespace Slps.Engine.Execution.Internal
{
    public static class ExecutionServices
    {
        public static object ExecuteMethod(object instance, string methodId, string keyId, object[] parameters, object typeArguments, object methodArguments)
        {
            throw new UnauthorizedAccessException("The protected method " + methodId + " cannot run: the code-protection runtime has no licence.");
        }
    }
}
