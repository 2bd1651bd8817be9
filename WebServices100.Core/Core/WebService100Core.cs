/*
 * Starts and stops the hosted web services behind a licence check. Start blocks on a first check,
 * launches an hourly background recheck, loads the listener and environment settings and registers
 * every environment with ManagerHelper. It then builds one ServiceHost per service of each active
 * environment and opens them only once all are built. ManagerHelper receives the licence object
 * that the check stores, so the check must run before InitSageConfig. The background loop and Stop
 * share the LicenceCheckerStopped flag; a failed recheck sets it and calls Stop, which closes the
 * hosts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using MeldeBex.Core.Interfaces;
using WebServices100.Core.Configuration;
using WebServices100.Core.Helpers;

namespace WebServices100.Core.Core
{
    public class WebService100Core : IWebService100Core
    {
        private bool LicenceCheckerStopped;
        /// <summary>
        /// Stays null if Start fails the licence check, which is why Stop tests it before closing
        /// hosts.
        /// </summary>
        private List<ServiceHost> Services;
        private LicenseManagement _licenseManagement;

        public WebService100Core() { }

        public void Start()
        {
            try
            {
                LogManager.Instance.WriteLog("Démarrage de WebServices100.");
                LogManager.Instance.WriteLog("Vérification de licence.");
                // .Result waits synchronously, so Start returns only after the first check; an
                // invalid licence goes straight to Stop and nothing is hosted.
                if (this.CheckLicence().Result)
                {
                    this.LicenceChecker();
                    LogManager.Instance.WriteLog("Licence valide.");

                    IConfigurationService configurationService = new ConfigurationService();

                    Services = new List<ServiceHost>();

                    LogManager.Instance.WriteLog("Lecture de paramétrage.");
                    ConfigWebService webConfig = configurationService.GetConfigWebService();
                    List<ConfigSage> listConfigSage = configurationService.GetListConfigSage();
                    // All environments are registered here, inactive ones included, while hosts
                    // are built below only for active ones. A duplicate Title makes Dictionary.Add
                    // throw, which lands in the catch below and leaves no service open.
                    ManagerHelper.Instance.InitSageConfig(listConfigSage, _licenseManagement);

                    foreach (ConfigSage configSage in listConfigSage.Where(o => o.IsActive))
                    {
                        LogManager.Instance.WriteLog($"Configuration de l'environnement [{configSage.Title}]");
                        foreach (ConfigSageService configSageService in configurationService.GetListConfigSageService(configSage.Title))
                        {
                            if (configSageService != null)
                            {
                                // ServiceType is appended to a fixed namespace, e.g. Services.Foo
                                // becomes WebServices100.Core.Services.Foo; with no assembly name
                                // Type.GetType searches only the calling assembly and mscorlib,
                                // while the interface is qualified with the ServiceContracts
                                // assembly.
                                Type service = Type.GetType($"WebServices100.Core.{configSageService.ServiceType}");
                                Type serviceInterface = Type.GetType($"WebServices100.ServiceContracts.ServiceContract.{configSageService.ServiceInterface},WebServices100.ServiceContracts");

                                if (service != null && serviceInterface != null)
                                {
                                    Services.Add(ServiceHostHelper.Instance.GetServiceHost(service, serviceInterface, webConfig.Address, webConfig.Port, configSage.Title, webConfig.Soap, webConfig.Rest, configSage.Token));
                                }
                                else
                                {
                                    LogManager.Instance.WriteLog($"Erreur de paramétrage du type de service {configSageService.ServiceType} / {configSageService.ServiceInterface}.");
                                }
                            }
                        }
                    }

                    LogManager.Instance.WriteLog("Démarrage des services.");
                    // Hosts are opened only after both loops finish, so an exception while
                    // building any host leaves none of them open.
                    Services.ForEach(o => o.Open());
                    LogManager.Instance.WriteLog("Services démarrés.");
                }
                else
                {
                    this.Stop();
                }
            }
            catch (Exception exception)
            {
                LogManager.Instance.WriteException(exception);
            }
        }

        public void Stop()
        {
            try
            {
                // Set first so a background loop that wakes after Stop ends instead of checking
                // again.
                this.LicenceCheckerStopped = true;
                if (Services != null)
                {
                    Services.ForEach(o => o.Close());
                }
                LogManager.Instance.WriteLog("Arrêt de WebServices100.");
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteException(ex);
            }
        }

        /// <summary>
        /// Runs the recheck loop on a worker task that Start does not wait for. An exception from a
        /// check is ignored, and the loop sleeps and tries again.
        /// </summary>
        private async void LicenceChecker()
        {
            //Lancement de la vérification de la licence 
            await Task.Factory.StartNew(() =>
            {
                while (!this.LicenceCheckerStopped)
                {
                    try
                    {
                        if (!this.CheckLicence().Result)
                        {
                            // Set before Stop so the finally block skips the sleep and the while
                            // condition ends the loop at once.
                            this.LicenceCheckerStopped = true;
                            this.Stop();
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Sleeps 1000 * 60 * 60 = 3,600,000 ms, one hour, between checks, unless
                        // this pass has just stopped the loop.
                        if (!this.LicenceCheckerStopped)
                        {
                            //Sleep
                            System.Threading.Thread.Sleep(1000 * 60 * 60);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Returns true only when LicenseHelper reports a licence and, for a non-virtual expiration
        /// date, that date is not before today. Any exception is logged by its message and counts
        /// as invalid. As a side effect it refreshes _licenseManagement.
        /// </summary>
        private async Task<bool> CheckLicence()
        {
            try
            {
                await LicenseHelper.Instance.CheckLicense();
                _licenseManagement = LicenseHelper.Instance.LicenceManagement;

                //Vérification de : Représente si le manager courant contient une licence valide ou pas
                if (!this._licenseManagement.HasLicense)
                {
                    LogManager.Instance.WriteLog("Vous n'avez pas de licence valide.");
                    return false;
                }

                //Verification de : Représente si le manager courant contient une date d'expiration virtuelle
                if (!_licenseManagement.IsVirtualExpirationDate)
                {
                    //Vérification que la licence obtenue est expirée
                    DateTime expDate = _licenseManagement.LicenseExpirationDate;
                    // An expiration equal to DateTime.MaxValue.Date is rewritten to MinValue.Date,
                    // which is before any today, so that value is treated as expired.
                    if (expDate == DateTime.MaxValue.Date)
                    {
                        expDate = DateTime.MinValue.Date;
                    }
                    // A licence expiring today still passes; only dates strictly before today
                    // fail.
                    if (expDate < DateTime.Today)
                    {
                        LogManager.Instance.WriteLog($"Votre licence a expiré le : {expDate.ToShortDateString()}" +
                            " Vous devez procéder au renouvellement de votre licence !");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteLog(ex.Message);
                return false;
            }
        }
    }

    public interface IWebService100Core
    {
        void Start();

        void Stop();
    }
}
