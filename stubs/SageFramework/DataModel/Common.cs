// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the
// common lists, with the members that the mappers copy by name.
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class Pays
    {
        public string Intitule { get; set; }
        public string Code { get; set; }
        public string CodeEdi { get; set; }
        public string CodeIso { get; set; }
        public bool EstSepa { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
    }

    public class Devise
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    /// <summary>
    /// Company settings: the currency of the company's books.
    /// </summary>
    public class Dossier
    {
        public short IdDevise { get; set; }
    }

    /// <summary>
    /// A fiscal year of the company.
    /// </summary>
    public class Periode
    {
        public DateTime Debut { get; set; }
        public DateTime Fin { get; set; }
        public bool EstCloturee { get; set; }
    }

    public class ModeleReglement
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
    }

    public class Periodicite
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    public class Preferences
    {
        public UnitePoids UnitePoids { get; set; }
    }

    public class Risque
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
        public ActionRisque Action { get; set; }
    }

    public class ServiceContact
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    public class TypeContact
    {
        public short Id { get; set; }
        public string Intitule { get; set; }
    }

    public class Statistique
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
    }

    public class ContactTiers
    {
        public int Id { get; set; }
        public string NumeroTiers { get; set; }
        public short IdTypeContact { get; set; }
        public short IdServiceContact { get; set; }
        public Civilite Civilite { get; set; }
        public string Nom { get; set; }
        public string Prenom { get; set; }
        public string Fonction { get; set; }
        public string Telephone { get; set; }
        public string Gsm { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string LinkedIn { get; set; }
        public string Facebook { get; set; }
        public string Skype { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
        public int CbMarq { get; set; }
    }

    public class JoursCochable
    {
        public bool Lundi { get; set; }
        public bool Mardi { get; set; }
        public bool Mercredi { get; set; }
        public bool Jeudi { get; set; }
        public bool Vendredi { get; set; }
        public bool Samedi { get; set; }
        public bool Dimanche { get; set; }
    }

    public class ConditionReglement
    {
        public short IdReglement { get; set; }
        public TypeConditionReglement TypeConditionReglement { get; set; }
        public short NbJour { get; set; }
        public short JourTombee1 { get; set; }
        public short JourTombee2 { get; set; }
        public short JourTombee3 { get; set; }
        public short JourTombee4 { get; set; }
        public short JourTombee5 { get; set; }
        public short JourTombee6 { get; set; }
        public TypeRepartitionReglement TypeRepartition { get; set; }
        public decimal ValeurRepartition { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
    }

    public class ConditionReglementDocument
    {
        public DomaineDocument DomaineDocument { get; set; }
        public TypeDocument TypeDocument { get; set; }
        public TypeDocument TypeDocumentOrigine { get; set; }
        public TypeConditionReglement TypeReglement { get; set; }
    }

    public class InfoLibre
    {
        public InfoLibre()
        {
        }

        public InfoLibre(string name, TypeInfoLibre type, int size, bool estCalculee, object value)
        {
            this.Name = name;
            this.Type = type;
            this.Size = size;
            this.EstCalculee = estCalculee;
            this.Value = value;
        }

        public string Name { get; set; }
        public TypeInfoLibre Type { get; set; }
        public int Size { get; set; }
        public bool EstCalculee { get; set; }
        public object Value { get; set; }
    }

    public class ListInfoLibre : List<InfoLibre>
    {
    }
}
