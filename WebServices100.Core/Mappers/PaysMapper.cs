/*
 * Converts Pays objects from the PROC data model into WD data contracts, in one direction only,
 * through ValueInjecter's static Mapper. One shared instance is created the first time Instance is
 * read.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.Common.Extensions;
using System.Collections.Generic;
using PROC = Veldevo.SageFramework.DataModel;
using WD = WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class PaysMapper
    {
        private static PaysMapper instance = null;
        private static readonly object padlock = new object();

        public static PaysMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new PaysMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public List<WD.Pays> Map(List<PROC.Pays> list)
        {

            var data = new List<WD.Pays>();
            if (list != null)
            {
                list.ForEach(
                  o =>
                  {
                      // A null element maps to null and is still added, so the output keeps the
                      // input's count and order; a null list gives an empty list.
                      data.Add(Map(o));
                  });
            }
            return data;
        }

        public WD.Pays Map(PROC.Pays objet)
        {
            // A null input returns null before Mapper is reached.
            if (objet == null) return null;
            return Mapper.Map<WD.Pays>(objet);
        }
    }
}
