using System;

namespace WebServices100.Core.Helpers
{
    class EnumHelper
    {
        /// <summary>
        /// Convertisseur pour essayer de parse une enum. vérifie aussi que la valeur de l'enum est valide
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static T TryConvert<T>(string enumValue) where T : struct, IConvertible
        {
            T theValue;
            // The name is tried first. If that fails, the text is read as a short number, so for
            // example "3" gives the member whose value is 3.
            if (!Enum.TryParse<T>(enumValue, out theValue))
            {
                try
                {
                    // The boxed short is cast straight to T. This unboxing succeeds only when T's
                    // underlying type is short; for any other underlying type it throws, and the
                    // error is reported as an ArgumentException below.
                    theValue = (T)(object)Convert.ToInt16(enumValue);
                }
                catch (Exception)
                {
                    // Any error from the conversion, including a null or non-numeric string or a
                    // number out of range for short, is reported as an ArgumentException.
                    throw new ArgumentException(string.Format("Impossible de convertir la valeur '{0}' dans le type {1}!", enumValue, typeof(T)));
                }
            }
            // Si la convertion a réussie, on vérifie que la valeur est autorisée
            if (!Enum.IsDefined(typeof(T), theValue))
            {
                throw new ArgumentException(string.Format("La valeur {0} n'est pas une valeur valide pour le type {1}", enumValue, typeof(T)));
            }
            return theValue;
        }
    }
}
