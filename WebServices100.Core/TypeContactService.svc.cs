/*
 * Serves contact-type lookups by 16-bit index, by name, or as a full list. It reads through the
 * shared SageManager's TypeContactManager and converts results with ContactTiersMapper. Argument
 * errors and manager failures all pass through ExceptionHelper.ThrowFaultException. TypesContact,
 * TypesContactName and Types parse their input or forward to the typed methods.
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
    public class TypeContactService : ServiceContracts.ServiceContract.ITypeContactService
    {
        public TypeContact GetByIndice(Int16 indice)
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                var typeContact = sageManager.CommonManager.TypeContactManager.GetByIndice(indice);
                return ContactTiersMapper.Instance.Map(typeContact);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public TypeContact TypesContact(string indice)
        {
            try
            {
                Int16 idx;
                // Input must parse as Int16 (-32768..32767): "-5" gives -5 and goes to the
                // manager, while "abc" or "70000" raises the argument error.
                if (Int16.TryParse(indice, out idx) == false) ExceptionHelper.Instance.ThrowArgumentException("indice");
                return GetByIndice(idx);
            }
            catch (Exception ex)
            {
                // Exceptions from GetByIndice have already passed through its handler, so they go
                // through ThrowFaultException a second time here.
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public TypeContact GetByName(string name)
        {
            try
            {
                // A null, empty or whitespace-only name is rejected before the manager is queried.
                if (string.IsNullOrWhiteSpace(name)) ExceptionHelper.Instance.ThrowArgumentException("name");
                var sageManager = ManagerHelper.Instance.SageManager;
                var typeContact = sageManager.CommonManager.TypeContactManager.GetByName(name);
                return ContactTiersMapper.Instance.Map(typeContact);
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public TypeContact TypesContactName(string name)
        {
            return GetByName(name);
        }

        public List<TypeContact> GetList()
        {
            try
            {
                var sageManager = ManagerHelper.Instance.SageManager;
                // The sequence is materialised with ToList inside the try before mapping, so
                // errors raised while enumerating it are also routed through ThrowFaultException.
                var listeType = sageManager.CommonManager.TypeContactManager.GetList();
                return ContactTiersMapper.Instance.Map(listeType.ToList());
            }
            catch (Exception ex)
            {
                ExceptionHelper.Instance.ThrowFaultException(ex);
                throw;
            }
        }

        public List<TypeContact> Types()
        {
            return GetList();
        }
    }
}
