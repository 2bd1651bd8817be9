/*
 * Turns the SageFramework Preferences object into its service data contract form, in one direction
 * only, through a lazily created singleton reached via Instance.
 */
using WebServices100.Model.JSON;

namespace WebServices100.Core.Mappers
{
    public class PreferencesMapper
    {
        #region Singleton
        private static PreferencesMapper instance = null;
        private static readonly object padlock = new object();

        public static PreferencesMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new PreferencesMapper();
                        }
                    }
                }
                return instance;
            }
        }


        private PreferencesMapper() { }
        #endregion

        public WebServices100.Model.DataContract.Preferences Map(Veldevo.SageFramework.DataModel.Preferences objet)
        {
            // Expects a non-null source, since there is no null guard. After the ValueInjecter
            // copy, UnitePoids is read from objet and assigned explicitly, so the result always
            // carries the source's UnitePoids.
            WebServices100.Model.DataContract.Preferences pref = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Preferences>(objet);
            pref.UnitePoids = objet.UnitePoids;
            return pref;
        }
    }
}
