/*
 * Converts nomenclature parameters, their details and the details' free-field lists between the
 * Sage framework data model and the web service data contract, in both directions. Each parameter
 * is injected through ValueInjecter's Mapper, and its Details list is then rebuilt through the
 * matching list overload, which calls the detail overload once per element. The detail overload
 * converts the free-field list, whose property is named InfoLibres on the model side and
 * InfosLibres on the contract side. Null inputs give empty lists, and null elements are dropped,
 * but a null free-field list stays null.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using System;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    /// <summary>
    /// Internal to the assembly; LigneDocumentMapper reaches it through Instance.
    /// </summary>
    class ParametreNomenclatureMapper
    {
        #region Singleton

        private static ParametreNomenclatureMapper instance = null;
        private static readonly object padlock = new object();
        public static ParametreNomenclatureMapper Instance
        {
            get
            {
                // The lock is taken only while the instance is unset; the second check inside it
                // prevents a duplicate being built by two racing threads.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ParametreNomenclatureMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        private ParametreNomenclatureMapper()
        {

        }

        /// <summary>
        /// A null input gives an empty list. Null parameters are dropped from the result.
        /// </summary>
        public List<WebServices100.Model.DataContract.ParametreNomenclature> Map(List<ParametreNomenclature> list)
        {
            var data = new List<WebServices100.Model.DataContract.ParametreNomenclature>();

            if (list is null)
                return data;

            foreach (var item in list)
            {
                var mapItem = Map(item);
                if (mapItem != null)
                {
                    data.Add(mapItem);
                }
            }
            return data;
        }

        /// <summary>
        /// Details is always replaced with a list, never left null: a parameter whose Details is
        /// null ends up with an empty Details list.
        /// </summary>
        public WebServices100.Model.DataContract.ParametreNomenclature Map(ParametreNomenclature objet)
        {
            if (objet == null)
                return null;
            var pn = Mapper.Map<WebServices100.Model.DataContract.ParametreNomenclature>(objet);
            pn.Details = Map(objet.Details);
            return pn;
        }

        /// <summary>
        /// Same null handling as the parameter list: a null list gives an empty one, and null items
        /// are skipped.
        /// </summary>
        public List<WebServices100.Model.DataContract.DetailParametreNomenclature> Map(List<DetailParametreNomenclature> objet)
        {
            var data = new List<WebServices100.Model.DataContract.DetailParametreNomenclature>();

            if (objet is null)
                return data;

            foreach (var item in objet)
            {
                var mapItem = Map(item);
                if (mapItem != null)
                {
                    data.Add(mapItem);
                }
            }
            return data;
        }

        /// <summary>
        /// Unlike the list overloads, a null free-field list maps to null, not to an empty list. An
        /// empty one maps to an empty one.
        /// </summary>
        public WebServices100.Model.DataContract.ListInfoLibre Map(ListInfoLibre listInfoLibres)
        {
            if (listInfoLibres is null)
                return null;

            var infosLibres = new WebServices100.Model.DataContract.ListInfoLibre();

            // Each entry is copied field by field into a new contract InfoLibre, so the result
            // shares no entry objects with the source.
            foreach (var objet in listInfoLibres)
            {
                infosLibres.Add(new WebServices100.Model.DataContract.InfoLibre
                {
                    Name = objet.Name,
                    Size = objet.Size,
                    Type = objet.Type,
                    EstCalculee = objet.EstCalculee,
                    Value = objet.Value
                });
            }

            return infosLibres;
        }

        public WebServices100.Model.DataContract.DetailParametreNomenclature Map(DetailParametreNomenclature objet)
        {
            if (objet == null)
                return null;
            var pn = Mapper.Map<WebServices100.Model.DataContract.DetailParametreNomenclature>(objet);

            // Set explicitly because the source property InfoLibres and the target property
            // InfosLibres differ in name, so the injection does not pair them.
            pn.InfosLibres = Map(objet.InfoLibres);

            return pn;
        }

        /// <summary>
        /// Contract-to-model side: a null list gives an empty one, and null parameters are dropped.
        /// </summary>
        public List<ParametreNomenclature> Map(List<WebServices100.Model.DataContract.ParametreNomenclature> objet)
        {
            var data = new List<ParametreNomenclature>();

            if (objet is null)
                return data;

            foreach (var item in objet)
            {
                var mapItem = Map(item);
                if (mapItem != null)
                {
                    data.Add(mapItem);
                }
            }
            return data;
        }

        /// <summary>
        /// As in the other direction, a null Details list on the contract object becomes an empty
        /// model list.
        /// </summary>
        public ParametreNomenclature Map(WebServices100.Model.DataContract.ParametreNomenclature objet)
        {
            if (objet == null)
                return null;
            var pn = Mapper.Map<ParametreNomenclature>(objet);
            pn.Details = Map(objet.Details);
            return pn;
        }

        /// <summary>
        /// Null input gives an empty list, and null details are left out.
        /// </summary>
        public List<DetailParametreNomenclature> Map(List<WebServices100.Model.DataContract.DetailParametreNomenclature> objet)
        {
            var data = new List<DetailParametreNomenclature>();

            if (objet is null)
                return data;

            foreach (var item in objet)
            {
                var mapItem = Map(item);
                if (mapItem != null)
                {
                    data.Add(mapItem);
                }
            }
            return data;
        }

        /// <summary>
        /// Here the contract's InfosLibres feeds the model's InfoLibres; a null free-field list
        /// stays null.
        /// </summary>
        public DetailParametreNomenclature Map(WebServices100.Model.DataContract.DetailParametreNomenclature objet)
        {
            if (objet == null)
                return null;
            var pn = Mapper.Map<DetailParametreNomenclature>(objet);

            pn.InfoLibres = Map(objet.InfosLibres);

            return pn;
        }

        /// <summary>
        /// Builds new model InfoLibre entries with the same five fields; null in, null out.
        /// </summary>
        public ListInfoLibre Map(WebServices100.Model.DataContract.ListInfoLibre listInfoLibres)
        {
            if (listInfoLibres is null)
                return null;

            var infosLibres = new ListInfoLibre();

            foreach (var objet in listInfoLibres)
            {
                infosLibres.Add(new InfoLibre
                {
                    Name = objet.Name,
                    Size = objet.Size,
                    Type = objet.Type,
                    EstCalculee = objet.EstCalculee,
                    Value = objet.Value
                });
            }

            return infosLibres;
        }
    }
}
