/*
 * Converts JoursCochable objects in both directions between the SageFramework data model and the
 * service data contract, leaving the property copy to ValueInjecter's convention-based Mapper.Map.
 * The class is a lazily created singleton reached through Instance, and each Map overload returns
 * null for a null input instead of calling the mapper.
 */
using WebServices100.Model.JSON;

namespace WebServices100.Core.Mappers
{
    public class JourCochableMapper
    {
        #region Singleton
        private static JourCochableMapper instance = null;
        private static readonly object padlock = new object();

        public static JourCochableMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    // The outer check avoids taking the lock once the instance exists. The second
                    // check inside the lock stops two threads that both saw null from each
                    // creating a mapper.
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new JourCochableMapper();
                        }
                    }
                }
                return instance;
            }
        }


        /// <summary>
        /// Because the constructor is private, Instance is the only way to get a mapper.
        /// </summary>
        private JourCochableMapper() { }
        #endregion

        public Veldevo.SageFramework.DataModel.JoursCochable Map(WebServices100.Model.DataContract.JoursCochable objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.JoursCochable>(objet);
        }

        public WebServices100.Model.DataContract.JoursCochable Map(Veldevo.SageFramework.DataModel.JoursCochable objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.JoursCochable>(objet);
        }
    }
}
