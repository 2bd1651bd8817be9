namespace WebServices100.Model.DataContract
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Représente une liste d'informations libres.
    /// </summary>
    public sealed class ListInfoLibre : List<InfoLibre>
    {
        #region properties

        /// <summary>
        /// Gets the <see cref="InfoLibre" /> with the specified key.
        /// </summary>
        /// <param name="key">Clef qui décrit le nom du champs a retourner. Insensible à la cass.</param>
        /// <exception cref="System.ArgumentException">L'information libre n'existe pas.</exception>
        /// <example>
        /// Typiquement un appel se fera par exemple comme suit.
        /// dataLayer.ListInfoLibre_article["int_cf_customer_id"] pour récupèrer le valeur de l'info libre qui contient l'information int_cf_customer_id. Noter que l'information libre ne sera pas case-sensitive.
        /// </example>
        public InfoLibre this[string key]
        {
            get
            {
                // ToLower follows the current culture, so matching can vary between cultures. A
                // null Name on any element, or a null key, throws NullReferenceException.
                if (this.Where(o => o.Name.ToLower().Equals(key.ToLower())).FirstOrDefault() == null)
                {
                    throw new ArgumentException(String.Format("L'information libre '{0}' n'existe pas!", key));
                }

                // The list is scanned a second time. With duplicate names differing only in case,
                // the first in list order is returned.
                return this.Where(o => o.Name.ToLower().Equals(key.ToLower())).First();
            }
        }
        #endregion
    }
}
