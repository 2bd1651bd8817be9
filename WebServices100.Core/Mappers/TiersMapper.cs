/*
 * Converts third parties between the PROC data model and the WD data contracts in both directions,
 * for four subtypes: client, supplier, employee and other. The constructor registers custom maps
 * in ValueInjecter's static Mapper. Each subtype map creates a target of its own type and hands it
 * to a shared base Tiers map, which injects same-named properties; in the PROC to WD direction
 * that map also copies protected internal properties through InternalPropertyInjection. The
 * per-subtype Map methods call those maps, set a few fields explicitly and convert nested
 * collections through other mappers. The base-typed and list overloads dispatch on the runtime
 * subtype.
 */
using Omu.ValueInjecter;
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;
using Veldevo.SageFramework.Common.Extensions;
using PROC = Veldevo.SageFramework.DataModel;
using WD = WebServices100.Model.DataContract;
using Omu.ValueInjecter.Injections;
using System.Reflection;

namespace WebServices100.Core.Mappers
{
    public class TiersMapper
    {
        private static TiersMapper instance = null;
        private static readonly object padlock = new object();

        public static TiersMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new TiersMapper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The maps are registered in the process-wide static Mapper, not in this instance. Every
        /// Map method here is an instance method, so the maps are in place before any of them runs.
        /// Code that calls Mapper.Map directly for these types only gets them once some TiersMapper
        /// has been constructed. Each construction registers them again.
        /// </summary>
        public TiersMapper()
        {
            // Base map: it fills the object passed as the second argument of Mapper.Map rather
            // than creating one. Callers must therefore supply a target, and the subtype maps
            // below rely on this to keep their derived type.
            Mapper.AddMap<WD.Tiers, PROC.Tiers>((from, to) =>
                                                    {
                                                        PROC.Tiers tiers = to as PROC.Tiers;
                                                        tiers.InjectFrom(from);
                                                        return tiers;
                                                    });

            Mapper.AddMap<PROC.Tiers, WD.Tiers>((from, to) =>
                                                    {
                                                        WD.Tiers tiers = to as WD.Tiers;
                                                        tiers.InjectFrom(from);
                                                        // After the ordinary public-property copy, this
                                                        // second pass also copies non-public instance
                                                        // properties whose getter is protected internal,
                                                        // which the default injection does not reach. The WD
                                                        // to PROC base map above has no such pass.
                                                        tiers.InjectFrom(new InternalPropertyInjection<PROC.Tiers, WD.Tiers>(), from);
                                                        return tiers;
                                                    });

            //-- Pour les clients
            Mapper.AddMap<WD.Client, PROC.Client>(from =>
                                                    {
                                                        // Example: mapping a WD.Client creates an empty
                                                        // PROC.Client and passes it as the target to the
                                                        // base Tiers map. That map fills it and returns it
                                                        // typed as PROC.Tiers, and the as cast restores the
                                                        // PROC.Client type. The other three subtypes follow
                                                        // the same pattern.
                                                        var to = new PROC.Client();
                                                        return Mapper.Map<WD.Tiers, PROC.Tiers>(from, to) as PROC.Client;
                                                    });

            Mapper.AddMap<PROC.Client, WD.Client>(from =>
                                                    {
                                                        var to = new WD.Client();
                                                        return Mapper.Map<PROC.Tiers, WD.Tiers>(from, to) as WD.Client;
                                                    });

            //-- Pour les fournisseurs
            Mapper.AddMap<WD.Fournisseur, PROC.Fournisseur>(from =>
                                                    {
                                                        var to = new PROC.Fournisseur();
                                                        return Mapper.Map<WD.Tiers, PROC.Tiers>(from, to) as PROC.Fournisseur;
                                                    });

            Mapper.AddMap<PROC.Fournisseur, WD.Fournisseur>(from =>
                                                    {
                                                        var to = new WD.Fournisseur();
                                                        return Mapper.Map<PROC.Tiers, WD.Tiers>(from, to) as WD.Fournisseur;
                                                    });

            //-- Pour les salaries
            Mapper.AddMap<WD.Salarie, PROC.Salarie>(from =>
                                                    {
                                                        var to = new PROC.Salarie();
                                                        return Mapper.Map<WD.Tiers, PROC.Tiers>(from, to) as PROC.Salarie;
                                                    });

            Mapper.AddMap<PROC.Salarie, WD.Salarie>(from =>
                                                    {
                                                        var to = new WD.Salarie();
                                                        return Mapper.Map<PROC.Tiers, WD.Tiers>(from, to) as WD.Salarie;
                                                    });

            //-- Pour les autres tiers
            Mapper.AddMap<WD.AutresTiers, PROC.AutreTiers>(from =>
                                                    {
                                                        var to = new PROC.AutreTiers();
                                                        return Mapper.Map<WD.Tiers, PROC.Tiers>(from, to) as PROC.AutreTiers;
                                                    });

            Mapper.AddMap<PROC.AutreTiers, WD.AutresTiers>(from =>
                                                    {
                                                        var to = new WD.AutresTiers();
                                                        return Mapper.Map<PROC.Tiers, WD.Tiers>(from, to) as WD.AutresTiers;
                                                    });
        }

