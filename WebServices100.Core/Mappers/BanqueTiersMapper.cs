/*
 * Converts BanqueTiers objects between the Sage model and the web contracts. Mapper.Map copies the
 * matching properties, then a private completion step sets Structure through an explicit cast
 * between the two models' StructureCompteBancaire types. The list overload runs only from Sage to
 * contract and returns an empty list for null input, keeping order and null entries.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class BanqueTiersMapper
    {
        private static BanqueTiersMapper instance = null;

        private static readonly object padlock = new object();

        public static BanqueTiersMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new BanqueTiersMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public BanqueTiersMapper()
        {
        }

        public List<Model.DataContract.BanqueTiers> Map(List<BanqueTiers> list)
        {
            List<Model.DataContract.BanqueTiers> data = new List<Model.DataContract.BanqueTiers>();
            if (list != null)
            {
                list.ForEach(delegate (BanqueTiers o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public Model.DataContract.BanqueTiers Map(BanqueTiers objet)
        {
            if (objet == null)
            {
                return null;
            }
            Model.DataContract.BanqueTiers banqueTiers = Mapper.Map<Model.DataContract.BanqueTiers>(objet);
            // Must run after Mapper.Map, since it overwrites Structure on the object that call
            // created.
            CompleteWebModel(banqueTiers, objet);
            return banqueTiers;
        }

        public BanqueTiers Map(Model.DataContract.BanqueTiers objet)
        {
            if (objet == null)
            {
                return null;
            }
            BanqueTiers banqueTiers = Mapper.Map<BanqueTiers>(objet);
            // Same order in this direction: the completion step overwrites Structure on the
            // freshly created Sage object.
            CompleteSageModel(banqueTiers, objet);
            return banqueTiers;
        }

        private void CompleteWebModel(Model.DataContract.BanqueTiers webObject, BanqueTiers objet)
        {
            // If both Structure types are enums, the cast keeps the underlying number, not the
            // member name. Their members must then agree value by value for a round trip through
            // CompleteSageModel to give back the same value.
            webObject.Structure = (Model.DataContract.StructureCompteBancaire)objet.Structure;
        }

        private void CompleteSageModel(BanqueTiers result, Model.DataContract.BanqueTiers objet)
        {
            result.Structure = (StructureCompteBancaire)objet.Structure;
        }
    }
}
