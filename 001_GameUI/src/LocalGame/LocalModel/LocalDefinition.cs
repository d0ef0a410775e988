/*
 * Base for local definitions that create model objects in place of bundle data, sharing one static
 * id counter and a helper that stores name and description texts for an xmlid.
 */
using Items;

namespace LocalGame.LocalModel
{
    abstract class LocalDefinition
    {
        public abstract void define();

        public static int nextId = 1;

        public static int getNextId()
        {
            return nextId++;
        }

        /// <summary>
        /// Empty name falls back to the xmlid, empty description to the name plus " description";
        /// the xmlid comes back unchanged.
        /// </summary>
        protected static string localXmlid(string xmlid, string translatedName = "", string translatedDescription = "")
        {
            if (string.IsNullOrEmpty(translatedName))
            {
                translatedName = xmlid;
            }
            Model.Common.Texts[xmlid + ".name"] = translatedName;

            if (string.IsNullOrEmpty(translatedDescription))
            {
                translatedDescription = translatedName + " description";
            }
            Model.Common.Texts[xmlid + ".description"] = translatedDescription;
                  
            return xmlid;
        }

        public virtual void parse(SimpleXML.SimpleXMLNode itemNode, Category category)
        {
        }
    }
}
