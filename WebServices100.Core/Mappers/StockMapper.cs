/*
 * Converts StockDepot, StockEmplacement, LotSerie, Emplacement and Depot records between the
 * SageFramework model and the data contracts. The using directive lets the contract types appear
 * unqualified, while model types stay fully qualified. Each single-object overload uses
 * ValueInjecter's Mapper.Map to create the target and copy same-named properties. For
 * StockEmplacement, LotSerie and Emplacement it then assigns TypeEmplacement, TypeMouvement or
 * ZoneEmplacement by hand. List overloads only go from model to contract, keeping order and
 * turning null elements into null entries. Instance hands out one lazily created shared mapper.
 */
using System.Collections.Generic;
using Omu.ValueInjecter;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class StockMapper
    {
        #region Singleton
        private static StockMapper instance = null;
        private static readonly object padlock = new object();

        public static StockMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    // The lock plus the second null check ensure racing first calls produce a
                    // single mapper.
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new StockMapper();
                        }
                    }
                }
                return instance;
            }
        }
        public StockMapper()
        {
        }
        #endregion

        public List<StockDepot> Map(List<Veldevo.SageFramework.DataModel.StockDepot> list)
        {
            List<StockDepot> lst = new List<StockDepot>();
            // A null list returns an empty list, so this overload never gives the caller null.
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public StockDepot Map(Veldevo.SageFramework.DataModel.StockDepot objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<StockDepot>(objet);
        }
        public Veldevo.SageFramework.DataModel.StockDepot Map(StockDepot objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.StockDepot>(objet);
        }

        public List<StockEmplacement> Map(List<Veldevo.SageFramework.DataModel.StockEmplacement> list)
        {
            List<StockEmplacement> lst = new List<StockEmplacement>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public StockEmplacement Map(Veldevo.SageFramework.DataModel.StockEmplacement objet)
        {
            if (objet == null)
                return null;
            // Mapper.Map does the name-based copy first. The next line then overwrites
            // TypeEmplacement from the source, so the result carries the source's value whatever
            // the generic copy left there.
            StockEmplacement dataContract = Mapper.Map<StockEmplacement>(objet);
            dataContract.TypeEmplacement = objet.TypeEmplacement;
            return dataContract;
        }
        public Veldevo.SageFramework.DataModel.StockEmplacement Map(StockEmplacement objet)
        {
            if (objet == null)
                return null;
            // The reverse direction uses the same two steps: the generic copy, then
            // TypeEmplacement set from the contract. This keeps that field through a
            // model-to-contract-to-model round trip.
            Veldevo.SageFramework.DataModel.StockEmplacement model = Mapper.Map<Veldevo.SageFramework.DataModel.StockEmplacement>(objet);
            model.TypeEmplacement = objet.TypeEmplacement;
            return model;
        }

        public List<LotSerie> Map(List<Veldevo.SageFramework.DataModel.LotSerie> list)
        {
            List<LotSerie> lst = new List<LotSerie>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public LotSerie Map(Veldevo.SageFramework.DataModel.LotSerie objet)
        {
            if (objet == null)
                return null;
            // TypeMouvement is assigned directly after the generic copy, so this field does not
            // depend on Mapper.Map matching it.
            LotSerie dataContract = Mapper.Map<LotSerie>(objet);
            dataContract.TypeMouvement = objet.TypeMouvement;
            return dataContract;
        }
        public Veldevo.SageFramework.DataModel.LotSerie Map(LotSerie objet)
        {
            if (objet == null)
                return null;
            Veldevo.SageFramework.DataModel.LotSerie model = Mapper.Map<Veldevo.SageFramework.DataModel.LotSerie>(objet);
            model.TypeMouvement = objet.TypeMouvement;
            return model;
        }

        public List<Emplacement> Map(List<Veldevo.SageFramework.DataModel.Emplacement> list)
        {
            List<Emplacement> lst = new List<Emplacement>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Emplacement Map(Veldevo.SageFramework.DataModel.Emplacement objet)
        {
            if (objet == null)
                return null;
            // Both TypeEmplacement and ZoneEmplacement are set after the generic copy. Removing
            // either assignment leaves that field to whatever Mapper.Map produced.
            Emplacement dataContract = Mapper.Map<Emplacement>(objet);
            dataContract.TypeEmplacement = objet.TypeEmplacement;
            dataContract.ZoneEmplacement = objet.ZoneEmplacement;
            return dataContract;
        }
        public Veldevo.SageFramework.DataModel.Emplacement Map(Emplacement objet)
        {
            if (objet == null)
                return null;
            // This mirrors the contract-side overload, re-applying both fields by hand so they
            // match the incoming contract.
            Veldevo.SageFramework.DataModel.Emplacement model = Mapper.Map<Veldevo.SageFramework.DataModel.Emplacement>(objet);
            model.TypeEmplacement = objet.TypeEmplacement;
            model.ZoneEmplacement = objet.ZoneEmplacement;
            return model;
        }

        public List<Depot> Map(List<Veldevo.SageFramework.DataModel.Depot> list)
        {
            List<Depot> lst = new List<Depot>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Depot Map(Veldevo.SageFramework.DataModel.Depot objet)
        {
            if (objet == null)
                return null;
            // Depot has no hand-set fields, so the result is exactly what Mapper.Map produces.
            return Mapper.Map<Depot>(objet);
        }
        public Veldevo.SageFramework.DataModel.Depot Map(Depot objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.Depot>(objet);
        }
    }
}
