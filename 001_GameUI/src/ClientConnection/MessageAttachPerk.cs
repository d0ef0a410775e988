/*
 * Attaches a perk to a weapon slot. The server answers with the region's updated attached perks,
 * which are written into that region's state before the callback runs.
 */
using System.Collections.Generic;
namespace ClientConnection
{
public class MessageAttachPerk:MessageQuery<AttachPerk,AttachedPerksUpdate>
{
    public delegate void OnResponse(int perkId);
    OnResponse m_callback;
    public MessageAttachPerk(int perkId, int weaponId, int slotIdx, OnResponse callback):base(EnumTypes.EMessageCode.AttachPerk,EnumTypes.EMessageCode.AttachedPerksUpdate)
    {
        m_data = new AttachPerk ();
        m_data.perkId = perkId;
        m_data.weaponId = weaponId;
        m_data.slotIdx = slotIdx;
        m_callback = callback;
    }
    
    protected override void HandleExpectedResponse( AttachedPerksUpdate msg )
    {
        // The region comes from the reply's regionId. The indexer throws if that id is not in
        // Region.Dictionary.
        Locations.Region region = Locations.Region.Dictionary [msg.regionId];
        MessageRegionState.updateAttachedPerks (msg.attachedPerks, region);

        if (m_callback != null)
            m_callback(m_data.perkId);
    }
}
}
