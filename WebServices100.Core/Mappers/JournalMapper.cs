/*
 * Converts Journal objects between the Sage data model and the web data contract, in both
 * directions, one at a time or as a list. Each single Map lets ValueInjecter create the target and
 * copy the same-named properties. It then sets TypeJournal and TypeNumerotationPiece after the
 * copy, so those two hold the source values whatever the convention did. A null object maps to
 * null.
 */
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
	public class JournalMapper
    {
        static JournalMapper instance = null;
        static readonly object padlock = new object();

        public static JournalMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    // Reached only while no instance exists; the inner test stops a second thread
                    // from creating another one.
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new JournalMapper();
                        }
                    }
                }
                return instance;
            }
        }

        public JournalMapper()
        {
        }

        public List<WebServices100.Model.DataContract.Journal> Map(List<Veldevo.SageFramework.DataModel.Journal> list)
        {
            List<WebServices100.Model.DataContract.Journal> data = new List<Model.DataContract.Journal>();
            // A null list gives an empty list, so the caller gets a list in every case.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }
            return data;
        }

        public WebServices100.Model.DataContract.Journal Map(Veldevo.SageFramework.DataModel.Journal objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Journal>(objet);
            result.TypeJournal = objet.TypeJournal;
            result.TypeNumerotationPiece = objet.TypeNumerotationPiece;
            return result;
        }

        public Veldevo.SageFramework.DataModel.Journal Map(WebServices100.Model.DataContract.Journal objet)
        {
            if (objet == null)
                return null;

            var result = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Journal>(objet);
            result.TypeJournal = objet.TypeJournal;
            result.TypeNumerotationPiece = objet.TypeNumerotationPiece;
            return result;
        }
	}
}
