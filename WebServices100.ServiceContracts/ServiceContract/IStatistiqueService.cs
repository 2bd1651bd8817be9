/*
 * Declares WCF operations on statistics: lookup by int index or by name, the full list under two
 * names, insert with an optional nullable creator Guid, and a lookup by label string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IStatistiqueService
    {
        [OperationContract]
        Statistique GetByIndice(int indice);

        [OperationContract]
        Statistique GetByName(string name);

        [OperationContract]
        List<Statistique> GetList();

        [OperationContract]
        Statistique Insert(Statistique statistique, Guid? guidCreateur = null);

        [OperationContract]
        List<Statistique> Statistique();

        [OperationContract]
        Statistique StatistiqueIntitule(string intitule);
    }
}
