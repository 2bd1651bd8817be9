/*
 * Serves contact-service lookups by 16-bit index, by name, or as a full list. It reads through the
 * shared SageManager's ServiceContactManager and converts results with ContactTiersMapper. Errors,
 * argument checks included, go through ExceptionHelper.ThrowFaultException, and the string-based
 * operations parse their input or forward to the typed methods.
 */
using Veldevo.SageFramework.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using WebServices100.Core.Helpers;
using WebServices100.Core.Mappers;
using WebServices100.Model.DataContract;

namespace WebServices100.Core
{
    public class ServiceContactService : ServiceContracts.ServiceContract.IServiceContactService
    {
        public ServiceContact GetByIndice(Int16 indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var serviceContact = sageManager.CommonManager.ServiceContactManager.GetByIndice(indice);
                // The conversion uses ContactTiersMapper, the same mapper TypeContactService uses
                // for contact types.
                return ContactTiersMapper.Instance.Map(serviceContact);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ServiceContact ServicesContactIndice(string indice)
        {
            try
            {
                Int16 idx;
                // Parsing into Int16 limits accepted input to -32768..32767, so "40000" fails the
                // parse and raises the argument error even though it is numeric.
                if (Int16.TryParse(indice, out idx) == false) ExceptionHelper.Instance.ThrowArgumentException("indice");
                return GetByIndice(idx);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ServiceContact GetByName(string name)
        {
            try
            {
                // A blank name is rejected inside the try, so it too is routed through
                // ThrowFaultException.
                if (string.IsNullOrWhiteSpace(name)) ExceptionHelper.Instance.ThrowArgumentException("name");
                var sageManager = ManagerHelper.Instance.SageManager;
                var serviceContact = sageManager.CommonManager.ServiceContactManager.GetByName(name);
                return ContactTiersMapper.Instance.Map(serviceContact);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public ServiceContact ServicesContactName(string name)
        {
            return GetByName(name);
        }

        public List<ServiceContact> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // The manager's sequence is materialised with ToList inside the try, so errors
                // raised while enumerating it are also routed through ThrowFaultException.
                return ContactTiersMapper.Instance.Map(sageManager.CommonManager.ServiceContactManager.GetList().ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<ServiceContact> ServicesContact()
        {
            return GetList();
        }
    }
}
