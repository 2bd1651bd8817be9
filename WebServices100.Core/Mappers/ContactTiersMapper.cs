using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    /// <summary>
    /// Converts contacts, contact services and contact types from the data model to the contract.
    /// Only contacts are also mapped back.
    /// </summary>
    public class ContactTiersMapper
    {
        #region Constructeur

        /// <summary>
        /// No constructor is declared, so the compiler's public one allows other instances besides
        /// Instance. The mapper holds no state, so results do not depend on which instance is used.
        /// </summary>
        private static ContactTiersMapper instance = null;
        private static readonly object padlock = new object();

        #endregion

        #region Accessors 

        public static ContactTiersMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ContactTiersMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion
        #region Mapper Entité

        public List<WebServices100.Model.DataContract.ContactTiers> Map(List<Veldevo.SageFramework.DataModel.ContactTiers> list)
        {
            List<WebServices100.Model.DataContract.ContactTiers> data = new List<WebServices100.Model.DataContract.ContactTiers>();
            // A null list gives an empty list. Null elements stay as null entries, so the count is
            // preserved.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        public WebServices100.Model.DataContract.ContactTiers Map(Veldevo.SageFramework.DataModel.ContactTiers objet)
        {
            if (objet == null)
            {
                return null;
            }

            var contactTiers = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.ContactTiers>(objet);
            // Civilite is assigned after the convention copy, so the source value always wins.
            contactTiers.Civilite = objet.Civilite;
            return contactTiers;
        }

        public Veldevo.SageFramework.DataModel.ContactTiers Map(WebServices100.Model.DataContract.ContactTiers objet)
        {
            if (objet == null)
            {
                return null;
            }

            var contactTiers = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.ContactTiers>(objet);
            // Mirror of the mapping above; keep both directions in step.
            contactTiers.Civilite = objet.Civilite;
            return contactTiers;
        }

        /// <summary>
        /// Retourne une liste de ServiceContact converti depuis une liste de service contact sage
        /// </summary>
        /// <param name="list">la liste de ServiceContact sage à convertire</param>
        /// <returns>Retourne une liste de ServiceContact converti depuis une liste de service contact sage</returns>
        public List<ServiceContact> Map(List<Veldevo.SageFramework.DataModel.ServiceContact> list)
        {
            List<ServiceContact> data = new List<ServiceContact>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        /// <summary>
        /// Retourne un ServiceContact converti depuis un service contact sage
        /// </summary>
        /// <param name="objet">le ServiceContact sage à convertir</param>
        /// <returns>Retourne un ServiceContact converti depuis un service contact sage</returns>
        public ServiceContact Map(Veldevo.SageFramework.DataModel.ServiceContact objet)
        {
            if (objet == null)
            {
                return null;
            }

            // Convention copy only. A property that needs conversion must be assigned by hand
            // after this call, as Civilite is for contacts.
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.ServiceContact>(objet);
        }

        /// <summary>
        /// Retourne une lise de TypeContact converti depuis une liste de type contact sage
        /// </summary>
        /// <param name="list">la liste de type de contacts sage à convertir</param>
        /// <returns>Retourne une liste de TypeContact converti depuis une liste de type contact sage</returns>
        public List<TypeContact> Map(List<Veldevo.SageFramework.DataModel.TypeContact> list)
        {
            List<TypeContact> data = new List<TypeContact>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        /// <summary>
        /// Retourne un type contact converti depuis un type de contact sage
        /// </summary>
        /// <param name="objet">le type de contact sage à convertir</param>
        /// <returns>Retourne un type contact converti depuis un type de contact sage</returns>
        public TypeContact Map(Veldevo.SageFramework.DataModel.TypeContact objet)
        {
            if (objet == null)
            {
                return null;
            }

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.TypeContact>(objet);
        }

        #endregion
    }
}
