/*
 * Exposes accounting categories in three groups, Achat, Vente and Stock. Each group can be reached
 * by index, by name or as a full list, and each lookup exists twice: once with an Int16 index (the
 * GetBy… and GetList… methods) and once with a string index (the CategoriesComptable… methods).
 * Every call is forwarded unchanged to a channel of the same contract that the constructor obtains
 * from ClientHelper.Instance.CreateChannel, optionally with an address and a token. The wrapper
 * keeps no state beyond that channel.
 */
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class CategorieComptableService : ICategorieComptableService
    {
        private ICategorieComptableService channel;

        public CategorieComptableService()
        {
            channel = ClientHelper.Instance.CreateChannel<ICategorieComptableService>();
        }

        public CategorieComptableService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<ICategorieComptableService>(adresse);
        }

        public CategorieComptableService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<ICategorieComptableService>(adresse, token);
        }

        /// <summary>
        /// The index arrives as Int16 and is passed on as is. Any range check on it, or on the
        /// Vente and Stock counterparts, can only happen in the channel, not here.
        /// </summary>
        public CategorieComptable GetByIndiceAchat(Int16 indice)
        {
            return channel.GetByIndiceAchat(indice);
        }

        /// <summary>
        /// The name is forwarded without trimming or case changes, and a null name is passed on as
        /// null.
        /// </summary>
        public CategorieComptable GetByNameAchat(string name)
        {
            return channel.GetByNameAchat(name);
        }

        /// <summary>
        /// Returns the List instance the channel gives; the wrapper neither copies nor sorts it.
        /// </summary>
        public List<CategorieComptable> GetListAchat()
        {
            return channel.GetListAchat();
        }

        public CategorieComptable GetByIndiceVente(Int16 indice)
        {
            return channel.GetByIndiceVente(indice);
        }

        public CategorieComptable GetByNameVente(string name)
        {
            return channel.GetByNameVente(name);
        }

        public List<CategorieComptable> GetListVente()
        {
            return channel.GetListVente();
        }

        public CategorieComptable GetByIndiceStock(Int16 indice)
        {
            return channel.GetByIndiceStock(indice);
        }

        public CategorieComptable GetByNameStock(string name)
        {
            return channel.GetByNameStock(name);
        }

        public List<CategorieComptable> GetListStock()
        {
            return channel.GetListStock();
        }

        /// <summary>
        /// The string-indexed counterpart of GetByIndiceAchat. The string is not converted to Int16
        /// here, so a non-numeric value is sent on as given; the same applies to the Vente and
        /// Stock variants below.
        /// </summary>
        public CategorieComptable CategoriesComptableAchatIndice(string indice)
        {
            return channel.CategoriesComptableAchatIndice(indice);
        }

        public CategorieComptable CategoriesComptableAchatName(string name)
        {
            return channel.CategoriesComptableAchatName(name);
        }

        public List<CategorieComptable> CategoriesComptableAchat()
        {
            return channel.CategoriesComptableAchat();
        }

        public CategorieComptable CategoriesComptableVenteIndice(string indice)
        {
            return channel.CategoriesComptableVenteIndice(indice);
        }

        public CategorieComptable CategoriesComptableVenteName(string name)
        {
            return channel.CategoriesComptableVenteName(name);
        }

        public List<CategorieComptable> CategoriesComptableVente()
        {
            return channel.CategoriesComptableVente();
        }

        public CategorieComptable CategoriesComptableStockIndice(string indice)
        {
            return channel.CategoriesComptableStockIndice(indice);
        }

        public CategorieComptable CategoriesComptableStockName(string name)
        {
            return channel.CategoriesComptableStockName(name);
        }

        public List<CategorieComptable> CategoriesComptableStock()
        {
            return channel.CategoriesComptableStock();
        }
    }
}
