/*
 * Declares an item holding a list of affected animal species, and a holder pairing such an item
 * with a public count.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Items
{
    public class FreeHuntBuff : Item
    {
        public List<Animals.Species> affectedSpecies = new List<Animals.Species>();
    }
    
    public class FreeHuntBuffRef
    {
        public FreeHuntBuffRef(FreeHuntBuff item, uint amount)
        {
            this.amount = amount;
            this.m_freeHuntBuff = item;
        }

        public uint amount;
        private FreeHuntBuff m_freeHuntBuff;
        public FreeHuntBuff FreeHuntBuff { get { return m_freeHuntBuff; } }
    }
}
