// Part of the accounting framework stand-in (see SageManager.cs): the common lists.
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class CommonManager : StoreManager
    {
        public CommonManager(SageStore store) : base(store)
        {
        }

        public LookupManager<Devise> DeviseManager => new LookupManager<Devise>(Store);
        public DossierManager DossierManager => new DossierManager(Store);
        public LookupManager<ModeleReglement> ModeleReglementManager => new LookupManager<ModeleReglement>(Store);
        public LookupManager<Pays> PaysManager => new LookupManager<Pays>(Store);
        public LookupManager<Periodicite> PeriodiciteManager => new LookupManager<Periodicite>(Store);
        public PreferencesManager PreferencesManager => new PreferencesManager(Store);
        public LookupManager<Risque> RisqueManager => new LookupManager<Risque>(Store);
        public LookupManager<ServiceContact> ServiceContactManager => new LookupManager<ServiceContact>(Store);
        public StatistiqueManager StatistiqueManager => new StatistiqueManager(Store);
        public LookupManager<TypeContact> TypeContactManager => new LookupManager<TypeContact>(Store);
    }

    /// <summary>
    /// A list read by its number (Id) or its name (Intitule).
    /// </summary>
    public class LookupManager<T> : StoreManager where T : class
    {
        public LookupManager(SageStore store) : base(store)
        {
        }

        public T GetByIndice(int indice)
        {
            return Store.Table<T>().Find(o => Convert.ToInt32(Criteria.GetValue(o, "Id")) == indice);
        }

        public T GetByName(string name)
        {
            return Store.Table<T>().Find(o => string.Equals((string)Criteria.GetValue(o, "Intitule"), name, StringComparison.OrdinalIgnoreCase));
        }

        public List<T> GetList()
        {
            return Store.Table<T>().GetList();
        }
    }

    public class DossierManager : StoreManager
    {
        public DossierManager(SageStore store) : base(store)
        {
        }

        public Devise GetDeviseDossier()
        {
            Dossier dossier = Store.Table<Dossier>().GetList().FirstOrDefault();
            return dossier == null ? null : Store.Table<Devise>().Find(o => o.Id == dossier.IdDevise);
        }

        public Periode GetExerciceByDate(DateTime date)
        {
            return Store.Table<Periode>().Find(o => o.Debut <= date && date <= o.Fin);
        }

        public IEnumerable<Periode> GetExercices()
        {
            return Store.Table<Periode>().GetList().OrderBy(o => o.Debut);
        }
    }

    public class PreferencesManager : StoreManager
    {
        public PreferencesManager(SageStore store) : base(store)
        {
        }

        public Preferences GetPreferences()
        {
            return Store.Table<Preferences>().GetList().FirstOrDefault();
        }
    }

    public class StatistiqueManager : LookupManager<Statistique>
    {
        public StatistiqueManager(SageStore store) : base(store)
        {
        }

        public void Insert(Statistique statistique, Guid? guidCreateur)
        {
            Store.Table<Statistique>().Insert(statistique);
        }
    }
}
