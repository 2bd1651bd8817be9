using System;
using System.Collections.Generic;
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    /// <summary>
    /// Mapper pour les InfoLibre
    /// </summary>
    public class InfoLibreMapper
    {
        #region Constructeur

        private static InfoLibreMapper instance = null;
        private static readonly object padlock = new object();

        #endregion

        #region Accessors 

        /// <summary>
        /// Converts free fields both ways. Each field is rebuilt through its constructor rather
        /// than copied by convention.
        /// </summary>
        public static InfoLibreMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new InfoLibreMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region Mapper DataContract

        /// <summary>
        /// Retourne une liste d'InfoLibre dataContract à partir un liste d'InfoLibre sage.
        /// </summary>
        /// <param name="list">La liste d'InfoLibre sage à convertir.</param>
        /// <returns>Retourne une liste d'InfoLibre dataContract à partir un liste d'InfoLibre sage.</returns>
        public WebServices100.Model.DataContract.ListInfoLibre Map(Veldevo.SageFramework.DataModel.ListInfoLibre list)
        {
            WebServices100.Model.DataContract.ListInfoLibre data = new WebServices100.Model.DataContract.ListInfoLibre();
            // A null list gives an empty ListInfoLibre. Null elements are added as null, so the
            // count is preserved.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        /// <summary>
        /// Retourne un InfoLibre dataContract à partir un InfoLibre sage.
        /// </summary>
        /// <param name="objet">L'InfoLibre sage à convertir.</param>
        /// <returns>Retourne un InfoLibre dataContract à partir un InfoLibre sage.</returns>
        public WebServices100.Model.DataContract.InfoLibre Map(Veldevo.SageFramework.DataModel.InfoLibre objet)
        {
            if (objet == null)
            {
                return null;
            }

            // Only name, type, size, the computed flag and value are carried; any other property
            // of the source is not copied. The argument order must match the constructor's
            // parameters.
            return new WebServices100.Model.DataContract.InfoLibre(objet.Name, objet.Type, objet.Size, objet.EstCalculee, objet.Value);
        }

        #endregion

        #region Mapper

        /// <summary>
        /// Retourne une liste d'InfoLibre sage à partir une liste d'InfoLibre dataContract.
        /// </summary>
        /// <param name="list">Le InfoLibre dataContract à convertir.</param>
        /// <returns>Retourne une liste d'InfoLibre sage à partir un InfoLibre dataContract.</returns>
        public Veldevo.SageFramework.DataModel.ListInfoLibre Map(WebServices100.Model.DataContract.ListInfoLibre list)
        {
            // Same rules as the contract direction: null gives an empty list and null elements
            // stay null.
            Veldevo.SageFramework.DataModel.ListInfoLibre data = new Veldevo.SageFramework.DataModel.ListInfoLibre();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        /// <summary>
        /// Retourne une liste d'InfoLibre sage à partir un liste d'InfoLibre dataContract.
        /// </summary>
        /// <param name="list">La liste d'InfoLibre dataContract à convertir.</param>
        /// <returns>Retourne une liste d'InfoLibre sage à partir un liste d'InfoLibre dataContract.</returns>
        public List<Veldevo.SageFramework.DataModel.InfoLibre> Map(List<WebServices100.Model.DataContract.InfoLibre> list)
        {
            // The plain List overloads follow the same rules as the ListInfoLibre ones, for
            // callers holding a List.
            List<Veldevo.SageFramework.DataModel.InfoLibre> data = new List<Veldevo.SageFramework.DataModel.InfoLibre>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        /// <summary>
        /// Retourne une liste d'InfoLibre dataContract à partir un liste d'InfoLibre sage.
        /// </summary>
        /// <param name="list">La liste d'InfoLibre sage à convertir.</param>
        /// <returns>Retourne une liste d'InfoLibre dataContract à partir un liste d'InfoLibre sage.</returns>
        public List<WebServices100.Model.DataContract.InfoLibre> Map(List<Veldevo.SageFramework.DataModel.InfoLibre> list)
        {
            List<WebServices100.Model.DataContract.InfoLibre> data = new List<WebServices100.Model.DataContract.InfoLibre>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        /// <summary>
        /// Retourne un InfoLibre à partir une InfoLibre dataContract.
        /// </summary>
        /// <param name="objet">La InfoLibre dataContract à convertir.</param>
        /// <returns>Retourne un InfoLibre sage à partir un InfoLibre dataContract.</returns>
        public Veldevo.SageFramework.DataModel.InfoLibre Map(WebServices100.Model.DataContract.InfoLibre objet)
        {
            if (objet == null)
            {
                return null;
            }

            // Same five values as the other direction, so a round trip keeps exactly these and
            // nothing else.
            return new Veldevo.SageFramework.DataModel.InfoLibre(objet.Name, objet.Type, objet.Size, objet.EstCalculee, objet.Value);
        }

        #endregion
    }
}
