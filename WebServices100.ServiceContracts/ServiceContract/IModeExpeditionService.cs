/*
 * WCF contract for shipping modes. It lists them and looks one up by index or by name, with each
 * operation declared under two names.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IModeExpeditionService
    {
        [OperationContract]
        ModeExpedition GetByIndice(short indice);

        [OperationContract]
        ModeExpedition GetByName(string name);

        [OperationContract]
        List<ModeExpedition> GetList();

        [OperationContract]
        List<ModeExpedition> ModesExpedition();

        /// <summary>
        /// Here the index arrives as a string, whereas GetByIndice takes a short.
        /// </summary>
        [OperationContract]
        ModeExpedition ModesExpeditionIndice(string indice);

        [OperationContract]
        ModeExpedition ModesExpeditionName(string name);
    }
}
