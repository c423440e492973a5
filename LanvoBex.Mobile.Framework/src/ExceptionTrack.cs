/*
 * Collects extra properties for a caught exception and reports it to App Center Crashes along with
 * the caller, messages and stack trace. New records the calling member and file through
 * caller-info attributes, the Property overloads add string values, and Track adds the fixed keys
 * and sends. An upload error is only written to debug output.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.AppCenter.Crashes;
using LanvoBex.Mobile.Core;

namespace LanvoBex.Mobile.Framework;

public class ExceptionTrack
{
    private Dictionary<string, string> Properties { get; } = new();

    private ExceptionTrack(Exception exception, string callerMemberName, string callerFilePath)
    {
        Exception = exception;
        CallerMemberName = callerMemberName;
        CallerFilePath = callerFilePath;
    }

    private Exception Exception { get; }

    private string CallerMemberName { get; }

    private string CallerFilePath { get; }

    /// <summary>
    /// Follows the same rules as EventTrack.Property: blank names are ignored, duplicate names are
    /// overwritten, and null values are skipped.
    /// </summary>
    public ExceptionTrack Property(string name, object value)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return this;
        }
        try
        {
            if (value is string str)
            {
                Properties[name] = str;
            }
            else
            {
                Properties[name] = value.ToString();
            }
        }
        catch
        {
        }
        return this;
    }

    public ExceptionTrack Property(KeyValuePair<string, object> item)
    {
        return Property(item.Key, item.Value);
    }

    public ExceptionTrack Property(IDictionary<string, object> items)
    {
        if (items != null)
        {
            foreach (var (name, value) in items)
            {
                Property(name, value);
            }
        }
        return this;
    }

    /// <summary>
    /// Leave out the last two arguments so the compiler fills in the caller's member name and
    /// source file path.
    /// </summary>
    public static ExceptionTrack New(System.Exception exception, [CallerMemberName] string callerMemberName = null,
        [CallerFilePath] string callerFilePath = null)
    {
        return new ExceptionTrack(exception, callerMemberName, callerFilePath);
    }

    public void Track()
    {
        // Add throws if the key already exists. So a second Track call on the same instance, or a
        // user property with one of these five names, throws an ArgumentException before anything
        // is sent.
        Properties.Add("CallerMemberName", CallerMemberName);
        Properties.Add("CallerFilePath", CallerFilePath);
        Properties.Add("ExceptionMessage", Exception.Message);
        Properties.Add("InnerExceptionMessage", Exception.GetMessage());
        Properties.Add("StackTrace", Exception.StackTrace);
        try
        {
            Crashes.TrackError(Exception, Properties);
        }
        catch (System.Exception logEx)
        {
            Debug.WriteLine("日志上传失败：{Message}", logEx.Message);
        }
        // The exception is written to debug output whether or not the upload succeeded.
        Debug.WriteLine(Exception);
    }
}
