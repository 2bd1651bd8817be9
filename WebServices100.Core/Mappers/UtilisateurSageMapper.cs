/*
 * Converts UtilisateurSage objects between the PROC data model and the WD data contract, in both
 * directions, using ValueInjecter's Mapper with no extra handling. Each direction returns null for
 * a null input. One shared instance is created the first time Instance is read.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.BusinessManagement;
using Veldevo.SageFramework.Common.Extensions;
using Veldevo.SageFramework.DataModel;
using PROC = Veldevo.SageFramework.DataModel;
using WD = WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class UtilisateurSageMapper
    {
        private static UtilisateurSageMapper instance = null;
        private static readonly object padlock = new object();

        public static UtilisateurSageMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new UtilisateurSageMapper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The private constructor makes Instance the only way to obtain this mapper, unlike
        /// ModeleReglementMapper, PaysMapper and TiersMapper, whose constructors are public.
        /// </summary>
        private UtilisateurSageMapper() { }

        public WD.UtilisateurSage Map(PROC.UtilisateurSage objet)
        {
            if (objet == null) return null;
            return Mapper.Map<WD.UtilisateurSage>(objet);
        }

        public PROC.UtilisateurSage Map(WD.UtilisateurSage objet)
        {
            if (objet == null) return null;
            return Mapper.Map<PROC.UtilisateurSage>(objet);
        }
    }
}
