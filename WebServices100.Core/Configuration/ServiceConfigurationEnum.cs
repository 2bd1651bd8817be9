/*
 * Defines two serializable enums: service categories with fixed numeric values, and authentication
 * modes whose Description attributes hold display text.
 */
using System;
using System.ComponentModel;

namespace WebServices100.Core.Configuration
{
    [Serializable]
    public enum SageServiceCategory
    {
        Gecomaes = 0,
        Maestria = 1,
        Common = 2,
        Parameter = 3
    }
    [Serializable]
    public enum AuthenticationType
    {
        [Description("Windows")]
        Windows = 0,
        [Description("SQL Server")]
        SqlServer = 1
    }
}
