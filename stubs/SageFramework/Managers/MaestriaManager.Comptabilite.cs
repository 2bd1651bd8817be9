// Part of the accounting framework stand-in (see SageManager.cs): the general ledger managers
// (accounts, analytic plans, account structures, journals, entries, revision register).
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class MaestriaManager
    {
        public CompteGeneralManager CompteGeneralManager => new CompteGeneralManager(Store);
        public CompteAnalytiqueManager CompteAnalytiqueManager => new CompteAnalytiqueManager(Store);
        public LookupManager<PlanAnalytique> PlanAnalytiqueManager => new LookupManager<PlanAnalytique>(Store);
        public StructureCompteManager StructureCompteManager => new StructureCompteManager(Store);
        public JournalManager JournalManager => new JournalManager(Store);
        public EcritureManager EcritureManager => new EcritureManager(Store);
        public RegistreRevisionManager RegistreRevisionManager => new RegistreRevisionManager(Store);
    }

    /// <summary>
    /// Rows kept by a condition of the manager, before the caller's orders and paging.
    /// </summary>
    internal class CriteriaMatch<T> : Criteria
    {
        private readonly Func<T, bool> match;

        public CriteriaMatch(Func<T, bool> match)
        {
            this.match = match;
        }

        public override bool IsMatch(object item)
        {
            return match((T)item);
        }
    }

    public class CompteGeneralManager : StoreManager
    {
        public CompteGeneralManager(SageStore store) : base(store)
        {
        }

        public CompteGeneral GetCompteGeneral(string numeroCompte)
        {
            return Store.Table<CompteGeneral>().Find(o => Same(o.NumeroCompte, numeroCompte));
        }

        public IEnumerable<CompteGeneral> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<CompteGeneral>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public void Insert(CompteGeneral compte, Guid? guidCreateur, bool useSageProcess)
        {
            Store.Table<CompteGeneral>().Insert(compte);
        }

        /// <summary>
        /// Sets the given free fields on the account, each replacing the field of the same name.
        /// </summary>
        public void UpdateInfosLibres(string numeroCompte, List<InfoLibre> infosLibres)
        {
            CompteGeneral compte = GetCompteGeneral(numeroCompte) ?? throw new InvalidOperationException("CompteGeneral introuvable.");
            compte.InfosLibres = InfosLibres.Merge(compte.InfosLibres, infosLibres);
        }
    }

    public class CompteAnalytiqueManager : StoreManager
    {
        public CompteAnalytiqueManager(SageStore store) : base(store)
        {
        }

        public CompteAnalytique GetCompteAnalytique(short idPlanAnalytique, string section)
        {
            return Store.Table<CompteAnalytique>().Find(o => o.IdPlanAnalytique == idPlanAnalytique && Same(o.Section, section));
        }

        public IEnumerable<CompteAnalytique> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<CompteAnalytique>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public void Insert(CompteAnalytique compte, Guid? guidCreateur)
        {
            Store.Table<CompteAnalytique>().Insert(compte);
        }

        public void Update(CompteAnalytique compte)
        {
            Store.Table<CompteAnalytique>().Update(o => o.IdPlanAnalytique == compte.IdPlanAnalytique && Same(o.Section, compte.Section), compte);
        }
    }

    public class StructureCompteManager : StoreManager
    {
        public StructureCompteManager(SageStore store) : base(store)
        {
        }

        public IEnumerable<StructureCompte> GetAll()
        {
            return Store.Table<StructureCompte>().GetList();
        }

        public StructureCompte Get(StructureCompteBancaire structure)
        {
            return Store.Table<StructureCompte>().Find(o => o.StructureCompteBancaire == structure);
        }
    }

    public class JournalManager : StoreManager
    {
        public JournalManager(SageStore store) : base(store)
        {
        }

        public Journal GetJournal(string code)
        {
            return Store.Table<Journal>().Find(o => Same(o.CodeJournal, code));
        }

        public IEnumerable<Journal> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Journal>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }
    }

    /// <summary>
    /// Entries (Ecriture table) and their analytic lines (EcritureAnalytique table, by IdEcriture).
    /// A piece is the entries of one journal with one piece number.
    /// </summary>
    public class EcritureManager : StoreManager
    {
        public EcritureManager(SageStore store) : base(store)
        {
        }

        private SageTable<Ecriture> Ecritures => Store.Table<Ecriture>();

        private SageTable<EcritureAnalytique> Analytiques => Store.Table<EcritureAnalytique>();

        public IEnumerable<Ecriture> GetEcrituresByCompteGeneral(string compte, Periode periode, List<Order> orders, int pageNumber, int rowsPerPage, bool includeEcrituresAnalytiques)
        {
            return Read(o => Same(o.CompteGeneral, compte) && InPeriode(o, periode), orders, pageNumber, rowsPerPage, includeEcrituresAnalytiques);
        }

        public IEnumerable<Ecriture> GetEcrituresByJournal(string codeJournal, Periode periode, List<Order> orders, int pageNumber, int rowsPerPage, bool includeEcrituresAnalytiques)
        {
            return Read(o => Same(o.CodeJournal, codeJournal) && InPeriode(o, periode), orders, pageNumber, rowsPerPage, includeEcrituresAnalytiques);
        }

        public IEnumerable<Ecriture> GetEcrituresByTiers(string numeroTiers, Periode periode, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Read(o => Same(o.NumeroTiers, numeroTiers) && InPeriode(o, periode), orders, pageNumber, rowsPerPage, false);
        }

        public IEnumerable<Ecriture> GetListEcritures(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage, bool includeEcrituresAnalytiques)
        {
            return Ecritures.GetList(criteria, orders, pageNumber, rowsPerPage).Select(o => With(o, includeEcrituresAnalytiques));
        }

        public IEnumerable<EcritureAnalytique> GetListAnalytique(int idEcriture)
        {
            return Analytiques.FindAll(o => o.IdEcriture == idEcriture);
        }

        public IEnumerable<EcritureAnalytique> GetListAnalytique(int idPlanAnalytique, string section)
        {
            return Analytiques.FindAll(o => o.IdPlanAnalytique == idPlanAnalytique && Same(o.Section, section));
        }

        public IEnumerable<EcritureAnalytique> GetListAnalytique(int idEcriture, int idPlanAnalytique)
        {
            return Analytiques.FindAll(o => o.IdEcriture == idEcriture && o.IdPlanAnalytique == idPlanAnalytique);
        }

        /// <summary>
        /// The greatest piece number of the journal's entries in the month of the date, or null.
        /// </summary>
        public string GetLastPiece(string codeJournal, DateTime date)
        {
            return Ecritures.FindAll(o => Same(o.CodeJournal, codeJournal) && o.Date.Year == date.Year && o.Date.Month == date.Month)
                .Select(o => o.NumeroPiece).OrderBy(o => o, StringComparer.Ordinal).LastOrDefault();
        }

        public Ecriture GetEcriture(int id, bool includeEcrituresAnalytiques)
        {
            Ecriture ecriture = Ecritures.Find(o => o.Id == id);
            return ecriture == null ? null : With(ecriture, includeEcrituresAnalytiques);
        }

        public void InsertAnalytiques(List<EcritureAnalytique> list, Guid? guidCreateur)
        {
            list.ForEach(o => Analytiques.Insert(o));
        }

        /// <summary>
        /// Stores each entry, giving it its Id, and its analytic lines under that Id.
        /// </summary>
        public void InsertEcritures(List<Ecriture> list, Guid? guidCreateur)
        {
            foreach (Ecriture ecriture in list)
            {
                Ecriture row = ecriture.Copy();
                row.EcrituresAnalytiques = null;
                Ecritures.Insert(row);
                ecriture.Id = row.Id;
                (ecriture.EcrituresAnalytiques ?? new List<EcritureAnalytique>()).ForEach(o =>
                {
                    o.IdEcriture = row.Id;
                    Analytiques.Insert(o);
                });
            }
        }

        public void InsertPieces(List<List<Ecriture>> pieces, Guid? guidCreateur)
        {
            pieces.ForEach(o => InsertEcritures(o, guidCreateur));
        }

        /// <summary>
        /// Stores the entry and gives the lines of its piece.
        /// </summary>
        public IEnumerable<Ecriture> InsertPiece(Ecriture ecriture, Guid? guidCreateur, bool useSageProcess)
        {
            InsertEcritures(new List<Ecriture> { ecriture }, guidCreateur);
            return Ecritures.FindAll(o => Same(o.CodeJournal, ecriture.CodeJournal) && Same(o.NumeroPiece, ecriture.NumeroPiece)).Select(o => With(o, true));
        }

        /// <summary>
        /// Gives the entries one lettering code, the next after the greatest one in use.
        /// </summary>
        public void LettrerEcritures(List<Ecriture> list)
        {
            string last = Ecritures.FindAll(o => !string.IsNullOrEmpty(o.Lettrage)).Select(o => o.Lettrage).OrderBy(o => o.Length).ThenBy(o => o, StringComparer.Ordinal).LastOrDefault();
            string code = NextLettrage(last);
            foreach (Ecriture ecriture in list)
            {
                Ecriture row = Ecritures.Find(o => o.Id == ecriture.Id) ?? throw new InvalidOperationException("Ecriture introuvable.");
                row.Lettrage = code;
            }
        }

        public void DeleteAnalytique(int idEcriture)
        {
            Analytiques.Delete(o => o.IdEcriture == idEcriture);
        }

        public void DeleteAnalytique(int idEcriture, int idPlanAnalytique)
        {
            Analytiques.Delete(o => o.IdEcriture == idEcriture && o.IdPlanAnalytique == idPlanAnalytique);
        }

        public void UpdateInfosLibres(int idEcriture, List<InfoLibre> infosLibres)
        {
            Ecriture ecriture = Ecritures.Find(o => o.Id == idEcriture) ?? throw new InvalidOperationException("Ecriture introuvable.");
            ecriture.InfosLibres = InfosLibres.Merge(ecriture.InfosLibres, infosLibres);
        }

        private IEnumerable<Ecriture> Read(Func<Ecriture, bool> match, List<Order> orders, int pageNumber, int rowsPerPage, bool includeEcrituresAnalytiques)
        {
            return GetListEcritures(new CriteriaMatch<Ecriture>(match), orders, pageNumber, rowsPerPage, includeEcrituresAnalytiques);
        }

        private static bool InPeriode(Ecriture ecriture, Periode periode)
        {
            return periode == null || (periode.Debut <= ecriture.Date && ecriture.Date <= periode.Fin);
        }

        private Ecriture With(Ecriture ecriture, bool includeEcrituresAnalytiques)
        {
            Ecriture result = ecriture.Copy();
            result.EcrituresAnalytiques = includeEcrituresAnalytiques ? GetListAnalytique(ecriture.Id).ToList() : null;
            return result;
        }

        /// <summary>
        /// AAA, AAB, ... AAZ, ABA, ...: the code after the given one (AAA when none).
        /// </summary>
        private static string NextLettrage(string last)
        {
            if (string.IsNullOrEmpty(last))
            {
                return "AAA";
            }
            char[] code = last.ToCharArray();
            int i = code.Length - 1;
            while (i >= 0 && code[i] == 'Z')
            {
                code[i--] = 'A';
            }
            return i < 0 ? "A" + new string(code) : new string(code, 0, i) + (char)(code[i] + 1) + new string(code, i + 1, code.Length - i - 1);
        }
    }

    public class RegistreRevisionManager : StoreManager
    {
        public RegistreRevisionManager(SageStore store) : base(store)
        {
        }

        public void Delete(int idEcriture)
        {
            Store.Table<DataModel.RegistreRevision>().Delete(o => o.Id == idEcriture);
        }

        public List<DataModel.RegistreRevision> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<DataModel.RegistreRevision>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public void Insert(DataModel.RegistreRevision registreRevision, Guid? guidCreateur)
        {
            Store.Table<DataModel.RegistreRevision>().Insert(registreRevision);
        }

        public DataModel.RegistreRevision RegistreRevision(string idEcriture)
        {
            return Store.Table<DataModel.RegistreRevision>().Find(o => o.Id.ToString() == idEcriture);
        }
    }

    internal static class InfosLibres
    {
        /// <summary>
        /// The entity's free fields with the given ones set, each replacing the one of its name
        /// (names compare without case).
        /// </summary>
        public static ListInfoLibre Merge(ListInfoLibre current, List<InfoLibre> values)
        {
            ListInfoLibre result = new ListInfoLibre();
            result.AddRange((current ?? new ListInfoLibre()).Where(o => !values.Any(v => string.Equals(v.Name, o.Name, StringComparison.OrdinalIgnoreCase))));
            result.AddRange(values);
            return result;
        }
    }
}
