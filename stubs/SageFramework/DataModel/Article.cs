// Part of the accounting framework stand-in (see SageManager.cs): data-model types of the items,
// with the members that the mappers copy by name.
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace Veldevo.SageFramework.DataModel
{
    /// <summary>
    /// An item: standard or with ranges; Photo is the stored name of its image file.
    /// </summary>
    public abstract class Article
    {
        public string Reference { get; set; }
        public TypeNomenclature TypeNomenclature { get; set; }
        public TypeSuiviStock TypeSuiviStock { get; set; }
        public TypeEscompte TypeEscompte { get; set; }
        public UnitePoids UnitePoids { get; set; }
        public TypeArticle Nature { get; set; }
        public TypeLancementArticle TypeLancement { get; set; }
        public CycleArticle Cycle { get; set; }
        public CriticiteArticle Criticite { get; set; }
        public FraisFixe FraisFixe1 { get; set; }
        public FraisFixe FraisFixe2 { get; set; }
        public FraisFixe FraisFixe3 { get; set; }
        public ListInfoLibre InfosLibres { get; set; }
        public string Photo { get; set; }
        public decimal PrixVente { get; set; }
        public string Designation { get; set; }
        public string CodeFamille { get; set; }
    }

    public class ArticleStandard : Article
    {
    }

    public class ArticleGamme : Article
    {
    }

    public class FraisFixe
    {
        public string Intitule { get; set; }
        public decimal Valeur1 { get; set; }
        public TypeFrais Type1 { get; set; }
        public decimal Valeur2 { get; set; }
        public TypeFrais Type2 { get; set; }
        public decimal Valeur3 { get; set; }
        public TypeFrais Type3 { get; set; }
    }

    public class ArticleFournisseur
    {
        public string RefArticle { get; set; }
        public string NumeroTiers { get; set; }
        public TypeTarificationFournisseur TypeTarification { get; set; }
        public TypeRemise TypeRemise { get; set; }
    }

    public class NomenclatureArticle
    {
        public string RefArticle { get; set; }
        public int IdGamme1 { get; set; }
        public int IdGamme2 { get; set; }
    }

    /// <summary>
    /// A catalogue; IdParent 0 for a root catalogue.
    /// </summary>
    public class Catalogue
    {
        public Catalogue()
        {
            this.SousCatalogues = new List<Catalogue>();
        }

        public int Id { get; set; }
        public int IdParent { get; set; }
        public List<Catalogue> SousCatalogues { get; set; }
    }

    public class StatistiqueArticle
    {
        public StatistiqueArticle()
        {
            this.Valeurs = new List<ValeurStatistiqueArticle>();
        }

        public short IdChamp { get; set; }
        public List<ValeurStatistiqueArticle> Valeurs { get; set; }
    }

    public class ValeurStatistiqueArticle
    {
        public string Intitule { get; set; }
    }

    public class UniteVente
    {
        public int Id { get; set; }
        public string Intitule { get; set; }
    }

    public class Conditionnement
    {
        public int Id { get; set; }
    }

    public class EnumereConditionnement
    {
        public int IdConditionnement { get; set; }
        public string RefArticle { get; set; }
    }

    public class ConditionnementArticle
    {
        public string RefArticle { get; set; }
    }
}