        public List<WD.Tiers> Map(List<PROC.Tiers> list)
        {
            var data = new List<WD.Tiers>();
            // A null list gives an empty list. Elements that are null, or are none of the four
            // subtypes, fail every is test and are skipped, so the result can be shorter than the
            // input.
            if (list == null) return data;
            foreach (var tier in list)
            {
                // Each branch calls the subtype overload, so that overload's explicit field copies
                // and nested mappings are applied to the element.
                if (tier is PROC.Client)
                    data.Add(Map(tier as PROC.Client));
                else if (tier is PROC.Fournisseur)
                    data.Add(Map(tier as PROC.Fournisseur));
                else if (tier is PROC.Salarie)
                    data.Add(Map(tier as PROC.Salarie));
                else if (tier is PROC.AutreTiers)
                    data.Add(Map(tier as PROC.AutreTiers));
            }
            return data;
        }

        public List<WD.Client> Map(List<PROC.Client> list)
        {
            var data = new List<WD.Client>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public List<WD.Fournisseur> Map(List<PROC.Fournisseur> list)
        {
            var data = new List<WD.Fournisseur>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public List<WD.Salarie> Map(List<PROC.Salarie> list)
        {
            var data = new List<WD.Salarie>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public List<WD.AutresTiers> Map(List<PROC.AutreTiers> list)
        {
            var data = new List<WD.AutresTiers>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// Dispatches on the runtime subtype, testing the types in the order shown; a Tiers that is
        /// none of the four yields null rather than a partial copy.
        /// </summary>
        public WD.Tiers Map(PROC.Tiers objet)
        {
            if (objet == null) return null;
            if (objet is PROC.Client)
                return Map(objet as PROC.Client);
            if (objet is PROC.Fournisseur)
                return Map(objet as PROC.Fournisseur);
            if (objet is PROC.Salarie)
                return Map(objet as PROC.Salarie);
            if (objet is PROC.AutreTiers)
                return Map(objet as PROC.AutreTiers);
            return null;
        }

        /// <summary>
        /// Same dispatch in the WD to PROC direction, where WD.AutresTiers maps to PROC.AutreTiers.
        /// </summary>
        public PROC.Tiers Map(WD.Tiers objet)
        {
            if (objet == null) return null;
            if (objet is WD.Client)
                return Map(objet as WD.Client);
            if (objet is WD.Fournisseur)
                return Map(objet as WD.Fournisseur);
            if (objet is WD.Salarie)
                return Map(objet as WD.Salarie);
            if (objet is WD.AutresTiers)
                return Map(objet as WD.AutresTiers);
            return null;
        }

        public WD.Client Map(PROC.Client objet)
        {
            if (objet == null) return null;

            // Goes through the PROC.Client to WD.Client map registered in the constructor, which
            // in turn runs the base Tiers injection.
            var tier = Mapper.Map<WD.Client>(objet);
            // Langue and ModeControleEnCours are assigned after the injection, so these values
            // replace whatever the injection copied. Every subtype overload, in both directions,
            // sets the same pair.
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            // InfosLibres is replaced with a list built by InfoLibreMapper rather than left as the
            // injected value.
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return tier;
        }

        public PROC.Client Map(WD.Client objet)
        {
            if (objet == null) return null;

            var tier = Mapper.Map<PROC.Client>(objet);
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return tier;
        }

        public WD.Fournisseur Map(PROC.Fournisseur objet)
        {
            if (objet == null) return null;

            var tier = Mapper.Map<WD.Fournisseur>(objet);
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            // Only suppliers also carry order days and delivery days; both lists go through the
            // same JourCochableMapper instance.
            var jourCochableMapper = JourCochableMapper.Instance;
            tier.JoursCommande = jourCochableMapper.Map(objet.JoursCommande);
            tier.JoursLivraison = jourCochableMapper.Map(objet.JoursLivraison);
            return tier;
        }

        public PROC.Fournisseur Map(WD.Fournisseur objet)
        {
            if (objet == null) return null;

            var tier = Mapper.Map<PROC.Fournisseur>(objet);
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            var jourCochableMapper = JourCochableMapper.Instance;
            tier.JoursCommande = jourCochableMapper.Map(objet.JoursCommande);
            tier.JoursLivraison = jourCochableMapper.Map(objet.JoursLivraison);
            return tier;
        }

        public WD.Salarie Map(PROC.Salarie objet)
        {
            if (objet == null) return null;

            var tier = Mapper.Map<WD.Salarie>(objet);
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return tier;
        }

        public PROC.Salarie Map(WD.Salarie objet)
        {
            if (objet == null) return null;

            var tier = Mapper.Map<PROC.Salarie>(objet);
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return tier;
        }

        public WD.AutresTiers Map(PROC.AutreTiers objet)
        {
            if (objet == null) return null;

            var tier = Mapper.Map<WD.AutresTiers>(objet);
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return tier;
        }

        public PROC.AutreTiers Map(WD.AutresTiers objet)
        {
            if (objet == null) return null;

            var tier = Mapper.Map<PROC.AutreTiers>(objet);
            tier.Langue = objet.Langue;
            tier.ModeControleEnCours = objet.ModeControleEnCours;
            tier.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return tier;
        }

        /// <summary>
        /// A null list gives an empty list. Null results, which the private overload returns only
        /// for null elements, are left out.
        /// </summary>
        public IList<WD.ReglementTiers> Map(IList<PROC.ReglementTiers> listConditionReglement)
        {
            IList<WD.ReglementTiers> data = new List<WD.ReglementTiers>();
            if (listConditionReglement != null)
                foreach (PROC.ReglementTiers conditionReglement in listConditionReglement)
                {
                    WD.ReglementTiers reglementTiers = Map(conditionReglement);

                if (reglementTiers != null)
                    data.Add(reglementTiers);
                }

            return data;
        }

        private WD.ReglementTiers Map(PROC.ReglementTiers objet)
        {
            WD.ReglementTiers reglementTiers = null;
            
            if (objet != null)
            {
                // No ReglementTiers map is registered in this class's constructor, so this call
                // uses Mapper's conversion into a new WD.ReglementTiers. The two type fields are
                // then set explicitly over that result.
                reglementTiers = Mapper.Map<WD.ReglementTiers>(objet);

                reglementTiers.TypeConditionReglement = objet.TypeConditionReglement;
                reglementTiers.TypeRepartition = objet.TypeRepartition;
            }

            return reglementTiers;
        }
    }

    /// <summary>
    /// ValueInjecter injection that copies non-public instance properties from a T to a U by name.
    /// It only takes source properties whose getter is protected internal, and only target
    /// properties that are writable non-public instance properties of a matching type.
    /// </summary>
    internal class InternalPropertyInjection<T, U> : LoopInjection
    {
        /// <summary>
        /// Instance and NonPublic, without Public, so public properties are left out of both the
        /// source and the target lookup.
        /// </summary>
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;

        public InternalPropertyInjection(string[] ignoredProps) : base(ignoredProps) { }

        public InternalPropertyInjection() { }

        /// <summary>
        /// LoopInjection entry point; the casts throw InvalidCastException when the objects are not
        /// a T and a U.
        /// </summary>
        protected override void Inject(object source, object target)
        {
            this.Inject((T)source, (U)target);
        }

        protected void Inject(T source, U target)
        {
            foreach (var sourceProperty in typeof(T).GetProperties(Flags))
            {
                DefineValue(sourceProperty, source, target);
            }
        }

        protected void DefineValue(PropertyInfo sp, T source, U target)
        {
            if (sp.CanRead == false)
            {
                return;
            }
            var getMethod = sp.GetGetMethod(true);
            // IsFamilyOrAssembly is true only for protected internal accessors, so private,
            // internal-only and protected-only getters are skipped as well.
            if (getMethod == null || getMethod.IsFamilyOrAssembly == false)
            {
                return;
            }

            // Names passed to the ignoredProps constructor are skipped.
            if (ignoredProps != null && ignoredProps.Contains(sp.Name))
                return;

            // The target must have a property of the same name that is itself a non-public
            // instance property; a public property on U is not found with these flags.
            var tp = typeof(U).GetProperty(sp.Name, Flags);
            if (tp == null || tp.CanWrite == false)
                return;

            var setMethod = tp.GetSetMethod(true);
            // MatchTypes comes from the base injection and decides whether the two property types
            // are compatible; SetValue then copies the value across.
            if (setMethod == null || !MatchTypes(sp.PropertyType, tp.PropertyType))
                return;

            SetValue(source, target, sp, tp);
        }
    }
}
