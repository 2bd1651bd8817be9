/*
 * Offers the remote Dossier contract's queries returning Devise and Periode values through a local
 * object. Each call goes unchanged to a WCF channel that ClientHelper builds in the constructor.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class DossierService : WebServices100.ServiceContracts.ServiceContract.IDossierService
    {
        private WebServices100.ServiceContracts.ServiceContract.IDossierService channel;

        public DossierService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IDossierService>();
        }

        public DossierService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IDossierService>(adresse);
        }

        public DossierService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IDossierService>(adresse, token);
        }

        /// <summary>
        /// DeviseDossier and GetDeviseDossier take no arguments and return the same type, but each
        /// calls a separate remote operation; the same holds for Exercices and GetExercices.
        /// </summary>
        public WebServices100.Model.DataContract.Devise DeviseDossier()
        {
            return this.channel.DeviseDossier();
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Periode> Exercices()
        {
            return this.channel.Exercices();
        }

        /// <summary>
        /// Takes the date as a string and sends it unparsed, while GetExerciceByDate takes a
        /// DateTime; each reaches its own remote operation.
        /// </summary>
        public WebServices100.Model.DataContract.Periode ExercicesDate(string date)
        {
            return this.channel.ExercicesDate(date);
        }

        public WebServices100.Model.DataContract.Devise GetDeviseDossier()
        {
            return this.channel.GetDeviseDossier();
        }

        public WebServices100.Model.DataContract.Periode GetExerciceByDate(System.DateTime date)
        {
            return this.channel.GetExerciceByDate(date);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Periode> GetExercices()
        {
            return this.channel.GetExercices();
        }
    }
}
