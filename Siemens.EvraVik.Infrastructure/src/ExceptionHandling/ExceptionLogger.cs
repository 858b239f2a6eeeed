/*
 * Base IExceptionLogger for Web API: LogAsync checks ShouldLog, which accepts every exception
 * here, then LogAsyncCore runs the synchronous LogCore, an empty hook that ErrorLogger overrides.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.ExceptionHandling;

namespace Siemens.EvraVik.Infrastructure.ExceptionHandling
{
    public class ExceptionLogger : IExceptionLogger
    {
        public virtual Task LogAsync(ExceptionLoggerContext context, CancellationToken cancellationToken)
        {
            // A skipped exception returns an already completed task, so the pipeline goes on.
            if (!ShouldLog(context)) return Task.FromResult(0);
            return LogAsyncCore(context, cancellationToken);
        }

        public virtual Task LogAsyncCore(ExceptionLoggerContext context, CancellationToken cancellationToken)
        {
            LogCore(context);
            return Task.FromResult(0);
        }

        public virtual void LogCore(ExceptionLoggerContext context)
        {
        }

        public virtual bool ShouldLog(ExceptionLoggerContext context)
        {
            return true;
        }
    }
}
