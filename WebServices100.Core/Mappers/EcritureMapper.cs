/*
 * Converts Ecriture objects and their analytic lines between the Sage data model and the web data
 * contract, in both directions. A list of lists maps to a list of lists: each inner list goes
 * through the flat list overload, and each item through the single overload. An entry's single Map
 * lets ValueInjecter copy the same-named properties, then sets Sens, CessionCreance and
 * ExtProvenance itself and sends InfosLibres to the InfoLibreMapper singleton. It maps
 * EcrituresAnalytiques with this class's own analytic overloads, so the analytic lines in the
 * result are newly built objects of the target model.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.Model.DataContract.Filters;

namespace WebServices100.Core.Mappers
{
	public class EcritureMapper
    {
        static EcritureMapper instance = null;
        static readonly object padlock = new object();

        public static EcritureMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new EcritureMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public EcritureMapper()
        {
        }

        public List<WebServices100.Model.DataContract.Ecriture> Map(List<Veldevo.SageFramework.DataModel.Ecriture> list)
        {
            List<WebServices100.Model.DataContract.Ecriture> data = new List<Model.DataContract.Ecriture>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        /// <summary>
        /// Each inner list goes through the flat overload, so a null inner list becomes an empty
        /// one. For example, [[a, b], null] gives [[a', b'], []].
        /// </summary>
        public List<List<WebServices100.Model.DataContract.Ecriture>> Map(List<List<Veldevo.SageFramework.DataModel.Ecriture>> list)
        {
            List<List<WebServices100.Model.DataContract.Ecriture>> data = new List<List<Model.DataContract.Ecriture>>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public List<Veldevo.SageFramework.DataModel.Ecriture> Map(List<WebServices100.Model.DataContract.Ecriture> list)
        {
            List<Veldevo.SageFramework.DataModel.Ecriture> data = new List<Veldevo.SageFramework.DataModel.Ecriture>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        /// <summary>
        /// This has the same shape in the web-to-data direction. The outer result always has as
        /// many lists as the input, and none of them is null.
        /// </summary>
        public List<List<Veldevo.SageFramework.DataModel.Ecriture>> Map(List<List<WebServices100.Model.DataContract.Ecriture>> list)
        {
            List<List<Veldevo.SageFramework.DataModel.Ecriture>> data = new List<List<Veldevo.SageFramework.DataModel.Ecriture>>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.Ecriture Map(Veldevo.SageFramework.DataModel.Ecriture objet)
        {
            if (objet == null)
                return null;

            // This runs before the hand-set assignments below, which overwrite whatever the copy
            // put in those properties.
            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Ecriture>(objet);
            result.Sens = objet.Sens;
            result.CessionCreance = objet.CessionCreance;
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            // This resolves to the analytic list overload below, which returns an empty list when
            // the source list is null, so this property is never left null.
            result.EcrituresAnalytiques = Map(objet.EcrituresAnalytiques);
            result.ExtProvenance = objet.ExtProvenance;
            return result;
        }

        public Veldevo.SageFramework.DataModel.Ecriture Map(WebServices100.Model.DataContract.Ecriture objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Ecriture>(objet);
            result.Sens = objet.Sens;
            result.CessionCreance = objet.CessionCreance;
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            // This calls the web-to-data analytic list overload, so the analytic lines become new
            // data-model objects, and a null source list becomes an empty one.
            result.EcrituresAnalytiques = Map(objet.EcrituresAnalytiques);
            result.ExtProvenance = objet.ExtProvenance;
            return result;
        }

        public List<WebServices100.Model.DataContract.EcritureAnalytique> Map(List<Veldevo.SageFramework.DataModel.EcritureAnalytique> list)
        {
            List<WebServices100.Model.DataContract.EcritureAnalytique> data = new List<EcritureAnalytique>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        /// <summary>
        /// Used by the web-to-data entry Map for EcrituresAnalytiques; null input gives an empty
        /// list.
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.EcritureAnalytique> Map(List<WebServices100.Model.DataContract.EcritureAnalytique> list)
        {
            List<Veldevo.SageFramework.DataModel.EcritureAnalytique> data = new List<Veldevo.SageFramework.DataModel.EcritureAnalytique>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }



        /// <summary>
        /// Analytic lines get only the convention copy, with no property set by hand.
        /// </summary>
        public WebServices100.Model.DataContract.EcritureAnalytique Map(Veldevo.SageFramework.DataModel.EcritureAnalytique objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.EcritureAnalytique>(objet);
        }

        public Veldevo.SageFramework.DataModel.EcritureAnalytique Map(WebServices100.Model.DataContract.EcritureAnalytique objet)
        {
            if (objet == null)
                return null;

            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.EcritureAnalytique>(objet);
        }
	}
}
