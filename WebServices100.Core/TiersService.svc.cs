/*
 * Puts the Sage layer's third-party (tiers) operations behind a service contract, and defines
 * three write-only Json.NET converters for DataRow, DataTable and DataSet. Each TiersService
 * operation fetches the shared SageManager from ManagerHelper, converts incoming Criteria, Order
 * and ConditionReglement contracts with CommonMapper, calls the TiersManager, and maps results
 * back with TiersMapper. Insert and Update re-read the stored record after writing, so callers get
 * what the manager persisted. The short-named operations fix criteria to null or forward to the
 * typed methods, and every error goes through ExceptionHelper.ThrowFaultException.
 */
using Newtonsoft.Json;
using Veldevo.SageFramework.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Writes a DataRow as one JSON object whose property names are the table's column names, in
    /// column order; e.g. columns Id and Nom with values 3 and "A" give {"Id":3,"Nom":"A"}.
    /// </summary>
    public class DataRowConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object dataRow, JsonSerializer serializer)
        {
            // The as-cast gives null for anything that is not a DataRow, and row.Table then throws
            // NullReferenceException. CanConvert limits this converter to DataRow values when
            // Json.NET chooses a converter.
            DataRow row = dataRow as DataRow;
            // Cell values are written by a new default JsonSerializer, so settings and converters
            // on the serializer passed in do not apply to them.
            JsonSerializer cellSerializer = new JsonSerializer();
            writer.WriteStartObject();
            foreach (DataColumn col in row.Table.Columns)
            {
                writer.WritePropertyName(col.ColumnName);
                cellSerializer.Serialize(writer, row[col]);
            }
            writer.WriteEndObject();
        }

        public override bool CanConvert(Type valueType)
        {
            return typeof(DataRow).IsAssignableFrom(valueType);
        }

        /// <summary>
        /// Only writing is supported, so deserialising into a DataRow through this converter throws
        /// NotSupportedException.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Writes a DataTable as {"Rows":[...]}, with each row in the DataRowConverter form. Column
    /// definitions and the table name are not written, and a table with no rows gives {"Rows":[]}.
    /// </summary>
    public class DataTableConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object dataTable, JsonSerializer serializer)
        {
            DataTable table = dataTable as DataTable;
            DataRowConverter converter = new DataRowConverter();
            writer.WriteStartObject();
            writer.WritePropertyName("Rows");
            writer.WriteStartArray();
            foreach (DataRow row in table.Rows)
            {
                // The outer serializer is passed on, but DataRowConverter does not use it for cell
                // values.
                converter.WriteJson(writer, row, serializer);
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        public override bool CanConvert(Type valueType)
        {
            return typeof(DataTable).IsAssignableFrom(valueType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Writes a DataSet as {"Tables":[...]}, with each table in the DataTableConverter form. One
    /// table with one row where column X = 1 becomes {"Tables":[{"Rows":[{"X":1}]}]}. Table names
    /// and relations are not written, and reading throws NotSupportedException.
    /// </summary>
    public class DataSetConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object dataset, JsonSerializer serializer)
        {
            DataSet dset = dataset as DataSet;
            DataTableConverter converter = new DataTableConverter();
            writer.WriteStartObject();
            writer.WritePropertyName("Tables");
            writer.WriteStartArray();
            foreach (DataTable table in dset.Tables)
            {
                converter.WriteJson(writer, table, serializer);
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        public override bool CanConvert(Type valueType)
        {
            return typeof(DataSet).IsAssignableFrom(valueType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Holds no fields; each call looks up the SageManager again, so calls share state only through
    /// ManagerHelper.
    /// </summary>
    public class TiersService : ServiceContracts.ServiceContract.ITiersService
    {
        public Tiers GetTiers(string numeroTiers)
        {
            try
            {
                // A null or whitespace numeroTiers raises the argument error inside the try, so it
                // reaches the caller through ThrowFaultException like any manager failure.
                if (string.IsNullOrWhiteSpace(numeroTiers)) ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                var sageManager = ManagerHelper.Instance.SageManager;
                var tiers = sageManager.CommonManager.TiersManager.GetTiers(numeroTiers);
                return TiersMapper.Instance.Map(tiers);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // If the helper returns, the bare throw rethrows the original exception and ends
                // the method without a return value.
                throw;
            }
        }

        /// <summary>
        /// Criteria and orders are converted with CommonMapper before the manager call, and null
        /// for either is handed to the mapper as is. pageNumber and rowsPerPage go through
        /// unchanged, so their defaults of 0 reach the manager as 0.
        /// </summary>
        public List<Tiers> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var tiers = sageManager.CommonManager.TiersManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList();
                return TiersMapper.Instance.Map(tiers);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Same pipeline as GetList, but the manager returns only client records, which TiersMapper
        /// maps to Client contracts. GetListFournisseur, GetListSalarie and GetListAutresTiers
        /// follow the same pattern for their own types.
        /// </summary>
        public List<Client> GetListClient(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var clients = sageManager.CommonManager.TiersManager.GetListClient(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList();
                return TiersMapper.Instance.Map(clients);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Fournisseur> GetListFournisseur(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var fournisseurs = sageManager.CommonManager.TiersManager.GetListFournisseur(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList();
                return TiersMapper.Instance.Map(fournisseurs);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<Salarie> GetListSalarie(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var salaries = sageManager.CommonManager.TiersManager.GetListSalarie(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList();
                return TiersMapper.Instance.Map(salaries);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<AutresTiers> GetListAutresTiers(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var autresTiers = sageManager.CommonManager.TiersManager.GetListAutresTiers(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList();
                return TiersMapper.Instance.Map(autresTiers);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Sets one tiers' payment conditions from the given list and returns the resulting
        /// ReglementTiers entries, mapped back to contracts. numeroTiers and the list are not
        /// checked here, and guidCreateur, null by default, is passed to the manager unchanged.
        /// </summary>
        public IList<ReglementTiers> DefinirConditionReglement(string numeroTiers, List<ConditionReglement> listConditionReglement, Guid? guidCreateur = null)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var reglementTiers = sageManager.CommonManager.TiersManager.DefinirConditionReglement(numeroTiers, CommonMapper.Instance.Map(listConditionReglement), guidCreateur);
                return TiersMapper.Instance.Map(reglementTiers);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike GetTiers, this does not reject a blank numeroTiers; the value reaches the manager
        /// as given.
        /// </summary>
        public IList<ReglementTiers> GetConditionReglementByNumeroTiers(string numeroTiers)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var reglementTiers = sageManager.CommonManager.TiersManager.GetConditionReglementByNumeroTiers(numeroTiers);
                return TiersMapper.Instance.Map(reglementTiers);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public IList<ReglementTiers> ConditionReglementByNumeroTiers(string numeroTiers)
        {
            return GetConditionReglementByNumeroTiers(numeroTiers);
        }

        /// <summary>
        /// Applies the payment model numbered idModeleReglement to the tiers. Nothing is returned,
        /// so success shows only as the absence of a fault.
        /// </summary>
        public void AppliquerModeleReglement(string numeroTiers, int idModeleReglement, Guid? guidCreateur = null)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                sageManager.CommonManager.TiersManager.AppliquerModeleReglement(numeroTiers, idModeleReglement, guidCreateur);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Counts the tiers matching the criteria after CommonMapper conversion; null criteria are
        /// handed to the mapper as null.
        /// </summary>
        public int GetCount(Criteria criteria = null)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                return sageManager.CommonManager.TiersManager.GetCount(CommonMapper.Instance.Map(criteria));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Maps the contract to the domain model, writes it, then fetches the record again by
        /// NumeroTiers. The returned contract therefore holds the stored values rather than echoing
        /// the input.
        /// </summary>
        public Tiers Insert(Tiers tiers, Guid? guidCreateur = null)
        {
            try
            {
                // A null tiers is rejected before any mapping or write.
                if (tiers == null) ExceptionHelper.Instance.ThrowArgumentException("tiers");
                var sageManager = ManagerHelper.Instance.SageManager;
                var tiersDM = TiersMapper.Instance.Map(tiers);
                sageManager.CommonManager.TiersManager.Insert(tiersDM, guidCreateur);
                // The lookup key is read from tiersDM after Insert has run, not from the incoming
                // contract.
                return TiersMapper.Instance.Map(sageManager.CommonManager.TiersManager.GetTiers(tiersDM.NumeroTiers));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same write-then-reload order as Insert but without a creator id. The reload
        /// means the record must still be found under its NumeroTiers after the update.
        /// </summary>
        public Tiers Update(Tiers tiers)
        {
            try
            {
                if (tiers == null) ExceptionHelper.Instance.ThrowArgumentException("tiers");
                var sageManager = ManagerHelper.Instance.SageManager;
                var tiersDM = TiersMapper.Instance.Map(tiers);
                sageManager.CommonManager.TiersManager.Update(tiersDM);
                return TiersMapper.Instance.Map(sageManager.CommonManager.TiersManager.GetTiers(tiersDM.NumeroTiers));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns true whenever the manager's Delete returns without an exception. This method
        /// never returns false: a failure surfaces through ThrowFaultException instead.
        /// </summary>
        public bool Delete(string numeroTiers)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(numeroTiers)) ExceptionHelper.Instance.ThrowArgumentException("numeroTiers");
                ManagerHelper.Instance.SageManager.CommonManager.TiersManager.Delete(numeroTiers);
                return true;
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Client Clients(string ctnum)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ctnum)) ExceptionHelper.Instance.ThrowArgumentException("ctnum");
                var sageManager = ManagerHelper.Instance.SageManager;
                // GetTiersByType restricts the lookup to clients, and the explicit cast turns the
                // mapped result into a Client; a null result stays null. If the mapper returns
                // another type, the InvalidCastException is raised inside the try and goes through
                // ThrowFaultException.
                return (Client)TiersMapper.Instance.Map(sageManager.CommonManager.TiersManager.GetTiersByType(ctnum, Veldevo.SageFramework.DataModel.TypeTiers.Client));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Fournisseur Fournisseurs(string ctnum)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ctnum)) ExceptionHelper.Instance.ThrowArgumentException("ctnum");
                var sageManager = ManagerHelper.Instance.SageManager;
                // Same as Clients, restricted to TypeTiers.Fournisseur and cast to Fournisseur.
                return (Fournisseur)TiersMapper.Instance.Map(sageManager.CommonManager.TiersManager.GetTiersByType(ctnum, Veldevo.SageFramework.DataModel.TypeTiers.Fournisseur));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public Salarie Salaries(string ctnum)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ctnum)) ExceptionHelper.Instance.ThrowArgumentException("ctnum");
                var sageManager = ManagerHelper.Instance.SageManager;
                // Same as Clients, restricted to TypeTiers.Salarie and cast to Salarie.
                return (Salarie)TiersMapper.Instance.Map(sageManager.CommonManager.TiersManager.GetTiersByType(ctnum, Veldevo.SageFramework.DataModel.TypeTiers.Salarie));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public AutresTiers AutreTiers(string ctnum)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ctnum)) ExceptionHelper.Instance.ThrowArgumentException("ctnum");
                var sageManager = ManagerHelper.Instance.SageManager;
                // The lookup uses TypeTiers.Autre, while the result is cast to the AutresTiers
                // contract.
                return (AutresTiers)TiersMapper.Instance.Map(sageManager.CommonManager.TiersManager.GetTiersByType(ctnum, Veldevo.SageFramework.DataModel.TypeTiers.Autre));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Lists all clients with no filter or sort by passing null criteria and orders; the paging
        /// values reach GetListClient unchanged. The three list operations below work the same way
        /// for their types.
        /// </summary>
        public List<Client> ClientsList(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetListClient(null, null, pageNumber, rowsPerPage);
        }

        public List<Fournisseur> FournisseursList(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetListFournisseur(null, null, pageNumber, rowsPerPage);
        }

        public List<Salarie> SalariesList(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetListSalarie(null, null, pageNumber, rowsPerPage);
        }

        public List<AutresTiers> AutresTiersList(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetListAutresTiers(null, null, pageNumber, rowsPerPage);
        }
    }
}
