namespace WebServices100.Model.DataContract
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Condition de réglément.
    /// </summary>
    [DataContract(Namespace = "http://www.veldevo.lu/WebServices100")]
    public class ConditionReglement
    {
        #region properties

        /// <summary>
        /// id référence reglement.
        /// </summary>
        [DataMember(Order = 0)]
        public short IdReglement { get; set; }

        /// <summary>
        /// type de condition
        /// </summary>
        [DataMember(Order = 1)]
        public TypeConditionReglement TypeConditionReglement { get; set; }

        /// <summary>
        /// nombre de jours
        /// </summary>
        [DataMember(Order = 2)]
        public short NbJour { get; set; }

        /// <summary>
        /// tombée du mois 1
        /// </summary>
        [DataMember(Order = 3)]
        public short JourTombee1 { get; set; }

        /// <summary>
        /// tombée du mois 2
        /// </summary>
        [DataMember(Order = 4)]
        public short JourTombee2 { get; set; }

        /// <summary>
        /// tombée du mois 3
        /// </summary>
        [DataMember(Order = 5)]
        public short JourTombee3 { get; set; }

        /// <summary>
        /// tombée du mois 4
        /// </summary>
        [DataMember(Order = 6)]
        public short JourTombee4 { get; set; }

        /// <summary>
        /// tombée du mois 5
        /// </summary>
        [DataMember(Order = 7)]
        public short JourTombee5 { get; set; }

        /// <summary>
        /// tombée du mois 6
        /// </summary>
        [DataMember(Order = 8)]
        public short JourTombee6 { get; set; }

        /// <summary>
        /// type de repartition
        /// </summary>
        [DataMember(Order = 9)]
        public TypeRepartitionReglement TypeRepartition { get; set; }

        /// <summary>
        /// valeur repartition
        /// </summary>
        [DataMember(Order = 10)]
        public Decimal ValeurRepartition { get; set; }

        /// <summary>
        /// Créateur.
        /// </summary>
        [DataMember(Order = 11)]
        public String Createur { get; set; }

        /// <summary>
        /// Gets or sets la date de dernière modification.
        /// </summary>
        /// <value>Date de dernière modification.</value>
        [DataMember(Order = 12)]
        public DateTime DateModification { get; set; }

        /// <summary>
        /// Gets or sets date création de l'enregistrement.
        /// </summary>
        /// <value>Date de création.</value>
        [DataMember(Order = 13)]
        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Utilisateur créateur.
        /// </summary>
        [DataMember(Order = 14)]
        public String UtilisateurCreateur { get; set; }
        #endregion
    }
}
