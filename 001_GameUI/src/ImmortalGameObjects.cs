/*
 * Lazily created singleton holding a list of GameObjects; callers register objects with add, drop
 * them with remove and ask check whether an object is currently registered.
 */
using UnityEngine;
using System.Collections.Generic;

public class ImmortalGameObjects
{    
   private static ImmortalGameObjects m_singleton;
   public static ImmortalGameObjects Get
   {
       get
       {
           if(m_singleton == null)
           {
               m_singleton = new ImmortalGameObjects();
           }
           return m_singleton;
       }
   }

   private List<GameObject> m_immortals = new List<GameObject>();
   private ImmortalGameObjects() 
   {
   }
   
   public void add(GameObject gameObject)
   {
       // Duplicates are kept, and remove deletes only one occurrence, so check stays true until
       // every added copy is removed.
       m_immortals.Add(gameObject);
   }
   
   public void remove(GameObject gameObject)
   {
       m_immortals.Remove(gameObject);
   }

   public bool check(GameObject gameObject)
   {
       return m_immortals.Contains(gameObject);
   }
}
