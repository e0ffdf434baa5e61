/*
 * Static checks that throw a specific exception when an argument or reference fails a condition
 * and otherwise return without effect. Callers invoke them at the top of a method, before any work
 * begins. The message passed to each thrown exception is a fixed key such as
 * "StringCannotBeEmpty", not a readable sentence.
 */
using System;
using System.Globalization;

namespace Calviro.TicketBus.TicketBusClient
{
    static class Guard
    {
        public static void ArgumentNotNullOrEmptyString(string argumentValue, string argumentName)
        {
            // Null and "" both raise ArgumentException rather than ArgumentNullException; a
            // whitespace-only string passes.
            if (String.IsNullOrEmpty(argumentValue))
            {
                throw new ArgumentException("StringCannotBeEmpty", argumentName);
            }
        }

        public static void ArgumentNotEmptyGuid(Guid argumentValue, string argumentName)
        {
            if (argumentValue == Guid.Empty)
            {
                throw new ArgumentException("GuidCannotBeEmpty", argumentName);
            }
        }

        public static void ArgumentNotEmptyTimeSpan(TimeSpan argumentValue, string argumentName)
        {
            // Only an exact zero is rejected; negative durations pass.
            if (argumentValue == TimeSpan.Zero)
            {
                throw new ArgumentException("TimeSpanCannotBeEmpty", argumentName);
            }
        }

        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            ArgumentNotNull(argumentValue, argumentName, String.Empty);
        }

        public static void ArgumentNotNull(object argumentValue, string argumentName, string message)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName, message);
            }
        }

        public static void AgainstNullReference(object reference, string message)
        {
            // Passes an empty argument array, so a message containing a placeholder such as "{0}"
            // makes String.Format throw FormatException instead of the intended
            // NullReferenceException.
            AgainstNullReference(reference, message, new object[] { });
        }

        public static void AgainstNullReference(object reference, string message, params object[] parameters)
        {
            if (reference == null)
            {
                throw new NullReferenceException(String.Format(message, parameters));
            }
        }

        public static void ConditionalThrow(bool rethrow, Exception ex)
        {
            // When rethrow is false, the exception is dropped and the call returns normally.
            if (rethrow)
            {
                throw ex;
            }
        }

        public static void ThrowIfNotNull(Exception ex)
        {
            if (ex != null)
            {
                throw ex;
            }
        }

        public static void EnumValueIsDefined(Type enumType, string value, string argumentName)
        {
            // A string value is matched against member names, case-sensitively: for
            // ExecutionEnvironments, "Stage" passes while "stage" throws.
            if (!Enum.IsDefined(enumType, value))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "InvalidEnumValue [{0}]", enumType), argumentName);
            }
        }

        public static void TypeIsAssignableFromType(Type assignee, Type providedType, string argumentName)
        {
            // The assignee must derive from or implement providedType: an assignee of string with
            // providedType object passes, and the reverse throws.
            if (!providedType.IsAssignableFrom(assignee))
            {
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "TypeNotCompatible [{0}][{1}]", assignee, providedType), argumentName);
            }
        }

    }
}
