/*
 * Converts ModeleReglement objects from the PROC data model into WD data contracts, in one
 * direction only, by calling ValueInjecter's static Mapper. The list overload runs each element
 * through the single-object overload. Instance hands out one shared mapper, created the first time
 * it is asked for.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.Common.Extensions;
using System.Collections.Generic;
using PROC = Veldevo.SageFramework.DataModel;
using WD = WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class ModeleReglementMapper
    {
        private static ModeleReglementMapper instance = null;
        private static readonly object padlock = new object();

        public static ModeleReglementMapper Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids taking the lock once the instance
                // exists, and the inner test stops two threads that both saw null from each
                // creating an instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ModeleReglementMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public List<WD.ModeleReglement> Map(List<PROC.ModeleReglement> list)
        {

            var data = new List<WD.ModeleReglement>();
            if (list != null)
            {
                list.ForEach(
                  o =>
                  {
                      data.Add(Map(o));
                  });
            }
            return data;
        }

        public WD.ModeleReglement Map(PROC.ModeleReglement objet)
        {
            if (objet == null) return null;
            return Mapper.Map<WD.ModeleReglement>(objet);
        }
    }
}
