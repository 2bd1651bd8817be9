/*
 * Turns failures into the exception types the hosted endpoints return and builds French
 * argument-validation messages. Every public method ends by throwing, except
 * ThrowInvalidArgumentException given a null or empty list.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Collections.Generic;

namespace WebServices100.Core.Helpers
{
    public class ExceptionHelper
    {
        private static ExceptionHelper instance = null;

        public static ExceptionHelper Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ExceptionHelper();
                        }
                    }
                }
                return instance;
            }
        }

        private static readonly object padlock = new object();

        /// <summary>
        /// A FaultException is rethrown as is. Otherwise the first inner exception's message, one
        /// level down only, replaces the outer message. An endpoint whose address path ends in soap
        /// gets a SOAP FaultException, and any other gets HTTP 500 with the message as body. A
        /// current WCF operation context is required.
        /// </summary>
        public void ThrowFaultException(Exception ex)
        {
            if (ex as FaultException != null)
            {
                throw ex as FaultException;
            }

            string message = ex.Message;

            if (ex.InnerException != null)
            {
                message = ex.InnerException.Message;
            }

            if (OperationContext.Current.EndpointDispatcher.EndpointAddress.Uri.AbsolutePath.EndsWith("soap"))
            {
                throw new FaultException(message);
            }
            else
            {
                throw new WebFaultException<string>(message, HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Always throws, and the first blank among argument2 and argument3 decides the wording, so
        /// ("a", null, "c") names only "a".
        /// </summary>
        public void ThrowArgumentException(string argument1, string argument2 = null, string argument3 = null)
        {
            if (string.IsNullOrWhiteSpace(argument2))
            {
                throw new ArgumentException($"Le paramètre \"{argument1}\" est obligatoire");
            }

            if (string.IsNullOrWhiteSpace(argument3))
            {
                throw new ArgumentException($"Les paramètres \"{argument1}\" et \"{argument2}\" sont obligatoires");
            }

            throw new ArgumentException($"Les paramètres \"{argument1}\", \"{argument2}\" et \"{argument3}\" sont obligatoires!");
        }

        /// <summary>
        /// Joins the names with " ou ", e.g. ["x", "y"] gives "x ou y"; a blank first name is
        /// replaced by the next one instead of being joined.
        /// </summary>
        public void ThrowInvalidArgumentException(List<string> args)
        {
            if (args != null && args.Count > 0)
            {
                string param = string.Empty;
                foreach (string arg in args)
                {
                    if (string.IsNullOrWhiteSpace(param))
                    {
                        param = arg;
                    }
                    else
                    {
                        param += $" ou {arg}";
                    }
                }
                throw new ArgumentException($"Le paramètre \"{param}\" n'est pas valide");
            }
        }
    }
}
