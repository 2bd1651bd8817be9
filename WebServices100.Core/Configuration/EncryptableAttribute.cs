using System;

namespace WebServices100.Core.Configuration
{
    /// <summary>
    /// Marks a configuration property that ConfigurationService stores encrypted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EncryptableAttribute : Attribute
    {
    }
}
