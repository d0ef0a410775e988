/*
 * Turns per-entity rule data into UGUI_RelativeLayout rules. The system handles entities that have
 * a UI component, a parent window and a rule component. When one is added, its UI component is
 * registered with the parent layout and the pair is recorded under the entity id. A changed entity
 * is removed and re-added when any of its three components was updated after the last tick.
 * Removal looks up the recorded pair, not the entity's current components, so it undoes exactly
 * the rule that was added.
 */
using System.Collections.Generic;
using BasicTypes;
using EntitySystem;
using UGUI;

namespace GUIEditor
{
    public class GUIRelativeLayoutRuleComponent : Component
    {
        /// <summary>
        /// Both rules default to centring, and both parameters default to 0.
        /// </summary>
        public UGUI_Component.EPositioning h_rule = UGUI_Component.EPositioning.eCenter;
        public float h_param;
        public UGUI_Component.EPositioning v_rule = UGUI_Component.EPositioning.eCenter;
        public float v_param;
    }

    public class RelativeLayoutSystem : EntitySystemBase
    {
        /// <summary>
        /// Keyed by entity id. Each entry holds the layout that received the rule and the component
        /// it applies to, so the rule can still be removed after the entity's components change.
        /// </summary>
        private SortedDictionary<int, Pair<UGUI_RelativeLayout, UGUI_Component>> m_relations =
            new SortedDictionary<int, Pair<UGUI_RelativeLayout, UGUI_Component>>();

        public RelativeLayoutSystem()
            : base(new Aspect(new[] { typeof(GUIComponent), typeof(GUIParentWindowComponent), typeof(GUIRelativeLayoutRuleComponent)}))
        {
        }

        protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
        {
            // Added entities are handled before removed ones here, the reverse of the animated
            // icon system.
            foreach (Entity e in added)
            {
                addEntity(e);
            }
            foreach (Entity e in removed)
            {
                removeEntity(e);
            }
            foreach (Entity e in changed)
            {
                // A change to any of the three components is enough to rebuild the rule.
                if (e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick
                    || e.getComponent<GUIParentWindowComponent>().lastUpdate() > m_last_update_tick
                    || e.getComponent<GUIRelativeLayoutRuleComponent>().lastUpdate() > m_last_update_tick)
                {
                    removeEntity(e);
                    addEntity(e);
                }
            }
        }

        private void addEntity(Entity e)
        {
            GUIParentWindowComponent guiParentWindowComponent = e.getComponent<GUIParentWindowComponent>();
            GUIComponent guiComponent = e.getComponent<GUIComponent>();
            UGUI_RelativeLayout ugui_relativeLayout = guiParentWindowComponent.parent as UGUI_RelativeLayout;
            // If the parent is not a relative layout, no rule is added and nothing is recorded, so
            // a later removeEntity returns early for this entity.
            if (ugui_relativeLayout == null)
            {
                return;
            }

            GUIRelativeLayoutRuleComponent ruleComponent = e.getComponent<GUIRelativeLayoutRuleComponent>();
            ugui_relativeLayout.addRule(guiComponent.component, new UGUI_RelativeLayout.RuleDescription()
                {
                    h_rule = ruleComponent.h_rule,
                    h_param = ruleComponent.h_param,
                    v_rule = ruleComponent.v_rule,
                    v_param = ruleComponent.v_param
                });
            // SortedDictionary.Add throws if the id is already recorded. Calling removeEntity
            // before addEntity in the changed path keeps the id free.
            m_relations.Add(e.getId(), new Pair<UGUI_RelativeLayout, UGUI_Component>(ugui_relativeLayout, guiComponent.component));
        }

        private void removeEntity(Entity e)
        {
            if (!m_relations.ContainsKey(e.getId()))
            {
                return;
            }
            // The rule is removed from the recorded layout before the entry is dropped.
            m_relations[e.getId()].first.removeRule(m_relations[e.getId()].second);
            m_relations.Remove(e.getId());
        }
    }
}
