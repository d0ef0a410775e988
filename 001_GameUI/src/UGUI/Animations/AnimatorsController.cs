/*
 * Plays queues of animators against one target value. Each update runs only the head animator. On
 * its first update, that animator starts with the target's current value. Its result is written
 * back, and the animator is dropped once finished, so queued animators play one after another. One
 * controller reaches a public field or property by reflection; the other animates the horizontal
 * or vertical parameter of a child's rule in a relative layout. Callers should check isActive
 * before update, because update reads the first queue entry.
 */
using System.Collections.Generic;
using UGUI;
using System.Reflection;

namespace UGUI.Animations
{
   public abstract class UGUI_AnimatorsController
   {
      public abstract void addAnimator(UGUI_Animator animator);
      public abstract bool isActive();
      public abstract void update(float time);
      public abstract void clearAnimators();
      public abstract void rewindAll();
   }

   public class UGUI_PropertyAnimatorsController : UGUI_AnimatorsController
   {
      private UGUI_Component m_target;
      /// <summary>
      /// At most one of these is set. Fields are looked up first, so a field wins over a property
      /// of the same name.
      /// </summary>
      FieldInfo m_fieldInfo;
      PropertyInfo m_propertyInfo;
      private bool m_properlyInitialized = false;
      private List<UGUI_Animator> m_animators = new List<UGUI_Animator>();

      public UGUI_PropertyAnimatorsController(UGUI_Component target, string propertyName)
      {
         m_target = target;
         m_fieldInfo = m_target.GetType().GetField(propertyName);
         if (m_fieldInfo != null)
            m_properlyInitialized = true;
         else
         {
            m_propertyInfo = m_target.GetType().GetProperty(propertyName);
            if (m_propertyInfo != null)
               m_properlyInitialized = true;
            else
            {
               // After this failure the controller still accepts animators, but update returns
               // early, so they stay queued and isActive stays true.
               Log.Warning("There is no such property: " + propertyName);
            }
         }
      }

      public override void addAnimator(UGUI_Animator animator)
      {
         m_animators.Add(animator);
      }

      public override bool isActive()
      {
         return m_animators.Count > 0;
      }

      public override void update(float time)
      {
         if (!m_properlyInitialized)
            return;
         // This throws on an empty queue, so isActive must be checked first.
         UGUI_Animator currentAnimator = m_animators[0];
         if (!currentAnimator.isStarted())
         {
            // The current value is read when an animator first runs, not when it is queued. A
            // RELATIVE animator therefore builds on whatever value the previous one left.
            currentAnimator.start(time, getValue());
         }
         var value = currentAnimator.getValue(time);
         setValue(value);
         if (currentAnimator.isFinished())
         {
            // Removal comes after the write, so the end value is applied before the next animator
            // starts on a later update.
            m_animators.RemoveAt(0);
         }
      }

      public override void clearAnimators()
      {
         m_animators.Clear();
      }

      public override void rewindAll()
      {
         // Each marked animator finishes on its first getValue. The queue then drains one per
         // update, each animator writing its end value.
         foreach (UGUI_Animator animator in m_animators)
         {
            animator.rewind();
         }
      }

      private object getValue()
      {
         if (m_fieldInfo != null)
            return m_fieldInfo.GetValue(m_target);
         return m_propertyInfo.GetValue(m_target, null);
      }

      private void setValue(object value)
      {
         if (m_fieldInfo != null)
            m_fieldInfo.SetValue(m_target, value);
         else
            m_propertyInfo.SetValue(m_target, value, null);
      }
   }

   public class UGUI_RelativeLayoutRuleAnimatorsController : UGUI_AnimatorsController
   {
      private UGUI_RelativeLayout m_parent;
      private UGUI_Component m_target;
      public enum EMode
      {
         HORIZONTAL_PARAM,
         VERTICAL_PARAM
      }
      EMode m_mode;

      private List<UGUI_Animator> m_animators = new List<UGUI_Animator>();

      public UGUI_RelativeLayoutRuleAnimatorsController(UGUI_RelativeLayout parent, UGUI_Component target, EMode mode)
      {
         m_parent = parent;
         m_target = target;
         m_mode = mode;
      }

      public override void addAnimator(UGUI_Animator animator)
      {
         // Only float animators are accepted, because this controller reads and writes the rule
         // parameter as a float; other animators are dropped with a warning.
         if (!(animator is UGUI_FloatAnimator))
            Log.Warning("Can't animate RelativeLayoutRule with any animator other than FloatAnimator!");
         else
            m_animators.Add(animator);
      }

      public override bool isActive()
      {
         return m_animators.Count > 0;
      }

      public override void update(float time)
      {
         // There is no initialization check here, and the queue must be non-empty.
         UGUI_Animator currentAnimator = m_animators[0];
         if (!currentAnimator.isStarted())
         {
            currentAnimator.start(time, getValue());
         }
         var value = (float)currentAnimator.getValue(time);
         setValue(value);
         if (currentAnimator.isFinished())
         {
            m_animators.RemoveAt(0);
         }
      }

      public override void clearAnimators()
      {
         m_animators.Clear();
      }

      public override void rewindAll()
      {
         foreach (UGUI_Animator animator in m_animators)
         {
            animator.rewind();
         }
      }

      private float getValue()
      {
         // The rule is looked up by target on every call, so edits made to the layout between
         // updates are picked up.
         UGUI_RelativeLayout.RuleDescription descr = m_parent.getRule(m_target);
         if (m_mode == EMode.HORIZONTAL_PARAM)
            return descr.h_param;
         return descr.v_param;
      }

      private void setValue(float value)
      {
         var descr = m_parent.getRule(m_target);
         if (m_mode == EMode.HORIZONTAL_PARAM)
            descr.h_param = value;
         else
            descr.v_param = value;
         // The changed description is written back through addRule so the layout holds the new
         // parameter.
         m_parent.addRule(m_target, descr);
      }
   }
} // end of namespace
