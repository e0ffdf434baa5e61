/*
 * Runs a caller's service call through a delegate that hands back the proxy it used, then either
 * closes that proxy or aborts it and traces the failure. Invoke never lets the call's exceptions
 * escape and returns the one caught, or null on success. InvokeAndThrow rethrows that exception
 * instead. The optional message template is filled with the exception's type name before it is
 * written to Trace.
 */
using System;
using System.ServiceModel;
using System.Diagnostics;
using System.Threading;

namespace Calviro.TicketBus.TicketBusClient
{
    internal static class SafeProxyHandler
    {
        #region SafeProxyInvocationHandler Delegate

        /// <summary>
        /// The delegate must assign proxy before making its call, so a failure can still reach the
        /// proxy to abort it.
        /// </summary>
        public delegate void SafeProxyInvocationHandler(out ICommunicationObject proxy);

        #endregion

        #region Methods

        public static Exception InvokeAndThrow(SafeProxyInvocationHandler del)
        {
            Exception ex = Invoke(del);
            if (ex != null)
            {
                // Rethrowing the caught instance resets its stack trace to this line.
                throw ex;
            }
            else
            {
                return null;
            }
        }

        public static Exception Invoke(SafeProxyInvocationHandler del)
        {
            return Invoke(null, del);
        }

        public static Exception Invoke(String messageTemplate, SafeProxyInvocationHandler del)
        {
            if (del == null)
            {
                throw new ArgumentException("Expected delegate instance for handler to invoke!");
            }

            // Because proxy is an out argument, whatever the delegate assigned before throwing is
            // visible to the catch blocks below.
            ICommunicationObject proxy = null;

            try
            {
                del(out proxy);

                // If Close throws, the catches below abort the proxy and return that exception.
                HandleClose(proxy);

                return null;
            }
            catch (TimeoutException ex)
            {
                HandleException(proxy, ex, messageTemplate);

                return ex;
            }
            catch (FaultException ex)
            {
                // FaultException derives from CommunicationException, so this catch has to come
                // before the next one.
                HandleException(proxy, ex, messageTemplate);

                return ex;
            }
            catch (CommunicationException ex)
            {
                HandleException(proxy, ex, messageTemplate);

                return ex;
            }
            catch (ThreadAbortException)
            {
                // A thread abort returns null without aborting the proxy or tracing anything.
                return null;
            }
            catch (Exception ex)
            {
                HandleException(proxy, ex, messageTemplate);

                return ex;
            }
        }

        #endregion

        #region Helper Methods

        private static void HandleClose(ICommunicationObject proxy)
        {
            if (proxy != null && proxy.State != CommunicationState.Closed &&
                proxy.State != CommunicationState.Closing && proxy.State != CommunicationState.Faulted)
            {
                proxy.Close();
            }
        }

        private static void HandleException(ICommunicationObject proxy, Exception e, String messageTemplate)
        {
            AbortClient(proxy);

            ReportException(e, messageTemplate);
        }

        private static void ReportException(Exception e, String template)
        {
            Trace.WriteLine(FormatMessage(template, e.GetType().Name));
        }

        private static String FormatMessage(String message, params String[] args)
        {
            if (String.IsNullOrEmpty(message))
            {
                return String.Empty;
            }
            else
            {
                // For example, "Call failed: {0}" with a TimeoutException gives "Call failed:
                // TimeoutException"; a null or empty template gives an empty string.
                return (args != null && args.Length != 0) ? String.Format(message, (Object[])args) : message;
            }
        }

        private static void AbortClient(ICommunicationObject proxy)
        {
            if (proxy != null)
            {
                proxy.Abort();
            }
        }

        #endregion

    }
}
