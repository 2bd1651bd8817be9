using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.Common;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Core
{
    /// <summary>
    /// Reads account structures. The contract enum is converted to the data model enum by its
    /// numeric value.
    /// </summary>
    public class StructureCompteService : IStructureCompteService
    {
        /// <summary>
        /// Retourne toutes les structures de comptes.
        /// </summary>
        /// <returns>Retourne toutes les structures de comptes.</returns>
        public List<WebServices100.Model.DataContract.StructureCompte> GetAll()
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return StructureCompteMapper.Instance.Map(manager.Maestria.StructureCompteManager.GetAll().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourne une structure de comptes.
        /// </summary>
        /// <param name="structure">L'énumérateur de StructureCompteBancaire</param>
        /// <returns>Retourne une structure de comptes.</returns>
        public WebServices100.Model.DataContract.StructureCompte Get(StructureCompteBancaire structure)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // The cast goes through short, so each member must have the same numeric value in
                // both enums. For example, a contract member worth 2 selects the data model member
                // worth 2.
                return StructureCompteMapper.Instance.Map(manager.Maestria.StructureCompteManager.Get((Veldevo.SageFramework.DataModel.StructureCompteBancaire)(short)structure));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        /// <summary>
        /// Retourner la StructureCompte correspondante à la valeur passée en STRING
        /// </summary>
        /// <param name="structure">la valeur sous forme de STRING de l'énumérateur passé en tant que STRING.</param>
        /// <returns>Retourner la StructureCompte correspondante à la valeur passée en STRING</returns>
        public WebServices100.Model.DataContract.StructureCompte StructureCompte(string structure)
        {
            try
            {
                StructureCompteBancaire type = StructureCompteBancaire.Base;
                // Null or blank text is rejected first. Enum.TryParse is case-sensitive here and
                // also accepts integer text, so "5" parses whether or not a member has that value.
                if (string.IsNullOrWhiteSpace(structure) || !Enum.TryParse(structure, out type))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("structure");
                }

                return this.Get(type);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
    }
}
