/*
 * Converts calendar objects between the Sage data model and the service data contract, in both
 * directions, through one shared instance that is created on first use. In each direction a list
 * overload loops over the single-item overload. That overload copies matching properties by
 * convention, sets the two week-start fields explicitly, and passes the three day collections to
 * JourCochableMapper.Instance.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class CalendrierMapper
    {
        #region Constructeur

        /// <summary>
        /// Stays null until Instance is first read. After that it holds the one mapper returned to
        /// every caller.
        /// </summary>
        private static CalendrierMapper instance = null;
        /// <summary>
        /// Lock object that guards creation of instance, so concurrent first reads build only one
        /// mapper.
        /// </summary>
        private static readonly object padlock = new object();

        #endregion

        #region Accessors 

        public static CalendrierMapper Instance
        {
            get
            {
                // The outer null test skips the lock once the mapper exists. The inner test,
                // inside the lock, stops a thread that was waiting on the lock from building a
                // second instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new CalendrierMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Private, so Instance is the only way to obtain a calendar mapper.
        /// </summary>
        private CalendrierMapper()
        {

        }

        public List<WebServices100.Model.DataContract.Calendrier> Map(List<Veldevo.SageFramework.DataModel.Calendrier> list)
        {
            List<WebServices100.Model.DataContract.Calendrier> data = new List<WebServices100.Model.DataContract.Calendrier>();
            // A null list yields an empty list, not null. Null elements become null entries, so a
            // list of three calendars with one null maps to three entries, one of them null.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        public WebServices100.Model.DataContract.Calendrier Map(Veldevo.SageFramework.DataModel.Calendrier objet)
        {
            if (objet == null)
            {
                return null;
            }

            // ValueInjecter copies properties by matching name. The two week fields are then
            // assigned explicitly, so they hold the source's values whatever the copy did with
            // them.
            var data = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Calendrier>(objet);
            data.PremiereSemaineAnnee = objet.PremiereSemaineAnnee;
            data.PremierJourSemaine = objet.PremierJourSemaine;

            // The three day collections are converted by the shared day mapper rather than left to
            // the property copy.
            var mapJourCochable = JourCochableMapper.Instance;
            data.JoursCommande = mapJourCochable.Map(objet.JoursCommande);
            data.JoursLivraison = mapJourCochable.Map(objet.JoursLivraison);
            data.JoursOuvres = mapJourCochable.Map(objet.JoursOuvres);

            return data;
        }

        #region Mapper Entité

        public List<Veldevo.SageFramework.DataModel.Calendrier> Map(List<WebServices100.Model.DataContract.Calendrier> list)
        {
            List<Veldevo.SageFramework.DataModel.Calendrier> data = new List<Veldevo.SageFramework.DataModel.Calendrier>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        public Veldevo.SageFramework.DataModel.Calendrier Map(WebServices100.Model.DataContract.Calendrier objet)
        {
            if (objet == null)
            {
                return null;
            }

            // Same steps as the Sage-to-contract conversion above, field for field: property copy,
            // the two explicit week fields, then the three day collections through the day mapper.
            Veldevo.SageFramework.DataModel.Calendrier data = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Calendrier>(objet);
            data.PremiereSemaineAnnee = objet.PremiereSemaineAnnee;
            data.PremierJourSemaine = objet.PremierJourSemaine;

            var mapJourCochable = JourCochableMapper.Instance;
            data.JoursCommande = mapJourCochable.Map(objet.JoursCommande);
            data.JoursLivraison = mapJourCochable.Map(objet.JoursLivraison);
            data.JoursOuvres = mapJourCochable.Map(objet.JoursOuvres);

            return data;
        }

        #endregion
    }
}
