/*
 * Converts subscription objects both ways between the web service data contracts (the DC and
 * DataContract aliases) and the Veldevo.SageFramework.DataModel classes. Each single-object Map
 * first lets Omu.ValueInjecter copy properties by convention, then assigns a fixed set of
 * properties by hand. Where an object has free-info collections, they go to
 * InfoLibreMapper.Instance. List overloads build a new list and pass each element to the matching
 * single-object overload. Line overloads check the runtime line subtype and hand off to private
 * typed overloads. The class holds no state besides its lazily created singleton, so its methods
 * can be called in any order.
 */
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;
using DC = WebServices100.Model.DataContract;
using DataContract = WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class AbonnementMapper
    {
        /// <summary>
        /// Stays null until the first read of Instance creates the mapper.
        /// </summary>
        private static AbonnementMapper instance = null;
        /// <summary>
        /// Lock object that guards the creation of instance and is used only inside the Instance
        /// getter.
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// Double-checked lazy singleton. The outer null test skips the lock once the instance
        /// exists. The inner test is repeated under the lock, so two threads that both saw null
        /// still create only one mapper.
        /// </summary>
        public static AbonnementMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new AbonnementMapper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to get this mapper.
        /// </summary>
        private AbonnementMapper()
        {
        }

        /// <summary>
        /// A null list gives an empty list, never null; null items are skipped.
        /// </summary>
        public List<Abonnement> Map(IList<DC.Abonnement> list)
        {
            List<Abonnement> liste = new List<Abonnement>();
            if (list != null)
            {
                // Each element goes through Map(DC.Abonnement), which returns null for a null
                // element; the check below then drops that null.
                foreach (DC.Abonnement obj in list)
                {
                    Abonnement abo = Map(obj);
                    if (abo != null)
                    {
                        liste.Add(abo);
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Convertir un Abonnement data contract en un Abonnement client object
        /// </summary>
        public Abonnement Map(DC.Abonnement objet)
        {
            if (objet == null)
            {
                return null;
            }
            // ValueInjecter copies the properties it matches by convention. The assignments that
            // follow then set these fields straight from the source, so their values do not depend
            // on what the convention copy did.
            var abonnement = Omu.ValueInjecter.Mapper.Map<Abonnement>(objet);

            abonnement.AbonnementType = objet.AbonnementType;
            abonnement.AbonnementTypeTiers = objet.AbonnementTypeTiers;
            abonnement.SourceCategorieComptable = objet.SourceCategorieComptable;
            abonnement.SourceContact = objet.SourceContact;
            abonnement.SourceDepot = objet.SourceDepot;
            abonnement.SourceEcheance = objet.SourceEcheance;
            abonnement.SourceEntete = objet.SourceEntete;
            abonnement.SourceEscompte = objet.SourceEscompte;
            abonnement.SourceRemise = objet.SourceRemise;
            abonnement.SourceRepresentant = objet.SourceRepresentant;
            abonnement.SourceTarif = objet.SourceTarif;
            abonnement.TypeDelaiPreavis = objet.TypeDelaiPreavis;
            abonnement.TypeDureeAbonnement = objet.TypeDureeAbonnement;
            abonnement.TypeGeneration = objet.TypeGeneration;
            abonnement.TypeLivraison = objet.TypeLivraison;
            abonnement.TypePeriodicite = objet.TypePeriodicite;
            abonnement.TypeReconduction = objet.TypeReconduction;

            return abonnement;
        }

        /// <summary>
        /// Convertir un AbonnementEntete data contract en un AbonnementEntete client object
        /// </summary>
        public AbonnementEntete Map(DC.AbonnementEntete objet)
        {
            if (objet == null)
            {
                return null;
            }
            var abonnementEntete = Omu.ValueInjecter.Mapper.Map<AbonnementEntete>(objet);

            // Free-info values go through InfoLibreMapper.Instance, the same way every line mapper
            // in this class handles InfosLibres.
            abonnementEntete.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            abonnementEntete.BaseCalculEcheances = objet.BaseCalculEcheances;
            abonnementEntete.Langue = objet.Langue;

            return abonnementEntete;
        }

        /// <summary>
        /// Convertir liste de ligne d'abonnement data contract en liste de ligne d'abonnement client object
        /// </summary>
        public IList<AbonnementLigne> Map(IList<DC.AbonnementLigne> list)
        {
            // A null list gives an empty list. Any element for which Map(DC.AbonnementLigne)
            // returns null is left out, whether it was null or of an unhandled subtype, so the
            // output can be shorter than the input. For example, [article, null, total] gives two
            // lines.
            List<AbonnementLigne> liste = new List<AbonnementLigne>();
            if (list != null)
            {
                foreach (DC.AbonnementLigne pieceLigne in list)
                {
                    AbonnementLigne abonnementLigne = Map(pieceLigne);
                    if (abonnementLigne != null)
                    {
                        liste.Add(abonnementLigne);
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Convertir AbonnementLigne data contract en AbonnementLigne client object
        /// </summary>
        public AbonnementLigne Map(DC.AbonnementLigne objet)
        {
            if (objet == null)
            {
                return null;
            }
            // The subtype tests run in this order and the first match wins. The cast gives the
            // argument a more specific static type, so the call binds to the private typed
            // overload below instead of recursing into this method.
            if (objet is DC.AbonnementLigneArticle)
            {
                return Map(objet as DC.AbonnementLigneArticle);
            }
            if (objet is DC.AbonnementLigneTexte)
            {
                return Map(objet as DC.AbonnementLigneTexte);
            }
            if (objet is DC.AbonnementLigneTotal)
            {
                return Map(objet as DC.AbonnementLigneTotal);
            }
            // A line of any other subtype maps to null, and the list overload then drops it.
            return null;
        }

        /// <summary>
        /// Article lines carry the most hand-copied fields: free infos, the TTC flag, periodicity,
        /// proration, renewal and the three discount types.
        /// </summary>
        private AbonnementLigneArticle Map(DC.AbonnementLigneArticle objet)
        {
            if (objet == null)
            {
                return null;
            }

            var abonnementLigne = Omu.ValueInjecter.Mapper.Map<AbonnementLigneArticle>(objet);

            abonnementLigne.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            abonnementLigne.LigneTTC = objet.LigneTTC;
            abonnementLigne.Periodicite = objet.Periodicite;
            abonnementLigne.Prorata = objet.Prorata;
            abonnementLigne.Reconduction = objet.Reconduction;
            abonnementLigne.RemiseType1 = objet.RemiseType1;
            abonnementLigne.RemiseType2 = objet.RemiseType2;
            abonnementLigne.RemiseType3 = objet.RemiseType3;

            return abonnementLigne;
        }

        private AbonnementLigneTexte Map(DC.AbonnementLigneTexte objet)
        {
            if (objet == null)
            {
                return null;
            }

            // Text lines add only free infos and the renewal value on top of the convention copy.
            var abonnementLigneTexte = Omu.ValueInjecter.Mapper.Instance.Map<AbonnementLigneTexte>(objet);

            abonnementLigneTexte.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            abonnementLigneTexte.Reconduction = objet.Reconduction;


            return abonnementLigneTexte;
        }

        private AbonnementLigneTotal Map(DC.AbonnementLigneTotal objet)
        {
            if (objet == null)
            {
                return null;
            }
            // Total lines are handled like text lines: a convention copy, then free infos and
            // renewal.
            var abonnementLigneTotal = Omu.ValueInjecter.Mapper.Instance.Map<Veldevo.SageFramework.DataModel.AbonnementLigneTotal>(objet);
            abonnementLigneTotal.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            abonnementLigneTotal.Reconduction = objet.Reconduction;
            return abonnementLigneTotal;
        }

        /// <summary>
        /// Convertir ParametresInsertAbonnement data contract en ParametresInsertAbonnement client object
        /// </summary>
        public ParametresInsertAbonnement Map(DC.ParametresInsertAbonnement objet)
        {
            if (objet == null)
            {
                return null;
            }
            // Insert parameters need nothing beyond the convention copy; a null input returns null
            // before the copy runs.
            return Omu.ValueInjecter.Mapper.Instance.Map<ParametresInsertAbonnement>(objet);
        }

        /// <summary>
        /// Convertir ParametresUpdateAbonnement data contract en ParametresUpdateAbonnement client object
        /// </summary>
        public ParametresUpdateAbonnement Map(DC.ParametresUpdateAbonnement objet)
        {
            if (objet == null)
            {
                return null;
            }
            // As with insert parameters, only the convention copy is used.
            return Omu.ValueInjecter.Mapper.Instance.Map<ParametresUpdateAbonnement>(objet);
        }

        /// <summary>
        /// Takes List&lt;T&gt; rather than IList&lt;T&gt;, so a call with a
        /// List&lt;DC.AbonnementPeriode&gt; binds here. AbonnementEtatPeriodicite is the one field
        /// set by hand after the convention copy. A null list gives an empty list.
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.AbonnementPeriode> Map(List<DC.AbonnementPeriode> periodes)
        {
            var result = new List<Veldevo.SageFramework.DataModel.AbonnementPeriode>();
            if (periodes != null)
            {
                periodes.ForEach((obj) =>
                {
                    var periode = Omu.ValueInjecter.Mapper.Instance.Map<Veldevo.SageFramework.DataModel.AbonnementPeriode>(obj);
                    periode.AbonnementEtatPeriodicite = obj.AbonnementEtatPeriodicite;
                    result.Add(periode);
                });
            }
            return result;
        }

        /// <summary>
        /// Convertir Liste d'Abonnement client en Liste Abonnement data contract
        /// </summary>
        public List<DC.Abonnement> Map(IList<Veldevo.SageFramework.DataModel.Abonnement> list)
        {
            // This reverses the data-contract list mapper above. The element type alone picks this
            // overload, and null results are skipped in the same way.
            List<DC.Abonnement> liste = new List<DC.Abonnement>();
            if (list != null)
            {
                foreach (Veldevo.SageFramework.DataModel.Abonnement obj in list)
                {
                    DC.Abonnement abo = Map(obj);
                    if (abo != null)
                    {
                        liste.Add(abo);
                    }
                }
            }
            return liste;
        }


        /// <summary>
        /// Convertir un client object Abonnement en Abonnement data contract
        /// </summary>
        public DC.Abonnement Map(Veldevo.SageFramework.DataModel.Abonnement objet)
        {
            // Stays null for a null input, which the list overload then drops. Otherwise the same
            // hand-set fields as the inbound mapping are copied back, so both directions carry
            // them.
            DC.Abonnement abonnement = null;
            if (objet != null)
            {
                abonnement = Omu.ValueInjecter.Mapper.Map<DC.Abonnement>(objet);

                abonnement.AbonnementType = objet.AbonnementType;
                abonnement.AbonnementTypeTiers = objet.AbonnementTypeTiers;
                abonnement.SourceCategorieComptable = objet.SourceCategorieComptable;
                abonnement.SourceContact = objet.SourceContact;
                abonnement.SourceDepot = objet.SourceDepot;
                abonnement.SourceEcheance = objet.SourceEcheance;
                abonnement.SourceEntete = objet.SourceEntete;
                abonnement.SourceEscompte = objet.SourceEscompte;
                abonnement.SourceRemise = objet.SourceRemise;
                abonnement.SourceRepresentant = objet.SourceRepresentant;
                abonnement.SourceTarif = objet.SourceTarif;
                abonnement.TypeDelaiPreavis = objet.TypeDelaiPreavis;
                abonnement.TypeDureeAbonnement = objet.TypeDureeAbonnement;
                abonnement.TypeGeneration = objet.TypeGeneration;
                abonnement.TypeLivraison = objet.TypeLivraison;
                abonnement.TypePeriodicite = objet.TypePeriodicite;
                abonnement.TypeReconduction = objet.TypeReconduction;
            }
            return abonnement;
        }

        /// <summary>
        /// Convertir un client object condition de reglement en data contract condition de reglement
        /// </summary>
        public DataContract.ConditionReglement Map(Veldevo.SageFramework.DataModel.ConditionReglement objet)
        {
            // A null input gives a null output, and the list overload at the end of the class
            // relies on this to skip null conditions.
            DataContract.ConditionReglement conditionReglement = null;
            if (objet != null)
            {
                conditionReglement = Omu.ValueInjecter.Mapper.Map<DataContract.ConditionReglement>(objet);
                conditionReglement.TypeRepartition = objet.TypeRepartition;
                conditionReglement.TypeConditionReglement = objet.TypeConditionReglement;
            }
            return conditionReglement;
        }

        /// <summary>
        /// Convertir un client object entête d'abonnement en data contract entête d'abonnement
        /// </summary>
        public DataContract.AbonnementEntete Map(Veldevo.SageFramework.DataModel.AbonnementEntete objet)
        {
            // Mirror of the inbound header mapping: a convention copy, then language, the due-date
            // calculation base and free infos set explicitly.
            DataContract.AbonnementEntete entete = Omu.ValueInjecter.Mapper.Map<DataContract.AbonnementEntete>(objet);
            entete.Langue = objet.Langue;
            entete.BaseCalculEcheances = objet.BaseCalculEcheances;
            entete.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return entete;
        }

        /// <summary>
        /// Convertir liste de période d'abonnement client en liste de période d'abonnement data contract
        /// </summary>
        public IList<DataContract.AbonnementPeriode> Map(IList<Veldevo.SageFramework.DataModel.AbonnementPeriode> list)
        {
            // A null list gives an empty list. Each period goes through the single-period
            // overload, and a null result is not added.
            List<DataContract.AbonnementPeriode> liste = new List<DataContract.AbonnementPeriode>();
            if (list != null)
            {
                foreach (Veldevo.SageFramework.DataModel.AbonnementPeriode periode in list)
                {
                    DataContract.AbonnementPeriode periodeData = Map(periode);
                    if (periodeData != null)
                    {
                        liste.Add(periodeData);
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Convertir période d'abonnement client object en période d'abonnement data contract
        /// </summary>
        public DataContract.AbonnementPeriode Map(Veldevo.SageFramework.DataModel.AbonnementPeriode objet)
        {
            // Uses the convention copy plus the periodicity state, set by hand just as in the
            // inbound period mapping.
            DataContract.AbonnementPeriode periode = Omu.ValueInjecter.Mapper.Map<DataContract.AbonnementPeriode>(objet);
            periode.AbonnementEtatPeriodicite = objet.AbonnementEtatPeriodicite;
            return periode;
        }

        /// <summary>
        /// Convertir liste de ligne d'abonnement client en liste de ligne d'abonnement data contract
        /// </summary>
        public IList<DataContract.AbonnementLigne> Map(IList<Veldevo.SageFramework.DataModel.AbonnementLigne> list)
        {
            // Outbound counterpart of the line list mapper. Elements the dispatcher below cannot
            // handle come back null and are left out.
            List<DataContract.AbonnementLigne> liste = new List<DataContract.AbonnementLigne>();
            if (list != null)
            {
                foreach (Veldevo.SageFramework.DataModel.AbonnementLigne pieceLigne in list)
                {
                    DataContract.AbonnementLigne pieceLigneData = Map(pieceLigne);
                    if (pieceLigneData != null)
                    {
                        liste.Add(pieceLigneData);
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Convertir ligne d'abonnement client object en ligne d'abonnement data contract
        /// </summary>
        public DataContract.AbonnementLigne Map(Veldevo.SageFramework.DataModel.AbonnementLigne objet)
        {
            if (objet == null)
            {
                return null;
            }
            // Uses the same ordered subtype tests as the inbound dispatcher. The casts bind each
            // call to the matching private overload, and unhandled subtypes give null.
            if (objet is AbonnementLigneArticle)
            {
                return Map(objet as AbonnementLigneArticle);
            }
            if (objet is AbonnementLigneTexte)
            {
                return Map(objet as AbonnementLigneTexte);
            }
            if (objet is AbonnementLigneTotal)
            {
                return Map(objet as AbonnementLigneTotal);
            }
            return null;
        }

        private DataContract.AbonnementLigneArticle Map(AbonnementLigneArticle objet)
        {
            if (objet == null)
            {
                return null;
            }

            // The hand-copied field set matches the inbound article mapping one for one.
            DataContract.AbonnementLigneArticle abonnementLigne = Omu.ValueInjecter.Mapper.Map<DataContract.AbonnementLigneArticle>(objet);
            abonnementLigne.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            abonnementLigne.LigneTTC = objet.LigneTTC;
            abonnementLigne.Periodicite = objet.Periodicite;
            abonnementLigne.Prorata = objet.Prorata;
            abonnementLigne.Reconduction = objet.Reconduction;
            abonnementLigne.RemiseType1 = objet.RemiseType1;
            abonnementLigne.RemiseType2 = objet.RemiseType2;
            abonnementLigne.RemiseType3 = objet.RemiseType3;

            return abonnementLigne;
        }

        private DataContract.AbonnementLigneTexte Map(AbonnementLigneTexte objet)
        {
            if (objet == null)
            {
                return null;
            }

            // Text lines get only free infos and renewal set by hand, as in the inbound direction.
            DataContract.AbonnementLigneTexte abonnementLigneTexte = Omu.ValueInjecter.Mapper.Map<DataContract.AbonnementLigneTexte>(objet);

            abonnementLigneTexte.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            abonnementLigneTexte.Reconduction = objet.Reconduction;

            return abonnementLigneTexte;
        }

        private DataContract.AbonnementLigneTotal Map(AbonnementLigneTotal objet)
        {
            if (objet == null)
            {
                return null;
            }
            // Total lines mirror the inbound total mapping: a convention copy, then free infos and
            // renewal.
            var abonnementLigneTotal = Omu.ValueInjecter.Mapper.Map<DataContract.AbonnementLigneTotal>(objet);
            abonnementLigneTotal.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            abonnementLigneTotal.Reconduction = objet.Reconduction;
            return abonnementLigneTotal;
        }

        /// <summary>
        /// Convertir une liste de client object motif de résiliation en liste de data contract motif de résiliation
        /// </summary>
        public IList<DataContract.MotifResiliation> Map(IList<Veldevo.SageFramework.DataModel.MotifResiliation> list)
        {
            // Null elements map to null and are dropped, so the result never holds null entries.
            List<DataContract.MotifResiliation> liste = new List<DataContract.MotifResiliation>();
            if (list != null)
            {
                foreach (Veldevo.SageFramework.DataModel.MotifResiliation motif in list)
                {
                    DataContract.MotifResiliation motifData = Map(motif);
                    if (motifData != null)
                    {
                        liste.Add(motifData);
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Convertir une client object motif de résiliation en un data contract motif de résiliation
        /// </summary>
        public DataContract.MotifResiliation Map(Veldevo.SageFramework.DataModel.MotifResiliation objet)
        {
            if (objet == null)
            {
                return null;
            }
            // Termination reasons need only the convention copy.
            return Omu.ValueInjecter.Mapper.Map<DataContract.MotifResiliation>(objet);
        }


        /// <summary>
        /// Convertir une liste de client object d'un motif de conditon de reglement en liste de motif de condition de reglement data contract
        /// </summary>
        public IList<DataContract.ConditionReglement> Map(IList<Veldevo.SageFramework.DataModel.ConditionReglement> listConditionReglement)
        {
            // Uses the single ConditionReglement overload, whose null result for a null condition
            // is filtered out here.
            List<DataContract.ConditionReglement> liste = new List<DataContract.ConditionReglement>();
            if (listConditionReglement != null)
            {
                foreach (Veldevo.SageFramework.DataModel.ConditionReglement condition in listConditionReglement)
                {
                    DataContract.ConditionReglement conditionData = Map(condition);
                    if (conditionData != null)
                    {
                        liste.Add(conditionData);
                    }
                }
            }
            return liste;
        }

    }
}
