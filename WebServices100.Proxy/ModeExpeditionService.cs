using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using System.ServiceModel;

namespace WebServices100.Proxy
{
    public class ModeExpeditionService : IModeExpeditionService
    {
        private IModeExpeditionService channel;

        public ModeExpeditionService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<IModeExpeditionService>();
        }

        public ModeExpeditionService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<IModeExpeditionService>(adresse,"");
        }

        public ModeExpeditionService(string adresse,string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<IModeExpeditionService>(adresse, token);
        }

        /// <summary>
        /// Typed lookup by short index; ModesExpeditionIndice takes the same index as a string and
        /// is a separate call with no parsing here.
        /// </summary>
        public ModeExpedition GetByIndice(short indice)
        {
            return channel.GetByIndice(indice);
        }

        /// <summary>
        /// Name lookup; ModesExpeditionName is its counterpart and likewise passes the name through
        /// untouched.
        /// </summary>
        public ModeExpedition GetByName(string name)
        {
            return channel.GetByName(name);
        }

        /// <summary>
        /// Returns the channel's list directly; ModesExpedition is a separate operation with the
        /// same signature.
        /// </summary>
        public List<ModeExpedition> GetList()
        {
            return channel.GetList();
        }

        public List<ModeExpedition> ModesExpedition()
        {
            return channel.ModesExpedition();
        }

        public ModeExpedition ModesExpeditionIndice(string indice)
        {
            return channel.ModesExpeditionIndice(indice);
        }

        public ModeExpedition ModesExpeditionName(string name)
        {
            return channel.ModesExpeditionName(name);
        }
    }
}
