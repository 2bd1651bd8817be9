/*
 * Serves product families (Famille) through IFamilleService. Each query method gets the manager
 * from ManagerHelper.Instance and converts any criteria and orders with CommonMapper. It then
 * calls the matching FamilleManager query and converts the result into data-contract objects with
 * FamilleMapper. FamillesType, FamillesCode and Familles take simpler arguments and delegate to
 * GetByType, GetFamille and GetList. Any exception raised inside a try block goes to
 * ExceptionHelper.Instance.ThrowFaultException and is then rethrown with a bare throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.ServiceContracts.ServiceContract;
using dataModel = WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    public class FamilleService : IFamilleService
    {       
        public List<dataModel.Famille> GetByType(dataModel.TypeFamille typeFamille, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                // ToList runs inside the try, so an error raised while the manager's result is
                // enumerated still reaches the catch below.
                return FamilleMapper.Instance.Map(manager.Gecomaes.FamilleManager.GetByType(typeFamille, CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                // The bare throw rethrows the caught exception if ThrowFaultException returns. It
                // also gives the compiler a path that ends without needing a return value.
                throw;
            }
        }

        public List<dataModel.Famille> FamillesType(string typeFamille, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                dataModel.TypeFamille typeFamilleT;
                // This overload is case-sensitive. It accepts a member name with exact casing or a
                // numeric string; any other text, and also empty or null input, makes it return
                // false.
                if(!Enum.TryParse(typeFamille, out typeFamilleT))
                {
                    ExceptionHelper.Instance.ThrowInvalidArgumentException(new List<string> { "typeFamille" });
                }
                // No orders are passed, so only the paging values reach GetByType.
                return GetByType(typeFamilleT, null, pageNumber, rowsPerPage);
            }
            catch (Exception ex)
            {
                // This catch receives the argument exception raised above. It also receives
                // whatever GetByType rethrew after its own catch, and that exception passes
                // through ThrowFaultException a second time.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public dataModel.Famille GetFamille(string code)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(code))
                {
                    ExceptionHelper.Instance.ThrowArgumentException("code");
                }
                var manager = ManagerHelper.Instance.SageManager;
                // A blank code is rejected above before the manager is used; any other string is
                // passed to FamilleManager.GetFamille as received.
                return FamilleMapper.Instance.Map(manager.Gecomaes.FamilleManager.GetFamille(code));
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public dataModel.Famille FamillesCode(string code)
        {
            return GetFamille(code);
        }
        public List<dataModel.Famille> GetList(dataModel.Criteria criteria = null, List<dataModel.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            try
            {
                var manager = ManagerHelper.Instance.SageManager;
                return FamilleMapper.Instance.Map(manager.Gecomaes.FamilleManager.GetList(CommonMapper.Instance.Map(criteria), CommonMapper.Instance.Map(orders), pageNumber, rowsPerPage).ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }
        public List<dataModel.Famille> Familles(int pageNumber = 0, int rowsPerPage = 0)
        {
            return GetList(null, null, pageNumber, rowsPerPage);
        }
    }
}
