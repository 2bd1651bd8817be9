// Part of the accounting framework stand-in (see SageManager.cs): files linked to items and to
// documents, with the members of their data contracts.
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    public class FichierLieArticle
    {
        public string Reference { get; set; }
        public string NomFichier { get; set; }
        public string Commentaire { get; set; }
        public int Id { get; set; }
        public string TypeMime { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
    }

    /// <summary>
    /// A file linked to a document, which is known by its type and number.
    /// </summary>
    public class FichierLieDocument
    {
        public string NumeroDocument { get; set; }
        public TypeDocument TypeDocument { get; set; }
        public string Intitule { get; set; }
        public string NomFichier { get; set; }
        public int Id { get; set; }
        public short? Transmettre { get; set; }
        public string TypeMime { get; set; }
        public string Createur { get; set; }
        public DateTime DateModification { get; set; }
        public DateTime DateCreation { get; set; }
        public string UtilisateurCreateur { get; set; }
    }
}
