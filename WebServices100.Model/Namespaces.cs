// These namespaces are imported by using directives (Calendrier, ContactTiers, Criteria and
// CriteriaComparison here; mappers in the core project) but no type is taken from them. Each only
// has to exist, so each holds one internal placeholder.

namespace WebServices100.Model.Enumeration
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace WebServices100.Model.JSON
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace WebServices100.Model.DataContract.Filters
{
    internal static class NamespacePlaceholder
    {
    }
}
