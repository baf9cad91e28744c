/*
 * Reads entity definitions from XML into a caller-supplied dictionary keyed by id, and picks out
 * the actor entity and the export package entity. The string overload only loads the document and
 * hands it to the XmlDocument overload, which does all the work. Each entity's property child
 * elements become an array of Property records. The dictionary may already hold entries from
 * earlier calls, and those decide how repeated ids are treated.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

namespace GalsaNia.Unity.AnimationSystem
{
    public static class EntityParser
    {
        public static bool Parse(string xmlData, Dictionary<int, Entity> entities, out Entity mainEntity, out Entity packageEntity)
        {
            XmlDocument doc = new XmlDocument();
            // LoadXml throws on malformed text, so in that case no entity is parsed.
            doc.LoadXml(xmlData);
            return Parse(doc, entities, out mainEntity, out packageEntity);            
        }

        public static bool Parse(XmlDocument doc, Dictionary<int, Entity> entities, out Entity mainEntity, out Entity packageEntity)
        {
            mainEntity = null;
            packageEntity = null;
            XmlNodeList entityNodes = doc.SelectNodes("/import/entity");
            foreach (XmlNode node in entityNodes)
            {
                if (node.Name == "entity")
                {
                    Entity entity = new Entity();
                    // A missing id, systemname or type attribute makes the indexer return null, so
                    // this throws; a non-integer id makes int.Parse throw.
                    entity.Id = int.Parse(node.Attributes["id"].Value);
                    entity.SystemName = node.Attributes["systemname"].Value;
                    entity.Type = node.Attributes["type"].Value;
                    List<Property> properties = new List<Property>();
                    foreach (XmlNode cnode in node.ChildNodes)
                    {
                        if (cnode.Name == "property")
                        {
                            Property property = new Property();
                            property.Name = cnode.Attributes["key"].Value;
                            property.Value = cnode.Attributes["value"].Value;
                            property.Type = cnode.Attributes["type"].Value;
                            properties.Add(property);
                        }
                    }
                    entity.Properties = properties.ToArray();
                    
                    // An id already stored under a different system name is skipped with a
                    // warning, so the earlier entry stays; the same id with the same system name
                    // replaces it.
                    if (entities.ContainsKey(entity.Id) && entity.SystemName != entities[entity.Id].SystemName)                    
                    {
                        Debug.LogWarning("duplicate entity id found:" + entity.Id + " (" + entity.SystemName + " vs " + entities[entity.Id].SystemName + ")");
                        continue;
                    }
                    entities[entity.Id] = entity;
                                     
                    if (entity.Type == "actor")
                    {
                        // A second actor makes the call return false, but it is already in the
                        // dictionary and mainEntity still holds the first actor.
                        if (mainEntity != null)
                            return false;
                        mainEntity = entity;
                    } else
                    if (entity.Type == "animation")
                    {
                        // ok
                    } else
                    if (entity.Type == "exportpackage")
                    {
                        // If several export packages appear, the last one is kept.
                        packageEntity = entity;
                    }

                }
            }

            // Also returns true when no actor was found, leaving mainEntity null.
            return true;
        }


    }
}
