using System;

namespace SQLite
{
    /// <summary>
    /// Flags that combine; AllImplicit is ImplicitPK plus ImplicitIndex (1 + 2 = 3).
    /// </summary>
    [Flags]
    public enum CreateFlags
    {
	    None = 0,

	    ImplicitPK = 1, // create a primary key for field named Id (or Id, id, iD, ID)
        ImplicitIndex = 2, // create an index for field named IDOf*
        AllImplicit = 3,
        /// <summary>
        /// AutoIncPK is a separate bit and is not part of AllImplicit.
        /// </summary>
        AutoIncPK = 4 // create a autoincrement primary key for field named Id (or Id, id, iD, ID)
    };
}
