using System;
using System.ComponentModel;
using System.Diagnostics;
using NLog;
using ILogger = NLog.ILogger;

namespace LanvoBex.Mobile.Framework
{
    /// <summary>
    /// 日志写入接口
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// 日志写入接口
        /// </summary>
        static Logger()
        {
            // Runs once, on first use of any Logger member. If it fails, _logger stays null and
            // every method below silently drops its message.
            try
            {
                // A null factory makes CreateLogger throw, which the catch below absorbs, leaving
                // logging off.
                var loggerFactory = ServiceLocator.GetService<ILoggerFactory>(false);
                _logger = loggerFactory.CreateLogger();
            }
            catch (Exception e)
            {
                // The failure goes only to the debugger output, since no logger exists yet to
                // record it.
                System.Diagnostics.Debug.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Readonly and set only in the static constructor, so a factory registered after first use
        /// is never picked up. ServiceLocator must be ready before anything logs.
        /// </summary>
        private static readonly ILogger? _logger;
        
        #region Debug

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Debug(object value)
        {
            // _logger is readonly, so it cannot turn null between the check and the call. The
            // level check skips the NLog call when Debug is disabled.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        public static void Debug([Localizable(false)] string message, object arg1, object arg2)
        {
            // Object parameters box value-type arguments at the call site, before the level check
            // can skip them.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, arg1, arg2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        /// <param name="arg3">Value to be written as a structured property of the log event.</param>
        public static void Debug([Localizable(false)] string message, object arg1, object arg2, object arg3)
        {
            // Three object arguments are boxed even when Debug is off. The generic three-argument
            // overload avoids that for value types.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, arg1, arg2, arg3);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Debug([Localizable(false)] string message, string argument)
        {
            // A statically typed string argument binds here rather than to the object or generic
            // overload, because the exact non-generic match wins.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Debug([Localizable(false)] string message, object argument)
        {
            // Chosen for arguments whose static type is object. Other static types bind to the
            // generic overload instead.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Debug<T>(T value)
        {
            // A string or object argument binds to the non-generic overloads instead, so this one
            // sees every other static type. It causes no boxing at this call.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Debug(Exception exception, [Localizable(false)] string message)
        {
            // The exception goes to NLog as its own argument, not folded into the message text.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(exception, message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Debug(Exception exception, [Localizable(false)] string message, params object[] args)
        {
            // The params array is allocated by the caller, so it exists even when the level check
            // then skips the call.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(exception, message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Debug([Localizable(false)] string message)
        {
            // A plain string literal binds here, ahead of the generic Debug<T> overload.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Debug([Localizable(false)] string message, params object[] args)
        {
            // When no fixed-arity overload fits, arguments are collected into this array. The
            // allocation happens before the level check.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Debug<TArgument>([Localizable(false)] string message, TArgument argument)
        {
            // Value-type arguments pass through without boxing here. A string or object argument
            // binds to the non-generic overloads instead.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        public static void Debug<TArgument1, TArgument2>([Localizable(false)] string message, TArgument1 argument1,
            TArgument2 argument2)
        {
            // Wins over the two-object overload for typed arguments, so value types are not boxed
            // before the Debug check.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, argument1, argument2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Debug level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        /// <param name="argument3">Value to be written as a structured property of the log event.</param>
        public static void Debug<TArgument1, TArgument2, TArgument3>([Localizable(false)] string message,
            TArgument1 argument1, TArgument2 argument2, TArgument3 argument3)
        {
            // The generic three-argument form. It keeps value types unboxed and forwards them in
            // the same order.
            if (_logger != null && _logger.IsDebugEnabled)
                _logger.Debug(message, argument1, argument2, argument3);
        }

        #endregion

        #region Error

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Error(object value)
        {
            // Same null and level guard as every method here. A missing logger drops Error
            // messages as silently as Debug ones.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        public static void Error([Localizable(false)] string message, object arg1, object arg2)
        {
            // Both arguments are boxed if they are value types, even when Error is disabled.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, arg1, arg2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        /// <param name="arg3">Value to be written as a structured property of the log event.</param>
        public static void Error([Localizable(false)] string message, object arg1, object arg2, object arg3)
        {
            // Object parameters box value types at the call site. The generic Error overload with
            // three type parameters avoids that.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, arg1, arg2, arg3);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Error([Localizable(false)] string message, string argument)
        {
            // The exact string overload, chosen over the object and generic forms when the
            // argument is statically a string.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Error([Localizable(false)] string message, object argument)
        {
            // Receives arguments typed as object. Other static types go to the generic
            // single-argument overload.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Error<T>(T value)
        {
            // String and object values bind to the non-generic overloads. This one takes the rest
            // without boxing at the call.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Error(Exception exception, [Localizable(false)] string message)
        {
            // Keeps the exception as a separate NLog argument so its details are logged alongside
            // the message.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(exception, message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Error(Exception exception, [Localizable(false)] string message, params object[] args)
        {
            // The caller builds the params array before the IsErrorEnabled check runs.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(exception, message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Error([Localizable(false)] string message)
        {
            // A string literal binds here rather than to Error<T>, since the non-generic exact
            // match is preferred.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Error([Localizable(false)] string message, params object[] args)
        {
            // Fallback for argument counts with no fixed overload. The array is created even if
            // Error is filtered out.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Error<TArgument>([Localizable(false)] string message, TArgument argument)
        {
            // Typed single argument, with no boxing at this call. String and object arguments pick
            // the non-generic overloads.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        public static void Error<TArgument1, TArgument2>([Localizable(false)] string message, TArgument1 argument1,
            TArgument2 argument2)
        {
            // Preferred over the two-object overload for non-object static types, so value types
            // are not boxed before the check.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, argument1, argument2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Error level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        /// <param name="argument3">Value to be written as a structured property of the log event.</param>
        public static void Error<TArgument1, TArgument2, TArgument3>([Localizable(false)] string message,
            TArgument1 argument1, TArgument2 argument2, TArgument3 argument3)
        {
            // The three arguments are forwarded unboxed and in the same order.
            if (_logger != null && _logger.IsErrorEnabled)
                _logger.Error(message, argument1, argument2, argument3);
        }

        #endregion

        #region Fatal

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Fatal(object value)
        {
            // A null logger or disabled Fatal level drops the value without error. Nothing is
            // thrown to the caller.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        public static void Fatal([Localizable(false)] string message, object arg1, object arg2)
        {
            // Value-type arguments are boxed at the call, even if Fatal is disabled.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, arg1, arg2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        /// <param name="arg3">Value to be written as a structured property of the log event.</param>
        public static void Fatal([Localizable(false)] string message, object arg1, object arg2, object arg3)
        {
            // The object parameters box value types. The generic three-argument Fatal keeps them
            // unboxed.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, arg1, arg2, arg3);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Fatal([Localizable(false)] string message, string argument)
        {
            // Selected when the argument is statically a string, over both the object and generic
            // forms.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Fatal([Localizable(false)] string message, object argument)
        {
            // Receives object-typed arguments. Other static types resolve to the generic overload.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Fatal<T>(T value)
        {
            // Non-string, non-object values bind here and reach NLog without boxing at this call.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Fatal(Exception exception, [Localizable(false)] string message)
        {
            // The exception travels as its own argument rather than inside the message text.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(exception, message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Fatal(Exception exception, [Localizable(false)] string message, params object[] args)
        {
            // The params array already exists when IsFatalEnabled is checked, because the caller
            // allocates it.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(exception, message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Fatal([Localizable(false)] string message)
        {
            // String literals bind here ahead of Fatal<T>.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Fatal([Localizable(false)] string message, params object[] args)
        {
            // Used when no fixed-arity overload matches. The array allocation precedes the level
            // check.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Fatal<TArgument>([Localizable(false)] string message, TArgument argument)
        {
            // Generic single argument with no boxing here. String and object arguments resolve to
            // the non-generic overloads.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        public static void Fatal<TArgument1, TArgument2>([Localizable(false)] string message, TArgument1 argument1,
            TArgument2 argument2)
        {
            // Beats the two-object overload for typed arguments, so value types stay unboxed.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, argument1, argument2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Fatal level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        /// <param name="argument3">Value to be written as a structured property of the log event.</param>
        public static void Fatal<TArgument1, TArgument2, TArgument3>([Localizable(false)] string message,
            TArgument1 argument1, TArgument2 argument2, TArgument3 argument3)
        {
            // The three typed arguments are forwarded in order, with no boxing at the call.
            if (_logger != null && _logger.IsFatalEnabled)
                _logger.Fatal(message, argument1, argument2, argument3);
        }

        #endregion

        #region Info

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Info(object value)
        {
            // The null check covers a failed static constructor. The IsInfoEnabled check skips the
            // call when Info is filtered.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        public static void Info([Localizable(false)] string message, object arg1, object arg2)
        {
            // Boxing of value-type arguments happens at the call site, before Info is checked.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, arg1, arg2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        /// <param name="arg3">Value to be written as a structured property of the log event.</param>
        public static void Info([Localizable(false)] string message, object arg1, object arg2, object arg3)
        {
            // Three object arguments are boxed. The generic three-argument Info avoids that for
            // value types.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, arg1, arg2, arg3);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Info([Localizable(false)] string message, string argument)
        {
            // An argument statically typed string resolves here rather than to the object or
            // generic overloads.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Info([Localizable(false)] string message, object argument)
        {
            // Takes object-typed arguments. Other types resolve to Info<TArgument>.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Info<T>(T value)
        {
            // String and object values bind to the non-generic overloads. Other types arrive here
            // unboxed.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Info(Exception exception, [Localizable(false)] string message)
        {
            // The exception is a separate NLog argument, so its stack trace is not lost in the
            // message.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(exception, message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Info(Exception exception, [Localizable(false)] string message, params object[] args)
        {
            // The caller allocates the params array whether or not Info is enabled.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(exception, message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Info([Localizable(false)] string message)
        {
            // A string literal binds here in preference to Info<T>.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Info([Localizable(false)] string message, params object[] args)
        {
            // Fallback when no fixed-arity overload fits. The array is allocated before the check.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Info<TArgument>([Localizable(false)] string message, TArgument argument)
        {
            // A typed single argument reaches NLog unboxed. String and object arguments pick the
            // non-generic forms.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        public static void Info<TArgument1, TArgument2>([Localizable(false)] string message, TArgument1 argument1,
            TArgument2 argument2)
        {
            // Chosen over the two-object overload for non-object types, so value types are not
            // boxed.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, argument1, argument2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Info level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        /// <param name="argument3">Value to be written as a structured property of the log event.</param>
        public static void Info<TArgument1, TArgument2, TArgument3>([Localizable(false)] string message,
            TArgument1 argument1, TArgument2 argument2, TArgument3 argument3)
        {
            // The three typed arguments are forwarded unchanged and in order.
            if (_logger != null && _logger.IsInfoEnabled)
                _logger.Info(message, argument1, argument2, argument3);
        }

        #endregion

        #region Trace

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Trace(object value)
        {
            // Trace is usually the most filtered level, and this check skips the NLog call when it
            // is off. A null logger drops everything.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        public static void Trace([Localizable(false)] string message, object arg1, object arg2)
        {
            // Value-type arguments are boxed even when Trace is disabled.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, arg1, arg2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        /// <param name="arg3">Value to be written as a structured property of the log event.</param>
        public static void Trace([Localizable(false)] string message, object arg1, object arg2, object arg3)
        {
            // Object parameters box value types. The generic three-argument Trace does not.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, arg1, arg2, arg3);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Trace([Localizable(false)] string message, string argument)
        {
            // A statically typed string argument resolves here instead of to the object or generic
            // overload.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Trace([Localizable(false)] string message, object argument)
        {
            // For object-typed arguments. Other static types go to Trace<TArgument>.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Trace<T>(T value)
        {
            // Receives every static type except string and object, with no boxing at this call.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Trace(Exception exception, [Localizable(false)] string message)
        {
            // The exception is passed separately from the message text.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(exception, message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Trace(Exception exception, [Localizable(false)] string message, params object[] args)
        {
            // The params array is built before IsTraceEnabled is checked, so disabled Trace still
            // pays for it.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(exception, message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Trace([Localizable(false)] string message)
        {
            // String literals bind here rather than to Trace<T>.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Trace([Localizable(false)] string message, params object[] args)
        {
            // Fallback for argument counts without a fixed overload. The allocation precedes the
            // check.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Trace<TArgument>([Localizable(false)] string message, TArgument argument)
        {
            // Generic single argument with no boxing here. String and object arguments bind to the
            // non-generic forms.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        public static void Trace<TArgument1, TArgument2>([Localizable(false)] string message, TArgument1 argument1,
            TArgument2 argument2)
        {
            // Preferred over the two-object overload for typed arguments, which keeps value types
            // unboxed.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, argument1, argument2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Trace level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        /// <param name="argument3">Value to be written as a structured property of the log event.</param>
        public static void Trace<TArgument1, TArgument2, TArgument3>([Localizable(false)] string message,
            TArgument1 argument1, TArgument2 argument2, TArgument3 argument3)
        {
            // Forwards three typed arguments in order, without boxing at the call.
            if (_logger != null && _logger.IsTraceEnabled)
                _logger.Trace(message, argument1, argument2, argument3);
        }

        #endregion

        #region Warn

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Warn(object value)
        {
            // Guarded like every other level. With a null logger, Warn messages vanish without
            // notice.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        public static void Warn([Localizable(false)] string message, object arg1, object arg2)
        {
            // Value-type arguments are boxed at the call site regardless of the Warn setting.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, arg1, arg2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="arg1">Value to be written as a structured property of the log event.</param>
        /// <param name="arg2">Value to be written as a structured property of the log event.</param>
        /// <param name="arg3">Value to be written as a structured property of the log event.</param>
        public static void Warn([Localizable(false)] string message, object arg1, object arg2, object arg3)
        {
            // Object parameters box value types. The generic three-argument Warn avoids that.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, arg1, arg2, arg3);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Warn([Localizable(false)] string message, string argument)
        {
            // Chosen when the argument is statically a string, ahead of the object and generic
            // overloads.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Warn([Localizable(false)] string message, object argument)
        {
            // Takes object-typed arguments. Other static types resolve to Warn<TArgument>.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="value">Value to be written.</param>
        public static void Warn<T>(T value)
        {
            // String and object values bind elsewhere. Other types arrive here without boxing.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(value);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Warn(Exception exception, [Localizable(false)] string message)
        {
            // The exception is forwarded as its own argument, not formatted into the message.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(exception, message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Warn(Exception exception, [Localizable(false)] string message, params object[] args)
        {
            // The caller allocates the params array before IsWarnEnabled is checked.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(exception, message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        public static void Warn([Localizable(false)] string message)
        {
            // A string literal binds here in preference to Warn<T>.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="args">Arguments to format message.</param>
        public static void Warn([Localizable(false)] string message, params object[] args)
        {
            // Used when no fixed-arity overload fits. The array exists before the level check
            // runs.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, args);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument">Value to be written as a structured property of the log event.</param>
        public static void Warn<TArgument>([Localizable(false)] string message, TArgument argument)
        {
            // A typed single argument passes unboxed. String and object arguments resolve to the
            // non-generic overloads.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, argument);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        public static void Warn<TArgument1, TArgument2>([Localizable(false)] string message, TArgument1 argument1,
            TArgument2 argument2)
        {
            // Wins over the two-object overload for non-object types, so value types are not
            // boxed.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, argument1, argument2);
        }

        /// <summary>
        ///     Writes the diagnostic message at the Warn level.
        /// </summary>
        /// <param name="message">
        ///     A <see langword="string" /> to be written.<br />
        ///     <see cref="Logger" /> does not perform message template parsing and message is always treated as a
        ///     literal string.
        /// </param>
        /// <param name="argument1">Value to be written as a structured property of the log event.</param>
        /// <param name="argument2">Value to be written as a structured property of the log event.</param>
        /// <param name="argument3">Value to be written as a structured property of the log event.</param>
        public static void Warn<TArgument1, TArgument2, TArgument3>([Localizable(false)] string message,
            TArgument1 argument1, TArgument2 argument2, TArgument3 argument3)
        {
            // Three typed arguments are forwarded in the same order, with no boxing at the call.
            if (_logger != null && _logger.IsWarnEnabled)
                _logger.Warn(message, argument1, argument2, argument3);
        }

        #endregion
    }
}
