/*
 * Declares WCF lookups for three kinds of numbering series (purchase, internal and sales), each
 * with the same three operations: by int index, by series name, and the full list. The series kind
 * is part of every operation name, which keeps the nine operation names distinct within the one
 * contract, as WCF requires.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ISoucheService
    {
        [OperationContract]
        SoucheAchat GetSoucheAchatByIndice(int id);

        [OperationContract]
        SoucheAchat GetSoucheAchatByName(string nomSouche);

        [OperationContract]
        List<SoucheAchat> GetSoucheAchatList();

        [OperationContract]
        SoucheInterne GetSoucheInterneByIndice(int id);

        [OperationContract]
        SoucheInterne GetSoucheInterneByName(string nomSouche);

        [OperationContract]
        List<SoucheInterne> GetSoucheInterneList();

        [OperationContract]
        SoucheVente GetSoucheVenteByIndice(int id);

        [OperationContract]
        SoucheVente GetSoucheVenteByName(string nomSouche);

        [OperationContract]
        List<SoucheVente> GetSoucheVenteList();
    }
}
