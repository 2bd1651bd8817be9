/*
 * Stores three things in an SQLite file beside the assembly, through sqlite-net: the web-service
 * settings, the environments (ConfigSage) and each environment's service list (ConfigSageService).
 * Each method that touches the database opens its own connection through Open and disposes it at
 * the end. Each write runs in one transaction, so a failure leaves the file as it was.
 * Environments and their services are linked only by Title, so renames and deletes change both
 * tables together. Properties marked [Encryptable] pass through Crypt: they are encrypted for the
 * current Windows user on save and decrypted on read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using SQLite;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Configuration
{
    /// <summary>
    /// Configuration stored in an SQLite database beside the program; [Encryptable] properties are
    /// kept encrypted for the current user and read back in clear.
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        /// <summary>
        /// Resolved once from the executing assembly's folder, so the file follows the installed
        /// binaries and not the working directory.
        /// </summary>
        private static readonly string DatabasePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "WebServices100.db");

        public IEnumerable<VersionSage> DefaultUserNotRequiredVersions => new VersionSage[0];

        public ConfigWebService GetConfigWebService()
        {
            using (SQLiteConnection db = Open())
            {
                // Listens on this machine, with both endpoints, until a configuration is saved.
                return db.Table<ConfigWebService>().FirstOrDefault() ?? new ConfigWebService("127.0.0.1", 8090, true, true);
            }
        }

        public List<ConfigSage> GetListConfigSage()
        {
            using (SQLiteConnection db = Open())
            {
                // ToList pulls the rows from SQLite first, because Crypt runs in memory and cannot
                // be turned into SQL. Each returned item is a decrypted copy, not the row object.
                return db.Table<ConfigSage>().ToList().Select(o => Crypt(o, Decrypt)).ToList();
            }
        }

        public List<ConfigSageService> GetListConfigSageService(string title)
        {
            using (SQLiteConnection db = Open())
            {
                List<ConfigSageService> list = db.Table<ConfigSageService>().Where(o => o.Title == title).ToList();
                // An environment with no saved services gets the full default list stamped with
                // its title. That list is not stored until SaveConfigSageService is called, so
                // each read builds it again.
                if (list.Count == 0)
                {
                    list = GetDefaultListConfigSageService();
                    list.ForEach(o => o.Title = title);
                }
                return list;
            }
        }

        /// <summary>
        /// title is the environment's current key, or null for a new one. config carries the values
        /// to store, possibly under a different Title.
        /// </summary>
        public void SaveConfigSage(string title, ConfigSage config)
        {
            using (SQLiteConnection db = Open())
            {
                db.RunInTransaction(() =>
                {
                    // A new title renames the environment and moves its services with it.
                    if (title != null && title != config.Title)
                    {
                        // Deletes the old row by primary key. With title "Prod" and config.Title
                        // "Prod2", row "Prod" goes, its services are retitled "Prod2", and the
                        // insert below adds "Prod2".
                        db.Delete<ConfigSage>(title);
                        db.Execute("UPDATE ConfigSageService SET Title = ? WHERE Title = ?", config.Title, title);
                    }
                    // The encrypted copy is stored, so the caller's config keeps its clear values.
                    // With a null or unchanged title, this just adds or replaces the row under
                    // config.Title.
                    db.InsertOrReplace(Crypt(config, Encrypt));
                });
            }
        }

        public void SaveConfigSageService(string title, List<ConfigSageService> config)
        {
            using (SQLiteConnection db = Open())
            {
                db.RunInTransaction(() =>
                {
                    // Replaces the title's whole service set. Rows left out of config disappear,
                    // and an empty list clears them all.
                    db.Execute("DELETE FROM ConfigSageService WHERE Title = ?", title);
                    // Retitles every item in place, so the caller's objects change too.
                    config.ForEach(o => o.Title = title);
                    db.InsertAll(config);
                });
            }
        }

        public void SaveConfigWebService(ConfigWebService config)
        {
            using (SQLiteConnection db = Open())
            {
                db.RunInTransaction(() =>
                {
                    // Keeps a single web-service row, which is the one GetConfigWebService reads
                    // first.
                    db.DeleteAll<ConfigWebService>();
                    db.Insert(config);
                });
            }
        }

        public void DeleteConfigSage(string title)
        {
            using (SQLiteConnection db = Open())
            {
                db.RunInTransaction(() =>
                {
                    // Removes the services in the same transaction as their environment, since
                    // they are linked only by Title and would otherwise stay under a title that no
                    // longer exists.
                    db.Delete<ConfigSage>(title);
                    db.Execute("DELETE FROM ConfigSageService WHERE Title = ?", title);
                });
            }
        }

        public List<ConfigSageService> GetDefaultListConfigSageService()
        {
            // Builds a new list on each call, so GetListConfigSageService can set titles on it
            // without affecting later results. Every entry starts with a null title.
            return new List<ConfigSageService>
            {
                DefaultService("AbonnementService", SageServiceCategory.Gecomaes),
                DefaultService("AdresseLivraisonService", SageServiceCategory.Gecomaes),
                DefaultService("ArticleService", SageServiceCategory.Gecomaes),
                DefaultService("BanqueService", SageServiceCategory.Maestria),
                DefaultService("BanqueTiersService", SageServiceCategory.Maestria),
                DefaultService("CalendrierService", SageServiceCategory.Gecomaes),
                DefaultService("CategorieComptableService", SageServiceCategory.Gecomaes),
                DefaultService("CategorieTarifaireService", SageServiceCategory.Gecomaes),
                DefaultService("CollaborateurService", SageServiceCategory.Gecomaes),
                DefaultService("CompteAnalytiqueService", SageServiceCategory.Maestria),
                DefaultService("CompteBancaireService", SageServiceCategory.Maestria),
                DefaultService("CompteGeneralService", SageServiceCategory.Maestria),
                DefaultService("ConditionLivraisonService", SageServiceCategory.Gecomaes),
                DefaultService("ContactBanqueService", SageServiceCategory.Maestria),
                DefaultService("ContactTiersService", SageServiceCategory.Common),
                DefaultService("DatabaseStructureService", SageServiceCategory.Common),
                DefaultService("DeviseService", SageServiceCategory.Parameter),
                DefaultService("DocumentService", SageServiceCategory.Gecomaes),
                DefaultService("DossierService", SageServiceCategory.Parameter),
                DefaultService("EcritureService", SageServiceCategory.Maestria),
                DefaultService("FamilleService", SageServiceCategory.Gecomaes),
                DefaultService("FileService", SageServiceCategory.Gecomaes),
                DefaultService("GammeService", SageServiceCategory.Gecomaes),
                DefaultService("InfoLibreService", SageServiceCategory.Common),
                DefaultService("JournalService", SageServiceCategory.Maestria),
                DefaultService("ModeExpeditionService", SageServiceCategory.Gecomaes),
                DefaultService("ModeReglementService", SageServiceCategory.Parameter),
                DefaultService("ModeleReglementService", SageServiceCategory.Parameter),
                DefaultService("PaysService", SageServiceCategory.Parameter),
                DefaultService("PeriodiciteService", SageServiceCategory.Parameter),
                DefaultService("PlanAnalytiqueService", SageServiceCategory.Maestria),
                DefaultService("PreferencesService", SageServiceCategory.Parameter),
                DefaultService("RegistreRevisionService", SageServiceCategory.Maestria),
                DefaultService("RisqueService", SageServiceCategory.Parameter),
                DefaultService("ServiceContactService", SageServiceCategory.Parameter),
                DefaultService("SoucheService", SageServiceCategory.Gecomaes),
                DefaultService("SqlService", SageServiceCategory.Common),
                DefaultService("StatistiqueService", SageServiceCategory.Common),
                DefaultService("StockService", SageServiceCategory.Gecomaes),
                DefaultService("StructureCompteService", SageServiceCategory.Maestria),
                DefaultService("TarifService", SageServiceCategory.Gecomaes),
                DefaultService("TaxeService", SageServiceCategory.Parameter),
                DefaultService("TiersService", SageServiceCategory.Common),
                DefaultService("TypeContactService", SageServiceCategory.Parameter),
                DefaultService("UserService", SageServiceCategory.Common),
                DefaultService("UtilitiesService", SageServiceCategory.Common),
            };
        }

        private static ConfigSageService DefaultService(string serviceType, SageServiceCategory category)
        {
            // For "CalendrierService" this passes a null title, "ICalendrierService", the name
            // twice, and the category.
            return new ConfigSageService(null, "I" + serviceType, serviceType, serviceType, category);
        }

        private static SQLiteConnection Open()
        {
            // Opens a fresh connection each time. The CreateTable calls create any missing table,
            // so a first run in an empty folder needs no setup.
            SQLiteConnection db = new SQLiteConnection(DatabasePath);
            db.CreateTable<ConfigWebService>();
            db.CreateTable<ConfigSage>();
            db.CreateTable<ConfigSageService>();
            return db;
        }

        /// <summary>
        /// Copy of the item with its [Encryptable] strings transformed.
        /// </summary>
        private static T Crypt<T>(T item, Func<string, string> transform) where T : new()
        {
            // T needs a parameterless constructor. Each public property is copied as is, so
            // reference-type values are shared with the source, not cloned.
            T copy = new T();
            foreach (PropertyInfo property in typeof(T).GetProperties())
            {
                object value = property.GetValue(item);
                // A null value fails the string pattern, so nulls are copied untouched instead of
                // being encrypted or decrypted.
                if (value is string text && property.IsDefined(typeof(EncryptableAttribute)))
                {
                    value = transform(text);
                }
                property.SetValue(copy, value);
            }
            return copy;
        }

        private static string Encrypt(string text)
        {
            // Converts the text to UTF-8 bytes, protects them with DPAPI for the current user with
            // no extra entropy, then Base64-encodes the result so it fits a text column.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(text), null, DataProtectionScope.CurrentUser));
        }

        private static string Decrypt(string text)
        {
            // Reverses Encrypt. Text that is not Base64, or was protected under another user,
            // throws, and that makes GetListConfigSage fail.
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser));
        }
    }
}
