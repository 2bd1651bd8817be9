// Part of the accounting framework stand-in (see SageManager.cs): the free fields defined for
// each table, read from the InfoLibreDefinition table of the company data.
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public class InfoLibreManager : StoreManager
    {
        public InfoLibreManager(SageStore store) : base(store)
        {
        }

        private static bool IsTable(InfoLibreDefinition definition, string table)
        {
            return string.Equals(definition.Table, table, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The fields of the table, in their order, without values.
        /// </summary>
        private ListInfoLibre GetInfosLibres(string table)
        {
            ListInfoLibre list = new ListInfoLibre();
            list.AddRange(Store.Table<InfoLibreDefinition>().FindAll(o => IsTable(o, table)).Select(o => new InfoLibre(o.Name, o.Type, o.Size, o.EstCalculee, null)));
            return list;
        }

        /// <summary>
        /// The labels allowed for the named field of the table; an unknown field is an error.
        /// </summary>
        private List<string> GetListIntitule(string table, string nomInfoLibre)
        {
            InfoLibreDefinition definition = Store.Table<InfoLibreDefinition>().Find(o => IsTable(o, table) && string.Equals(o.Name, nomInfoLibre, StringComparison.OrdinalIgnoreCase))
                ?? throw new InvalidOperationException($"L'information libre [{nomInfoLibre}] est introuvable.");
            return new List<string>(definition.Intitules ?? new List<string>());
        }

        public ListInfoLibre GetInfosLibresTiers() => GetInfosLibres("Tiers");

        public ListInfoLibre GetInfosLibresCompteGeneral() => GetInfosLibres("CompteGeneral");

        public ListInfoLibre GetInfosLibresCompteAnalytique() => GetInfosLibres("CompteAnalytique");

        public ListInfoLibre GetInfosLibresEcriture() => GetInfosLibres("Ecriture");

        public ListInfoLibre GetInfosLibresArticle() => GetInfosLibres("Article");

        public ListInfoLibre GetInfosLibresDocument() => GetInfosLibres("Document");

        public ListInfoLibre GetInfosLibresLigneDocument() => GetInfosLibres("LigneDocument");

        public List<string> GetListIntituleInfoLibreTypeTableArticle(string nomInfoLibre) => GetListIntitule("Article", nomInfoLibre);

        public List<string> GetListIntituleInfoLibreTypeTableLigneDocument(string nomInfoLibre) => GetListIntitule("LigneDocument", nomInfoLibre);

        public List<string> GetListIntituleInfoLibreTypeTableDocument(string nomInfoLibre) => GetListIntitule("Document", nomInfoLibre);

        public List<string> GetListIntituleInfoLibreTypeTableTiers(string nomInfoLibre) => GetListIntitule("Tiers", nomInfoLibre);

        public List<string> GetListIntituleInfoLibreTypeTableCompteGeneral(string nomInfoLibre) => GetListIntitule("CompteGeneral", nomInfoLibre);

        public List<string> GetListIntituleInfoLibreTypeTableCompteAnalytique(string nomInfoLibre) => GetListIntitule("CompteAnalytique", nomInfoLibre);

        public List<string> GetListIntituleInfoLibreTypeTableEcriture(string nomInfoLibre) => GetListIntitule("Ecriture", nomInfoLibre);

        public List<string> GetListIntituleInfoLibreTypeTableRessources(string nomInfoLibre) => GetListIntitule("Ressources", nomInfoLibre);
    }
}
