// Stand-in for the framework: an exception carrying an error code, a log level and data.
using System;
using Microsoft.Extensions.Logging;

namespace Volo.Abp;

public class BusinessException : Exception
{
    public string? Code { get; set; }

    public LogLevel LogLevel { get; set; }

    public BusinessException(string? code = null, LogLevel logLevel = LogLevel.Warning)
    {
        Code = code;
        LogLevel = logLevel;
    }

    public BusinessException WithData(string name, object? value)
    {
        Data[name] = value;
        return this;
    }
}
