/*
 * WCF contract for the company file's settings. It returns the file's currency and its accounting
 * periods, either all of them or the one covering a date. Each query exists twice under different
 * names.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IDossierService
    {
        [OperationContract]
        Devise DeviseDossier();

        [OperationContract]
        System.Collections.Generic.List<Periode> Exercices();

        /// <summary>
        /// Here the date arrives as a string, whereas GetExerciceByDate takes a DateTime.
        /// </summary>
        [OperationContract]
        Periode ExercicesDate(string date);

        [OperationContract]
        Devise GetDeviseDossier();

        [OperationContract]
        Periode GetExerciceByDate(System.DateTime date);

        [OperationContract]
        System.Collections.Generic.List<Periode> GetExercices();
    }
}
