/*
 * Exception types that carry a deserialized server error, plus the classes Newtonsoft fills from
 * an error response body: a wrapper whose Error holds code, message, details and per-member
 * validation errors.
 */
using System;
using System.Collections.Generic;

namespace LanvoBex.ShopApp.Rest;

public class RequestFailedException : RequestFailedException<RequestFailedError>
{
    /// <summary>
    /// Takes its message from error.Message, so error must not be null here.
    /// </summary>
    public RequestFailedException(RequestFailedError error) : base(error, error.Message)
    {
    }

    public RequestFailedException(RequestFailedError error, string message) : base(error, message)
    {
    }
}

/// <summary>
/// Error keeps the typed payload so catch blocks can read it without parsing the message text.
/// </summary>
public class RequestFailedException<TError> : Exception
{
    public RequestFailedException(TError error)
    {
        Error = error;
    }

    public RequestFailedException(TError error, string message) : base(message)
    {
        Error = error;
    }

    public TError Error { get; }
}

public class RequestFailedMessage
{
    public RequestFailedError Error { get; set; }
}

public class RequestFailedError
{
    public object Code { get; set; }

    public string Message { get; set; }

    public string Details { get; set; }

    public List<RequestFailedValidationError> ValidationErrors { get; set; }
}

public class RequestFailedValidationError
{
    public string Message { get; set; }

    public List<string> Members { get; set; }
}
